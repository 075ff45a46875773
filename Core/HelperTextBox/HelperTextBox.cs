using System.Windows.Forms;

namespace Core.HelperTextBox
{
    /// <summary>
    /// Text box for a name or path that may hold tokens; a QuickDynamicNameAccessLabel beside it
    /// inserts them.
    /// </summary>
    public class HelperTextBox : TextBox
    {
    }
}
