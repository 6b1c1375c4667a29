#region " Imports "
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
#endregion

namespace DraveLin
{
    public partial class LevelManager : System.Windows.Forms.Form
    {

        #region " Defining LevelManager Events "

        /// <summary>
        /// LM Control Plus Selected Copy Values 
        /// </summary>
        /// <param name="Mode"></param>
        /// <remarks></remarks>
        protected internal void ControlDownCopy(string Mode)
        {
            // This runs only when the grid both has focus and is the form's active control, so the
            // shortcut does nothing while another control is being edited.
            if (dgvCurrent.Focused && ActiveControl == (Control)dgvCurrent)
            {
                DataGridViewRow dgvRow = null;
                // The copy needs at least one selected cell, because SelectedCells[Count - 1] is
                // read without a check. Only the first and last entries of SelectedCells are
                // compared to pick the source row, not every selected cell.
                if (Mode == "DOWN")
                {
                    // In "DOWN" mode the source is the upper of the two rows (the smaller
                    // RowIndex). For example, if the selection spans rows 7 and 3, row 3 is copied
                    // into the others.
                    if (dgvCurrent.SelectedCells[dgvCurrent.SelectedCells.Count - 1].RowIndex < dgvCurrent.SelectedCells[0].RowIndex)
                        dgvRow = dgvCurrent.Rows[dgvCurrent.SelectedCells[dgvCurrent.SelectedCells.Count - 1].RowIndex];
                    else
                        dgvRow = dgvCurrent.Rows[dgvCurrent.SelectedCells[0].RowIndex];
                }
                else
                {
                    // In any mode other than "DOWN", the source is the lower of the two rows (the
                    // larger RowIndex), so values are copied upward.
                    if (dgvCurrent.SelectedCells[dgvCurrent.SelectedCells.Count - 1].RowIndex > dgvCurrent.SelectedCells[0].RowIndex)
                        dgvRow = dgvCurrent.Rows[dgvCurrent.SelectedCells[dgvCurrent.SelectedCells.Count - 1].RowIndex];
                    else
                        dgvRow = dgvCurrent.Rows[dgvCurrent.SelectedCells[0].RowIndex];
                }
                // Values are matched by column index, so each cell takes the value in its own
                // column of the source row. The source row's own selected cells are written with
                // their own values, which leaves them unchanged.
                foreach (DataGridViewCell _dgvCell in dgvCurrent.SelectedCells)
                {
                    // Read-only cells are skipped. This lets a selection that crosses locked
                    // columns still fill the editable ones.
                    if (!_dgvCell.ReadOnly)
                        _dgvCell.Value = dgvRow.Cells[_dgvCell.ColumnIndex].Value;
                }
            }
        }
        /// <summary>
        /// Selects the opening row matching the selected item of the previous grid
        /// </summary>
        /// <remarks></remarks>
        protected internal void OpeningFocus()
        {

            try
            {
                // This uses the same focus test as ControlDownCopy, so the selection changes only
                // when the user is working in this grid.
                if (dgvCurrent.Focused && ActiveControl == (Control)dgvCurrent)
                {
                    // strName stays empty unless the current grid is dgvOpening. In that case the
                    // match is against an empty first cell.
                    string strName = "";

                    if ("dgvOpening" == dgvCurrent.Name)
                    {
                        // The value comes from the first selected cell of the grid that was active
                        // before this one. A null value or an empty selection throws here, and the
                        // empty catch below ends the method without changing the selection.
                        strName = dgvPrevious.SelectedCells[0].Value.ToString();

                    }
                    foreach (DataGridViewRow row in dgvCurrent.Rows)
                    {
                        // Names are compared after trimming both sides, so padded text still
                        // matches. Every row is visited, so all matching rows are selected and all
                        // others are cleared.
                        if (strName.Trim() == row.Cells[0].Value.ToString().Trim())
                            row.Cells[0].Selected = true;
                        else
                            row.Cells[0].Selected = false;
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Make current level control 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void dgv_Enter(System.Object sender, EventArgs e)
        {
            try
            {
                // dgvCurrent is replaced only when the sender really is a DataGridView. Otherwise
                // the grid that was current before stays current.
                if (sender.GetType() == typeof(System.Windows.Forms.DataGridView))
                    dgvCurrent = (System.Windows.Forms.DataGridView)sender;
                // Clearing both flags stops the mouse wheel and middle-button drag from zooming or
                // panning either drawing while a grid is being used.
                FlagS = false;
                FlagG = false;
                // The context menu text follows the grid: from the outer walls grid it offers a
                // move to inner walls, and from any other grid it offers a move to outer wall.
                if (dgvCurrent.Name == "dgvOuterWalls")
                { changeToolStripMenuItem.Text = "Set as InnerWalls"; }
                else
                { changeToolStripMenuItem.Text = "Set as OuterWall"; }
            }
            catch
            {
            }
        }
        /// <summary>
        /// mark leave event in level manager
        /// editing data in level manager
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void txtSDBT_Leave(System.Object sender, EventArgs e)
        {

            try
            {
                // The storey row is found by the ID of the current level in bsLevels. If there is
                // no current item, or no FD row has that ID, an exception is thrown and the empty
                // catch leaves all data unchanged.
                DataRowView Drv = (DataRowView)bsLevels.Current;
                DraveLin.BuildingDBase.FDRow fdRow = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Drv["ID"]));
                int comp = fdRow.BT.CompareTo(Convert.ToDouble(txtSDBT.Text.ToString()));
                if (comp != 0)
                {
                    // Txt_Leve runs before the user is asked. Whatever it does takes effect even
                    // when the user answers No, and only the spread to the child rows depends on
                    // the answer.
                    Txt_Leve(sender, e);
                    if (PEWizard.cMsgBox("Click Yes to apply Breadth to all beams in active storey") == DialogResult.Yes)
                    {
                        // Only the beams of this storey are updated. A storey with no beams makes
                        // the loop do nothing.
                        DraveLin.BuildingDBase.BEAMRow[] bmRow = fdRow.GetBEAMRows();
                        foreach (DraveLin.BuildingDBase.BEAMRow bm in bmRow)
                        {
                            // The text is parsed again for each row, with the same value that
                            // passed the comparison above.
                            bm.B = Convert.ToDouble(txtSDBT.Text.ToString());
                        }
                    }
                }
            }
            catch
            {
            }
        }
        private void txtSDWLF_Leave(System.Object sender, EventArgs e)
        {

            try
            {
                DataRowView Drv = (DataRowView)bsLevels.Current;
                DraveLin.BuildingDBase.FDRow fdRow = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Drv["ID"]));
                // This follows the same pattern as the beam breadth handler: compare exactly, run
                // Txt_Leve, then ask before spreading the value.
                int comp = fdRow.WLF.CompareTo(Convert.ToDouble(txtSDWLF.Text.ToString()));
                if (comp != 0)
                {
                    Txt_Leve(sender, e);
                    if (PEWizard.cMsgBox("Click Yes to apply Level from and to for all walls in active storey.") == DialogResult.Yes)
                    {
                        // Both wall tables are updated, WALL rows and then ExtWall rows. Leaving
                        // out either loop would give the two kinds of wall different levels.
                        DraveLin.BuildingDBase.WALLRow[] wallRow = fdRow.GetWALLRows();
                        foreach (DraveLin.BuildingDBase.WALLRow wall in wallRow)
                        {
                            wall.LF = Convert.ToDouble(txtSDWLF.Text.ToString());
                        }
                        DraveLin.BuildingDBase.ExtWallRow[] extWallRow = fdRow.GetExtWallRows();
                        foreach (DraveLin.BuildingDBase.ExtWallRow wall in extWallRow)
                        {
                            wall.LF = Convert.ToDouble(txtSDWLF.Text.ToString());
                        }


                    }

                }

            }
            catch
            {
            }

        }
        private void txtSDWLT_Leave(object sender, EventArgs e)
        {

            try
            {
                DataRowView Drv = (DataRowView)bsLevels.Current;
                DraveLin.BuildingDBase.FDRow fdRow = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Drv["ID"]));
                // This follows the same pattern as the level-from handler. The new value goes to
                // LT on both WALL and ExtWall rows.
                int comp = fdRow.WLT.CompareTo(Convert.ToDouble(txtSDWLT.Text.ToString()));
                if (comp != 0)
                {
                    Txt_Leve(sender, e);
                    if (PEWizard.cMsgBox("Click Yes to apply ToLevel to all walls in active storey") == DialogResult.Yes)
                    {
                        DraveLin.BuildingDBase.WALLRow[] wallRow = fdRow.GetWALLRows();
                        foreach (DraveLin.BuildingDBase.WALLRow wall in wallRow)
                        {
                            wall.LT = Convert.ToDouble(txtSDWLT.Text.ToString());
                        }
                        DraveLin.BuildingDBase.ExtWallRow[] extWallRow = fdRow.GetExtWallRows();
                        foreach (DraveLin.BuildingDBase.ExtWallRow wall in extWallRow)
                        {
                            wall.LT = Convert.ToDouble(txtSDWLT.Text.ToString());
                        }

                    }

                }

            }
            catch
            {
            }

        }
        private void txtSDWT_Leave(object sender, EventArgs e)
        {

            try
            {
                DataRowView Drv = (DataRowView)bsLevels.Current;
                DraveLin.BuildingDBase.FDRow fdRow = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Drv["ID"]));
                // The thickness is written to field B on both wall tables, matching the field name
                // the beam handler uses for breadth.
                int comp = fdRow.WT.CompareTo(Convert.ToDouble((txtSDWT.Text).ToString()));
                if (comp != 0)
                {
                    Txt_Leve(sender, e);
                    if (PEWizard.cMsgBox("Click Yes to apply Thickness to all walls in active storey") == DialogResult.Yes)
                    {
                        DraveLin.BuildingDBase.WALLRow[] wallRow = fdRow.GetWALLRows();
                        foreach (DraveLin.BuildingDBase.WALLRow wall in wallRow)
                        {
                            wall.B = Convert.ToDouble(txtSDWT.Text.ToString());
                        }
                        DraveLin.BuildingDBase.ExtWallRow[] extWallRow = fdRow.GetExtWallRows();
                        foreach (DraveLin.BuildingDBase.ExtWallRow wall in extWallRow)
                        {
                            wall.B = Convert.ToDouble(txtSDWT.Text.ToString());
                        }
                    }

                }

            }
            catch
            {
            }
        }
        private void txtSDOX_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                DataRowView Drv = (DataRowView)bsLevels.Current;
                DraveLin.BuildingDBase.FDRow fdRow = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Drv["ID"]));
                // Every opening in the storey gets the same X value, so offsets that were set on
                // individual openings are overwritten.
                int comp = fdRow.OX.CompareTo(Convert.ToDouble(txtSDOX.Text.ToString()));
                if (comp != 0)
                {
                    Txt_Leve(sender, e);
                    if (PEWizard.cMsgBox("Click Yes to apply X-Ord(Offset From Wall Left) to all openings in active storey") == DialogResult.Yes)
                    {
                        DraveLin.BuildingDBase.OpensRow[] openRow = fdRow.GetOpensRows();
                        foreach (DraveLin.BuildingDBase.OpensRow open in openRow)
                        {
                            open.X = Convert.ToDouble(txtSDOX.Text.ToString());
                        }
                    }
                }
            }
            catch
            {
            }
        }
        private void txtSDOY_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                DataRowView Drv = (DataRowView)bsLevels.Current;
                DraveLin.BuildingDBase.FDRow fdRow = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Drv["ID"]));
                // The storey default OY goes to each opening's Y field.
                int comp = fdRow.OY.CompareTo(Convert.ToDouble(txtSDOY.Text.ToString()));
                if (comp != 0)
                {
                    Txt_Leve(sender, e);
                    if (PEWizard.cMsgBox("Click Yes to apply Z-Ord(Offset From Wall Bottom) to all openings in active storey") == DialogResult.Yes)
                    {
                        DraveLin.BuildingDBase.OpensRow[] openRow = fdRow.GetOpensRows();
                        foreach (DraveLin.BuildingDBase.OpensRow open in openRow)
                        {
                            open.Y = Convert.ToDouble(txtSDOY.Text.ToString());
                        }
                    }
                }
            }
            catch
            {
            }
        }
        private void txtSDOW_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                DataRowView Drv = (DataRowView)bsLevels.Current;
                DraveLin.BuildingDBase.FDRow fdRow = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Drv["ID"]));
                int comp = fdRow.OW.CompareTo(Convert.ToDouble(txtSDOW.Text.ToString()));
                if (comp != 0)
                {
                    Txt_Leve(sender, e);
                    if (PEWizard.cMsgBox("Click Yes to apply Width to all openings in active storey") == DialogResult.Yes)
                    {
                        DraveLin.BuildingDBase.OpensRow[] openRow = fdRow.GetOpensRows();
                        foreach (DraveLin.BuildingDBase.OpensRow open in openRow)
                        {
                            open.W = Convert.ToDouble(txtSDOW.Text.ToString());
                        }
                    }
                }
            }
            catch
            {
            }
        }
        private void txtSDOH_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                DataRowView Drv = (DataRowView)bsLevels.Current;
                DraveLin.BuildingDBase.FDRow fdRow = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Drv["ID"]));
                int comp = fdRow.OH.CompareTo(Convert.ToDouble(txtSDOH.Text.ToString()));
                if (comp != 0)
                {
                    Txt_Leve(sender, e);
                    if (PEWizard.cMsgBox("Click Yes to apply Height to all openings in active storey") == DialogResult.Yes)
                    {
                        DraveLin.BuildingDBase.OpensRow[] openRow = fdRow.GetOpensRows();
                        foreach (DraveLin.BuildingDBase.OpensRow open in openRow)
                        {
                            open.H = Convert.ToDouble(txtSDOH.Text.ToString());
                        }
                    }
                }
            }
            catch
            {
            }
        }
        private void txtSDLLO_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                DataRowView Drv = (DataRowView)bsLevels.Current;
                DraveLin.BuildingDBase.FDRow fdRow = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Drv["ID"]));
                int comp = fdRow.LLO.CompareTo(Convert.ToDouble(txtSDLLO.Text.ToString()));
                if (comp != 0)
                {
                    Txt_Leve(sender, e);
                    if (PEWizard.cMsgBox("Click Yes to apply Lintel Left Offset to all openings in active storey") == DialogResult.Yes)
                    {
                        DraveLin.BuildingDBase.OpensRow[] openRow = fdRow.GetOpensRows();
                        foreach (DraveLin.BuildingDBase.OpensRow open in openRow)
                        {
                            open.LO = Convert.ToDouble(txtSDLLO.Text.ToString());
                        }
                    }
                }
            }
            catch
            {
            }
        }
        private void txtSDLRO_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                DataRowView Drv = (DataRowView)bsLevels.Current;
                DraveLin.BuildingDBase.FDRow fdRow = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Drv["ID"]));
                int comp = fdRow.LRO.CompareTo(Convert.ToDouble(txtSDLRO.Text.ToString()));
                if (comp != 0)
                {
                    Txt_Leve(sender, e);
                    if (PEWizard.cMsgBox("Click Yes to apply Lintel Right Offset to all openings in active storey") == DialogResult.Yes)
                    {
                        DraveLin.BuildingDBase.OpensRow[] openRow = fdRow.GetOpensRows();
                        foreach (DraveLin.BuildingDBase.OpensRow open in openRow)
                        {
                            open.RO = Convert.ToDouble(txtSDLRO.Text.ToString());
                        }
                    }
                }
            }
            catch
            {
            }
        }
        private void txtSDLH_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                DataRowView Drv = (DataRowView)bsLevels.Current;
                DraveLin.BuildingDBase.FDRow fdRow = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Drv["ID"]));
                int comp = fdRow.LH.CompareTo(Convert.ToDouble(txtSDLH.Text.ToString()));
                if (comp != 0)
                {
                    Txt_Leve(sender, e);
                    if (PEWizard.cMsgBox("Click Yes to apply Lintel Depth to all openings in active storey") == DialogResult.Yes)
                    {
                        DraveLin.BuildingDBase.OpensRow[] openRow = fdRow.GetOpensRows();
                        foreach (DraveLin.BuildingDBase.OpensRow open in openRow)
                        {
                            open.LH = Convert.ToDouble(txtSDLH.Text.ToString());
                        }
                    }
                }
            }
            catch
            {
            }
        }
        private void txtSDSST_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                DataRowView Drv = (DataRowView)bsLevels.Current;
                DraveLin.BuildingDBase.FDRow fdRow = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Drv["ID"]));
                int comp = fdRow.SST.CompareTo(Convert.ToDouble(txtSDSST.Text.ToString()));
                if (comp != 0)
                {
                    Txt_Leve(sender, e);
                    if (PEWizard.cMsgBox("Click Yes to apply Sunshade Starting Thickness to all openings in active storey") == DialogResult.Yes)
                    {
                        DraveLin.BuildingDBase.OpensRow[] openRow = fdRow.GetOpensRows();
                        foreach (DraveLin.BuildingDBase.OpensRow open in openRow)
                        {
                            open.SST = Convert.ToDouble(txtSDSST.Text.ToString());
                        }
                    }
                }
            }
            catch
            {
            }
        }
        private void txtSDSET_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                DataRowView Drv = (DataRowView)bsLevels.Current;
                DraveLin.BuildingDBase.FDRow fdRow = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Drv["ID"]));
                int comp = fdRow.SET.CompareTo(Convert.ToDouble(txtSDSET.Text.ToString()));
                if (comp != 0)
                {
                    Txt_Leve(sender, e);
                    if (PEWizard.cMsgBox("Click Yes to apply Sunshade Ending Thickness to all openings in active storey") == DialogResult.Yes)
                    {
                        DraveLin.BuildingDBase.OpensRow[] openRow = fdRow.GetOpensRows();
                        foreach (DraveLin.BuildingDBase.OpensRow open in openRow)
                        {
                            open.SET = Convert.ToDouble(txtSDSET.Text.ToString());
                        }
                    }
                }
            }
            catch
            {
            }
        }
        private void txtSDSP_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                DataRowView Drv = (DataRowView)bsLevels.Current;
                DraveLin.BuildingDBase.FDRow fdRow = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(Drv["ID"]));
                // The stored SP is compared with the text box. If the user confirms, the value
                // goes to the SP field of every opening in the storey.
                int comp = fdRow.SP.CompareTo(Convert.ToDouble(txtSDSP.Text.ToString()));
                if (comp != 0)
                {
                    Txt_Leve(sender, e);
                    if (PEWizard.cMsgBox("Click Yes to apply Sunshade Ending Thickness to all openings in active storey") == DialogResult.Yes)
                    {
                        DraveLin.BuildingDBase.OpensRow[] openRow = fdRow.GetOpensRows();
                        foreach (DraveLin.BuildingDBase.OpensRow open in openRow)
                        {
                            open.SP = Convert.ToDouble(txtSDSP.Text.ToString());
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Apply and save default values
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnADApply_Click(System.Object sender, EventArgs e)
        {
            // EndEdit must come first so that a pending edit in the bound controls reaches the
            // Options table before the changes are accepted.
            defaultsBindingSource.EndEdit();
            // AcceptChanges marks the edited rows as unchanged. After this, RejectChanges cannot
            // bring back the earlier defaults.
            ProESTMDI.ME.dsDefaults.Options.AcceptChanges();
            ProESTMDI.ME.dsDefaults.AcceptChanges();
            // The data is written out only after the changes have been accepted, so what is saved
            // is the committed state.
            ProESTMDI.ME.SaveAppData();
        }
        /// <summary>
        /// Cancel Edit Values
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnADCancel_Click(System.Object sender, EventArgs e)
        {
            // CancelEdit drops an edit that has not yet been ended. After an Apply, Mono writes the
            // next edit straight to the row, so RejectChanges takes it back to what Apply accepted.
            defaultsBindingSource.CancelEdit();
            if (ProESTMDI.ME.dsDefaults.Defaults[0].RowState == DataRowState.Modified) ProESTMDI.ME.dsDefaults.Defaults[0].RejectChanges();
            // ResetBindings makes the bound controls read the item again, so they show the
            // restored values instead of the discarded text.
            defaultsBindingSource.ResetBindings(false);
        }

        // Mouse Wheel

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // FlagS selects the section drawing and FlagG the plan drawing. When FlagS is set it
            // takes priority, and when neither is set the wheel does nothing.
            if (FlagS)
            {
                // Each notch changes the scale by 0.05 on both axes. Wheel up (positive Delta)
                // passes -0.05 and wheel down passes +0.05.
                if (e.Delta > 0)
                    objDrawing.SetScale(-0.05f, -0.05f);
                else
                    objDrawing.SetScale(0.05f, 0.05f);
                // Invalidate is needed because SetScale does not repaint the panel by itself.
                this.pnlSecnalView.Invalidate();
            }
            else if (FlagG)
            {
                if (e.Delta > 0)
                    objDrawings.SetScale(-0.05f, -0.05f);
                else
                    objDrawings.SetScale(0.05f, 0.05f);
                this.pnlGraphPlanView.Invalidate();
            }
        }

        private void pnlSecnalView_Paint(object sender, PaintEventArgs e)
        {
            // The whole section view is redrawn on every paint, so any zoom or pan shows up after
            // Invalidate.
            DrawLevelManagerValues();
        }

        private void pnlSecnalView_MouseDown(object sender, MouseEventArgs e)
        {
            if (FlagS)
            {
                // Only the middle button starts a pan. The point recorded here is where the first
                // drag step is measured from.
                if (e.Button == MouseButtons.Middle)
                    LastPoint = new Point(e.X, e.Y);
            }
            else if (FlagG)
            {
                // The plan drawing has its own anchor point, so a pan in one view does not move
                // the other.
                if (e.Button == MouseButtons.Middle)
                    LastPoints = new Point(e.X, e.Y);
            }
        }

        private void pnlSecnalView_MouseMove(object sender, MouseEventArgs e)
        {
            PointF ptW = objDrawing.MousePointer(e.X, e.Y);
            if (e.Button == MouseButtons.Middle)
            {
                if (FlagS)
                {
                    // The origin moves by the pointer's movement since the last event. For
                    // example, moving from (100,50) to (110,45) changes OX by +10 and OY by -5.
                    objDrawing.OX -= LastPoint.X - e.X;
                    objDrawing.OY -= LastPoint.Y - e.Y;
                    // The anchor is reset after each step, so every MouseMove adds only the new
                    // movement instead of the total since the button was pressed.
                    LastPoint = new Point(e.X, e.Y);

                    this.pnlSecnalView.Invalidate();

                }
                else if (FlagG)
                {
                    // This is the same step-by-step pan, applied to the plan drawing, followed by
                    // a repaint of the plan panel.
                    objDrawings.OX -= LastPoints.X - e.X;
                    objDrawings.OY -= LastPoints.Y - e.Y;
                    LastPoints = new Point(e.X, e.Y);
                    this.pnlGraphPlanView.Invalidate();
                }
            }
        }

        #endregion

    }

}
