namespace Interfaces
{
    /// <summary>
    /// One configured action of a file pattern, run on each file the pattern matches.
    /// </summary>
    public interface IAction
    {
        IActionType ActionType { get; }

        bool ContinueToNextActionIfFails { get; }

        bool CanPauseAndResume { get; }

        bool CanStop { get; }

        bool CanShowProgress { get; }

        bool DoAction(string inputFile, ActionArgs actionArgs);

        object Clone();
    }
}
