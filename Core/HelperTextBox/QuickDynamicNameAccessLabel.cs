using System;
using System.Windows.Forms;
using Core.DynamicNamesFeatures;
using Core.Services;

namespace Core.HelperTextBox
{
    /// <summary>
    /// Small button that offers the tokens of DynamicNamesService and inserts the chosen one at
    /// the caret of WriteToTextBox.
    /// </summary>
    public class QuickDynamicNameAccessLabel : UserControl
    {
        private readonly Button button = new Button();
        private readonly ContextMenuStrip menu = new ContextMenuStrip();

        public QuickDynamicNameAccessLabel()
        {
            button.Text = "<>";
            button.Size = new System.Drawing.Size(26, 20);
            button.Click += new EventHandler(button_Click);
            Controls.Add(button);
        }

        public HelperTextBox WriteToTextBox { get; set; }

        private void button_Click(object sender, EventArgs e)
        {
            menu.Items.Clear();
            foreach (DynamicName tag in ServiceLocator.Resolve<DynamicNamesService>().Tags)
            {
                ToolStripItem item = menu.Items.Add(tag.FullName);
                item.ToolTipText = tag.Description;
                item.Click += new EventHandler(item_Click);
            }
            menu.Show(button, 0, button.Height);
        }

        private void item_Click(object sender, EventArgs e)
        {
            if (WriteToTextBox == null) return;

            WriteToTextBox.SelectedText = "<" + DynamicName.Strip(((ToolStripItem)sender).Text) + ">";
            WriteToTextBox.Focus();
        }
    }
}
