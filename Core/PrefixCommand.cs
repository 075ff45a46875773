sealed partial class PrefixCommand : CommandBase
{
    public PrefixCommand()
    {
    }

    /// <summary>
    /// PREFIX is the command name, also returned by ToString from CommandBase.
    /// </summary>
    public override string Name
    {
        get { return "PREFIX"; }
    }

    public override string Description
    {
        get { return "Prefix command"; }
    }
}
