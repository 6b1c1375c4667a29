/*
 * Builds a throwaway form with a prompt, a text field and OK and Cancel buttons, shows it modally,
 * and returns the button pressed together with the text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TerrainLib
{
    /// <summary>
    /// A modal dialog that asks for one line of text.
    /// </summary>
    public static class InputBox
    {
        public static InputBoxResult Show(string prompt, string title, string defaultText)
        {
            // When OnWindowsThread returns true, Show returns the value it put in shown, taken
            // from the lambda that calls Show again, and no form is built here.
            if (XMessageBox.OnWindowsThread(() => Show(prompt, title, defaultText), out InputBoxResult shown)) return shown;
            using (Form form = new Form())
            {
                Label label = new Label { Text = prompt, Location = new Point(9, 9), Size = new Size(372, 36) };
                TextBox textBox = new TextBox { Text = defaultText, Location = new Point(12, 50), Size = new Size(366, 20) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(222, 80) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(303, 80) };
                form.Text = title;
                form.ClientSize = new Size(390, 112);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = form.MaximizeBox = false;
                form.Controls.AddRange(new Control[] { label, textBox, ok, cancel });
                // With these two buttons set, Enter answers OK and Esc answers Cancel.
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                InputBoxResult result = new InputBoxResult();
                result.ReturnCode = form.ShowDialog();
                // Any result but OK gives empty text, so an empty entry and a cancel can only be
                // told apart by ReturnCode.
                result.Text = result.ReturnCode == DialogResult.OK ? textBox.Text : "";
                return result;
            }
        }
    }
}
