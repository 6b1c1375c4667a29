using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DraveLin
{
    /// <summary>
    /// Lists some rows of the project by name with one level column to edit; OK writes the edited
    /// levels back into the rows, Cancel leaves them as they were. The railing and ridge level
    /// dialogs are made of it.
    /// </summary>
    public class LevelsDialog : Form
    {
        private DataGridView dgvLevels;
        private Button btnOK;
        private Button btnCancel;
        private DataRow[] rows;
        private string nameColumn, levelColumn;

        protected void Fill(string title, DataRow[] rows, string nameColumn, string levelColumn, string levelHeader)
        {
            this.rows = rows;
            this.nameColumn = nameColumn;
            this.levelColumn = levelColumn;
            dgvLevels = new DataGridView();
            btnOK = new Button();
            btnCancel = new Button();
            dgvLevels.Name = "dgvLevels";
            dgvLevels.Location = new Point(12, 12);
            dgvLevels.Size = new Size(300, 180);
            dgvLevels.AllowUserToAddRows = false;
            dgvLevels.AllowUserToDeleteRows = false;
            dgvLevels.Columns.Add("Name", "Name");
            dgvLevels.Columns.Add("Level", levelHeader);
            dgvLevels.Columns[0].ReadOnly = true;
            foreach (DataRow row in rows)
                dgvLevels.Rows.Add(row[nameColumn], row[levelColumn]);
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Location = new Point(156, 200);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(237, 200);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { dgvLevels, btnOK, btnCancel });
            CancelButton = btnCancel;
            Text = title;
            ClientSize = new Size(324, 235);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dgvLevels.EndEdit();
            double[] levels = new double[rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                if (!double.TryParse(Convert.ToString(dgvLevels.Rows[i].Cells[1].Value), out levels[i]))
                {
                    PEWizard.iMsgBox("Invalid data." + Environment.NewLine + "Enter real number for " + rows[i][nameColumn] + ".");
                    return;
                }
            }
            for (int i = 0; i < rows.Length; i++)
                rows[i][levelColumn] = levels[i];
            DialogResult = DialogResult.OK;
        }
    }
}
