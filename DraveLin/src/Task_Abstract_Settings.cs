/*
 * Lets the user choose which abstract task each bill item uses. The constructor reads the task
 * list into a small Id/Text table and fills a read-only grid with one row per TaskSettings row,
 * holding the item and its task number. It also binds a drop-down list to the same table. Moving
 * through the grid sets the drop-down to the row's task, and a choice made in the drop-down is
 * written back into the row. OK copies every row's number into TaskSettings by position, accepts
 * the changes and saves them; Cancel writes nothing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace DraveLin
{
    /// <summary>
    /// Which task of the abstract (Cpdwd.xml, beside the program) describes each bill item: the
    /// AbsId of the item's TaskSettings row. OK keeps the choice with the application defaults.
    /// </summary>
    public class Task_Abstract_Settings : Form
    {
        private DataGridView dgvTasks = new DataGridView();
        private ComboBox cmbTask = new ComboBox();

        public Task_Abstract_Settings()
        {
            Button btnOK = new Button(), btnCancel = new Button();
            DataSet tasks = new DataSet();
            using (XmlReader reader = XmlReader.Create(System.IO.Path.Combine(Application.StartupPath, "Cpdwd.xml")))
            {
                tasks.ReadXml(reader);
            }
            DataTable choices = new DataTable();
            choices.Columns.Add("Id", typeof(int));
            choices.Columns.Add("Text", typeof(string));
            // Id is the task's SNo, and Text is that number followed by the task name; for
            // example, SNo 3 with task Excavation shows "3 Excavation". Only the first table of
            // the file is read.
            foreach (DataRow row in tasks.Tables[0].Rows)
                choices.Rows.Add(Convert.ToInt32(row["SNo"]), row["SNo"] + " " + row["task"]);
            // The task column holds the task's number and shows its text; it is chosen in the box
            // below the grid, since Mono's grid can't edit a combo box cell.
            dgvTasks.CellFormatting += (s, e) => { if (e.ColumnIndex == 1 && e.Value is int) { e.Value = choices.Select("Id = " + e.Value)[0]["Text"]; e.FormattingApplied = true; } };
            dgvTasks.Name = "dgvTasks";
            dgvTasks.Location = new Point(12, 12);
            dgvTasks.Size = new Size(660, 320);
            dgvTasks.AllowUserToAddRows = false;
            dgvTasks.ReadOnly = true;
            dgvTasks.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTasks.Columns.Add("Item", "Item");
            dgvTasks.Columns[0].Width = 180;
            dgvTasks.Columns.Add("Task", "Task of the abstract");
            dgvTasks.Columns[1].Width = 420;
            // Rows are added in TaskSettings order and the user can't add rows, so grid row i
            // always stands for TaskSettings[i]. btnOK_Click depends on that pairing.
            foreach (PEDefaults.TaskSettingsRow row in ProESTMDI.ME.dsDefaults.TaskSettings)
                dgvTasks.Rows.Add(row.Item, row.AbsId);
            cmbTask.Name = "cmbTask";
            cmbTask.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTask.Location = new Point(12, 341);
            cmbTask.Width = 480;
            cmbTask.DataSource = choices;
            cmbTask.DisplayMember = "Text";
            cmbTask.ValueMember = "Id";
            // Setting SelectedValue from code does not raise SelectionChangeCommitted, so showing
            // a row's task never writes back to the row; only a choice made by the user does.
            dgvTasks.CurrentCellChanged += (s, e) => { if (dgvTasks.CurrentRow != null) cmbTask.SelectedValue = dgvTasks.CurrentRow.Cells[1].Value; };
            cmbTask.SelectionChangeCommitted += (s, e) => { if (dgvTasks.CurrentRow != null) dgvTasks.CurrentRow.Cells[1].Value = cmbTask.SelectedValue; };
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Location = new Point(516, 340);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(597, 340);
            // Cancel closes the form with DialogResult.Cancel and leaves TaskSettings untouched,
            // because nothing is copied until OK.
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { dgvTasks, cmbTask, btnOK, btnCancel });
            CancelButton = btnCancel;
            Name = "Task_Abstract_Settings";
            Text = "Task / Abstract Settings";
            ClientSize = new Size(684, 375);
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvTasks.Rows.Count; i++)
                ProESTMDI.ME.dsDefaults.TaskSettings[i].AbsId = Convert.ToInt32(dgvTasks.Rows[i].Cells[1].Value);
            // AcceptChanges marks the edited rows as unchanged before SaveAppData writes the
            // defaults out.
            ProESTMDI.ME.dsDefaults.AcceptChanges();
            ProESTMDI.ME.SaveAppData();
            DialogResult = DialogResult.OK;
        }
    }
}
