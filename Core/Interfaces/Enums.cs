namespace Interfaces
{
    public enum ActionState
    {
        Running,
        Executing = Running,
        InProgress = Running,
        Working = Running,
        Paused,
        Stop,
        Stopped = Stop,
        Stopping = Stop,
        Canceling = Stop,
        Remove,
        Exited = Remove,
        Error,
        Fail = Error,
        FatalError = Error
    }

    public enum BooleanOperator
    {
        None,
        NOTHING = None,
        And,
        Or,
        OR = Or
    }

    /// <summary>
    /// How a pattern applies its rules. The plain file level is the editor's EXACT.
    /// </summary>
    public enum MatchLevels
    {
        EXACT,
        Equal = EXACT,
        File = EXACT,
        PARTIAL,
        REGEX,
        On,
        Exclusive,
        IgnorePattern,
        IgnorePatternForFolders,
        BadPath
    }

    public enum ValueTypes
    {
        String,
        Unlimited = String,
        Numerical,
        Number = Numerical,
        Integer = Numerical,
        Time = Numerical,
        DateTime,
        Date = DateTime,
        Enum,
        DiscreteOptions = Enum,
        List = Enum,
        Boolean
    }
}
