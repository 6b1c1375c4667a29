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
            if (OnWindowsThread(() => Show(text, caption, buttons, icon), out DialogResult shown)) return shown;
            MessageBoxButtons[] buttonsOf = { MessageBoxButtons.OK, MessageBoxButtons.RetryCancel, MessageBoxButtons.YesNo, MessageBoxButtons.YesNoCancel };
            MessageBoxIcon[] iconOf = { MessageBoxIcon.Information, MessageBoxIcon.Warning, MessageBoxIcon.Exclamation, MessageBoxIcon.Stop, MessageBoxIcon.Question, MessageBoxIcon.Error };
            return System.Windows.Forms.MessageBox.Show(text, caption, buttonsOf[(int)buttons], iconOf[(int)icon]);
        }

        /// <summary>
        /// A dialog asked for from a worker thread (the drawing wizard's steps) is shown on the
        /// thread of the program's windows, while the worker waits for the answer: Mono's drawing
        /// library fails when two threads paint at once.
        /// </summary>
        internal static bool OnWindowsThread<T>(System.Func<T> show, out T result)
        {
            Form windows = null;
            foreach (Form form in Application.OpenForms)
                if (form.IsHandleCreated) { windows = form; break; }
            result = default(T);
            if (windows == null || !windows.InvokeRequired) return false;
            result = (T)windows.Invoke(show);
            return true;
        }
    }
}
