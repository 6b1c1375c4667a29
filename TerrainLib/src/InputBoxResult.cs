namespace TerrainLib
{
    /// <summary>
    /// Holds what an input dialog returns: which button closed it and the entered text.
    /// </summary>
    public class InputBoxResult
    {
        public System.Windows.Forms.DialogResult ReturnCode;

        /// <summary>
        /// The text entered in the dialog.
        /// </summary>
        public string Text;
    }

}
