/*
 * Stand-in for the Sunny.UI control library: each control is a plain subclass of the Windows
 * Forms control of that kind, and UIEditForm is a form with OK and Cancel buttons that close it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form
    {
        public UIEditForm()
        {
            ClientSize = new Size(300, 200);
            AddButton("OK", DialogResult.OK, 110);
            AddButton("Cancel", DialogResult.Cancel, 205);
        }

        private void AddButton(string text, DialogResult result, int x)
        {
            var button = new Button { Text = text, DialogResult = result, Bounds = new Rectangle(x, 162, 85, 28) };
            button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button.Click += delegate { Close(); };
            Controls.Add(button);
        }
    }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label { }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox { }
}
