/*
 * A fixed-size dialog collects a points-file path and a column format, and on OK runs the import
 * and then terrain generation, in that order. Both calls share one group list and one progress
 * worker. The list starts as null and is passed by reference, so whatever the import leaves in it
 * reaches GenerateTerrain. An exception from either step is shown in a message box and leaves the
 * dialog open, so the user can change the path or format and press OK again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TerrainLib
{
    /// <summary>
    /// The terrain of the site: a points file and its column format (P point name, N northing,
    /// E easting, Z elevation, D group). OK reads the points (BL.ImportPoints) and draws the
    /// terrain from them (BL.GenerateTerrain), so that BL.PointsList and BL.TriangleList hold it.
    /// </summary>
    public class ImportPoints : Form
    {
        private TextBox txtFile = new TextBox();
        private ComboBox cmbFormat = new ComboBox();

        public ImportPoints()
        {
            Label lblFile = new Label(), lblFormat = new Label();
            Button btnBrowse = new Button(), btnOK = new Button(), btnCancel = new Button();
            lblFile.Text = "Points file";
            lblFile.Location = new Point(12, 15);
            lblFile.AutoSize = true;
            txtFile.Name = "txtFile";
            txtFile.Location = new Point(90, 12);
            txtFile.Width = 250;
            btnBrowse.Text = "...";
            btnBrowse.Location = new Point(346, 10);
            btnBrowse.Width = 30;
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            lblFormat.Text = "Format";
            lblFormat.Location = new Point(12, 45);
            lblFormat.AutoSize = true;
            cmbFormat.Name = "cmbFormat";
            cmbFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFormat.Location = new Point(90, 42);
            // A DropDownList with a preset index means cmbFormat.Text is always one of these eight
            // strings, with PNEZ the default.
            cmbFormat.Items.AddRange(new object[] { "PNEZ", "PENZ", "NEZ", "ENZ", "PNEZD", "PENZD", "NEZD", "ENZD" });
            cmbFormat.SelectedIndex = 0;
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Location = new Point(220, 80);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(301, 80);
            // Only Cancel closes the form by itself; OK has no DialogResult, so the form stays
            // open until btnOK_Click sets one after both steps succeed.
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblFile, txtFile, btnBrowse, lblFormat, cmbFormat, btnOK, btnCancel });
            CancelButton = btnCancel;
            Name = "ImportPoints";
            Text = "Import Terrain Points";
            ClientSize = new Size(390, 115);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // If the file dialog is cancelled, txtFile keeps its earlier text.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtFile.Text = dialog.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList groups = null;
                // WorkerReportsProgress must be true or ReportProgress on this worker throws
                // InvalidOperationException; this method never starts the worker.
                BackgroundWorker progress = new BackgroundWorker();
                progress.WorkerReportsProgress = true;
                BL.ImportPoints(ref groups, cmbFormat.Text, new string[] { txtFile.Text }, progress);
                // This runs only if the import returned without throwing.
                BL.GenerateTerrain(ref groups, false, BL.GetAcadAcCmColor(162, 190, 0), "Terrain", 1, progress);
                // Setting DialogResult on a modal form closes it and returns OK to the caller of
                // ShowDialog.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                BL.eMsgBox(ex.Message);
            }
        }
    }
}
