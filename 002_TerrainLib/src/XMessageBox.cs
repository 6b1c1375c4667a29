using System.Windows.Forms;

namespace TerrainLib
{
    public enum XMessageBoxButtons { OK, RetryCancel, YesNo, YesNoCancel }

    public enum XMessageBoxIcon { Information, Warning, Exclamation, Stop, Question, Error }

    /// <summary>
    /// The program's modal message box: the buttons and icons that its messages name.
    /// </summary>
    public static class XMessageBox
    {
        public static DialogResult Show(string text)
        {
            return Show(text, "", XMessageBoxButtons.OK, XMessageBoxIcon.Information);
        }

        public static DialogResult Show(string text, string caption, XMessageBoxButtons buttons, XMessageBoxIcon icon)
        {
            MessageBoxButtons[] buttonsOf = { MessageBoxButtons.OK, MessageBoxButtons.RetryCancel, MessageBoxButtons.YesNo, MessageBoxButtons.YesNoCancel };
            MessageBoxIcon[] iconOf = { MessageBoxIcon.Information, MessageBoxIcon.Warning, MessageBoxIcon.Exclamation, MessageBoxIcon.Stop, MessageBoxIcon.Question, MessageBoxIcon.Error };
            return System.Windows.Forms.MessageBox.Show(text, caption, buttonsOf[(int)buttons], iconOf[(int)icon]);
        }
    }
}
