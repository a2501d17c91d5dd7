/*
 * Wraps Windows Forms modal dialogs and message boxes behind the program's own signatures and
 * enums, and adds a simple message banner control. A form is placed by computing its location from
 * the parent's size and position before it is shown modally. Common dialogs and message boxes go
 * straight to the framework.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Obtedex.EncoreBasic.InfrastructureView
{
    /// <summary>Shows the program's dialogs modally, centred over the window that opens them.</summary>
    public static class EditViewLayer
    {
        public static DialogResult ShowDialog(Form form, Size parentSize, Point parentLocation)
        {
            // Manual start position is needed or Windows Forms ignores the Location set next.
            form.StartPosition = FormStartPosition.Manual;
            // Example: a parent at (100,50) sized 800 by 600 and a form of 400 by 300 give
            // (300,200). A form larger than the parent gets negative offsets and sits above and
            // left of the parent's corner.
            form.Location = new Point(parentLocation.X + (parentSize.Width - form.Width) / 2, parentLocation.Y + (parentSize.Height - form.Height) / 2);
            return form.ShowDialog();
        }

        public static DialogResult ShowDialog(CommonDialog dialog, Size parentSize, Point parentLocation)
        {
            return dialog.ShowDialog();
        }
    }

    public enum MessageDialogButtons
    {
        OK,
        YesNo
    }

    public enum MessageDialogIcon
    {
        None,
        Question
    }

    /// <summary>Asks the user a question.</summary>
    public static class MessageDialog
    {
        public static DialogResult ShowDialog(IWin32Window owner, string text, string caption, MessageDialogButtons buttons, MessageDialogIcon icon)
        {
            // Any value other than YesNo maps to an OK button, and any other icon to none.
            return MessageBox.Show(owner, text, caption,
                buttons == MessageDialogButtons.YesNo ? MessageBoxButtons.YesNo : MessageBoxButtons.OK,
                icon == MessageDialogIcon.Question ? MessageBoxIcon.Question : MessageBoxIcon.None);
        }
    }

    /// <summary>A banner that shows one message in its colours.</summary>
    public class InfoMessageView : UserControl
    {
        /// <summary>
        /// Filling the control lets the label's colours paint the whole banner.
        /// </summary>
        private readonly Label _label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };

        public InfoMessageView()
        {
            Controls.Add(_label);
        }

        public string Message
        {
            set { _label.Text = value; }
        }

        public Color InfoForeColor
        {
            set { _label.ForeColor = value; }
        }

        public Color InfoBackColor
        {
            set { _label.BackColor = value; }
        }
    }
}
