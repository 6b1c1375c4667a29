/*
 * Draws the plan-view elements of the building dataset onto GrPlanView through objDrawings, one
 * method per kind: inner walls, outer walls, columns, slabs, footings and levelling courses. Every
 * method maps a model point (x, y) to (DrawStXPosition + (x - temMinX) * Datam, (y - temMinY) *
 * Datam), so shared temMinX, temMinY and Datam values put all elements in one frame. Most methods
 * pick a colour by matching the row selected in the element's grid against the element's name and
 * by checking the element's ACT flag. Walls take their end points from LINE rows. The other
 * elements parse the Vtx vertex string of their PLINE row into polygon points.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace DraveLin
{
    public partial class LevelManager : Form
    {
        /// <summary>
        /// Draws each inner wall on the current floor as a line from its LINE row. With a grid
        /// selection, the wall whose line name LN equals the selected row's second cell is drawn
        /// with WallPen, whatever its ACT flag. Other walls are red when inactive and white when
        /// active. Without a selection every wall is blue.
        /// </summary>
        private void Walls2D(float DrawStXPosition, Brush ColBru, Pen WallPen, double temMinX, double temMinY)
        {
            // The first selected cell decides which row counts as selected. With no selected
            // cell, dgvr is null.
            var dgvr = dgvInnerWalls.SelectedCells.Count > 0 ? dgvInnerWalls.Rows[dgvInnerWalls.SelectedCells[0].RowIndex] : null;
            // Width-2 red and white pens mark unselected inactive and unselected active walls;
            // WallPen is kept for the selected wall.
            var penR = new Pen(Color.Red, 2f) {DashStyle = DashStyle.Solid};
            var penW = new Pen(Color.White, 2f) {DashStyle = DashStyle.Solid};

            // DataTable.Select with the filter "FID=<floor>" keeps only wall rows whose FID equals
            // Program.CurrentFloor.
            var rws = ProESTMDI.ME.dsbuildingDBase.WALL.Select("FID=" + Program.CurrentFloor);
            foreach (var tmpWal in rws)
            {
                var row = (BuildingDBase.WALLRow) tmpWal;
                // The wall row holds only a reference (RID) to the LINE row, which carries the
                // coordinates SX, SY, EX, EY and the name LN.
                BuildingDBase.LINERow LineRow = ProESTMDI.ME.dsbuildingDBase.LINE.FindByID(row.RID);
                // A LINE row with ACT false hides the wall entirely, before the wall's own ACT
                // flag is consulted.
                if (LineRow.ACT)
                {
                    if (dgvr != null)
                    {
                        // Example of the mapping used in each call: with DrawStXPosition 50,
                        // temMinX 10, Datam 20 and SX 12.5, the start x is 50 + (12.5 - 10) * 20 =
                        // 100. The y value gets no horizontal offset, so an SY equal to temMinY
                        // lands on y 0.
                        if (dgvr.Cells[1].Value.ToString() == LineRow.LN && row.ACT)
                            objDrawings.GSLine(GrPlanView, WallPen,
                                (float) (DrawStXPosition + (LineRow.SX - temMinX)*Datam),
                                (float) ((LineRow.SY - temMinY)*Datam),
                                (float) (DrawStXPosition + (LineRow.EX - temMinX)*Datam),
                                (float) ((LineRow.EY - temMinY)*Datam));
                        else if (dgvr.Cells[1].Value.ToString() == LineRow.LN && !row.ACT)
                            objDrawings.GSLine(GrPlanView, WallPen,
                                (float) (DrawStXPosition + (LineRow.SX - temMinX)*Datam),
                                (float) ((LineRow.SY - temMinY)*Datam),
                                (float) (DrawStXPosition + (LineRow.EX - temMinX)*Datam),
                                (float) ((LineRow.EY - temMinY)*Datam));
                        else if (dgvr.Cells[1].Value.ToString() != LineRow.LN && !row.ACT)
                            objDrawings.GSLine(GrPlanView, penR,
                                (float) (DrawStXPosition + (LineRow.SX - temMinX)*Datam),
                                (float) ((LineRow.SY - temMinY)*Datam),
                                (float) (DrawStXPosition + (LineRow.EX - temMinX)*Datam),
                                (float) ((LineRow.EY - temMinY)*Datam));
                        else
                            objDrawings.GSLine(GrPlanView, penW,
                                (float) (DrawStXPosition + (LineRow.SX - temMinX)*Datam),
                                (float) ((LineRow.SY - temMinY)*Datam),
                                (float) (DrawStXPosition + (LineRow.EX - temMinX)*Datam),
                                (float) ((LineRow.EY - temMinY)*Datam));
                    }
                    else
                        objDrawings.GSLine(GrPlanView, Pens.Blue,
                            (float) (DrawStXPosition + (LineRow.SX - temMinX)*Datam),
                            (float) ((LineRow.SY - temMinY)*Datam),
                            (float) (DrawStXPosition + (LineRow.EX - temMinX)*Datam),
                            (float) ((LineRow.EY - temMinY)*Datam));
                }
            }
        }
        /// <summary>
        /// Draws the outer walls of the current floor the same way Walls2D draws inner walls, but
        /// reads the ExtWall table and takes the selection from dgvOuterWalls.
        /// </summary>
        private void OuterWalls2D(float DrawStXPosition, Brush ColBru, Pen WallPen, double temMinX, double temMinY)
        {
            // Null when the outer-wall grid has no selected cell; only the row of the first
            // selected cell counts.
            var dgvr = dgvOuterWalls.SelectedCells.Count > 0 ? dgvOuterWalls.Rows[dgvOuterWalls.SelectedCells[0].RowIndex] : null;
            var penR = new Pen(Color.Red, 2f) { DashStyle = DashStyle.Solid};
            var penW = new Pen(Color.White, 2f);
            // WallPen belongs to the caller, so setting its DashStyle here also changes it for any
            // later drawing that reuses that pen.
            penW.DashStyle = penR.DashStyle = WallPen.DashStyle = DashStyle.Solid;

            DataRow[] rws = ProESTMDI.ME.dsbuildingDBase.ExtWall.Select("FID=" + Program.CurrentFloor);
            foreach (var tmpWal in rws)
            {
                var row = (BuildingDBase.ExtWallRow) tmpWal;

                BuildingDBase.LINERow LineRow = ProESTMDI.ME.dsbuildingDBase.LINE.FindByID(row.RID);
                // Lines with ACT false are skipped whatever the outer wall's own ACT flag is.
                if (LineRow.ACT)
                {
                    if (dgvr != null)
                    {
                        // The selected row's second cell is matched against the line name LN. A
                        // matching wall gets WallPen; other walls are red if inactive and white if
                        // active.
                        if (dgvr.Cells[1].Value.ToString() == LineRow.LN && row.ACT)
                            objDrawings.GSLine(GrPlanView, WallPen, 
                                (float) (DrawStXPosition + (LineRow.SX - temMinX)*Datam),
                                (float) ((LineRow.SY - temMinY)*Datam),
                                (float) (DrawStXPosition + (LineRow.EX - temMinX)*Datam),
                                (float) ((LineRow.EY - temMinY)*Datam));
                        else if (dgvr.Cells[1].Value.ToString() == LineRow.LN && !row.ACT)
                            objDrawings.GSLine(GrPlanView, WallPen, (float)(DrawStXPosition + (LineRow.SX - temMinX) * Datam),
                                (float)((LineRow.SY - temMinY) * Datam),
                                (float)(DrawStXPosition + (LineRow.EX - temMinX) * Datam),
                                (float)((LineRow.EY - temMinY) * Datam));
                        else if (dgvr.Cells[1].Value.ToString() != LineRow.LN && !row.ACT)
                            objDrawings.GSLine(GrPlanView, penR, 
                                (float)(DrawStXPosition + (LineRow.SX - temMinX) * Datam),
                                (float)((LineRow.SY - temMinY) * Datam),
                                (float)(DrawStXPosition + (LineRow.EX - temMinX) * Datam),
                                (float)((LineRow.EY - temMinY) * Datam));
                        else
                            objDrawings.GSLine(GrPlanView, penW, 
                                (float)(DrawStXPosition + (LineRow.SX - temMinX) * Datam),
                                (float)((LineRow.SY - temMinY) * Datam),
                                (float)(DrawStXPosition + (LineRow.EX - temMinX) * Datam),
                                (float)((LineRow.EY - temMinY) * Datam));
                    }
                    else
                        objDrawings.GSLine(GrPlanView, Pens.Blue, (float)(DrawStXPosition + (LineRow.SX - temMinX) * Datam),
                            (float)((LineRow.SY - temMinY) * Datam),
                            (float)(DrawStXPosition + (LineRow.EX - temMinX) * Datam),
                            (float)((LineRow.EY - temMinY) * Datam));
                }
            }
        }
        /// <summary>
        /// Draws the columns of the current floor as polygons from their PLINE vertices. The penRed
        /// and ColBru arguments are replaced at the start, so the caller's values have no effect. A
        /// selected column is outlined in yellow, an unselected inactive one in red and an
        /// unselected active one is filled white. With no selection, every column is outlined in
        /// yellow.
        /// </summary>
        private void Columns2D(float DrawStXPosition, Brush ColBru, Pen penRed, double temMinX, double temMinY)
        {
            DataGridViewRow dgvr = null;
            penRed = new Pen(Color.Yellow, 5f);
            Pen penR = new Pen(Color.Red, 5f);

            Pen penW = new Pen(Color.White, 1f);
            penW.DashStyle = penR.DashStyle = DashStyle.Solid;
            ColBru = new SolidBrush(Color.FromKnownColor(KnownColor.Cyan));
            var LblFont = new Font("Verdana", 5f);
            // With no selected cell, SelectedCells[0] throws and the empty catch leaves dgvr null,
            // which leads to the all-yellow branch below.
            try
            {
                dgvr = dgvColumns.Rows[dgvColumns.SelectedCells[0].RowIndex];
            }
            catch
            {
            }
            // Only columns whose FID equals the current floor are drawn.
            DataRow[] rws = ProESTMDI.ME.dsbuildingDBase.COL.Select("FID=" + Program.CurrentFloor);
            foreach (BuildingDBase.COLRow row in rws)
            {

                // The typed parent-relation property gives the PLINE row that stores the column
                // outline.
                BuildingDBase.PLINERow PLine = row.PLINERow;
                var str = PLine.Vtx.Split(';');
                var tmparrval = new double[str.Length - 1];
                for (var i = 0; i < str.Length - 1; i++) tmparrval[i] = Convert.ToDouble(str[i]);
                // Lowercasing makes the category test case-insensitive; outlines of any other
                // category are skipped.
                switch (PLine.Cat.ToLower())
                {
                    case ("column"):
                        var strval = PLine.Vtx;
                        // Each x,y pair becomes one point, so four numbers give (4 + 1) / 2 = 2
                        // points.
                        PointF[] strPoints = new PointF[(tmparrval.Length + 1)/2];
                        int strPCntr = 0;
                        for (int IntCntr = 0; IntCntr < tmparrval.Length - 1; IntCntr += 2)
                            strPoints[strPCntr++] = new PointF(
                                (float)(DrawStXPosition + (tmparrval[IntCntr] - temMinX) * Datam),
                                (float)((tmparrval[IntCntr + 1] - temMinY) * Datam)
                                );
                        if (dgvr != null)
                        {
                            ColBru = new SolidBrush(Color.White);
                            // The selected row's second cell is matched against the outline name
                            // PN. When it matches, the ACT flag does not change the yellow
                            // outline.
                            if (dgvr.Cells[1].Value.ToString() == PLine.PN && row.ACT == true)
                                objDrawings.GSPolygon(GrPlanView, penRed, strPoints);
                            else if (dgvr.Cells[1].Value.ToString() == PLine.PN && row.ACT == false)
                                objDrawings.GSPolygon(GrPlanView, penRed, strPoints);
                            else if (dgvr.Cells[1].Value.ToString() != PLine.PN && row.ACT == false)
                                objDrawings.GSPolygon(GrPlanView, penR, strPoints);
                            else
                                objDrawings.GSPolygonFill(GrPlanView, ColBru, strPoints);
                        }
                        else
                            objDrawings.GSPolygon(GrPlanView, penRed, strPoints);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Outlines every PLINE row of category column in the supplied pen. It applies no floor
        /// filter, no selection and no ACT check, and uses the same vertex parsing and coordinate
        /// mapping as Columns2D.
        /// </summary>
        private void Columns2Ds(float DrawStXPosition, Pen penRed, double temMinX, double temMinY)
        {
            foreach (BuildingDBase.PLINERow PLine in ProESTMDI.ME.dsbuildingDBase.PLINE.Rows)
            {

                var str = PLine.Vtx.Split(';');
                var tmparrval = new double[str.Length - 1];
                for (var i = 0; i < str.Length - 1; i++) tmparrval[i] = Convert.ToDouble(str[i]);
                switch (PLine.Cat.ToLower())
                {
                    case ("column"):
                        var strval = PLine.Vtx;
                        PointF[] strPoints = new PointF[(tmparrval.Length + 1) / 2];
                        int strPCntr = 0;
                        for (int IntCntr = 0; IntCntr < tmparrval.Length - 1; IntCntr += 2)
                            strPoints[strPCntr++] = new PointF(
                                (float)(DrawStXPosition + (tmparrval[IntCntr] - temMinX) * Datam),
                                (float)((tmparrval[IntCntr + 1] - temMinY) * Datam)
                                );
                        objDrawings.GSPolygon(GrPlanView, penRed, strPoints);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Draws every slab in the SLAB table as a polygon, not only the slabs of the current
        /// floor. The selected slab, matched by the first grid cell against its name SN, is filled
        /// with the caller's ColBru whatever its ACT flag. Other slabs are outlined in red when
        /// inactive and in white when active.
        /// </summary>
        private void Slabs2D(float DrawStXPosition, Brush ColBru, Pen penRed, double temMinX, double temMinY)
        {
            DataGridViewRow dgvr = null;
            penRed = new Pen(Color.Yellow, 5f);
            Pen penR = new Pen(Color.Red, 5f);

            Pen penW = new Pen(Color.White, 1f);
            penW.DashStyle = penR.DashStyle = DashStyle.Solid;
            // The selection comes from the first selected cell. With an empty selection, dgvr
            // stays null.
            if (dgvSlab.SelectedCells.Count > 0) dgvr = dgvSlab.Rows[dgvSlab.SelectedCells[0].RowIndex];
            // All slab rows are visited, and only those whose PLINE category is slab reach the
            // drawing code.
            foreach (BuildingDBase.SLABRow row in ProESTMDI.ME.dsbuildingDBase.SLAB.Rows)
            {

                BuildingDBase.PLINERow PLine = row.PLINERow;
                var str = PLine.Vtx.Split(';');
                var tmparrval = new double[str.Length - 1];
                for (var i = 0; i < str.Length - 1; i++) tmparrval[i] = Convert.ToDouble(str[i]);
                switch (PLine.Cat.ToLower())
                {
                    case ("slab"):
                        var strval = PLine.Vtx;
                        PointF[] strPoints = new PointF[(tmparrval.Length + 1) / 2];
                        int strPCntr = 0;
                        for (int IntCntr = 0; IntCntr < tmparrval.Length - 1; IntCntr += 2)
                            strPoints[strPCntr++] = new PointF(
                                (float)(DrawStXPosition + (tmparrval[IntCntr] - temMinX) * Datam),
                                (float)((tmparrval[IntCntr + 1] - temMinY) * Datam)
                                );
                        // Each condition tests dgvr for null first, so the cell value is read only
                        // when a row is selected.
                        if (dgvr != null && dgvr.Cells[0].Value.ToString() == row.SN && row.ACT == true)
                            objDrawings.GSPolygonFill(GrPlanView, ColBru, strPoints);
                        else if (dgvr != null && dgvr.Cells[0].Value.ToString() == row.SN && row.ACT == false)
                        {
                            objDrawings.GSPolygonFill(GrPlanView, ColBru, strPoints);
                        }
                        else if ((dgvr == null || dgvr.Cells[0].Value.ToString() != row.SN) && row.ACT == false)
                            objDrawings.GSPolygon(GrPlanView, penR, strPoints);
                        else
                            objDrawings.GSPolygon(GrPlanView, penW, strPoints);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Outlines every footing whose PLINE row is active, across all floors. The selected
        /// footing, matched by the first grid cell against its CN, is outlined in yellow whatever
        /// its ACT flag. Other footings are red when inactive and white when active, and with no
        /// selection all footings follow that red and white rule.
        /// </summary>
        private void Footings2D(float DrawStXPosition, Brush FootingBru, Pen penRed, double temMinX, double temMinY)
        {
            penRed = new Pen(Color.Yellow, 5f);
            Pen penR = new Pen(Color.Red, 2f);

            Pen penW = new Pen(Color.White, 2f);
            penW.DashStyle = penR.DashStyle = DashStyle.Solid;
            var LblFont = new Font("Verdana", 5f);
            // This is null when the footing grid has no selected cell.
            DataGridViewRow dgvr = dgvFootings.SelectedCells.Count > 0 ? dgvFootings.Rows[dgvFootings.SelectedCells[0].RowIndex] : null;
            foreach (BuildingDBase.FootingsRow row in ProESTMDI.ME.dsbuildingDBase.Footings.Rows)
            {

                BuildingDBase.PLINERow PLine = row.PLINERow;
                var str = PLine.Vtx.Split(';');
                var tmparrval = new double[str.Length - 1];
                for (var i = 0; i < str.Length - 1; i++) tmparrval[i] = Convert.ToDouble(str[i]);
                // Here the PLINE row's ACT flag decides whether the footing is drawn at all; the
                // footing row's own ACT flag only picks the colour.
                if (PLine.ACT)
                {
                    var strval = PLine.Vtx;
                    string strFCatName = "";
                    // When dgvr is null, the cell access throws and the empty catch keeps
                    // strFCatName as an empty string.
                    try
                    {
                        strFCatName = dgvr.Cells[0].Value.ToString();
                    }
                    catch
                    {
                    }
                    PointF[] strPoints = new PointF[(tmparrval.Length + 1) / 2];
                    int strPCntr = 0;
                    for (int IntCntr = 0; IntCntr < tmparrval.Length - 1; IntCntr += 2)
                        strPoints[strPCntr++] = new PointF(
                            (float)(DrawStXPosition + (tmparrval[IntCntr] - temMinX) * Datam),
                            (float)((tmparrval[IntCntr + 1] - temMinY) * Datam)
                            );
                    // The branch order matters: the two name-match tests come first, so the red
                    // and white cases only reach footings that are not selected.
                    if (dgvr != null && dgvr.Cells[0].Value.ToString() == row.CN && row.ACT == true)
                        objDrawings.GSPolygon(GrPlanView, penRed, strPoints);
                    else if (dgvr != null && dgvr.Cells[0].Value.ToString() == row.CN && row.ACT == false)
                        objDrawings.GSPolygon(GrPlanView, penRed, strPoints);
                    else if ((dgvr == null || dgvr.Cells[0].Value.ToString() != row.CN) && row.ACT == false)
                        objDrawings.GSPolygon(GrPlanView, penR, strPoints);
                    else
                        objDrawings.GSPolygon(GrPlanView, penW, strPoints);
                }
            }
        }
        /// <summary>
        /// Outlines levelling courses from the PCC table the same way Footings2D outlines footings.
        /// The selection comes from dgvLvlCourse and is matched by its first cell against each
        /// row's CN, and drawing is gated by the PLINE row's ACT flag.
        /// </summary>
        private void LevelCourse2D(float DrawStXPosition, Brush FootingBru, Pen penRed, double temMinX, double temMinY)
        {
            penRed = new Pen(Color.Yellow, 5f);
            Pen penR = new Pen(Color.Red, 2f);

            Pen penW = new Pen(Color.White, 2f);
            penW.DashStyle = penR.DashStyle = DashStyle.Solid;
            var LblFont = new Font("Verdana", 5f);
            // This is null when the levelling-course grid has no selected cell.
            DataGridViewRow dgvr = dgvLvlCourse.SelectedCells.Count > 0 ? dgvLvlCourse.Rows[dgvLvlCourse.SelectedCells[0].RowIndex] : null;
            foreach (BuildingDBase.PCCRow row in ProESTMDI.ME.dsbuildingDBase.PCC.Rows)
            {

                BuildingDBase.PLINERow PLine = row.PLINERow;
                var str = PLine.Vtx.Split(';');
                var tmparrval = new double[str.Length - 1];
                for (var i = 0; i < str.Length - 1; i++) tmparrval[i] = Convert.ToDouble(str[i]);
                // Vertex values are parsed for every row, but inactive outlines stop here before
                // any screen points are built.
                if (PLine.ACT)
                {
                    var strval = PLine.Vtx;
                    string strFCatName = "";
                    try
                    {
                        strFCatName = dgvr.Cells[0].Value.ToString();
                    }
                    catch
                    {
                    }
                    PointF[] strPoints = new PointF[(tmparrval.Length + 1) / 2];
                    int strPCntr = 0;
                    // Each consecutive x,y pair becomes one screen point; only the x value is
                    // shifted by DrawStXPosition.
                    for (int IntCntr = 0; IntCntr < tmparrval.Length - 1; IntCntr += 2)
                        strPoints[strPCntr++] = new PointF(
                            (float)(DrawStXPosition + (tmparrval[IntCntr] - temMinX) * Datam),
                            (float)((tmparrval[IntCntr + 1] - temMinY) * Datam)
                            );
                    // A selected course is yellow whatever its ACT flag. Unselected courses, or
                    // all of them when nothing is selected, are red if inactive and white if
                    // active.
                    if (dgvr != null && dgvr.Cells[0].Value.ToString() == row.CN && row.ACT == true)
                        objDrawings.GSPolygon(GrPlanView, penRed, strPoints);
                    else if (dgvr != null && dgvr.Cells[0].Value.ToString() == row.CN && row.ACT == false)
                        objDrawings.GSPolygon(GrPlanView, penRed, strPoints);
                    else if ((dgvr == null || dgvr.Cells[0].Value.ToString() != row.CN) && row.ACT == false)
                        objDrawings.GSPolygon(GrPlanView, penR, strPoints);
                    else
                        objDrawings.GSPolygon(GrPlanView, penW, strPoints);
                }
            }
        }
    }
}
