using System;

namespace Interfaces
{
    /// <summary>
    /// A kind of action: creates its actions, their editors, and writes and reads their settings.
    /// </summary>
    public interface IActionType
    {
        Guid ID { get; }

        string Name { get; }

        string Description { get; }

        byte[] BytesToWrite(IAction action);

        IAction Read(byte[] bytesToRead);

        IActionControl GetControl(IAction action);

        IAction CreateAction();
    }
}
