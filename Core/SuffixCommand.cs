sealed partial class SuffixCommand : CommandBase
{
    public SuffixCommand()
    {
    }

    /// <summary>
    /// SUFFIX is the command name, which CommandBase.ToString also returns.
    /// </summary>
    public override string Name
    {
        get { return "SUFFIX"; }
    }

    public override string Description
    {
        get { return "Suffix command"; }
    }
}
