/*
 * Draws the selected storey's plan into the upper plan panel and handles several grid and menu
 * commands of the level form. LvlValues reads active LINE, ARC, PLINE and Opens rows from the
 * shared building dataset. It shifts every coordinate by the smallest column vertex X and Y,
 * scales it by a temporary factor of 10 and passes it to the objDrawings helpers, drawing the row
 * selected in each grid with a heavier pen or a filled shape. The reset buttons restore the scale
 * and origin of the two drawing objects and repaint. The menu command converts selected walls
 * between the WALL and ExtWall tables and moves their openings along, and the roof and railing
 * grids open level dialogs from one column.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Data.SqlClient;
using System.Collections.Generic;
using TerrainLib;
using Microsoft.Win32;
namespace DraveLin
{
    public partial class LevelManager : Form
    {
        #region methodes
        #region LvlValues
        /// <summary>
        /// Renders the plan of the storey selected in tvStorey. The whole body runs inside one try,
        /// so any exception, such as from an empty column set or an unparsable vertex, stops
        /// drawing at that point and leaves whatever was already painted; the finally block still
        /// runs.
        /// </summary>
        private void LvlValues()
        {
            try
            {
                // A new Graphics is taken from the panel on each call, so the plan is drawn
                // directly onto the panel's current surface rather than inside a Paint handler.
                GrPlanView = pnlGraphPlanView.CreateGraphics();
                // The selected tree node's Name holds the FD row ID as text; Convert.ToInt32
                // throws if it is not numeric, and a missing node or row ends the method through
                // the outer catch.
                BuildingDBase.FDRow curfd = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(tvStorey.TreeView.SelectedNode.Name));
                // Program.CurrentFloor is set to the floor ID before any drawing, so it changes
                // even if drawing later fails.
                Program.CurrentFloor = curfd["ID"].ToString();
                string fAbr = curfd["FN"].ToString();

                // A Plinth floor is drawn over whatever the panel already shows; every other floor
                // name clears the panel to its background colour first.
                if (fAbr != "Plinth")
                    GrPlanView.Clear(pnlGraphPlanView.BackColor);

                Pen penFooting = new Pen(Color.White, 0);
                penFooting.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                Pen penColumn = new Pen(Color.Red, 0);
                Brush brshrd = new SolidBrush(Color.Red);
                Brush brshpink = new SolidBrush(Color.Gray);
                Pen penBeamSelect = new Pen(Color.Blue, 5);
                Pen penWalls = new Pen(Color.Yellow, 3);
                Pen penOrigin = new Pen(Color.Red, 1);
                penOrigin.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

                   // Marks the origin at objDrawings.OX/OY with a 6x6 square centred on it and two
                   // 15-pixel arrows, one pointing right and one pointing up, since screen Y
                   // decreases upward.
                   GrPlanView.DrawRectangle(penOrigin, objDrawings.OX + -3, objDrawings.OY - 3, 6, 6);
                    GrPlanView.DrawLine(penOrigin, 0 + objDrawings.OX, objDrawings.OY - (0), 15 + objDrawings.OX, objDrawings.OY - (0));
                    GrPlanView.DrawLine(penOrigin, 0 + objDrawings.OX, objDrawings.OY - (0), 0 + objDrawings.OX, objDrawings.OY - (15));

                // Horizontal offset of the plan: the panel width is divided by 7 in integer
                // arithmetic before conversion to float, so a 705-pixel panel gives 100, not
                // 100.71.
                float dis = pnlGraphPlanView.Width / 7;
                // The plan is drawn at 10 pixels per unit; the finally block sets the field back
                // to 25 afterwards.
                VarDatam = 10;
                float dis1 = pnlSecnalView.Height + 15;

                //find minimum values

                DataTable dtXY = new DataTable();
                // Collects the X,Y vertices of active column polylines so that the smallest X and
                // the smallest Y can be found; these become the plan's reference point.
                dtXY.Columns.Add(new DataColumn("X", typeof(double)));
                dtXY.Columns.Add(new DataColumn("Y", typeof(double)));
                DataRow dr1 = null;
                DataView dv = null;

                string[] pos1 = null;
                double[] pos5 = null;
                foreach (BuildingDBase.PLINERow drPL in ProESTMDI.ME.dsbuildingDBase.PLINE.Rows)
                {
                    if (drPL.ACT)
                    {
                        // Only active column polylines count toward the reference point, so slabs
                        // or footings lying further left or lower are drawn left of dis or above
                        // the panel's top edge.
                        if (drPL.Cat.ToLower() == "column")
                        {
                            // Vtx is a semicolon-separated list of coordinates. pos5 is sized one
                            // less than the split count: "0;0;4;0;4;3;" splits into 7 parts, pos5
                            // has 6, and the loop (i < 5) takes the pairs at 0, 2 and 4, giving
                            // three points.
                            pos1 = drPL.Vtx.Split(';');
                            pos5 = new double[pos1.Length - 1];
                            for (int i = 0; i < pos5.Length - 1; i = i + 2)
                            {
                                dr1 = dtXY.NewRow();
                                dr1["X"] = Convert.ToDouble(pos1[i]);
                                dr1["Y"] = Convert.ToDouble(pos1[i + 1]);
                                dtXY.Rows.Add(dr1);
                            }

                        }
                    }
                }

                //------------------
                double Xval = 0;
                double Yval = 0;
                dv = new DataView();
                dv = dtXY.DefaultView;
                // Sorting the default view ascending and reading row 0 gives the minimum. X and Y
                // come from separate sorts, so they may belong to different vertices. With no
                // active column vertices dv[0] throws, and nothing past the origin marker is
                // drawn.
                dv.Sort = "X asc";
                Xval = Convert.ToDouble(dv[0][0]);
                dv.Sort = "Y asc";
                Yval = Convert.ToDouble(dv[0][1]);
  
                //-----------
      
                //////////////////////////////////////  Beams & walls  //////////////////////////////////////////////////
           
                DataGridViewRow curBeam = null;
                DataGridViewRow curInWall = null;
                DataGridViewRow curOutWall = null;
                try
                {
                    // Each grid's selected row is looked up on its own. When a grid has no
                    // selected cell, SelectedCells[0] throws, the empty catch swallows it and the
                    // row stays null, so nothing in that category is highlighted.
                    curBeam = dgvBeams.Rows[dgvBeams.SelectedCells[0].RowIndex];

                }
                catch
                { }
                try
                {
                    curInWall = dgvInnerWalls.Rows[dgvInnerWalls.SelectedCells[0].RowIndex];

                }
                catch
                { }
                try
                {
                    curOutWall = dgvOuterWalls.Rows[dgvOuterWalls.SelectedCells[0].RowIndex];

                }
                catch
                { }
                try
                {
                    // Every line end is mapped as screenX = dis + (X - Xval) * VarDatam and
                    // screenY = (Y - Yval) * VarDatam; with dis 100, Xval 2.5 and X 12.5, screenX
                    // = 100 + 10 * 10 = 200.
                    foreach (BuildingDBase.LINERow drLines in ProESTMDI.ME.dsbuildingDBase.LINE.Rows)
                    {

                        if (drLines.ACT)
                        {
                            switch (drLines.Cat.ToLower())
                            {
                                case "beam":
                                    // A beam is highlighted when column 0 of the selected beam row
                                    // equals the line name; the wall cases compare column 1 of
                                    // their grids instead.
                                    if (curBeam != null && curBeam.Cells[0].Value.ToString() == drLines.LN)
                                        objDrawings.GSLine(GrPlanView, penBeamSelect, (float)(dis + ((drLines.SX - Xval) * VarDatam)), (float)((drLines.SY - (Yval)) * VarDatam), (float)(dis + ((drLines.EX - Xval) * VarDatam)), (float)((drLines.EY - (Yval)) * VarDatam));
                                    else
                                        objDrawings.GSLine(GrPlanView, Pens.Blue, (float)(dis + ((drLines.SX - Xval) * VarDatam)), (float)((drLines.SY - (Yval)) * VarDatam), (float)(dis + ((drLines.EX - Xval) * VarDatam)), (float)((drLines.EY - (Yval)) * VarDatam));
                                    break;

                                // Inner walls use the inner-wall grid selection and external walls
                                // use the outer-wall grid; both highlight with the 3-pixel yellow
                                // pen and otherwise draw in white.
                                case "wall":
                                    if (curInWall != null && curInWall.Cells[1].Value.ToString() == drLines.LN)
                                        objDrawings.GSLine(GrPlanView, penWalls, (float)(dis + ((drLines.SX - Xval) * VarDatam)), (float)((drLines.SY - (Yval)) * VarDatam), (float)(dis + ((drLines.EX - Xval) * VarDatam)), (float)((drLines.EY - (Yval)) * VarDatam));
                                    else
                                        objDrawings.GSLine(GrPlanView, Pens.White, (float)(dis + ((drLines.SX - Xval) * VarDatam)), (float)((drLines.SY - (Yval)) * VarDatam), (float)(dis + ((drLines.EX - Xval) * VarDatam)), (float)((drLines.EY - (Yval)) * VarDatam));
                                    break;
                                case "extwall":
                                    if (curOutWall != null && curOutWall.Cells[1].Value.ToString() == drLines.LN)
                                        objDrawings.GSLine(GrPlanView, penWalls, (float)(dis + ((drLines.SX - Xval) * VarDatam)), (float)((drLines.SY - (Yval)) * VarDatam), (float)(dis + ((drLines.EX - Xval) * VarDatam)), (float)((drLines.EY - (Yval)) * VarDatam));
                                    else
                                        objDrawings.GSLine(GrPlanView, Pens.White, (float)(dis + ((drLines.SX - Xval) * VarDatam)), (float)((drLines.SY - (Yval)) * VarDatam), (float)(dis + ((drLines.EX - Xval) * VarDatam)), (float)((drLines.EY - (Yval)) * VarDatam));
                                    break;
                            }
                        }

                    }
                }
                catch { }
                //-----Arc---------
                foreach (BuildingDBase.ARCRow drArc in ProESTMDI.ME.dsbuildingDBase.ARC.Rows)
                {
                    // Only active arcs of category beam are drawn; other arc categories fall
                    // through the switch.
                    if (drArc.ACT)
                    {
                        switch (drArc.Cat.ToLower())
                        {
                            case "beam":
                                // Start and end angles are stored in radians; each is converted to
                                // degrees and mirrored as 360 minus the angle. The sweep is always
                                // negative: SA 0 and EA pi/2 give 360 and 270, sweep 270 - 360 =
                                // -90; SA pi/2 and EA 0 give 270 and 360, sweep 360 - 270 - 360 =
                                // -270; equal angles give -360.
                                float angle = (float)(360 - (drArc.SA * 180 / Math.PI));
                                float angle1 = (float)(360 - (drArc.EA * 180 / Math.PI));
                                if (angle <= angle1)
                                    angle1 = angle1 - angle - 360;
                                else
                                    angle1 = angle1 - angle;
                                // The arc's bounding square has its corner at centre X minus R and
                                // centre Y plus R and a side of 2R, shifted and scaled like the
                                // lines; R 2 at scale 10 gives a 40-pixel square.
                                if (curBeam != null && curBeam.Cells[0].Value.ToString() == drArc.LN)
                                    objDrawings.GSArc(GrPlanView, penBeamSelect, (float)(dis + ((drArc.CX - Xval - drArc.R) * VarDatam)), (float)(((drArc.CY - Yval) + drArc.R) * VarDatam), (float)(2 * drArc.R) * VarDatam, (float)(2 * drArc.R) * VarDatam, angle, angle1);
                                else
                                    objDrawings.GSArc(GrPlanView, penBeam, (float)(dis + ((drArc.CX - Xval - drArc.R) * VarDatam)), (float)(((drArc.CY - Yval) + drArc.R) * VarDatam), (float)(2 * drArc.R) * VarDatam, (float)(2 * drArc.R) * VarDatam, angle, angle1);
                                break;

                        }
                    }

                }
                //////////////////////////////////////Columns & Footings drawing////////////////////////////////////////////////
                foreach (BuildingDBase.PLINERow drPL in ProESTMDI.ME.dsbuildingDBase.PLINE.Rows)
                {
                    if (drPL.ACT)
                    {
                        // Unlike the first pass, every active polyline (column, slab or footing)
                        // is parsed here, and all but the last split part are converted into pos5.
                        string pos11 = drPL.Vtx;
                        pos1 = pos11.Split(';');
                        pos5 = new double[pos1.Length - 1];
                        for (int j = 0; j < pos1.Length - 1; j++)
                            pos5[j] = Convert.ToDouble(pos1[j]);

                        string Clmname = "";
                        DataGridViewRow curC = null;
                        DataGridViewRow curF = null;
                        try
                        {
                            // The column and footing grid selections are read again for every
                            // polyline, with the same null result when nothing is selected.
                            curC = dgvColumns.Rows[dgvColumns.SelectedCells[0].RowIndex];

                        }
                        catch
                        { }
                        try
                        {
                            curF = dgvFootings.Rows[dgvFootings.SelectedCells[0].RowIndex];

                        }
                        catch
                        { }
                        switch (drPL.Cat.ToLower())
                        {
                            case "column":
                                string pos2 = drPL.Vtx;
                                Clmname = drPL.PN;
                                // pt holds (pos5.Length + 1) / 2 points, which is 3 for six
                                // numbers, and each X,Y pair is shifted and scaled the same way as
                                // the lines.
                                PointF[] pt = new PointF[(pos5.Length + 1) / 2];
                                int p8 = 0;
                                for (int i = 0; i < pos5.Length - 1; i = i + 2)
                                {
                                    pt[p8++] = new PointF((float)(dis + ((pos5[i] - Xval) * VarDatam)), (float)((pos5[i + 1] - Yval) * VarDatam));
                                }
                                // The selected column, matched on grid column 1 against PN, is
                                // filled red; all other columns are outlined with the dotted white
                                // pen.
                                if (curC != null && curC.Cells[1].Value.ToString() == Clmname)
                                    objDrawings.GSPolygonFill(GrPlanView, brshrd, pt);
                                else
                                    objDrawings.GSPolygon(GrPlanView, penFooting, pt);
                                break;
                            // Slabs are always outlined in red and have no selection highlight.
                            case "slab":
                                string pos3 = drPL.Vtx;
                                Clmname = drPL.PN;
                                PointF[] pt1 = new PointF[(pos5.Length + 1) / 2];
                                int p81 = 0;
                                for (int i = 0; i < pos5.Length - 1; i = i + 2)
                                {
                                    pt1[p81++] = new PointF((float)(dis + ((pos5[i] - Xval) * VarDatam)), (float)((pos5[i + 1] - Yval) * VarDatam));
                                }
                                    objDrawings.GSPolygon(GrPlanView, Pens.Red, pt1);
                                break;

                            case "footing":
                                string pos4 = drPL.Vtx;
                                Clmname = drPL.PN;
                                string Fname = "";
                                // When no footing is selected, curF is null, the exception is
                                // caught and Fname stays empty.
                                try
                                {
                                    Fname = curF.Cells[0].Value.ToString();

                                }
                                catch (Exception ex)
                                {
                                    string str = ex.Message;
                                }
                        
                                PointF[] pt2 = new PointF[(pos5.Length + 1) / 2];
                                int p82 = 0;
                                for (int i = 0; i < pos5.Length - 1; i = i + 2)
                                {
                                    pt2[p82++] = new PointF((float)(dis + ((pos5[i] - Xval) * VarDatam)), (float)((pos5[i + 1] - Yval) * VarDatam));
                                }
                                // The text "Footing 1" or "Footing 2" is removed from the footing
                                // name and the rest is trimmed before it is compared with the
                                // polyline name, so "Footing 1 C3" matches PN "C3"; the matched
                                // footing is filled gray.
                                if (Fname.Replace("Footing 1", "").Trim() == Clmname || Fname.Replace("Footing 2", "").Trim() == Clmname)
                                    objDrawings.GSPolygonFill(GrPlanView, brshpink, pt2);
                                else
                                    objDrawings.GSPolygon(GrPlanView, Pens.White, pt2);
                                break;
                        }

                    }
                }
                
                  //////////////////////////////////Opening drawing////////////////////////////////////////////////

                foreach (BuildingDBase.OpensRow drOOpen in ProESTMDI.ME.dsbuildingDBase.Opens.Rows)
                {


                    // Each opening is drawn only against the active LINE row whose name matches
                    // its wall name. The WALL and ExtWall parents fetched here are not used
                    // for the position.
                    BuildingDBase.WALLRow drIWall = drOOpen.WALLRow;
                    BuildingDBase.ExtWallRow drOWall = drOOpen.ExtWallRow;
                    Pen pen4l = new Pen(Color.OrangeRed, 3);
                    DataGridViewRow curOPENING = null;
                    try
                    {
                        // The opening grid's selection is read once for each opening row.
                        curOPENING = dgvOpening.Rows[dgvOpening.SelectedCells[0].RowIndex];

                    }
                    catch
                    { }

                    foreach (BuildingDBase.LINERow drLines in ProESTMDI.ME.dsbuildingDBase.LINE.Rows)
                    {
                        if (!drLines.ACT || drLines.LN != drOOpen.WN) continue;
                        double[] start = { drLines.SX, drLines.SY };
                        double[] end = { drLines.EX, drLines.EY };
                        // TerrainLib's slope result is treated as degrees and converted to radians
                        // for the cosine and sine below.
                        double theta = ((TerrainLib.MathFunctions.GetSlopeOfLine2D(start, end)) * Math.PI / 180);
                        switch (drLines.Cat.ToLower())
                        {
                            case "extwall":
                                // The opening runs along its wall from distance X to X + W,
                                // measured from the wall's start point. A wall from (0,0) to
                                // (10,0) with X 2 and W 1 gives a segment from (2,0) to (3,0)
                                // before shifting and scaling. The opening is highlighted when
                                // column 0 of the selected opening row equals the wall name.
                                if (curOPENING != null && curOPENING.Cells[0].Value.ToString() == drLines.LN)
                                    objDrawings.GSLine(GrPlanView, pen4l, (float)(dis + (((drLines.SX + (drOOpen.X * Math.Cos(theta))) - Xval) * VarDatam)), (float)(((drLines.SY + (drOOpen.X * Math.Sin(theta))) - Yval) * VarDatam), (float)(dis + (((drLines.SX + ((drOOpen.X + drOOpen.W) * Math.Cos(theta))) - Xval) * VarDatam)), (float)(((drLines.SY + ((drOOpen.X + drOOpen.W) * Math.Sin(theta))) - Yval) * VarDatam));
                                else
                                    objDrawings.GSLine(GrPlanView, Pens.OrangeRed, (float)(dis + (((drLines.SX + (drOOpen.X * Math.Cos(theta))) - Xval) * VarDatam)), (float)(((drLines.SY + (drOOpen.X * Math.Sin(theta))) - Yval) * VarDatam), (float)(dis + (((drLines.SX + ((drOOpen.X + drOOpen.W) * Math.Cos(theta))) - Xval) * VarDatam)), (float)(((drLines.SY + ((drOOpen.X + drOOpen.W) * Math.Sin(theta))) - Yval) * VarDatam));
                                break;
                            // Openings in inner walls are drawn exactly as those in external
                            // walls; only the category label differs.
                            case "wall":
                                if (curOPENING != null && curOPENING.Cells[0].Value.ToString() == drLines.LN)
                                    objDrawings.GSLine(GrPlanView, pen4l, (float)(dis + (((drLines.SX + (drOOpen.X * Math.Cos(theta))) - Xval) * VarDatam)), (float)(((drLines.SY + (drOOpen.X * Math.Sin(theta))) - Yval) * VarDatam), (float)(dis + (((drLines.SX + ((drOOpen.X + drOOpen.W) * Math.Cos(theta))) - Xval) * VarDatam)), (float)(((drLines.SY + ((drOOpen.X + drOOpen.W) * Math.Sin(theta))) - Yval) * VarDatam));
                                else
                                    objDrawings.GSLine(GrPlanView, Pens.OrangeRed, (float)(dis + (((drLines.SX + (drOOpen.X * Math.Cos(theta))) - Xval) * VarDatam)), (float)(((drLines.SY + (drOOpen.X * Math.Sin(theta))) - Yval) * VarDatam), (float)(dis + (((drLines.SX + ((drOOpen.X + drOOpen.W) * Math.Cos(theta))) - Xval) * VarDatam)), (float)(((drLines.SY + ((drOOpen.X + drOOpen.W) * Math.Sin(theta))) - Yval) * VarDatam));

                                break;

                        }
                    }
                }
            }
            catch
            { }
            finally
            {
                // Runs even after a failed draw, so VarDatam is left at 25 whatever happened
                // above.
                VarDatam = 25;
            }
        }
        #endregion
        #endregion
        #region Reset Section for Lower Pannle
        /// <summary>
        /// Resets the lower section panel: both scale factors go back to 1, the origin is
        /// recomputed from the panel size, and Invalidate queues a repaint.
        /// </summary>
        private void btnResetSecnal_Click(object sender, EventArgs e)
        {
            objDrawing.ScaleX = 1f;
            objDrawing.ScaleY = 1f;
            objDrawing.Origin(pnlSecnalView.Width, pnlSecnalView.Height);
            pnlSecnalView.Invalidate();  
        }
        #endregion
        #region Reeset Section For Upper Pannel
        /// <summary>
        /// Applies the same reset to the upper plan panel, using objDrawings instead of objDrawing.
        /// </summary>
        private void btnResetPlan_Click(object sender, EventArgs e)
        {
            objDrawings.ScaleX = 1f;
            objDrawings.ScaleY = 1f;
            objDrawings.Origin(pnlGraphPlanView.Width, pnlGraphPlanView.Height);
            pnlGraphPlanView.Invalidate();
        }
        #endregion



        /// <summary>
        /// Adds a combo-box column to dataGridView1 whose items are four Color values; setting
        /// ValueType to Color lets each cell hold the Color itself rather than its text.
        /// </summary>
        private void AddColorColumn()
        {
            DataGridViewComboBoxColumn dcc = new DataGridViewComboBoxColumn();
            dcc.Items.AddRange(Color.Red, Color.Yellow, Color.Green, Color.Blue);
            dcc.ValueType = typeof(System.Drawing.Color);
            dataGridView1.Columns.Add(dcc);
        }


        /// <summary>
        /// The grid reuses its editing control between cells, so the handler is detached before it
        /// is attached, which keeps exactly one subscription on each combo box.
        /// </summary>
        private void dgvColumns_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox cb = e.Control as ComboBox;
            if (cb != null)
            {
                cb.SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
                cb.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
            }
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Makes column 5 of each column row editable only when column 6 reads "Tapered". A null
        /// cell value throws on ToString, and the catch then leaves every remaining row unchanged.
        /// </summary>
        private void TAngleHide()
        {
            try
            {
                foreach (DataGridViewRow dr in dgvColumns.Rows)
                {
                    if (dr != null)
                    {
                        string str = dr.Cells[6].Value.ToString();
                        if (str == "Tapered")
                            dr.Cells[5].ReadOnly = false;
                        else
                            dr.Cells[5].ReadOnly = true;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Converts the walls selected in one grid to the other kind. The menu item's text decides
        /// the direction: "Set as OuterWall" turns inner walls into external walls, and any other
        /// text does the reverse. Both branches key a Hashtable on column 0 and keep column 1 as
        /// the wall name; a duplicate key throws on Add, and the outer catch then abandons the
        /// whole command.
        /// </summary>
        private void changeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Hashtable list = new Hashtable();
                // Row 0 of the defaults Options table supplies the RFHBWall value copied into each
                // new wall row.
                PEDefaults.OptionsRow drOpt = ProESTMDI.ME.dsDefaults.Options[0];
                if (changeToolStripMenuItem.Text == "Set as OuterWall")
                {
                    foreach (DataGridViewRow dr in dgvInnerWalls.SelectedRows)
                    {
                        list.Add(dr.Cells[0].Value, dr.Cells[1].Value);
                    }
                    foreach (DictionaryEntry item in list)
                    {
                        int Key = Convert.ToInt32(item.Key);
                        string Value = item.Value.ToString();
                        BuildingDBase.LINERow[] drarrLINE = null;
                        BuildingDBase.WALLRow[] drarrWall = null;
                        BuildingDBase.OpensRow[] drarrOpen = null;
                        // Quotes in the name are doubled for the Select filter expression. The
                        // matching non-beam LINE rows, the WALL rows and the openings of that name
                        // are all collected before any rows are added or removed.
                        drarrLINE = (BuildingDBase.LINERow[])ProESTMDI.ME.dsbuildingDBase.LINE.Select("LN='" + Value.Replace("'", "''") + "' and Cat<>'Beam'");
                        drarrWall = (BuildingDBase.WALLRow[])ProESTMDI.ME.dsbuildingDBase.WALL.Select("WN='" + Value.Replace("'", "''") + "'");
                        drarrOpen = (BuildingDBase.OpensRow[])ProESTMDI.ME.dsbuildingDBase.Opens.Select("WN='" + Value.Replace("'", "''") + "'");
                        foreach (BuildingDBase.LINERow dr in drarrLINE)
                        {
                            DataRow row = (DataRow)dr;
                            BuildingDBase.LINERow drLines = (BuildingDBase.LINERow)row;
                            if (drLines.ACT)
                            {
                                switch (drLines.Cat.ToLower())
                                {
                                    case "wall":
                                        if (Value == drLines.LN)
                                        {
                                            // j counts down from the number of matching WALL rows,
                                            // once for every FD row including Plinth rows, and
                                            // selects the WALL row handled for that floor.
                                            int j = drarrWall.Length;
                                            foreach (BuildingDBase.FDRow drFD in ProESTMDI.ME.dsbuildingDBase.FD.Rows)
                                            {
                                                if (drFD.FN != "Plinth")
                                                {
                                                    BuildingDBase.ExtWallRow drWall = null;
                                                    // For each floor except Plinth, a new ExtWall row is
                                                    // built from the floor's wall levels (WLF, WLT) and
                                                    // thickness (WT) and from the line's ID, name,
                                                    // length and view.
                                                    drWall = ProESTMDI.ME.dsbuildingDBase.ExtWall.AddExtWallRow(drFD, "Line", drLines.ID, drLines.LN, drFD.WLF, drFD.WLT, drLines.L, drFD.WT, "", drLines.View, 0, 0, 0, "", "", "", "", "", drOpt.RFHBWall, 0, 0, 0, 0, false, true, true);
                                                    // Openings that are still live and tied to the WALL
                                                    // row being replaced are copied onto the new ExtWall
                                                    // row for this floor, and each old opening is marked
                                                    // deleted; any exception here is ignored, so the
                                                    // wall itself is still converted.
                                                    try { if (drarrOpen.Length != 0) { foreach (BuildingDBase.OpensRow drOpen in drarrOpen) { if (drOpen.RowState != DataRowState.Deleted && drOpen.RowState != DataRowState.Detached && drOpen.WALLRow == drarrWall[j]) { ProESTMDI.ME.dsbuildingDBase.Opens.AddOpensRow(drFD, drOpen.WN, (BuildingDBase.WALLRow)null, drWall, drOpen.X, drOpen.Y, drOpen.W, drOpen.H, drOpen.RO, drOpen.LO, drOpen.LH, drOpen.SST, drOpen.SET, drOpen.SP, drLines.View, false, true, string.Empty); ((DataRow)drOpen).Delete(); } } } }
                                                    catch { }
                                                    // Rows.Remove takes the WALL row out of the table at
                                                    // once, unlike the Delete call on the openings,
                                                    // which only marks the row.
                                                    ProESTMDI.ME.dsbuildingDBase.WALL.Rows.Remove((DataRow)drarrWall[j]);
                                                }
                                                j--;
                                            }
                                        }

                                        break;

                                    default:
                                        // For lines that are not walls, continue skips the
                                        // category change below, so only converted lines are
                                        // relabelled.
                                        continue;
                                }
                                // The new label lowercases to the "extwall" case in LvlValues, so
                                // the plan draws this line as an external wall from now on.
                                drLines.Cat = "Extwall";
                            }
                        }

                    }

                }
                else
                {
                    foreach (DataGridViewRow dr in dgvOuterWalls.SelectedRows)
                    {
                        list.Add(dr.Cells[0].Value, dr.Cells[1].Value);
                    }
                    foreach (DictionaryEntry item in list)
                    {
                        int Key = Convert.ToInt32(item.Key);
                        string Value = item.Value.ToString();
                        BuildingDBase.LINERow[] drarrLINE = null;
                        BuildingDBase.ExtWallRow[] drarrWall = null;
                        BuildingDBase.OpensRow[] drarrOpen = null;
                        drarrLINE = (BuildingDBase.LINERow[])ProESTMDI.ME.dsbuildingDBase.LINE.Select("LN='" + Value.Replace("'", "''") + "' and Cat<>'Beam'");
                        drarrWall = (BuildingDBase.ExtWallRow[])ProESTMDI.ME.dsbuildingDBase.ExtWall.Select("WN='" + Value.Replace("'", "''") + "'");
                        drarrOpen = (BuildingDBase.OpensRow[])ProESTMDI.ME.dsbuildingDBase.Opens.Select("WN='" + Value.Replace("'", "''") + "'");
                        foreach (BuildingDBase.LINERow dr in drarrLINE)
                        {
                            DataRow row = (DataRow)dr;
                            BuildingDBase.LINERow drLines = (BuildingDBase.LINERow)row;
                            if (drLines.ACT)
                            {
                                switch (drLines.Cat.ToLower())
                                {
                                    case "extwall":
                                        if (Value == drLines.LN)
                                        {
                                            // Here the ExtWall index j and the opening index l
                                            // both count down once for every FD row. Each
                                            // non-Plinth floor gets a new WALL row, and the
                                            // opening at index l is copied onto it.
                                            int j = drarrWall.Length;
                                            int l = drarrOpen.Length;
                                            foreach (BuildingDBase.FDRow drFD in ProESTMDI.ME.dsbuildingDBase.FD.Rows)
                                            {
                                                if (drFD.FN != "Plinth")
                                                {
                                                    BuildingDBase.WALLRow drWall = null;
                                                    // The new WALL row takes the same floor levels,
                                                    // thickness and line data as in the other branch,
                                                    // with RFHBWall in a different argument position.
                                                    drWall = ProESTMDI.ME.dsbuildingDBase.WALL.AddWALLRow(drFD, "Line", drLines.ID, drLines.LN, drFD.WLF, drFD.WLT, drLines.L, drFD.WT, "", 0, 0, 0, 0, 0, "", "", "", "", "", 0, drOpt.RFHBWall, 0, 0, 0, false, true, true);
                                                    // Unlike the other branch, this removes the source
                                                    // opening from the table outright instead of marking
                                                    // it deleted.
                                                    try { if (drarrOpen.Length != 0) { ProESTMDI.ME.dsbuildingDBase.Opens.AddOpensRow(drFD, drarrOpen[l].WN, drWall, (BuildingDBase.ExtWallRow)null, drarrOpen[l].X, drarrOpen[l].Y, drarrOpen[l].W, drarrOpen[l].H, drarrOpen[l].RO, drarrOpen[l].LO, drarrOpen[l].LH, drarrOpen[l].SST, drarrOpen[l].SET, drarrOpen[l].SP, drLines.View, false, true, string.Empty); ((DataTable)ProESTMDI.ME.dsbuildingDBase.Opens).Rows.Remove((DataRow)drarrOpen[l]); } }
                                                    catch { }
                                                    ProESTMDI.ME.dsbuildingDBase.ExtWall.Rows.Remove((DataRow)drarrWall[j]);
                                                }
                                                j--;
                                                l--;
                                            }
                                        }

                                        break;

                                    default:
                                        continue;
                                }
                                // The "Wall" label matches the "wall" case when the plan is drawn.
                                drLines.Cat = "Wall";
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Clicking column 5 of the roof grid opens the ridge level editor for that row. The bound
        /// row's Id finds the RoofVally row, and its PID and RN are stored in CurRoofID and RName
        /// before the modal dialog opens. A header click has row index -1, so Rows throws and the
        /// catch ignores it.
        /// </summary>
        private void dgvRoof_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 5)
                {
                    DataGridViewRow dr = dgvRoof.Rows[e.RowIndex];
                    DataRowView drv = (DataRowView)dr.DataBoundItem;
                    BuildingDBase.RoofVallyRow dRR = ProESTMDI.ME.dsbuildingDBase.RoofVally.FindByID(Convert.ToInt32(drv["Id"]));
                    CurRoofID = dRR.PID;
                    RName = dRR.RN;
                    EditRidgeLevels EditUtility = new EditRidgeLevels();
                    EditUtility.ShowDialog(this);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Re-applies the Tapered rule whenever the user enters column 5, so the cell's read-only
        /// state reflects column 6 at that moment.
        /// </summary>
        private void dgvColumns_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 5)
            {
                TAngleHide();
            }
        }

        /// <summary>
        /// Follows the roof grid's pattern for railings: a click on column 7 stores the row's PId
        /// and name in CurRailID and RailName, then shows RailingLevels modally.
        /// </summary>
        private void dgvRailing_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 7)
                {
                    DataGridViewRow dr = dgvRailing.Rows[e.RowIndex];
                    DataRowView drv = (DataRowView)dr.DataBoundItem;
                    BuildingDBase.RailngRow dRR = ProESTMDI.ME.dsbuildingDBase.Railng.FindByID(Convert.ToInt32(drv["Id"]));
                    CurRailID = dRR.PId;
                    RailName = dRR.RN;
                    RailingLevels RailingUtility = new RailingLevels();
                    RailingUtility.ShowDialog(this);
                }
            }
            catch
            { }
        }
    }
}
