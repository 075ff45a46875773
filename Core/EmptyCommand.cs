sealed partial class EmptyCommand : CommandBase
{
    public EmptyCommand()
    {
    }

    /// <summary>
    /// EMPTY is the command name, which CommandBase.ToString also returns.
    /// </summary>
    public override string Name
    {
        get { return "EMPTY"; }
    }

    public override string Description
    {
        get { return "Empty command"; }
    }
}
