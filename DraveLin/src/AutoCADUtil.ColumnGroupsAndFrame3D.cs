/*
 * Builds 3D AutoCAD solids for one floor of a building from rows of the building dataset, and tags
 * plan outlines by shape. The grouping routine gathers the polylines in a window. It puts outlines
 * of equal area and perimeter into one AutoCAD group named GP-n and writes that name beside each
 * outline. The column, pile, beam and wall routines each set up and activate a layer, walk the
 * active rows of a table and extrude each member through AutoCAD's COM interface, calling
 * GetAcadStatus before most drawing calls. On the floor named "Plinth", copies of column and beam
 * solids are collected in DeductPlinthSlab. Arc walls are swept along their arc, with openings and
 * lintels then subtracted from them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using System.Windows.Forms;
using DraveLin;

namespace DraveLin
{
    #region class AutoCADUtil
    partial class AutoCADUtil
    {
        #region blk_SetGroupClosedplinesInLayer
        /// <summary>
        /// Sorts the closed polylines in the window between the two points into numbered groups by
        /// shape. The key table maps a shape key to a group name, and the group table maps that
        /// name to the group object, so an outline whose key was seen before joins the existing
        /// group. Outlines left with zero area are deleted. The group counter restarts at 1 on
        /// every call, so the same GP-n names are reused.
        /// </summary>
        public static void SetGroupClosedPolyLines(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint)
        {
            try
            {
                AcadSelectionSet objSelectionSet = null;
                AcadEntity objEntity = null;
                Hashtable HashTableAreaGroup = new Hashtable();
                Hashtable HashTableGroup = new Hashtable();
                AcadLWPolyline objLWPolyLine = null;
                AcadGroup grpColumn = null;
                Int16 i_Count = 0;
                string Key = "";
                string NewGroupName = "";


                //delete groups
                GetAcadStatus(ref objACAD);
                // Groups in the window are cleared before new ones are built, so repeated runs do
                // not leave old grouping behind.
                DeleteGroups(ref objACAD, TopLeftPoint, BottomRightPoint);

                //convert circles to lw polylines
                ConvertCirclesToLWPolylines(ref objACAD, ref objSelectionSet, "ProEST_Column", TopLeftPoint, BottomRightPoint);

                // The entities are picked on screen between the corner points, so the top view and
                // a regen of the active viewport come first.
                Top_View(ref objACAD);
                objACAD.ActiveDocument.Regen(AcRegenType.acActiveViewport);
                GetAcadStatus(ref objACAD);
                SelectEntitiesOnScreen(ref objACAD, ref objSelectionSet, "SELSET", "LWPolyline", TopLeftPoint, BottomRightPoint);

                for (int i = 0; i < objSelectionSet.Count; i++)
                {
                    objLWPolyLine = (AcadLWPolyline)objSelectionSet.Item(i);
                    // Closing the outline before reading Area and Length makes both measure the
                    // closed shape.
                    objLWPolyLine.Closed = true;
                    // Outlines are grouped as equal when area and perimeter match to four
                    // decimals. Example: area 0.09 and length 1.2 give the key "0.0900;1.2000", so
                    // every 300x300 square ends up in one group, whatever its position or
                    // rotation, and an open outline's length takes in its closing side.
                    Key = Math.Round(objLWPolyLine.Area, 4).ToString("#0.0000") + ";" + Math.Round(objLWPolyLine.Length, 4).ToString("#0.0000");
                    // Red marks an outline that is being handled; it is recoloured cyan only once
                    // it joins a group, and deleted otherwise.
                    objLWPolyLine.color = ACAD_COLOR.acRed;

                    // Closed was set just above, so in practice this test turns on the area:
                    // outlines whose area is zero are deleted rather than grouped.
                    if (objLWPolyLine.Closed && objLWPolyLine.Area != 0)
                    {
                        objLWPolyLine.Layer = "ProEST_Column";
                        // A key not seen before gets the next number. With keys A, B, A in that
                        // order, the outlines go to GP-1, GP-2 and GP-1.
                        if (!HashTableAreaGroup.ContainsKey(Key))
                        {
                            i_Count++;
                            NewGroupName = "GP-" + i_Count.ToString();
                            HashTableAreaGroup.Add(Key, NewGroupName);
                            // Any group already in the drawing under the new name is deleted
                            // first. Groups.Item throws when no such group exists, and the empty
                            // catch lets that case pass.
                            try
                            {
                                ((IAcadGroup)objACAD.ActiveDocument.Groups.Item(NewGroupName)).Delete();
                            }
                            catch { }
                            grpColumn = objACAD.ActiveDocument.Groups.Add(NewGroupName);
                            grpColumn.Layer = "ProEST_Column";
                            // The group object is cached under its name so later outlines with the
                            // same key can append to it directly.
                            HashTableGroup.Add(NewGroupName, grpColumn);

                        }
                        else
                        {
                            NewGroupName = HashTableAreaGroup[Key].ToString();
                            grpColumn = (AcadGroup)HashTableGroup[NewGroupName];
                        }
                        objLWPolyLine.color = ACAD_COLOR.acCyan;

                        objEntity = (AcadEntity)objLWPolyLine;
                        // AppendItems takes an array of entities, so the single outline is wrapped
                        // in a one-element array.
                        AcadEntity[] ents = new AcadEntity[1];
                        ents[0] = objEntity;
                        grpColumn.AppendItems(ents);

                        // Each grouped outline gets its group name written as text in model space.
                        SetLabelToACADObject(ref objACAD, ref objEntity, NewGroupName);
                    }
                    else
                        objLWPolyLine.Delete();
                }

                objACAD.Visible = true;

            }
            catch (Exception exp) { throw exp; }
        }

        /// <summary>
        /// Adds Text to model space at the upper corner of the entity's bounding box (its maximum
        /// X, Y and Z). The text height is the smaller of the box's width and depth.
        /// </summary>
        public static void SetLabelToACADObject(ref IAcadApplication objACAD, ref AcadEntity objEntity, string Text)
        {
            try
            {

                double[] minExt = new double[3];
                double[] maxExt = new double[3];
                object obj1 = null;
                object obj2 = null;
                objEntity.GetBoundingBox(out obj1, out obj2);
                minExt = (double[])obj1;
                maxExt = (double[])obj2;
                double ht = 0;
                // Example: a box spanning 0.3 in X and 0.5 in Y gives a text height of 0.3. A box
                // with no extent in one direction gives a height of zero.
                if ((maxExt[1] - minExt[1]) < (maxExt[0] - minExt[0]))
                    ht = maxExt[1] - minExt[1];
                else
                    ht = maxExt[0] - minExt[0];
              
                GetAcadStatus(ref objACAD);
                objACAD.ActiveDocument.ModelSpace.AddText(Text,maxExt, ht);

            }
            catch (Exception exp) { throw exp; }
        }

        #endregion blk_SetGroupClosedplinesInLayer

        #region blk_DrawColumn
        /// <summary>
        /// Extrudes every active column of CurrentFloor, choosing the routine by the row's Type.
        /// Only "General" columns are extruded here, from their polyline row between LF and LT. A
        /// Type matching none of the four names draws nothing.
        /// </summary>
        public static void Draw3DColumns(ref IAcadApplication objACAD, int CurrentFloor, string RmSlab)
        {
          
            try
            {
                DataView InstalledColumn = (DataView)ProESTMDI.ME.dsbuildingDBase.COL.DefaultView;
                // The filter is set on the table's shared DefaultView, so it stays on that view
                // after this method returns.
                InstalledColumn.RowFilter = "FID='" + CurrentFloor + "'";
                BuildingDBase.COLRow cRow;
                BuildingDBase.PLINERow pRow;
                Acad3DSolid objSolidLayer1 = null;


                DraveLin.BuildingDBase.FDRow fRow = DraveLin.ProESTMDI.ME.dsbuildingDBase.FD.FindByID(CurrentFloor);

                GetAcadStatus(ref objACAD);
                // The helper is given the bare "<floor>_Columns" name, and the next line activates
                // "ProEST_<floor>_Columns", so that prefixed layer must exist by then or
                // Layers.Item throws.
                ManagerLayer(ref objACAD, fRow.FN + "_Columns", AcColor.acCyan, Program.TopLeftPoint, Program.BottomRightPoint);
                objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_" + fRow.FN + "_Columns");

                double[] fPt = new double[3];
                double[] tPt = new double[3];
                double[] bsePt = new double[3];
                int ColumnBase;

                foreach (DataRowView i in InstalledColumn)
                {
                    // The view row supplies only the ID; the typed row is then looked up by that
                    // ID.
                    cRow = DraveLin.ProESTMDI.ME.dsbuildingDBase.COL.FindByID(Convert.ToInt32(i["ID"]));
                    // The same base value of 2 is passed to each of the architectural, tapered and
                    // slanted routines.
                    ColumnBase = 2;
                    if (cRow.ACT)
                    {
                        if (cRow.Type == "Architectural")
                            ThreeDArchColumns(ref objACAD, fRow, cRow, ColumnBase);
                        else if (cRow.Type == "Tapered")
                            ThreeDTaperColumns(ref objACAD, fRow, cRow, ColumnBase);
                        else if (cRow.Type == "Slanted")
                        {
                            ThreeDSlantedColumns(ref objACAD, fRow, cRow, ColumnBase);
                        }
                        else if (cRow.Type == "General")
                        {
                            pRow = DraveLin.ProESTMDI.ME.dsbuildingDBase.PLINE.FindByID(cRow.PID);
                            GetAcadStatus(ref objACAD);
                            // The solid is extruded from the polyline row between the levels LF
                            // and LT.
                            objSolidLayer1 = ExtrudeColumn(ref objACAD, ref pRow, cRow.LF, cRow.LT);
                            objACAD.Update();
                            if (fRow.FN == "Plinth")
                            {
                                // On the plinth floor a copy of the column solid goes into
                                // DeductPlinthSlab. When RmSlab is "slab", the drawn original is
                                // deleted and only that copy remains in the drawing.
                                Acad3DSolid objSolidLayer1Copy = (Acad3DSolid)objSolidLayer1.Copy();
                                DeductPlinthSlab.Add(new AEC_AcadSlabSolid(objSolidLayer1Copy,"column"));
                                if (RmSlab == "slab") objSolidLayer1.Delete();
                            }
                        }

                    }

                }
            }
            catch
            {
                // One catch wraps the whole loop, so the first failure stops the remaining columns
                // of the floor and shows this single message.
                PEWizard.wMsgBox(Program.Version + " finds it difficult to extrude Columns." + Environment.NewLine + "1.Reasons may be either automation error in AutoCAD." + Environment.NewLine + "2.the extrusion angle is too acute." + Environment.NewLine + "3.The data input may be invalid or beyond limits of scale.");
            }


        }

        #endregion blk_DrawColumn

        #region blk_DrawPiles
        /// <summary>
        /// Extrudes every active pile and stores the volume of the resulting solid in the pile's
        /// Qty field.
        /// </summary>
        public static void Draw3DPiles(ref IAcadApplication objACAD)
        {

            try
            {

                GetAcadStatus(ref objACAD);
                ManagerLayer(ref objACAD, "3D_Piles", AcColor.acCyan, Program.TopLeftPoint, Program.BottomRightPoint);
                objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_3D_Piles");
                BuildingDBase.PLINERow pRow;

                double[] fPt = new double[3];
                double[] tPt = new double[3];
                double[] bsePt = new double[3];

                // Piles are read straight from the table's rows with no floor filter, so each call
                // draws every active pile.
                foreach (BuildingDBase.PilesRow i in ProESTMDI.ME.dsbuildingDBase.Piles.Rows)
                {
                    if (i.ACT)
                    {
                        pRow = i.PLINERow;
                        GetAcadStatus(ref objACAD);
                        // The pile's linked polyline row is extruded between LF and LT, and the
                        // solid's Volume is written back to the dataset row.
                        i.Qty = ExtrudeColumn(ref objACAD, ref pRow, i.LF, i.LT).Volume;
                        objACAD.Update();
                    }
                }



            }
            catch
            {
                PEWizard.wMsgBox(Program.Version + " finds it difficult to extrude Piles." + Environment.NewLine + "1.Reasons may be either automation error in AutoCAD." + Environment.NewLine + "2.the extrusion angle is too acute." + Environment.NewLine + "3.The data input may be invalid or beyond limits of scale.");
            }
        }

        #endregion blk_DrawColumn

       

        #region blk_DrawBeam
        /// <summary>
        /// Sweeps a rectangular section, B wide and LT minus LF deep, along each active beam's line
        /// or arc on CurrentFloor. Plinth beams are also copied into DeductPlinthSlab, as columns
        /// are.
        /// </summary>
        public static void Draw3DBeams(ref IAcadApplication objACAD, int CurrentFloor,string RmSlab)
        {


            try
            {
                DataView InstalledBeam = (DataView)ProESTMDI.ME.dsbuildingDBase.BEAM.DefaultView;
                InstalledBeam.RowFilter = "FID='" + CurrentFloor + "'";
                BuildingDBase.BEAMRow bRow;
                BuildingDBase.LINERow lRow;
                BuildingDBase.ARCRow aRow;
                AcadLine objLine = null;
                AcadArc objArc = null;
                Acad3DSolid objSolidLayerBeam = null;
                Acad3DSolid objSolidLayerBeamPatched = null;

                AcadRegion objRegion = null;
                double[] fPt = new double[3];
                double[] tPt = new double[3];
                double[] corPt = null;
                double[] UpdtPt = new double[3];
                double[] orgIn = new double[3];
                double Thk;
                DraveLin.BuildingDBase.FDRow fRow = DraveLin.ProESTMDI.ME.dsbuildingDBase.FD.FindByID(CurrentFloor);

                GetAcadStatus(ref objACAD);
                ManagerLayer(ref objACAD, fRow.FN + "_Beams", AcColor.acBlue, Program.TopLeftPoint, Program.BottomRightPoint);
                objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_" + fRow.FN + "_Beams");


                foreach (DataRowView i in InstalledBeam)
                {
                    bRow = ProESTMDI.ME.dsbuildingDBase.BEAM.FindByID(Convert.ToInt32(i["ID"]));

                    if (bRow.ACT)
                    {
                        // The beam depth is the span between its levels. Example: LF 3.00 and LT
                        // 3.45 give a depth of 0.45.
                        Thk = bRow.LT - bRow.LF;

                        if (bRow.Tbl == "Line")
                        {

                            lRow = ProESTMDI.ME.dsbuildingDBase.LINE.FindByID(bRow.RID);
                            // The section region is created from the beam width and depth. It is
                            // then moved and rotated before the line extrusion uses it.
                            regionAddFromWH(ref objACAD, bRow.B, Thk, out objRegion,Program.TopLeftPoint);

                            orgIn[0] = lRow.SX;
                            orgIn[1] = lRow.SY;
                            // The target point is the line's start in plan, raised to mid-depth.
                            // With LF 3.00 and a depth of 0.45 it sits at Z 3.225.
                            orgIn[2] = bRow.LF + (Thk / 2);

                            corPt = (double[])objRegion.Centroid;
                            UpdtPt[0] = corPt[0];
                            UpdtPt[1] = corPt[1];
                            UpdtPt[2] = lRow.SZ;


                            // Moving from the region's centroid to that target centres the section
                            // on the start of the beam line at mid-depth. The source Z is taken
                            // from the line's start Z.
                            objRegion.Move(UpdtPt, orgIn);



                            fPt[0] = lRow.SX;
                            fPt[1] = lRow.SY;
                            fPt[2] = lRow.SZ;

                            tPt[0] = lRow.EX;
                            tPt[1] = lRow.EY;
                            tPt[2] = lRow.EZ;

                            GetAcadStatus(ref objACAD);
                            // The path line is added to model space so it can serve as the
                            // extrusion path.
                            objLine = objACAD.ActiveDocument.ModelSpace.AddLine(fPt, tPt);

                            GetAcadStatus(ref objACAD);
                            // The section is turned about the target point by the line's plan
                            // angle before the sweep.
                            RotRegAbtXYZ(ref objACAD, orgIn, ref objRegion, objLine.Angle);

                            GetAcadStatus(ref objACAD);
                            // The beam solid is the section swept along the whole line.
                            objSolidLayerBeam = objACAD.ActiveDocument.ModelSpace.AddExtrudedSolidAlongPath(objRegion, objLine);

                        }
                        else if (bRow.Tbl == "Arc")
                        {
                            GetAcadStatus(ref objACAD);
                            aRow = ProESTMDI.ME.dsbuildingDBase.ARC.FindByID(bRow.RID);
                            fPt[0] = aRow.CX;
                            fPt[1] = aRow.CY;
                            fPt[2] = aRow.CZ;

                            GetAcadStatus(ref objACAD);
                            objArc = objACAD.ActiveDocument.ModelSpace.AddArc(fPt, aRow.R, aRow.SA, aRow.EA);

                            GetAcadStatus(ref objACAD);
                            regionAddFromWH(ref objACAD, bRow.B, Thk, out objRegion,Program.TopLeftPoint);

                            GetAcadStatus(ref objACAD);
                            // Arc beams are swept by ExtrudeArcs, which is given the width, the
                            // depth and the bottom level LF.
                            objSolidLayerBeam = ExtrudeArcs(ref objACAD, objRegion, objArc, bRow.B, Thk, bRow.LF);

                        }

                        // The solid is copied into DeductPlinthSlab tagged "beam". It is deleted
                        // from the drawing when RmSlab is "slab".
                        if (fRow.FN == "Plinth")
                        {
                            objSolidLayerBeamPatched = (Acad3DSolid)objSolidLayerBeam.Copy();
                            DeductPlinthSlab.Add(new AEC_AcadSlabSolid(objSolidLayerBeamPatched,"beam"));
                            if (RmSlab == "slab") objSolidLayerBeam.Delete();

                        }

                        objACAD.Update();
                    }

                }
            }
            catch
            {
                // As for columns, any failure ends the beam loop for this floor and shows one
                // message.
                PEWizard.wMsgBox(Program.Version + " finds it difficult to extrude Beams." + Environment.NewLine + "1.Reasons may be either automation error in AutoCAD." + Environment.NewLine + "2.the extrusion angle is too acute." + Environment.NewLine + "3.The data input may be invalid or beyond limits of scale.");
            }
        }

        #endregion blk_DrawColumn

        #region blk_DrawWalls
        /// <summary>
        /// Draws the walls of CurrentFloor, first from the WALL table and then from the external
        /// wall table. Line walls go through DrawBlockedWall and arc walls through DrawArcWall,
        /// each with height LT minus LF and breadth B.
        /// </summary>
        public static void Draw3DWalls(ref IAcadApplication objACAD, int CurrentFloor)
        {
            try
            {

                // The top view is set on Program.objACAD, the shared application object, rather
                // than on the objACAD parameter.
                Top_View(ref Program.objACAD);
                DataView InstalledWall = (DataView)ProESTMDI.ME.dsbuildingDBase.WALL.DefaultView;
                InstalledWall.RowFilter = "FID='" + CurrentFloor + "'";

                DataView InstalledExWall = (DataView)ProESTMDI.ME.dsbuildingDBase.ExtWall.DefaultView;
                InstalledExWall.RowFilter = "FID='" + CurrentFloor + "'";

                DraveLin.BuildingDBase.WALLRow wRow;
                DraveLin.BuildingDBase.ExtWallRow eRow;
                DraveLin.BuildingDBase.FDRow fRow = DraveLin.ProESTMDI.ME.dsbuildingDBase.FD.FindByID(CurrentFloor);

                GetAcadStatus(ref objACAD);
                ManagerLayer(ref objACAD, fRow.FN + "_3DWalls", AcColor.acWhite, Program.TopLeftPoint, Program.BottomRightPoint);
                objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_" + fRow.FN + "_3DWalls");

                double Thk = 0;
                GetAcadStatus(ref objACAD);
                // The colour object's ProgID is built from the major part of the AutoCAD version
                // string. A version of "24.1s" gives "AutoCAD.AcCmColor.24".
                AcadAcCmColor objColor = (AcadAcCmColor)objACAD.GetInterfaceObject("AutoCAD.AcCmColor." + objACAD.Version.ToString().Substring(0, objACAD.Version.ToString().IndexOf(".")));
                objColor.SetRGB(200, 100, 100);
                // The three blocks are made before any wall is drawn. The wall block takes RGB
                // 200,100,100, while the lintel and sunshade blocks take white. The sunshade block
                // is shaped from the floor's SP, SET and SST values.
                MakeBlock(ref objACAD, "Wall_Block", objColor);
                objColor.SetRGB(255, 255, 255);
                MakeBlock(ref objACAD, "Lintel_Block", objColor);
                MakeBlockShape(ref objACAD, "SunShade_Block", objColor, fRow.SP, fRow.SET, fRow.SST);

                foreach (DataRowView i in InstalledWall)
                {
                    wRow = ProESTMDI.ME.dsbuildingDBase.WALL.FindByID(Convert.ToInt32(i["ID"]));


                    if (wRow.ACT)
                    {

                        
                        // Walls whose Tbl is neither "Line" nor "Arc" are skipped.
                        if (wRow.Tbl == "Line")
                        {
                            Thk = wRow.LT - wRow.LF;
                            GetAcadStatus(ref objACAD);
                            // Walls from the WALL table pass "1", no sunshade and the fixed view
                            // "front".
                            DrawBlockedWall(ref objACAD, wRow.ID, wRow.RID, wRow.LF, wRow.LT, Thk, wRow.B, wRow.Tbl, fRow.FN, "1", false,"front");
                        }
                        else if (wRow.Tbl == "Arc")
                        {
                            Thk = wRow.LT - wRow.LF;
                            GetAcadStatus(ref objACAD);
                            DrawArcWall(ref objACAD, wRow.ID,wRow.RID,wRow.LF, wRow.LT, Thk, wRow.B, false, fRow.SP, fRow.SST, fRow.SET);
                        }
                    }


                }

                // External walls follow the same split but pass "2" and use their own SReq flag
                // and View value, so only these can carry sunshades.
                foreach (DataRowView i in InstalledExWall)
                {
                    eRow = ProESTMDI.ME.dsbuildingDBase.ExtWall.FindByID(Convert.ToInt32(i["ID"]));

                    if (eRow.ACT)
                    {
                        if (eRow.Tbl == "Line")
                        {
                            Thk = eRow.LT - eRow.LF;
                            GetAcadStatus(ref objACAD);
                            // The row's SReq flag and View are passed through to DrawBlockedWall.
                            DrawBlockedWall(ref objACAD, eRow.ID, eRow.RID, eRow.LF, eRow.LT, Thk, eRow.B, eRow.Tbl, fRow.FN, "2", eRow.SReq,eRow.View);
                        }
                        else if (eRow.Tbl == "Arc")
                        {
                            Thk = eRow.LT - eRow.LF;
                            GetAcadStatus(ref objACAD);
                            DrawArcWall(ref objACAD, eRow.ID, eRow.RID, eRow.LF, eRow.LT, Thk, eRow.B, eRow.SReq, fRow.SP, fRow.SST, fRow.SET);
                        }
                    }
                }
            }
            catch
            {
                PEWizard.wMsgBox(Program.Version + " finds it difficult to extrude Walls." + Environment.NewLine + "1.Reasons may be either automation error in AutoCAD." + Environment.NewLine + "2.the extrusion angle is too acute." + Environment.NewLine + "3.The data input may be invalid or beyond limits of scale.");
            }
        }

        #region DrawArcWall
        /// <summary>
        /// Sweeps the wall section along its arc. Each active opening is then cut out, then its
        /// lintel, and when HaveSunShade is set a sunshade is swept outside it. Openings are taken from the Opens rows for
        /// this wall, which must be active (ACT).
        /// </summary>
        static void DrawArcWall(ref IAcadApplication objACAD, int WallID, int WallRef, double WallFrom, double WallTo, double WallHeight, double WallBreadth,bool HaveSunShade,double Projection, double StTh, double EndTh)
        {
            try
            {
                BuildingDBase.ARCRow objArcWall = null;
                BuildingDBase.OpensRow[] objColl = null;
                BuildingDBase.OpensRow objOpn = null;
                Acad3DSolid objSolidLayerWall = null;
                AcadArc objArcOpen = null;
                Acad3DSolid objSolidLayerOpen = null;

                AcadRegion objRegion = null;
                double[] pt = new double[3];
                double[] pt1 = new double[3];
                double[] pt2 = new double[3];
                double[] pt3 = new double[3];

                #region DrawArc
                double[] fPt = new double[3];

                objArcWall = ProESTMDI.ME.dsbuildingDBase.ARC.FindByID(WallRef);

                fPt[0] =objArcWall.CX;
                fPt[1] = objArcWall.CY;
                fPt[2] = objArcWall.CZ;

                GetAcadStatus(ref objACAD);
                AcadArc objArcPath2 = objACAD.ActiveDocument.ModelSpace.AddArc(fPt, objArcWall.R, objArcWall.SA, objArcWall.EA);

                GetAcadStatus(ref objACAD);
                // The section region is WallBreadth wide and WallHeight high, and it is swept
                // along the wall arc starting at the level WallFrom.
                regionAddFromWH(ref objACAD, WallBreadth, WallHeight, out objRegion, Program.TopLeftPoint);

                GetAcadStatus(ref objACAD);
                objSolidLayerWall = ExtrudeArcs(ref objACAD, objRegion, objArcPath2, WallBreadth,WallHeight, WallFrom);

                // The section region is removed once the wall solid exists.
                objRegion.Delete();

               
                #endregion Drawarc



                // Only active openings that reference this wall's ID are taken.
                objColl = (BuildingDBase.OpensRow[])ProESTMDI.ME.dsbuildingDBase.Opens.Select("WID='" + WallID + "' and ACT=true");

                if (objColl.Length > 0)
                {
                    

                #region Opens

                double ang1;
                double ang2;
                    for (int j = 0; j < objColl.Length; j++)
                    {
                        // Distances along the wall are turned into angles by dividing by the
                        // radius. With radius 5, X 2.5 and W 1, the opening runs from 0.5 to 0.7
                        // radians past the arc's start angle.
                        objOpn = objColl[j];

                        //openings
                        ang1 = (objOpn.X/ objArcPath2.Radius);
                        ang1 += objArcPath2.StartAngle;
                        ang2 = ang1 + (objOpn.W / objArcPath2.Radius);

                        GetAcadStatus(ref objACAD);
                        objArcOpen = objACAD.ActiveDocument.ModelSpace.AddArc(objArcPath2.Center, objArcPath2.Radius, ang1, ang2);
                       

                        GetAcadStatus(ref objACAD);
                        regionAddFromWH(ref objACAD, WallBreadth, objOpn.H, out objRegion, Program.TopLeftPoint);

                        GetAcadStatus(ref objACAD);
                        // The opening solid starts at WallFrom plus the opening's Y and is H high.
                        objSolidLayerOpen = ExtrudeArcs(ref objACAD, objRegion, objArcOpen, WallBreadth, objOpn.H, WallFrom + objOpn.Y);

                        // The opening solid is subtracted from the wall solid.
                        objSolidLayerWall.Boolean(AcBooleanType.acSubtraction, objSolidLayerOpen);

                        objArcOpen.Delete();

                        //lintels
                         ang1 = ((objOpn.X-objOpn.LO)/ objArcPath2.Radius);
                          ang1 += objArcPath2.StartAngle;
                        // The lintel arc begins LO before the opening and ends RO after it.
                        // Example: radius 5, X 2.5, W 1, LO 0.2 and RO 0.2 give a span from 0.46
                        // to 0.74 radians past the start angle.
                        ang2 = ang1 + ((objOpn.W + objOpn.LO+ objOpn.RO) / objArcPath2.Radius);

                        objArcOpen = objACAD.ActiveDocument.ModelSpace.AddArc(objArcPath2.Center, objArcPath2.Radius, ang1, ang2);
                        GetAcadStatus(ref objACAD);
                        regionAddFromWH(ref objACAD, WallBreadth, objOpn.LH , out objRegion, Program.TopLeftPoint);
                        GetAcadStatus(ref objACAD);
                        // The lintel sits directly above the opening, from WallFrom plus Y plus H,
                        // and is LH high.
                        objSolidLayerOpen = ExtrudeArcs(ref objACAD, objRegion, objArcOpen, WallBreadth, objOpn.LH, WallFrom + objOpn.Y + objOpn.H);

                        // Copy leaves a duplicate of the lintel solid in model space. The original
                        // is then subtracted, so the wall gets a gap and the lintel remains as a
                        // separate solid.
                        objSolidLayerOpen.Copy();
                       GetAcadStatus(ref objACAD);
                        objSolidLayerWall.Boolean(AcBooleanType.acSubtraction, objSolidLayerOpen);

                         objArcOpen.Delete();

                        //sunshade
                        if (HaveSunShade)
                        {
                         ang1 = ((objOpn.X - objOpn.LO) / objArcPath2.Radius);
                         ang1 += objArcPath2.StartAngle;
                         ang2 = ang1 + ((objOpn.W + objOpn.LO + objOpn.RO) / objArcPath2.Radius);

                         GetAcadStatus(ref objACAD);
                         objArcOpen = objACAD.ActiveDocument.ModelSpace.AddArc(objArcPath2.Center, objArcPath2.Radius, ang1, ang2);
                        
                        GetAcadStatus(ref objACAD);
                        // The sunshade profile is built from the projection and the end and start
                        // thicknesses.
                        GetSunshadeRegion(ref objACAD, out objRegion, Projection, EndTh, StTh);

                        GetAcadStatus(ref objACAD);
                         // The sunshade path uses the same angles as the lintel but a radius
                         // larger by half the wall breadth.
                         objArcOpen = objACAD.ActiveDocument.ModelSpace.AddArc(objArcPath2.Center, objArcPath2.Radius+(WallBreadth/2), ang1, ang2);

                         GetAcadStatus(ref objACAD);
                         // The profile is placed using the lintel's base level and its height LH
                         // before it is swept.
                         RotRegAbtXYZ_forArcSunshade(ref objACAD, ref objRegion, ref objArcOpen, WallFrom + objOpn.Y + objOpn.H, objOpn.LH);

                         GetAcadStatus(ref objACAD);
                         // The swept sunshade solid is not assigned; it stays in model space as
                         // drawn, and its path arc and profile are deleted next.
                         objACAD.ActiveDocument.ModelSpace.AddExtrudedSolidAlongPath(objRegion, objArcOpen);
                        objArcOpen.Delete();
                        objRegion.Delete();
                        }
                    }
                }
                #endregion Openings
                // The wall's path arc is deleted once every opening has been processed.
                objArcPath2.Delete();
            }
            catch
            {
                PEWizard.wMsgBox(Program.Version + " finds it difficult to extrude Wall." + Environment.NewLine + "1.Reasons may be either automation error in AutoCAD." + Environment.NewLine + "2.the extrusion angle is too acute." + Environment.NewLine + "3.The data input may be invalid or beyond limits of scale.");
            }

        }
        #endregion DrawArcWall
        #endregion
    }

    #endregion class AutoCADUtil
}
