/*
 * Automates AutoCAD through its COM interop. It can stand a planar region upright at the start of
 * an arc path, build single-solid colour-map blocks, switch the active viewport between preset
 * views, and store two picked window corners in a temporary data table. It also prepares a
 * "ProEST_" layer and removes duplicate polylines or lines inside that window. The corners from
 * SetONScreenWindow are what ManagerLayer and the two overlap routines take as their selection
 * window. Those routines switch to top view before selecting and back to a south-west view
 * afterwards. GetAcadStatus is called ahead of most drawing calls, and both overlap routines
 * recreate a selection set named "REMOVE_ITEMS".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;


using System.Collections;


namespace DraveLin
{
    partial class AutoCADUtil
    {
        /// <summary>
        /// Perspective Drawn Shadows
        /// March 2012
        /// </summary>

        public static void RotRegAbtXYZ_forArc(ref IAcadApplication objACAD, ref AcadRegion reg, ref AcadArc ArcPath, double LevelFrom, double Height)
        {
            // Any exception is swallowed, so a failure partway leaves the region partly moved or
            // rotated and any temporary circle or line still in model space.
            try
            {
                double[] newPoint = new double[3];
                double[] newPoint1 = new double[3];
                double[] newPoint2 = new double[3];
                double[] newPoint3 = new double[3];

                double[] Centroid = new double[3];
                double[] startpt = new double[3];

                double[] MidPt = new double[3];


                double[] PP1 = null;
                object Obj = null;

                AcadLine LineX = null;

                // The start point is the pivot for every later move and rotation, so the region
                // ends up anchored at the arc's start.
                startpt = (double[])((IAcadArc)ArcPath).StartPoint;
                newPoint2 = (double[])((IAcadArc)ArcPath).EndPoint;

                // Centroid is returned as an object and cast to a coordinate array.
                Obj = ((IAcadRegion)reg).Centroid;
                PP1 = (double[])Obj;

                // Z is forced to 0, so the move below shifts the centroid onto the arc start in X
                // and Y and lifts the region by the start point's Z; e.g. centroid (4,2) and start
                // (10,5,1) give a shift of (6,3,1).
                MidPt[0] = PP1[0];
                MidPt[1] = PP1[1];
                MidPt[2] = 0;

                GetAcadStatus(ref objACAD);
                ((IAcadRegion)reg).Move(MidPt, startpt);


                // A point one unit along +X from the start defines an axis parallel to X through
                // it; a quarter-turn about that axis stands the region up out of the XY plane.
                PP1 = new double[3];
                PP1[0] = startpt[0] + 1;
                PP1[1] = startpt[1];
                PP1[2] = startpt[2];

                GetAcadStatus(ref objACAD);
                ((IAcadRegion)reg).Rotate3D(startpt, PP1, PI / 2);

                // The start point is read again here as the base of the direction chord.
                newPoint1 = (double[])((IAcadArc)ArcPath).StartPoint;
                AcadCircle cirl = null;
                // For arcs longer than 0.01, a circle of radius 0.01 at the start is intersected
                // with the arc, and only the first three values (the first intersection) are used,
                // so the short chord approximates the arc's direction at its start; shorter arcs
                // fall back to the end point.
                if (((IAcadArc)ArcPath).ArcLength > 0.01)
                {
                    GetAcadStatus(ref objACAD);

                    cirl = ((IAcadModelSpace)(((IAcadDocument)objACAD.ActiveDocument).ModelSpace)).AddCircle(newPoint1, 0.01);

                    GetAcadStatus(ref objACAD);

                    Obj = ((IAcadArc)ArcPath).IntersectWith(cirl, AcExtendOption.acExtendNone);//To get mid point of planar region at earch angle of path
                    PP1 = null;

                    PP1 = (double[])Obj;

                    newPoint3[0] = PP1[0];
                    newPoint3[1] = PP1[1];
                    newPoint3[2] = PP1[2];
                    ((IAcadCircle)cirl).Delete();
                }
                else
                {
                    // Used only when the arc is at most 0.01 long, where a circle of that radius
                    // may not cross the arc.
                    newPoint3 = (double[])((IAcadArc)ArcPath).EndPoint;
                }

                GetAcadStatus(ref objACAD);
                // A temporary line is drawn only so its Angle gives the chord's heading in the XY
                // plane; it is deleted once the rotation is done.
                LineX = ((IAcadModelSpace)((IAcadDocument)objACAD.ActiveDocument).ModelSpace).AddLine(newPoint1, newPoint3);

                // A point one unit above the start gives a vertical axis; turning by heading plus
                // 90 degrees makes the upright region face along the path, e.g. heading 0 turns
                // its normal from +Y to -X.
                newPoint[0] = startpt[0];
                newPoint[1] = startpt[1];
                newPoint[2] = startpt[2] + 1;

                GetAcadStatus(ref objACAD);
                ((IAcadRegion)reg).Rotate3D(startpt, newPoint, LineX.Angle + PI / 2);
                // The region is then lifted by LevelFrom plus half of Height; e.g. LevelFrom 3 and
                // Height 2 raise it 4 units above the arc start.
                newPoint[0] = startpt[0];
                newPoint[1] = startpt[1];
                newPoint[2] = startpt[2] + LevelFrom + Height / 2;

                GetAcadStatus(ref objACAD);
                ((IAcadRegion)reg).Move(startpt, newPoint);
                ((IAcadLine)LineX).Delete();

            }
            catch
            {
            }
        }

        /// <summary>
        /// To Draw Boxes for Colour Map
        /// March 2012
        /// </summary>
        public static void MakeBlock(ref IAcadApplication objACAD, String BlkStr, AcadAcCmColor BlockColor)
        {
            // An existing block with the same name is deleted first so Add can create it again; a
            // block still in use can't be deleted, so it is emptied and Add reuses it.
            foreach (AcadBlock thisBlock in ((IAcadBlocks)(((IAcadDocument)objACAD.ActiveDocument).Blocks)))
            {
                // A failure on any block in the loop, not only the matching one, routes that block
                // to EmptyBlock.
                try
                {

                    GetAcadStatus(ref objACAD);
                    if (((IAcadBlock)thisBlock).Name == BlkStr)
                        ((IAcadBlock)thisBlock).Delete();

                }
                catch
                {
                    EmptyBlock(thisBlock);
                }
            }
            // The block's base point is the origin, so inserted references place the box relative
            // to their insertion point.
            double[] BlockInsertionPoint = new double[3];
            BlockInsertionPoint[0] = 0; BlockInsertionPoint[1] = 0; BlockInsertionPoint[2] = 0;
            GetAcadStatus(ref objACAD);
            AcadBlock blk = ((IAcadBlocks)(((IAcadDocument)objACAD.ActiveDocument).Blocks)).Add(BlockInsertionPoint, BlkStr);

            Acad3DSolid soln = null;
            double[] PP1;
            PP1 = new double[3];
            // AddBox takes the box centre, so a unit box centred at (0.5, 0, 0.5) spans 0..1 in X
            // and Z and -0.5..0.5 in Y.
            PP1[0] = 0.5;
            PP1[1] = 0.0;
            PP1[2] = 0.5;




            // The solid lives only in the block definition, not in model space, and its colour is
            // set right after creation.
            soln = ((IAcadBlock)blk).AddBox(PP1, 1.0, 1.0, 1.0);


            ((IAcadEntity)soln).TrueColor = BlockColor;
        }

        /// <summary>
        /// To Draw Boxes for contour Map
        /// March 2012
        /// </summary>
        private static void MakeBlockShape(ref IAcadApplication objACAD, String BlkStr, AcadAcCmColor BlockColor, Double Projection, Double ET, Double ST)
        {
            // Builds a block the same way as MakeBlock, but its solid comes from a sunshade region
            // built from Projection, ET and ST and extruded along a one-unit line.
            AcadBlock blk = null;
            Acad3DSolid soln = null;
            double[] basePnt = new double[3];
            double[] ptn = new double[3];
            double[] point3 = new double[3];
            double[] point4 = new double[3];
            // A block with the same name is deleted or emptied first, in the same way as in
            // MakeBlock, before Add is called.
            foreach (AcadBlock thisBlock in ((IAcadBlocks)(((IAcadDocument)objACAD.ActiveDocument).Blocks)))
            {
                try
                {

                    GetAcadStatus(ref objACAD);
                    if (((IAcadBlock)thisBlock).Name == BlkStr)
                        ((IAcadBlock)thisBlock).Delete();

                }
                catch
                {
                    EmptyBlock(thisBlock);
                }
            }
            basePnt[0] = 0; basePnt[1] = 0; basePnt[2] = 0;
            GetAcadStatus(ref objACAD);
            blk = ((IAcadBlocks)(((IAcadDocument)objACAD.ActiveDocument).Blocks)).Add(basePnt, BlkStr);

            ptn[0] = 0; ptn[1] = 0; ptn[2] = 0;

            AcadRegion Reg = null;
            GetAcadStatus(ref objACAD);
            // The region comes back through the out parameter and is drawn outside the block; it
            // is deleted once the solid exists.
            GetSunshadeRegion(ref objACAD, out Reg, Projection, ET, ST);


            AcadLine acadLine = null;
            // The extrusion path runs from the origin to (1,0,0), so the extruded solid is one
            // unit long along X.
            point3[0] = 0.0;
            point3[1] = 0.0;
            point3[2] = 0.0;

            point4[0] = 1.0;
            point4[1] = 0.0;
            point4[2] = 0.0;

            GetAcadStatus(ref objACAD);
            acadLine = ((IAcadModelSpace)(((IAcadDocument)objACAD.ActiveDocument).ModelSpace)).AddLine(point3, point4);

            // The drawing is refreshed and zoomed before the region is reoriented against the
            // path.
            objACAD.Update();

            objACAD.ZoomExtents();

            GetAcadStatus(ref objACAD);
            // The region is rotated relative to the path line before extruding, because
            // AddExtrudedSolidAlongPath needs a profile that does not lie in the path's plane.
            RotRegAbtXYZ_90(ref objACAD, point3, ref Reg, ref acadLine);
            GetAcadStatus(ref objACAD);
            // The solid is added to the block definition; the temporary line and region are
            // deleted afterwards, so only the block keeps the shape.
            soln = ((IAcadBlock)blk).AddExtrudedSolidAlongPath(Reg, acadLine);


            ((IAcadLine)acadLine).Delete();
            ((IAcadRegion)Reg).Delete();

            ((IAcadEntity)soln).TrueColor = BlockColor;
        }

        /// <summary>
        /// Any exception is swallowed, so callers carry on even if the view change fails.
        /// </summary>
        public static void Top_View(ref IAcadApplication objACAD)
        {
            try
            {
                AcadViewport vp = ((IAcadDocument)objACAD.ActiveDocument).ActiveViewport;

                // A viewing direction of (0,0,1) looks straight down the Z axis; the viewport is
                // assigned back to itself next so the new direction takes effect.
                double[] pt = new double[3];
                pt[2] = 1;
                ((IAcadViewport)vp).Direction = pt;

                ((IAcadDocument)objACAD.ActiveDocument).ActiveViewport = ((IAcadDocument)objACAD.ActiveDocument).ActiveViewport;
                // Zooming to extents keeps all geometry on screen after the direction change.
                objACAD.ZoomExtents();
            }
            catch
            {
            }
        }

        public static void Front_View(ref IAcadApplication objACAD)
        {
            // Unlike Top_View, this has no try/catch, so COM errors reach the caller.
            AcadViewport vp = ((IAcadDocument)objACAD.ActiveDocument).ActiveViewport;
            double[] pt = new double[3];
            // A direction of (0,-1,0) views the model from the negative Y side.
            pt[1] = -1;
            ((IAcadViewport)vp).Direction = pt;
            ((IAcadDocument)objACAD.ActiveDocument).ActiveViewport = ((IAcadDocument)objACAD.ActiveDocument).ActiveViewport;
            objACAD.ZoomExtents();
        }


        /// <summary>
        /// A direction of (-1,-1,1) gives the south-west isometric view the overlap routines return
        /// to after their work.
        /// </summary>
        public static void SW_View(ref IAcadApplication objACAD)
        {
            ((IAcadViewport)(((IAcadDocument)objACAD.ActiveDocument).ActiveViewport)).Direction = new double[] { -1, -1, 1 };
            ((IAcadDocument)objACAD.ActiveDocument).ActiveViewport = ((IAcadDocument)objACAD.ActiveDocument).ActiveViewport;
            objACAD.ZoomExtents();

        }

        /// <summary>
        /// To set window points.
        /// March 2012
        /// </summary>
        public static void SetONScreenWindow(ref IAcadApplication objACAD, ref bool IsSetOnScreenWondowPoints, ref Object TopLeftPoint, ref Object BottomRightPoint)
        {
            // Any failure is swallowed; if the user cancels after the first pick, TopLeftPoint may
            // be set while the flag stays false, so a later call prompts again.
            try
            {
                // The top view is set on Program.objACAD, while every other call here uses the
                // objACAD parameter.
                Top_View(ref Program.objACAD);
                // Picking is on by default; when the Temp table has a row, its ACT flag decides
                // instead.
                Boolean ONAutocad = true;
                if (ProESTMDI.ME.dsbuildingDBase.Temp.Rows.Count > 0)
                {
                    BuildingDBase.TempRow busTemp = ((BuildingDBase.TempRow)((ProESTMDI.ME.dsbuildingDBase.Temp).Rows[0]));
                    ONAutocad = busTemp.ACT;
                }
                // Points are picked only once per flag: after a successful pick the ref flag is
                // true and later calls skip the prompts.
                if (IsSetOnScreenWondowPoints == false & ONAutocad == true)
                {

                    ((IAcadViewport)(((IAcadDocument)objACAD.ActiveDocument).ActiveViewport)).SnapOn = false;

                    // Each message box is followed by making AutoCAD visible so the user can click
                    // in the drawing window.
                    PEWizard.iMsgBox("Select Top Left Point on your drawing.");
                    objACAD.Visible = true;
                    TopLeftPoint = ((IAcadUtility)(((IAcadDocument)objACAD.ActiveDocument).Utility)).GetPoint(System.Reflection.Missing.Value, "Click on Top Left corner of your drawing");

                    PEWizard.iMsgBox("Select Bottom Right Point on your drawing.");
                    objACAD.Visible = true;
                    BottomRightPoint = ((IAcadUtility)(((IAcadDocument)objACAD.ActiveDocument).Utility)).GetPoint(System.Reflection.Missing.Value, "Click on bottom right corner of your drawing");
                    IsSetOnScreenWondowPoints = true;

                    // Each point is stored as "x;y;z;" text, e.g. (10, 20.5, 0) becomes
                    // "10;20.5;0;"; the numbers use the current culture's format.
                    double[] temp = new double[3];
                    temp = (double[])(TopLeftPoint);
                    String strTopleftPoint = temp[0] + ";" + temp[1] + ";" + temp[2] + ";";

                    temp = (double[])(BottomRightPoint);

                    String strBottomRightPoint = temp[0] + ";" + temp[1] + ";" + temp[2] + ";";

                    // The Temp table is cleared first, so it holds exactly one row with the new
                    // corners.
                    ProESTMDI.ME.dsbuildingDBase.Temp.Rows.Clear();
                    ProESTMDI.ME.dsbuildingDBase.Temp.AddTempRow(strTopleftPoint, strBottomRightPoint, 0, 0, "", true, false);

                }
            }
            catch
            {

            }
        }

        /// <summary>
        ///  To create layer "Name,color and delete enities with in the TopRight and BottomLeft window.
        ///  March 2012
        /// </summary>
        public static void ManagerLayer(ref IAcadApplication objACAD, String LayerName, AcColor Colour, Object TopLeftPoint, Object BottomRightPoint)
        {
            // Any failure is rethrown to the caller.
            try
            {
                GetAcadStatus(ref objACAD);
                AcadLayer NewLayer = null;
                AcadSelectionSet SSet = null;
                short[] filtType = null;
                object[] filtData = null;
                //Traiversing through layers check whether the layer is exist if exist try to delete all enties with in the windows
                foreach (AcadLayer myLayer in ((IAcadLayers)(((IAcadDocument)objACAD.ActiveDocument).Layers)))
                {
                    // Layer names carry a "ProEST_" prefix; an empty LayerName skips the erase
                    // step entirely.
                    if (((IAcadLayer)myLayer).Name == "ProEST_" + LayerName && LayerName != "")
                    {
                        // The layer is switched on before the crossing selection is made on it.
                        if (((IAcadLayer)myLayer).LayerOn == false)
                            ((IAcadLayer)myLayer).LayerOn = true;
                        // Group code 8 filters by layer name, so only entities on this layer that
                        // touch the window are selected and erased.
                        filtType = new Int16[1];
                        filtData = new object[1];
                        filtType[0] = 8;
                        filtData[0] = "ProEST_" + LayerName;
                        SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref SSet, "SELSET", filtType, filtData, TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetCrossing);
                        ((IAcadSelectionSet)SSet).Erase();
                        // Only the first matching layer is handled.
                        break;
                    }
                }
                try
                {
                    // Linetype, colour and a zero lineweight are set only when Add succeeds; if it
                    // throws, NewLayer stays null and is still assigned as the active layer below.
                    NewLayer = ((IAcadLayers)(((IAcadDocument)objACAD.ActiveDocument).Layers)).Add("ProEST_" + LayerName);
                    ((IAcadLayer)NewLayer).Linetype = "CONTINUOUS";
                    ((IAcadLayer)NewLayer).color = Colour;
                    ((IAcadLayer)NewLayer).Lineweight = ACAD_LWEIGHT.acLnWt000;
                }
                catch
                {
                }
                ((IAcadDocument)objACAD.ActiveDocument).ActiveLayer = NewLayer;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Removes polylines that repeat an earlier one in the window, keeping the first of each
        /// group.
        /// </summary>
        public static void DeleteOverLappingPLinesAllLayers(ref IAcadApplication objACAD, Object TopLeftPoint, Object BottomRightPoint)
        {
            try
            {
                AcadSelectionSet SSet = null;
                AcadSelectionSet SSetTD = null;
                AcadLWPolyline pLine = null;
                AcadLWPolyline pLineNext = null;

                bool isOverLapped ;
                ArrayList lstOfMidPnts = new ArrayList();
                ArrayList lstOfArea = new ArrayList();
                Object objMidPt = null;
                Object objPt = null;
                double Area = 0;
                double[] PP1 = null;
                double[] midPt = null;

                //Changing view to Top view
                Top_View(ref objACAD);
                // The view is switched to top first so the picked window corners are applied in
                // plan.
                GetAcadStatus(ref objACAD);
                // Selecting all the lwpolylines on the window
                SelectEntitiesOnScreen(ref objACAD, ref SSet, "SELSET", "LWPolyLine", TopLeftPoint, BottomRightPoint);

                //Creating a selection set to delete which ever lwpline are overlapping each other
                try
                {
                    ((IAcadSelectionSet)(((IAcadSelectionSets)(((IAcadDocument)objACAD.ActiveDocument).SelectionSets)).Item("REMOVE_ITEMS"))).Delete();
                }
                catch
                { }
                // Any existing "REMOVE_ITEMS" set is deleted first because Add fails when the name
                // already exists.
                SSetTD = ((IAcadSelectionSets)(((IAcadDocument)objACAD.ActiveDocument).SelectionSets)).Add("REMOVE_ITEMS");
                isOverLapped = false;
                #region One
                // The first polyline seeds the comparison lists; an error here is ignored.
                try
                {
                    pLine = (AcadLWPolyline)(((IAcadSelectionSet)SSet).Item(0));
                    ((IAcadLWPolyline)pLine).GetBoundingBox(out objPt, out objMidPt);
                    lstOfArea.Add(((IAcadLWPolyline)pLine).Area);
                    lstOfMidPnts.Add(objPt);
                }
                catch
                {
                }
                #endregion

                // Each later polyline is compared with every kept one; a match means the same
                // lower-left X and Y and the same area, all rounded to 4 decimals, while Z is
                // ignored.
                for (int i = 1; i < ((IAcadSelectionSet)SSet).Count; i++)
                {
                    pLineNext = (AcadLWPolyline)(((IAcadSelectionSet)SSet).Item(i));
                    ((IAcadLWPolyline)pLineNext).GetBoundingBox(out objPt, out objMidPt);
                    Area = ((IAcadLWPolyline)pLineNext).Area;
                    midPt = (double[])objPt;
                    isOverLapped = false;
                    for (int p = 0; p < lstOfMidPnts.Count; p++)
                    {
                        PP1 = (double[])lstOfMidPnts[p];
                        // E.g. corners (1.00002, 5) and (1.00001, 5) with area 12.5 both round to
                        // (1.0, 5) and 12.5, so the later polyline is deleted.
                        if (System.Math.Round(PP1[0], 4) == System.Math.Round(midPt[0], 4) && System.Math.Round(PP1[1], 4) == System.Math.Round(midPt[1], 4) && (System.Math.Round(Convert.ToDouble(lstOfArea[p]), 4) == System.Math.Round(Area, 4)))
                        {
                            ((IAcadEntity)(((IAcadSelectionSet)SSet).Item(i))).Delete();
                            isOverLapped = true;
                            break;
                        }
                    }
                    // Only polylines that matched nothing are added to the lists, so each distinct
                    // shape is kept once.
                    if (isOverLapped == false)
                    {
                        lstOfArea.Add(Area);
                        lstOfMidPnts.Add(objPt);
                    }

                }


                //To access 3d view
                SW_View(ref objACAD);
                ((IAcadDocument)objACAD.ActiveDocument).Regen(AcRegenType.acActiveViewport);
            }
            catch (Exception ex)
            {
                // Failures are rethrown; the view is then not restored to south-west.
                throw ex;
            }
        }

        /// <summary>
        /// This function is used to delete overlapping lines with in the viewport coorinates and with
        /// the given selection filter.
        /// </summary>
        public static void DeleteOverLappingLines(ref IAcadApplication objACAD, Object TopLeftPoint, Object BottomRightPoint, Int16[] FilterType, object[] FilterData)
        {
            // Any failure, including an empty selection at Item(0), is rethrown to the caller.
            try
            {
                AcadSelectionSet SSet = null;
                AcadSelectionSet SSetTD = null;
                AcadLine pLine = null;
                AcadLine pLineNext = null;
                ArrayList lstOfAddedLine = new ArrayList();
                double[] pStart;
                double[] pEnd;
                double[] pStartNext;
                double[] pEndNext;

                SSet = null;
                SSetTD = null;
                //Changing view to Top view
                Top_View(ref objACAD);
                // The view is switched to top first so the window corners apply in plan, and the
                // caller's filter decides which entities are selected.
                GetAcadStatus(ref objACAD);
                // Selecting all the Linew on the window
                SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref SSet, "SELSET", FilterType, FilterData, TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetCrossing);
                //Creating a selection set to delete which ever lines are overlapping each other
                try
                {
                    ((IAcadSelectionSet)(((IAcadSelectionSets)(((IAcadDocument)objACAD.ActiveDocument).SelectionSets)).Item("REMOVE_ITEMS"))).Delete();
                }
                catch
                { }
                // Any existing "REMOVE_ITEMS" set is deleted first because Add fails when the name
                // already exists.
                SSetTD = ((IAcadSelectionSets)(((IAcadDocument)objACAD.ActiveDocument).SelectionSets)).Add("REMOVE_ITEMS");

                pLine = (AcadLine)(((IAcadSelectionSet)SSet).Item(0));

                // Every line goes through SetLineVertexToLeftToRight before its endpoints are
                // compared start-to-start and end-to-end.
                SetLineVertexToLeftToRight(ref pLine);
                lstOfAddedLine.Add(pLine);
                for (int i = 1; i < ((IAcadSelectionSet)SSet).Count; i++)
                {
                    pLineNext = (AcadLine)(((IAcadSelectionSet)SSet).Item(i));
                    SetLineVertexToLeftToRight(ref pLineNext);

                    pStart = (double[])(((IAcadLine)pLineNext).StartPoint);
                    pEnd = (double[])(((IAcadLine)pLineNext).EndPoint);

                    // Each candidate is tested against the kept lines, with coordinates rounded to
                    // 4 decimals and angles to 2 decimals of a radian.
                    for (int p = 0; p < lstOfAddedLine.Count; p++)
                    {
                        try
                        {
                            pLine = (AcadLine)(lstOfAddedLine[p]);
                            // A line can meet itself here after the shorter-line branch below
                            // appends it to the list, so that comparison is skipped.
                            if (pLine == pLineNext)
                                continue;
                            pStartNext = (double[])(((IAcadLine)pLine).StartPoint);
                            pEndNext = (double[])(((IAcadLine)pLine).EndPoint);

                            // Same start and end in X and Y means an exact duplicate: the
                            // candidate is deleted, and setting p to Count ends the loop.
                            if (System.Math.Round(pStartNext[0], 4) == System.Math.Round(pStart[0], 4)
                                && (System.Math.Round(pStartNext[1], 4) == System.Math.Round(pStart[1], 4))
                                && (System.Math.Round(pEndNext[0], 4) == System.Math.Round(pEnd[0], 4))
                                && (System.Math.Round(pEndNext[1], 4) == System.Math.Round(pEnd[1], 4)))
                            {
                                ((IAcadLine)pLineNext).Delete();
                                p = lstOfAddedLine.Count;
                            }
                            else if (System.Math.Round(pStartNext[0], 4) == System.Math.Round(pStart[0], 4)
                                    && (System.Math.Round(pStartNext[1], 4) == System.Math.Round(pStart[1], 4))
                                    && (System.Math.Round(((IAcadLine)pLine).Angle, 2) == System.Math.Round(((IAcadLine)pLineNext).Angle, 2)))
                            {
                                if (((IAcadLine)pLine).Length >= ((IAcadLine)pLineNext).Length)
                                {
                                    if (lstOfAddedLine.Contains(pLineNext))
                                    {
                                        lstOfAddedLine.Remove(pLineNext);
                                    }
                                    ((IAcadLine)pLineNext).Delete();
                                    lstOfAddedLine.Add(pLine);
                                    p = lstOfAddedLine.Count;
                                }
                                else
                                {
                                    // The older, shorter line is deleted and replaced by the
                                    // candidate, which becomes pLine, and the scan goes on.
                                    lstOfAddedLine.Remove(pLine);
                                    ((IAcadLine)pLine).Delete();
                                    lstOfAddedLine.Add(pLineNext);
                                    pLine = pLineNext;
                                }
                            }
                            else if (System.Math.Round(pEndNext[0], 4) == System.Math.Round(pEnd[0], 4)
                                    && (System.Math.Round(pEndNext[1], 4) == System.Math.Round(pEnd[1], 4))
                                    && (System.Math.Round(((IAcadLine)pLine).Angle, 2) == System.Math.Round(((IAcadLine)pLineNext).Angle, 2)))
                            {
                                if (((IAcadLine)pLine).Length >= ((IAcadLine)pLineNext).Length)
                                {
                                    if (lstOfAddedLine.Contains(pLineNext))
                                    {
                                        lstOfAddedLine.Remove(pLineNext);
                                    }
                                    ((IAcadLine)pLineNext).Delete();
                                    lstOfAddedLine.Add(pLine);
                                    p = lstOfAddedLine.Count;
                                }
                                else
                                {
                                    lstOfAddedLine.Remove(pLine);
                                    ((IAcadLine)pLine).Delete();
                                    lstOfAddedLine.Add(pLineNext);
                                    pLine = pLineNext;
                                }
                            }
                        }
                        catch
                        { }
                    }


                    // After the scan, the candidate is kept only if its Length can still be read
                    // and is positive; a failure here just leaves it out.
                    try
                    {
                        if (((IAcadLine)pLineNext).Length > 0)
                        {
                            lstOfAddedLine.Add(pLineNext);
                        }
                    }
                    catch
                    {
                    }

                }

                //To access 3d view
                SW_View(ref objACAD);
                ((IAcadDocument)objACAD.ActiveDocument).Regen(AcRegenType.acActiveViewport);
                // AutoCAD is made visible after the view is restored and regenerated.
                objACAD.Visible = true;
            }
            catch (Exception ex)
            {
                // Exceptions are rethrown to the caller.
                throw ex;
            }
        }
    }
}
