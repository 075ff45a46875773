namespace Interfaces
{
    /// <summary>
    /// The state of one action running on one file, shared by the action, the engine and the
    /// progress panel.
    /// </summary>
    public class ActionArgs
    {
        public ActionArgs(IAction action, string inputFile, string originalFileName)
        {
            Action = action;
            InputFile = inputFile;
            OriginalFileName = originalFileName;
            OutputFile = inputFile;
        }

        public IAction Action { get; private set; }

        public string InputFile { get; private set; }

        public string OriginalFileName { get; private set; }

        public ActionState State { get; set; }

        public string Message { get; set; }

        public double PercentComplete { get; set; }

        public string OutputFile { get; set; }
    }
}
