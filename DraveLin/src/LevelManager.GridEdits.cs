/*
 * Keeps the storey grids of the level form in step with the building dataset. One handler narrows
 * the grid of the active element category to a reference name, and paired begin/end edit handlers
 * carry edits across floors. Each CellBeginEdit handler stores the cell's old value in a form
 * field, and the matching CellEndEdit handler subtracts it from the new value, so begin must run
 * before end for the change to be right. When the apply-to-all-floors box is checked, that change
 * is added to same-named rows on other floors, skipping any floor named Plinth, and checkbox
 * columns copy their flag to every same-named row. Column type changes also redraw the column
 * through AutoCAD and put the old type back if drawing fails.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using DraveLin;

namespace DraveLin
{
    public partial class LevelManager : Form
    {
        /// <summary>
        /// Static, so this value is shared by every LevelManager instance rather than held per
        /// form.
        /// </summary>
        public static int CurRoofID = 0;

        public static int CurRailID = 0;

        public static int CurWallID = 0;

        public static int CurWallType = 0;

        public static string CurWallName = "";

        public static string RName = "";

        public static string RailName = "";

    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted DataTable filter literal; for
    /// example A'1 becomes A''1, and null becomes an empty string.
    /// </summary>
    private static string EscapeFilterValue(string value)
    {
      return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// Filters the grid of the last clicked category to rows whose name field contains the trimmed
    /// combo text; for example C1 shows C1, C10 and BC1.
    /// </summary>
    private void cmbReferenceNos_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        // The selected tree node's Name holds the floor ID, and the floor row found here supplies
        // the FID for the per-floor categories below. Any exception, such as having no selected
        // node, is swallowed by the empty catch, and the grid keeps its current filter.
        BuildingDBase.FDRow CurFloor = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(tvStorey.TreeView.SelectedNode.Name));
        DataView dVLeveling;
        DataView dVExcav;
        DataView dVFootings;
        DataView dVPiles;
        DataView dVColumns;
        // The clicked button's caption, trimmed and lower-cased, picks the table, so matching
        // ignores case and padding. Captions not listed here leave every grid unchanged.
        switch (_btnClicked.Text.Trim().ToLower())
        {
          case "leveling course":
            dVLeveling = new DataView();
            // DefaultView is the table's shared view, so setting RowFilter on it also filters any
            // other control bound to that same default view.
            dVLeveling = ProESTMDI.ME.dsbuildingDBase.PCC.DefaultView;
            // Leveling, excavation, footings and piles are filtered by name only, across all
            // floors, with no FID condition.
            dVLeveling.RowFilter = "(CN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "%' OR CN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "') ";
            pCCBindingSource.DataSource = dVLeveling;
            break;
          case "excavation":
            dVExcav = new DataView();
            dVExcav = ProESTMDI.ME.dsbuildingDBase.Excavation.DefaultView;
            dVExcav.RowFilter = "(CN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "%' OR CN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "') ";
            excavationBindingSource.DataSource = dVExcav;
            break;
          case "footings":
            dVFootings = new DataView();
            dVFootings = ProESTMDI.ME.dsbuildingDBase.Footings.DefaultView;
            dVFootings.RowFilter = "(CN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "%' OR CN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "') ";
            footingsBindingSource.DataSource = dVFootings;
            break;
          case "piles":
            dVPiles = new DataView();
            dVPiles = ProESTMDI.ME.dsbuildingDBase.Piles.DefaultView;
            dVPiles.RowFilter = "(CN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "%' OR CN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "') ";
            pilesBindingSource.DataSource = dVPiles;
            break;
          case "columns":
            dVColumns = new DataView();
            dVColumns = ProESTMDI.ME.dsbuildingDBase.COL.DefaultView;
            // From columns onward, the filter also requires FID to equal the selected floor's ID,
            // so only that storey's rows appear.
            dVColumns.RowFilter = "FID=" + (CurFloor["ID"]) + " and (CN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "%' OR CN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "') ";
            cOLBindingSource.DataSource = dVColumns;
            break;
          case "column capitals":
            dVColumns = new DataView();
            dVColumns = ProESTMDI.ME.dsbuildingDBase.CAPS.DefaultView;
            dVColumns.RowFilter = "FID=" + (CurFloor["ID"]) + " and (CN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "%' OR CN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "') ";
            cAPSBindingSource.DataSource = dVColumns;
            break;
          case "beams":
            dVColumns = new DataView();
            dVColumns = ProESTMDI.ME.dsbuildingDBase.BEAM.DefaultView;
            // Beams match on BN, and walls and openings on WN, instead of CN.
            dVColumns.RowFilter = "FID=" + (CurFloor["ID"]) + " and (BN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "%' OR BN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "') ";
            bEAMBindingSource.DataSource = dVColumns;
            break;
          case "outer walls":
            dVColumns = new DataView();
            dVColumns = ProESTMDI.ME.dsbuildingDBase.ExtWall.DefaultView;
            dVColumns.RowFilter = "FID=" + (CurFloor["ID"]) + " and (WN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "%' OR WN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "') ";
            extWallBindingSource.DataSource = dVColumns;
            break;
          case "inner walls":
            dVColumns = new DataView();
            dVColumns = ProESTMDI.ME.dsbuildingDBase.WALL.DefaultView;
            dVColumns.RowFilter = "FID=" + (CurFloor["ID"]) + " and (WN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "%' OR WN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "') ";
            wALLBindingSource.DataSource = dVColumns;
            break;
          case "openings":
            dVColumns = new DataView();
            dVColumns = ProESTMDI.ME.dsbuildingDBase.Opens.DefaultView;
            dVColumns.RowFilter = "FID=" + (CurFloor["ID"]) + " and (WN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "%' OR WN LIKE '%" + EscapeFilterValue(cmbReferenceNos.Text.Trim()) + "') ";
            opensBindingSource.DataSource = dVColumns;
            break;
        }
      }
      catch { }
   }


    /// <summary>
    /// Captures the value of the cell about to be edited so dgvColumns_CellEndEdit can compute the
    /// change. Width and length go to separate fields, so editing one keeps the other's saved
    /// value.
    /// </summary>
    private void dgvColumns_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
      switch (e.ColumnIndex)
      {
        case 3:             //Width
          currentColVal = Convert.ToDouble(dgvColumns.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
          break;
        case 4:             //Length
          currentColValLT = Convert.ToDouble ( dgvColumns.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
          break;
        case 6:             //Column Type
          // Column 6 is treated as the combo box of column types. Its current text is kept in
          // currentColumn so the end-edit handler can tell whether the type really changed and can
          // restore it if drawing fails.
          DataGridViewComboBoxCell Cmb = (DataGridViewComboBoxCell)dgvColumns.Rows[e.RowIndex].Cells[e.ColumnIndex];
          if (Cmb != null)
          {
            try
            {
              currentColumn = dgvColumns.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim();
              // Answering No cancels the edit, so the grid does not enter edit mode for this cell
              // and the type stays as it was.
              if (PEWizard.cMsgBox("Are you sure to change the column type?") == DialogResult.No)
              {
                e.Cancel = true;
              }
            }
            catch { }
        }
        break;
        default:            //Do Nothing
          break;
      }
    }

    /// <summary>
    /// Carries a column edit to other floors only when the apply-to-all-floors box is checked. With
    /// the box unchecked, nothing in this handler runs, including the AutoCAD redraw for a type
    /// change.
    /// </summary>
    private void dgvColumns_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
     
      BuildingDBase.FDRow CurFloor = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(tvStorey.TreeView.SelectedNode.Name));
       // The CN of the edited row is the key used to find the same column on every floor.
       string colName = dgvColumns.Rows[e.RowIndex].Cells["cNDataGridViewTextBoxColumn"].Value.ToString();
      double difVal = 0;
      if (chkApplyToAllFloors.Checked)
      {
        switch (e.ColumnIndex)
        {
          case 3:             //Width
            try
            {
              // Edits made while the Plinth floor is selected never propagate; only other floors
              // push changes outward.
              if (CurFloor.FN != "Plinth")
              {
                double width = Convert.ToDouble(dgvColumns.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                // Worked example: width edited from 0.300 to 0.450 gives 0.15000000000000002,
                // which rounding to three places trims to 0.15. That difVal is then added to LF of
                // each matching row on the other floors.
                difVal = System.Math.Round(width - currentColVal, 3);
                if (difVal != 0)
                {

                  BuildingDBase.COLRow[] drCol = null;
                  drCol = (BuildingDBase.COLRow[])ProESTMDI.ME.dsbuildingDBase.COL.Select("CN='" + EscapeFilterValue(colName) + "'");

                  foreach (BuildingDBase.COLRow ln in drCol)
                  {

                    // Rows on floors with the same FN as the current floor, and rows on any Plinth
                    // floor, are skipped. This keeps the edited row from receiving the change
                    // twice and leaves Plinth columns at their sizes.
                    if (CurFloor.FN != ln.FDRow.FN && ln.FDRow.FN != "Plinth")
                      ln.LF += difVal;
                  }
                }
              }
            }
            catch { }
            break;
          case 4:             //Length-Top
            if (CurFloor.FN != "Plinth")
            {
              double lTop = Convert.ToDouble(dgvColumns.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
              // Length-top uses the value saved from column 4 in currentColValLT and adds the
              // change to LT instead of LF.
              difVal = System.Math.Round(lTop - currentColValLT, 3);
              if (difVal != 0)
              {

                BuildingDBase.COLRow[] drCol = null;
                drCol = (BuildingDBase.COLRow[])ProESTMDI.ME.dsbuildingDBase.COL.Select("CN='" + EscapeFilterValue(colName) + "'");

                foreach (BuildingDBase.COLRow ln in drCol)
                {

                  if (CurFloor.FN != ln.FDRow.FN && ln.FDRow.FN != "Plinth")
                    ln.LT += difVal;
                }
              }
            }
            break;
          case 5:             //Angle Change
            // An angle edit triggers TAngleHide instead of changing rows on other floors.
            if (CurFloor.FN != "Plinth")
              TAngleHide();
            break;
          case 6:             //Column Type
            if (CurFloor.FN != "Plinth")
            {
              DataGridViewComboBoxCell Cmb = (DataGridViewComboBoxCell)dgvColumns.Rows[e.RowIndex].Cells[e.ColumnIndex];
              if (Cmb != null)
              {
                try
                {
                  int recID = Convert.ToInt32(dgvColumns.Rows[e.RowIndex].Cells[0].Value);
                  string cn = dgvColumns.Rows[e.RowIndex].Cells[1].Value.ToString();
                  string newVal = dgvColumns.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                  // Only a real type change leads to a redraw; picking the same type again does
                  // nothing.
                  if (newVal != currentColumn)
                  {
                    if (newVal == "Architectural")
                    {
                      // Each type has its own AutoCAD drawing routine, which receives the shared
                      // AutoCAD object by ref together with the floor, row ID and name. A false
                      // result writes the saved type back into the cell.
                      if (!AutoCADUtil.DrawArchitecturalColumns(ref Program.objACAD, CurFloor, recID, newVal, cn))
                        dgvColumns.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = currentColumn;

                    }
                    else if (newVal == "Tapered")
                    {
                      if (!AutoCADUtil.DrawTaperedColumns(ref Program.objACAD, CurFloor, recID, newVal, cn))
                        dgvColumns.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = currentColumn;
                    }
                    else if (newVal == "Slanted")
                    {
                      if (!AutoCADUtil.DrawSlantedColumns(ref Program.objACAD, CurFloor, recID, newVal, cn))
                        dgvColumns.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = currentColumn;
                    }
                    else if (newVal == "General")
                    {
                      // Types other than these four stay in the cell without any drawing call.
                      if (!AutoCADUtil.DrawGeneralColumns(ref Program.objACAD, CurFloor, recID, newVal, cn))
                        dgvColumns.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = currentColumn;
                    }
                  }
                }
                catch { }
                // Clearing currentColumn after every attempt stops an old type from being compared
                // on the next edit.
                currentColumn = "";
              }
            }
            break;
          case 8:
            try
            {
              if (CurFloor.FN != "Plinth")
              {
                // The checkbox state is copied to ACT on every row with this CN, including the
                // current floor's row and regardless of each row's floor. The copy is still
                // skipped when the current floor is Plinth.
                bool AC = Convert.ToBoolean(dgvColumns.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                BuildingDBase.COLRow[] drCol = null;
                drCol = (BuildingDBase.COLRow[])ProESTMDI.ME.dsbuildingDBase.COL.Select("CN='" + EscapeFilterValue(colName) + "'");

                foreach (BuildingDBase.COLRow ln in drCol)
                {
                  ln.ACT = AC;
                }
              }
            }
            catch { }

            break;
          default:            //Do Nothing
            break;
        }
      }
    }

    /// <summary>
    /// Uses the same change-propagation scheme as the column handler, applied to beams. The whole
    /// body sits inside one try, so any failure silently skips propagation.
    /// </summary>
    private void dgvBeams_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        BuildingDBase.FDRow CurFloor = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(tvStorey.TreeView.SelectedNode.Name));
        string colName = dgvBeams.Rows[e.RowIndex].Cells["bNDataGridViewTextBoxColumn"].Value.ToString();
        // Beams are identified by name, RID and Tbl together, so two beams that share a BN but
        // have different references are updated separately.
        string colRefID = dgvBeams.Rows[e.RowIndex].Cells["RID"].Value.ToString();
        string colTbl = dgvBeams.Rows[e.RowIndex].Cells["Tbl"].Value.ToString();
        double difVal = 0;
        if (chkApplyToAllFloors.Checked)
        {
          switch (e.ColumnIndex)
          {
            case 3:             //Length
              if (CurFloor.FN != "Plinth")
              {
                double width = Convert.ToDouble(dgvBeams.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                // The change comes from currentBeamVal, which dgvBeams_CellBeginEdit sets for
                // column 3, and it is added to LF.
                difVal = System.Math.Round(width - currentBeamVal, 3);
                if (difVal != 0)
                {

                  BuildingDBase.BEAMRow[] drCol = null;
                  drCol = (BuildingDBase.BEAMRow[])ProESTMDI.ME.dsbuildingDBase.BEAM.Select("BN='" + EscapeFilterValue(colName) + "' AND RID='" + EscapeFilterValue(colRefID) + "' AND Tbl='" + EscapeFilterValue(colTbl) + "'");

                  foreach (BuildingDBase.BEAMRow ln in drCol)
                  {

                    if (CurFloor.FN != ln.FDRow.FN && ln.FDRow.FN != "Plinth")
                      ln.LF += difVal;
                  }
                }
              }
              break;
            case 6:
              try
              {
                // Unlike the column case, this ACT copy runs even when the current floor is
                // Plinth.
                bool AC = Convert.ToBoolean(dgvBeams.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                BuildingDBase.BEAMRow[] drCol = null;
                drCol = (BuildingDBase.BEAMRow[])ProESTMDI.ME.dsbuildingDBase.BEAM.Select("BN='" + EscapeFilterValue(colName) + "' AND RID='" + EscapeFilterValue(colRefID) + "' AND Tbl='" + EscapeFilterValue(colTbl) + "'");

                foreach (BuildingDBase.BEAMRow ln in drCol)
                {
                  ln.ACT = AC;
                }
              }
              catch { }
              break;
            default:            //Do Nothing
              break;
          }
        }
      }
      catch { }
    }

    /// <summary>
    /// Saves only the column 3 length before editing; no other beam column needs a prior value.
    /// </summary>
    private void dgvBeams_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
      switch (e.ColumnIndex)
      {
        case 3:             //Length
          currentBeamVal = Convert.ToDouble(dgvBeams.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
          break;
        default:            //Do Nothing
          break;
      }
    }

    /// <summary>
    /// Wraps the real work in an empty catch, so a failed lookup or conversion never escapes from
    /// the grid event.
    /// </summary>
    private void dgvInnerWalls_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        dgvInnerWallsEndEdit(e);
      }
      catch { }
    }

    /// <summary>
    /// Matches inner-wall rows across floors by WN. Base length updates LF and top length updates
    /// LT, each measured from its own saved start value.
    /// </summary>
    private void dgvInnerWallsEndEdit(DataGridViewCellEventArgs e)
    {
      BuildingDBase.FDRow CurFloor = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(tvStorey.TreeView.SelectedNode.Name));
      string wallName = dgvInnerWalls.Rows[e.RowIndex].Cells["WN"].Value.ToString();
      double difVal = 0;
      if (chkApplyToAllFloors.Checked)
      {
        switch (e.ColumnIndex)
        {
          case 4:             //Length-Base
            if (CurFloor.FN != "Plinth")
            {
              double lBase = Convert.ToDouble(dgvInnerWalls.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
              // Example: base length edited from 3.2 to 3.5 gives difVal 0.3 after rounding. A
              // same-named wall on an upper floor at 3.0 then becomes 3.3.
              difVal = System.Math.Round(lBase - currentInWallVal, 3);
              if (difVal != 0)
              {

                BuildingDBase.WALLRow[] drCol = null;
                drCol = (BuildingDBase.WALLRow[])ProESTMDI.ME.dsbuildingDBase.WALL.Select("WN='" + EscapeFilterValue(wallName) + "'");

                foreach (BuildingDBase.WALLRow ln in drCol)
                {

                  if (CurFloor.FN != ln.FDRow.FN && ln.FDRow.FN != "Plinth")
                    ln.LF += difVal;
                }
              }
            }
            break;
          case 5:             //Length-Top
            if (CurFloor.FN != "Plinth")
            {
              double lTop = Convert.ToDouble(dgvInnerWalls.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
              difVal = System.Math.Round(lTop - currentInWallValLT, 3);
              if (difVal != 0)
              {

                BuildingDBase.WALLRow[] drCol = null;
                drCol = (BuildingDBase.WALLRow[])ProESTMDI.ME.dsbuildingDBase.WALL.Select("WN='" + EscapeFilterValue(wallName) + "'");

                foreach (BuildingDBase.WALLRow ln in drCol)
                {

                  if (CurFloor.FN != ln.FDRow.FN && ln.FDRow.FN != "Plinth")
                    ln.LT += difVal;
                }
              }
            }
            break;
          case 7:
            try
            {
              // Column 7 is the checkbox. Its flag is copied to ACT on all same-named inner walls
              // without the Plinth checks used for lengths.
              bool AC = Convert.ToBoolean(dgvInnerWalls.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
              BuildingDBase.WALLRow[] drCol = null;
              drCol = (BuildingDBase.WALLRow[])ProESTMDI.ME.dsbuildingDBase.WALL.Select("WN='" + EscapeFilterValue(wallName) + "'");

              foreach (BuildingDBase.WALLRow ln in drCol)
              {

                ln.ACT = AC;
              }
            }
            catch { }
            break;
          default:            //Do Nothing
            break;
        }
      }
    }

    /// <summary>
    /// Records base and top lengths separately, so editing one never overwrites the saved value of
    /// the other.
    /// </summary>
    private void dgvInnerWalls_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
      switch (e.ColumnIndex)
      {
        case 4:             //Length-Base
          currentInWallVal = Convert.ToDouble(dgvInnerWalls.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
          break;
        case 5:             //Length-Top
          currentInWallValLT = Convert.ToDouble(dgvInnerWalls.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
          break;
        default:            //Do Nothing
          break;
      }
    }


    private void dgvOuterWalls_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        dgvOuterWallsEndEdit(e);
      }
      catch { }
    }

    /// <summary>
    /// Outer walls follow the same rules as inner walls, using the ExtWall table. The wall name is
    /// read from the grid column dataGridViewTextBoxColumn10.
    /// </summary>
    private void dgvOuterWallsEndEdit(DataGridViewCellEventArgs e)
    {
      BuildingDBase.FDRow CurFloor = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(tvStorey.TreeView.SelectedNode.Name));
      string wallName = dgvOuterWalls.Rows[e.RowIndex].Cells["dataGridViewTextBoxColumn10"].Value.ToString();
      double difVal = 0;
      if (chkApplyToAllFloors.Checked)
      {
        switch (e.ColumnIndex)
        {
          case 4:             //Length - Base
            if (CurFloor.FN != "Plinth")
            {
              double lBase = Convert.ToDouble(dgvOuterWalls.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
              difVal = System.Math.Round(lBase - currentOutWallVal, 3);
              if (difVal != 0)
              {

                BuildingDBase.ExtWallRow[] drCol = null;
                drCol = (BuildingDBase.ExtWallRow[])ProESTMDI.ME.dsbuildingDBase.ExtWall.Select("WN='" + EscapeFilterValue(wallName) + "'");

                foreach (BuildingDBase.ExtWallRow ln in drCol)
                {

                  if (CurFloor.FN != ln.FDRow.FN && ln.FDRow.FN != "Plinth")
                    ln.LF += difVal;
                }
              }
            }
            break;
          case 5:             //Length - Top
            if (CurFloor.FN != "Plinth")
            {
              double lTop = Convert.ToDouble(dgvOuterWalls.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
              difVal = System.Math.Round(lTop - currentOutWallValLT, 3);
              if (difVal != 0)
              {

                BuildingDBase.ExtWallRow[] drCol = null;
                drCol = (BuildingDBase.ExtWallRow[])ProESTMDI.ME.dsbuildingDBase.ExtWall.Select("WN='" + EscapeFilterValue(wallName) + "'");

                foreach (BuildingDBase.ExtWallRow ln in drCol)
                {

                  if (CurFloor.FN != ln.FDRow.FN && ln.FDRow.FN != "Plinth")
                    ln.LT += difVal;
                }
              }
            }
            break;
          case 9:
            try
            {
              // Column 9 holds the flag that is copied to ACT on every ExtWall row with this WN,
              // whatever floor is selected.
              bool AC = Convert.ToBoolean(dgvOuterWalls.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
              BuildingDBase.ExtWallRow[] drCol = null;
              drCol = (BuildingDBase.ExtWallRow[])ProESTMDI.ME.dsbuildingDBase.ExtWall.Select("WN='" + EscapeFilterValue(wallName) + "'");

              foreach (BuildingDBase.ExtWallRow ln in drCol)
              {
                ln.ACT = AC;
              }
            }
            catch { }
            break;
          default:            //Do Nothing
            break;
        }
      }
    }

    /// <summary>
    /// These saved values feed dgvOuterWallsEndEdit: column 4 goes to currentOutWallVal and column
    /// 5 to currentOutWallValLT.
    /// </summary>
    private void dgvOuterWalls_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
      switch (e.ColumnIndex)
      {

        case 4:             //Length - Base
          currentOutWallVal = Convert.ToDouble(dgvOuterWalls.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
          break;
        case 5:             //Length - Top
          currentOutWallValLT = Convert.ToDouble(dgvOuterWalls.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
          break;
        default:            //Do Nothing
          break;
      }
    }


    /// <summary>
    /// Openings carry over only their height. The change against currentOpening is added to H of
    /// same-WN openings on other non-Plinth floors, and column 9 copies its flag to ACT.
    /// </summary>
    private void dgvOpening_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        BuildingDBase.FDRow CurFloor = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(tvStorey.TreeView.SelectedNode.Name));
        // Openings are keyed by the wall name WN, so every opening sharing that WN on another
        // floor receives the same height change.
        string wallName = dgvOpening.Rows[e.RowIndex].Cells["wNDataGridViewTextBoxColumn"].Value.ToString();
        double difVal = 0;
        if (chkApplyToAllFloors.Checked)
        {
          switch (e.ColumnIndex)
          {
            case 2:             //Height
              if (CurFloor.FN != "Plinth")
              {
                double height = Convert.ToDouble(dgvOpening.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                difVal = System.Math.Round(height - currentOpening, 3);
                if (difVal != 0)
                {

                  BuildingDBase.OpensRow[] drCol = null;
                  drCol = (BuildingDBase.OpensRow[])ProESTMDI.ME.dsbuildingDBase.Opens.Select("WN='" + EscapeFilterValue(wallName) + "'");

                  foreach (BuildingDBase.OpensRow ln in drCol)
                  {

                    if (CurFloor.FN != ln.FDRow.FN && ln.FDRow.FN != "Plinth")
                      ln.H += difVal;
                  }
                }
              }
              break;
            case 9:
              try
              {
                bool AC = Convert.ToBoolean(dgvOpening.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                BuildingDBase.OpensRow[] drCol = null;
                drCol = (BuildingDBase.OpensRow[])ProESTMDI.ME.dsbuildingDBase.Opens.Select("WN='" + EscapeFilterValue(wallName) + "'");

                foreach (BuildingDBase.OpensRow ln in drCol)
                {
                  ln.ACT = AC;
                }
              }
              catch { }
              break;
            default:            //Do Nothing
              break;
          }
        }
      }
      catch { }
    }


    /// <summary>
    /// Only the height column stores a starting value; column 5 and all other columns leave the
    /// saved fields unchanged.
    /// </summary>
    private void dgvOpening_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
      switch (e.ColumnIndex)
      {
        case 2:             //Height
          currentOpening = Convert.ToDouble(dgvOpening.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
          break;
        case 5:
          break;
        default:            //Do Nothing
          break;
      }
    }
  }
}
