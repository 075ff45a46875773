using System;
using System.Windows.Forms;

namespace Interfaces
{
    /// <summary>
    /// The editor of one action.
    /// </summary>
    public interface IActionControl
    {
        UserControl UserControl { get; }

        event EventHandler ActionControlModified;

        bool IsValid();

        void SaveChanges();
    }
}
