/*
 * Stand-in for the Sunny.UI control library, which the package registry does not serve: only the
 * controls the plug-in uses, as plain subclasses of their WinForms controls, and UIEditForm, a dialog
 * with OK and Cancel buttons at its foot.
 */
using System;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form
    {
        protected UISymbolButton btnOK = new UISymbolButton { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
        protected UISymbolButton btnCancel = new UISymbolButton { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
        private readonly FlowLayoutPanel Foot = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };

        public UIEditForm()
        {
            Foot.Controls.Add(btnCancel);
            Foot.Controls.Add(btnOK);
            Controls.Add(Foot);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The foot docks first, so the subclass's filled control keeps the space above it.
            Foot.SendToBack();
            base.OnLoad(e);
        }
    }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label { }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox { }
}
