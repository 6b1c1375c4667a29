/*
 * Shows the bill lines of the shared IPC_BOQ table in a grid and lets the user insert blank lines,
 * reorder lines by dragging, derive each amount from rate times quantity, and export the grid to
 * an Excel sheet. Amounts live only in the grid, so every change to the table's row order is
 * followed by RecomputeAmounts to rebuild them. MouseDown records the pressed row and a drag box;
 * MouseMove reads them to start a drag, and DragDrop reads the pressed row again to move the table
 * row. The report reads the grid cells by position, so the designer's column order (Activity,
 * Desc, Unit, Rate, Quantity, Amount) is relied on throughout.
 */
#region Imports

using System;
using System.Windows.Forms;
using System.Windows.Input;
using System.Data;
using System.Drawing;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using copyLock;
using Excel = Microsoft.Office.Interop.Excel;


#endregion

namespace DraveLin
{
    public partial class CPDWD : Form
    {
        public static string[] strArray = null;
        
        public CPDWD()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the grid to the shared IPC_BOQ table, so rows added, moved or edited here change
        /// that table itself and not a copy. The grid has no new-row line (AllowUserToAddRows is
        /// off): under Mono it added blank lines to the bill once a cell became current; lines
        /// are added with Insert.
        /// </summary>
        private void CPDWD_Load(object sender, EventArgs e)
        {
            iPCBOQBindingSource.DataSource = ProESTMDI.ME.dsbuildingDBase.IPC_BOQ;
            // Mono's grid maps its columns to the table only when it is bound again.
            dgvCpwd.DataSource = null;
            dgvCpwd.DataSource = iPCBOQBindingSource;
            Reports f = new Reports();
            f.BuildingReportingCpdwds();
        }

        private void NewMethod()
        {
            try
            {
            }
            catch
            {
            }
        }

        private void lbTask_DoubleClick(object sender, EventArgs e)
        {
        }

        private void lbTask_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void lbInsert_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void lbInsert_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void addToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // If no row is selected, SelectedRows[0] throws, the empty catch swallows it, and
            // nothing is inserted.
            try
            {
                // NewRow only builds a row with the table's column defaults; it joins the table at
                // InsertAt below.
                DataRow dr = ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.NewRow();
                // Needs a selected row; the blank row goes directly below its IPC_BOQ row, found
                // through the bound item, so selecting table row 2 puts the new row at index 3.
                int rowIndex = ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.Rows.IndexOf(((DataRowView)dgvCpwd.SelectedRows[0].DataBoundItem).Row);
                ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.Rows.InsertAt(dr, rowIndex + 1);
                // Without this, the blank line and the lines below it would show amounts belonging
                // to other lines.
                RecomputeAmounts();
            }
            catch
            {
            }
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Ends every process named Excel that has no main window handle, that is,
                // instances running without a window, before a new instance is started.
                System.Diagnostics.Process[] ExcelProc = System.Diagnostics.Process.GetProcessesByName("Excel");
                foreach (System.Diagnostics.Process proc in ExcelProc)
                {
                    if (proc.MainWindowHandle == IntPtr.Zero)
                        proc.Kill();
                }
                // Any exception thrown while building the sheet lands in the catch below, so the
                // form then stays open.
                ExcelReport();
            }
            catch
            {
            }
        }

        private void ExcelReport()
        {
            // A new, visible Excel instance with one new workbook; get_Range on the application
            // addresses that workbook's active sheet.
            Excel.Application excels = new Excel.Application();
            excels.Visible = true;
            Excel.Workbook excelWorkbook;
            excelWorkbook = excels.Workbooks.Add(_MissingValue);
            // _MissingValue fills the optional second corner argument, so each call names a single
            // cell.
            excels.get_Range("A1", _MissingValue).Value2 = "Abstract of Estimate.";
            excels.get_Range("A1", _MissingValue).Font.Bold = true;
            excels.get_Range("A1", _MissingValue).Font.Size = 10;

            excels.get_Range("A2", _MissingValue).Value2 = "Name of the building name";
            excels.get_Range("A2", _MissingValue).Font.Bold = true;
            excels.get_Range("A2", _MissingValue).Font.Size = 10;

            // Header cells go in row 5 with medium borders; rows 3 and 4 stay empty.
            excels.get_Range("A5", _MissingValue).Value2 = "SrNo";
            excels.get_Range("A5", _MissingValue).Font.Bold = true;
            excels.get_Range("A5", _MissingValue).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic, 1);

            excels.get_Range("B5", _MissingValue).Value2 = "Actvity";
            excels.get_Range("B5", _MissingValue).Font.Bold = true;
            excels.get_Range("B5", _MissingValue).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic, 1);

            excels.get_Range("C5", _MissingValue).Value2 = "Desc";
            excels.get_Range("C5", _MissingValue).Font.Bold = true;
            excels.get_Range("C5", _MissingValue).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic, 1);

            excels.get_Range("D5", _MissingValue).Value2 = "Unit";
            excels.get_Range("D5", _MissingValue).Font.Bold = true;
            excels.get_Range("D5", _MissingValue).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic, 1);

            excels.get_Range("E5", _MissingValue).Value2 = "Rate";
            excels.get_Range("E5", _MissingValue).Font.Bold = true;
            excels.get_Range("E5", _MissingValue).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic, 1);

            excels.get_Range("F5", _MissingValue).Value2 = "Quantity";
            excels.get_Range("F5", _MissingValue).Font.Bold = true;
            excels.get_Range("F5", _MissingValue).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic, 1);

            excels.get_Range("G5", _MissingValue).Value2 = "Amount";
            excels.get_Range("G5", _MissingValue).Font.Bold = true;
            excels.get_Range("G5", _MissingValue).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic, 1);

            // j is the sheet row being written; data begins on row 6, right under the header, and
            // slNo numbers the lines from 1.
            int j = 6;
            int slNo = 0;
            double dTotalAmt = 0;
          

            // Walks the grid rows in their displayed order, so the sheet follows any reordering
            // done by dragging.
            foreach (DataGridViewRow dr in dgvCpwd.Rows)
            {
                slNo = slNo + 1;
                excels.get_Range("A" + j, _MissingValue).Value2 = slNo;
                excels.get_Range("A" + j, _MissingValue).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                excels.get_Range("B" + j, _MissingValue).Value2 = dr.Cells[0].Value;
                excels.get_Range("B" + j, _MissingValue).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                excels.get_Range("C" + j, _MissingValue).Value2 = dr.Cells[1].Value;
                // The description column is set to width 80 with wrapping, then the row height is
                // fitted so long text shows in full.
                excels.get_Range("C" + j, _MissingValue).Font.Size = 11;
                excels.get_Range("C" + j, _MissingValue).WrapText = true;
                excels.get_Range("C" + j, _MissingValue).ColumnWidth = 80;
                excels.get_Range("C" + j, _MissingValue).Rows.AutoFit();
                excels.get_Range("C" + j, _MissingValue).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                excels.get_Range("D" + j, _MissingValue).Value2 = dr.Cells[2].Value;
                excels.get_Range("D" + j, _MissingValue).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                excels.get_Range("E" + j, _MissingValue).Value2 = dr.Cells[3].Value;
                excels.get_Range("E" + j, _MissingValue).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                excels.get_Range("F" + j, _MissingValue).Value2 = dr.Cells[4].Value;
                excels.get_Range("F" + j, _MissingValue).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                excels.get_Range("G" + j, _MissingValue).Value2 = dr.Cells[5].Value;
                excels.get_Range("G" + j, _MissingValue).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                excels.get_Range("G" + j, _MissingValue).Font.Bold = true;



                dTotalAmt += Convert.ToDouble(dr.Cells["Amount"].Value);
                j++;
            }
            Excel.Range eRange;
            try
            {
                eRange = excels.get_Range("A2", _MissingValue);

                // The total goes on the first row after the data: three lines fill rows 6 to 8, so
                // the label lands in E9 and the sum in G9.
                excels.get_Range("E" + j, _MissingValue).Value2 = "GRAND TOTAL";
                excels.get_Range("G" + j, _MissingValue).Value2 = dTotalAmt;
                excels.get_Range("G" + j, _MissingValue).Font.Bold = true;
                excels.get_Range("G" + j, _MissingValue).Font.ColorIndex = 5;

                // Column widths are fitted over the fixed block A4:H16 only, whatever the number
                // of lines.
                excels.get_Range("A4", "H16").Columns.AutoFit();
                // The form closes once the sheet is built, while Excel stays open with the
                // workbook; if a step in this block throws, the close is skipped.
                Close();
            }
            catch (Exception)
            {
               
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tsmRemove_Click(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Missing.Value is the marker COM interop takes for an omitted optional argument.
        /// </summary>
        private object _MissingValue = System.Reflection.Missing.Value;
        /// <summary>
        /// Set by MouseDown; Rectangle.Empty means the last press was not on a row, so MouseMove
        /// starts no drag.
        /// </summary>
        private Rectangle dragBoxFromMouseDown;
        /// <summary>
        /// Grid index of the row pressed last, read both when the drag starts and when it is
        /// dropped.
        /// </summary>
        private int rowIndexFromMouseDown;
        private int rowIndexOfItemUnderMouseToDrop;

        private void dgvCpwd_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // HitTest returns -1 for the header or for empty space below the rows.
            rowIndexFromMouseDown = this.dgvCpwd.HitTest(e.X, e.Y).RowIndex;
            if (rowIndexFromMouseDown != -1)
            {
                Size dragSize = SystemInformation.DragSize;
                // The box is centred on the press point: if DragSize were 4×4, a press at (100,
                // 50) would give a box from x 98 and y 48, 4 wide and 4 high.
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
                dragBoxFromMouseDown = Rectangle.Empty;
        }

        private void dgvCpwd_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // A drag starts only after the pointer leaves the box with the left button held,
                // so plain clicks still select cells.
                if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    // The grid row is the drag payload, but DragDrop ignores it and uses
                    // rowIndexFromMouseDown instead.
                    DragDropEffects dropEffect = dgvCpwd.DoDragDrop(dgvCpwd.Rows[rowIndexFromMouseDown], DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Works out each line's amount again from its own rate and quantity, once lines have
        /// moved: Mono's grid keeps the unbound amounts by row index.
        /// </summary>
        private void RecomputeAmounts()
        {
            foreach (DataGridViewRow row in dgvCpwd.Rows)
            {
                row.Cells["Amount"].Value = null;
                // Column index 3 is passed because CellEndEdit computes only when the rate column
                // is named.
                dgvCpwd_CellEndEdit(dgvCpwd, new DataGridViewCellEventArgs(3, row.Index));
            }
        }

        /// <summary>
        /// Grid row indexes are mapped to IPC_BOQ row indexes through each row's bound item, so
        /// sorting or deleted rows do not shift the move.
        /// </summary>
        private void dgvCpwd_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // DragEventArgs gives screen coordinates, which must be made client coordinates
                // before HitTest.
                Point clientPoint = dgvCpwd.PointToClient(new Point(e.X, e.Y));
                // A drop outside the rows gives -1, Rows[-1] throws, and the catch leaves the
                // table unchanged.
                rowIndexOfItemUnderMouseToDrop = this.dgvCpwd.HitTest(clientPoint.X, clientPoint.Y).RowIndex;
                int tableIndexFrom = ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.Rows.IndexOf(((DataRowView)dgvCpwd.Rows[rowIndexFromMouseDown].DataBoundItem).Row);
                int tableIndexTo = ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.Rows.IndexOf(((DataRowView)dgvCpwd.Rows[rowIndexOfItemUnderMouseToDrop].DataBoundItem).Row);

                // The values are copied into a fresh row before the source row is removed.
                Object[] rowFrom = ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.Rows[tableIndexFrom].ItemArray;

                DataRow dr = ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.NewRow();
                dr.ItemArray = rowFrom;

                this.dgvCpwd.Rows[rowIndexOfItemUnderMouseToDrop].Selected = true;

                
                // Removal comes first, so dragging down lands below the target: moving row 1 onto
                // row 3 of five removes index 1, and inserting at 3 puts the copy after the old
                // row 3; dragging up, 3 onto 1, puts it before the old row 1.
                ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.Rows.RemoveAt(tableIndexFrom);
                ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.Rows.InsertAt(dr, tableIndexTo);
                RecomputeAmounts();
            }
            catch { }
        }

        private void dgvCpwd_DragOver(object sender, DragEventArgs e)
        {
            // Every drag over the grid is accepted as a move, whatever its data.
            e.Effect = DragDropEffects.Move;
        }

        private void dgvCpwd_MouseHover(object sender, EventArgs e)
        {
        }

        private void dgvCpwd_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgvCpwd_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only the rate column triggers a calculation; it relies on Quantity and Amount
                // sitting at the next two indexes.
                if (e.ColumnIndex == 3)
                {
                    // A DBNull or non-numeric rate or quantity throws here, and the catch leaves
                    // the amount cell as it was.
                    double dRate = Convert.ToDouble(dgvCpwd.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    double dQuantity = Convert.ToDouble(dgvCpwd.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value);
                    // The amount is rounded to three places, e.g. 12.5 × 4.2 = 52.5. Amount has no
                    // DataPropertyName, so the result is held in the grid only (and worked out
                    // again when lines are inserted or moved).
                    dgvCpwd.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Value = Math.Round((dRate * dQuantity), 3);
                }
            }

            catch
            {
            }
        }

        /// <summary>
        /// Because this handler is attached, the grid's own error dialog is not shown. Only format
        /// errors produce a message (Mono's grid wraps them in an ArgumentException).
        /// </summary>
        private void dgvCpwd_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.Exception.GetBaseException().GetType() == typeof(System.FormatException))
            {
                PEWizard.wMsgBox("Invalid Data.");
            }
        }

       
    }
}
