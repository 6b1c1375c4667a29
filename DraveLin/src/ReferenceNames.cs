/*
 * Lists every reference line tag R1, R2 … in a grid where the user can give each one a name. Names
 * are looked up in the shared htRefLines table first, then in the project's RfLines rows. On OK
 * each name is written back to both stores.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DraveLin
{
    /// <summary>
    /// Names the reference lines: each line R1, R2 … (numbered as they are tagged in the drawing)
    /// may be given a name such as A or 1, which the element names built from the lines they
    /// cross then use. The names are kept in htRefLines and the project's RfLines rows.
    /// </summary>
    public class ReferenceNames : Form
    {
        /// <summary>
        /// Static, so names persist after the dialog closes and are shared with every later
        /// instance. Keys are the tags "R1", "R2" and so on.
        /// </summary>
        public static Hashtable htRefLines = new Hashtable();
        private DataGridView dgvNames = new DataGridView();

        public ReferenceNames()
        {
            Button btnOK = new Button(), btnCancel = new Button();
            dgvNames.Name = "dgvNames";
            dgvNames.Location = new Point(12, 12);
            dgvNames.Size = new Size(260, 200);
            dgvNames.AllowUserToAddRows = false;
            dgvNames.Columns.Add("Line", "Reference line");
            dgvNames.Columns.Add("Name", "Name");
            dgvNames.Columns[0].ReadOnly = true;
            // Uses the larger of the tagged drawing lines and the stored rows, so no line is left
            // out of the list.
            int count = Math.Max(AutoCADUtil.alRefLInes.Count, ProESTMDI.ME.dsbuildingDBase.RfLines.Count);
            for (int i = 1; i <= count; i++)
            {
                BuildingDBase.RfLinesRow row = Row(i);
                // The hashtable entry wins, then the row's RfNew, and otherwise the tag itself.
                // For example, R3 with neither shows "R3".
                dgvNames.Rows.Add("R" + i, htRefLines.ContainsKey("R" + i) ? htRefLines["R" + i] : row == null ? "R" + i : row.RfNew);
            }
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Location = new Point(116, 220);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(197, 220);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { dgvNames, btnOK, btnCancel });
            CancelButton = btnCancel;
            Name = "ReferenceNames";
            Text = "Reference Line Names";
            ClientSize = new Size(284, 255);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Searches linearly for the row whose Id matches and returns null when there is none.
        /// </summary>
        private static BuildingDBase.RfLinesRow Row(int id)
        {
            foreach (BuildingDBase.RfLinesRow row in ProESTMDI.ME.dsbuildingDBase.RfLines)
                if (row.Id == id) return row;
            return null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell still being edited, so its typed value is read below.
            dgvNames.EndEdit();
            for (int i = 1; i <= dgvNames.Rows.Count; i++)
            {
                string name = Convert.ToString(dgvNames.Rows[i - 1].Cells[1].Value).Trim();
                // A blank or whitespace-only name falls back to the tag, so no entry is ever left
                // empty.
                if (name == "") name = "R" + i;
                htRefLines["R" + i] = name;
                BuildingDBase.RfLinesRow row = Row(i);
                // Missing rows are created so that the next time the dialog opens, it finds the
                // name in RfLines.
                if (row == null) ProESTMDI.ME.dsbuildingDBase.RfLines.AddRfLinesRow(i, name);
                else row.RfNew = name;
            }
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
