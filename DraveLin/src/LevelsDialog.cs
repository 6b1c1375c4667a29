/*
 * Shows one read-only name column plus one editable column per level field, filled from the given
 * data rows. On OK, every edited cell is parsed as a double and written back into the same rows.
 * Fill must run before the form is shown, because it stores the rows and column names that
 * btnOK_Click later reads by index, so grid row i always matches rows[i].
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DraveLin
{
    /// <summary>
    /// Lists some rows of the project by name with their level columns to edit; OK writes the
    /// edited levels back into the rows, Cancel leaves them as they were. The railing, ridge and
    /// foundation level dialogs are made of it.
    /// </summary>
    public class LevelsDialog : Form
    {
        private DataGridView dgvLevels;
        private Button btnOK;
        private Button btnCancel;
        private DataRow[] rows;
        private string nameColumn;
        private string[] levelColumns;

        /// <summary>
        /// levels holds the level columns and their headers, in pairs.
        /// </summary>
        protected void Fill(string title, DataRow[] rows, string nameColumn, params string[] levels)
        {
            this.rows = rows;
            this.nameColumn = nameColumn;
            // Integer division drops an unpaired trailing entry, so five strings give two level
            // columns and levels[4] is ignored.
            levelColumns = new string[levels.Length / 2];
            dgvLevels = new DataGridView();
            btnOK = new Button();
            btnCancel = new Button();
            dgvLevels.Name = "dgvLevels";
            dgvLevels.Location = new Point(12, 12);
            dgvLevels.Size = new Size(400, 180);
            // Blocking added or deleted rows keeps the grid row index aligned with the rows array,
            // which btnOK_Click relies on.
            dgvLevels.AllowUserToAddRows = false;
            dgvLevels.AllowUserToDeleteRows = false;
            dgvLevels.Columns.Add("Name", "Name");
            dgvLevels.Columns[0].ReadOnly = true;
            for (int c = 0; c < levelColumns.Length; c++)
            {
                levelColumns[c] = levels[2 * c];
                dgvLevels.Columns.Add(levels[2 * c], levels[2 * c + 1]);
            }
            foreach (DataRow row in rows)
            {
                object[] cells = new object[levelColumns.Length + 1];
                // The name goes in cell 0, so level column c sits in cell c + 1; btnOK_Click reads
                // the cells back with the same offset.
                cells[0] = row[nameColumn];
                for (int c = 0; c < levelColumns.Length; c++) cells[c + 1] = row[levelColumns[c]];
                dgvLevels.Rows.Add(cells);
            }
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Location = new Point(256, 200);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(337, 200);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { dgvLevels, btnOK, btnCancel });
            CancelButton = btnCancel;
            Text = title;
            ClientSize = new Size(424, 235);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a cell still in edit mode so its typed text is the value that gets parsed.
            dgvLevels.EndEdit();
            // All cells are parsed into this buffer first, so one bad cell leaves every row
            // unchanged, and the return keeps the dialog open.
            double[,] levels = new double[rows.Length, levelColumns.Length];
            for (int i = 0; i < rows.Length; i++)
                for (int c = 0; c < levelColumns.Length; c++)
                    if (!double.TryParse(Convert.ToString(dgvLevels.Rows[i].Cells[c + 1].Value), out levels[i, c]))
                    {
                        PEWizard.iMsgBox("Invalid data." + Environment.NewLine + "Enter real number for " + rows[i][nameColumn] + ".");
                        return;
                    }
            for (int i = 0; i < rows.Length; i++)
                for (int c = 0; c < levelColumns.Length; c++)
                    rows[i][levelColumns[c]] = levels[i, c];
            // Setting DialogResult closes the modal dialog and reports OK only after all rows were
            // written.
            DialogResult = DialogResult.OK;
        }
    }
}
