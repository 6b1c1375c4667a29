/*
 * Builds 3D AutoCAD geometry from the rows of the shared building dataset: walls as stacks of
 * blocks around their openings, slabs with holes cut out, levelling course, tapered footings,
 * column capitals and swept diaphragms. Most methods first make and activate a layer through
 * ManagerLayer and then go through the active rows of one table, calling GetAcadStatus before each
 * AutoCAD call and passing polyline rows to extrusion helpers such as ExtrudeColumn. Footings and
 * diaphragms write the volume of their solid back into the row. Failures are caught and shown
 * through PEWizard.wMsgBox. On the plinth floor, Draw3DSlab also runs Draw3DBeams and
 * Draw3DColumns and subtracts the solids held in DeductPlinthSlab.
 */
#region Namespaces
using System;
using System.Data;
using System.Security.Cryptography;

using Autodesk.AutoCAD;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;

using Microsoft.Win32;
#endregion

namespace DraveLin
{
    partial class AutoCADUtil
    {
        #region drawBlockedWall
        /// <summary>
        /// Draws one straight wall, taken from a LINE row, as a set of rectangular blocks placed
        /// around each opening, with a lintel and an optional sunshade over it. Nothing is drawn
        /// when breadth or height is zero or less. For an Arc wall the row is only fetched. Any
        /// failure ends the drawing and shows one message.
        /// </summary>
        static private void DrawBlockedWall(ref IAcadApplication objACAD,
            int WallID, int WallRef,
            double WallFrom, double WallTo, double WallHeight, double WallBreadth, string WallTableName, String FloorName,
            string Type,bool HaveSunShade, string View)
        {
            
            BuildingDBase.LINERow lrow = null;
            BuildingDBase.ARCRow garow = null;
            BuildingDBase.OpensRow[] orow = null,inEx=null;
            BuildingDBase.OpensRow inor = null,nrow=null;
            AcadLine acadline = null;

            // tempins is the moving insertion point of the next block, temparap marks the end of
            // the wall segment that holds the current opening, and sunshade is the insertion point
            // of a sunshade block.
            double[] basePoint = new double[3];
            double[] endPoint = new double[3];
            double[] insPoint = new double[3];
            double[] tempins = new double[3];
            double[] temparap = new double[3];
            double[] sunshade = new double[3];

            double distance = 0, angle = 0;
            

            try
            {
            // A Type of "2" matches openings by EWID and any other type by WID. Only active
            // openings are kept, sorted by ascending X, so the loop walks the wall from its start
            // to its end.
            try
            {
                if (Type=="2")
                orow = (BuildingDBase.OpensRow[])ProESTMDI.ME.dsbuildingDBase.Opens.Select("EWID='" + WallID + "' and  ACT=true", "X asc");
                else
                orow = (BuildingDBase.OpensRow[])ProESTMDI.ME.dsbuildingDBase.Opens.Select("WID='" + WallID + "' and  ACT=true", "X asc");
            }
            catch
            {
            }
             if (WallBreadth > 0 && WallHeight > 0)
            {
                if (WallTableName == "Line")
                {
                    lrow = ProESTMDI.ME.dsbuildingDBase.LINE.FindByID(WallRef);
                                    
                    basePoint = new double[3] { lrow.SX, lrow.SY, lrow.SZ};
                    insPoint = basePoint;
                    endPoint = new double[3] { lrow.EX, lrow.EY, lrow.EZ};

                    GetAcadStatus(ref objACAD);
                    // The line is drawn so that its Length can bound each segment and its Angle
                    // can rotate every block along the wall.
                    acadline = objACAD.ActiveDocument.ModelSpace.AddLine(basePoint, endPoint);

                    // Blocks start at the wall's start point, with Z at the wall's bottom level,
                    // WallFrom.
                    tempins[0] = basePoint[0];
                    tempins[1] = basePoint[1];
                    tempins[2] = WallFrom;

                    temparap[0] = tempins[0];
                    temparap[1] = tempins[1];
                    temparap[2] = tempins[2];
                   angle = 0;

                    if (orow.Length > 0)
                    {

                        for (int i = 0; i < orow.Length; i++)
                        {
                            inor = orow[i];
                            // The last opening's segment runs to the wall end. Any other segment
                            // ends halfway between this opening's right edge plus its right
                            // overhang and the next opening's left edge minus its left overhang.
                            // Example: X=1, W=1, RO=0.2 gives 2.2; next X=4, LO=0.2 gives 3.8; the
                            // segment ends at base+3.0.
                            if (i == orow.Length - 1)
                            {
                                temparap[0] = basePoint[0] + acadline.Length;
                            }
                            else
                            {
                                nrow = orow[i + 1];
                                temparap[0] = basePoint[0] + (inor.X + inor.W + inor.RO + (nrow.X - nrow.LO)) / 2;
                            }
                            // A segment end beyond the wall is clamped to the wall end. Setting i
                            // to the last index makes this the final pass of the loop.
                            if (temparap[0] >= basePoint[0] + acadline.Length)
                            {
                                temparap[0] = basePoint[0] + acadline.Length;
                                i = orow.Length - 1;
                            }

                            temparap[1] = tempins[1];
                            temparap[2] = tempins[2];
                            // distance is the plain wall between the current insertion point and
                            // the opening's left edge, since X is measured from the wall start.
                            // Example: segment start at base+3 and X=4.5 give 1.5.
                            distance = Math.Round(Math.Abs(inor.X - (tempins[0] - basePoint[0])),3);

                            angle = 0;
                            if (inor.WN == "Ex.Wall 81")
                                angle = 0;

                            // The opening is drawn only if it and its right overhang fit inside
                            // this segment. Otherwise the whole segment is drawn as plain wall and
                            // the loop goes on with the next opening.
                            if (Math.Round(tempins[0] + distance + inor.W + inor.RO,3) <= Math.Round(temparap[0],3))
                            {
                                AcadBlockReference acadblock = null;
                                GetAcadStatus(ref objACAD);
                                // First block: a band the full width of the segment, from the
                                // bottom level up to the opening's sill height Y.
                                AddBlocktoWall(ref objACAD, basePoint, tempins, "Wall_Block", temparap[0]-tempins[0],
                                    WallBreadth, inor.Y, acadline.Angle,FloorName,angle);

                                // Rising by Y puts the next blocks at sill level. This one is the
                                // pier left of the opening, distance wide and as tall as the
                                // opening.
                                tempins[2] = tempins[2] + inor.Y;
                                GetAcadStatus(ref objACAD);
                                AddBlocktoWall(ref objACAD, basePoint, tempins,
                                    "Wall_Block", distance, WallBreadth, inor.H, acadline.Angle, FloorName,angle);

                                // Moving past the opening gives the pier on its right, from the
                                // opening's right edge to the segment end.
                                tempins[0] = tempins[0] + distance + inor.W;
                                GetAcadStatus(ref objACAD);
                                AddBlocktoWall(ref objACAD, basePoint, tempins,
                                    "Wall_Block", temparap[0]-tempins[0], WallBreadth, inor.H, acadline.Angle, FloorName,angle);

                                // At the top of the opening, starting after the right overhang, a
                                // block of lintel height LH fills the rest of the segment.
                                tempins[2] = tempins[2] + inor.H;
                                tempins[0] = tempins[0] + inor.RO;
                                GetAcadStatus(ref objACAD);
                                AddBlocktoWall(ref objACAD, basePoint, tempins,
                                    "Wall_Block", temparap[0]-tempins[0], WallBreadth, inor.LH, acadline.Angle, FloorName,angle);


                                // Moving back by RO+W+LO puts the point at the lintel's left end,
                                // distance-LO from the segment start. The lintel block spans
                                // LO+W+RO.
                                tempins[0] = tempins[0] - (inor.RO + inor.W + inor.LO);
                                GetAcadStatus(ref objACAD);
                                AddBlocktoWall(ref objACAD, basePoint, tempins,
                                    "Lintel_Block", inor.LO + inor.RO + inor.W, WallBreadth, inor.LH, acadline.Angle, FloorName,angle);

                                try
                                {
                                     // A sunshade goes only on a wall that has one. A sunshade
                                     // failure is ignored so that the rest of the wall still draws.
                                     if (HaveSunShade && inor.DIR != "None")
                                     {
                                         // The sunshade starts from the lintel's left corner at
                                         // lintel level.
                                         sunshade[0] = tempins[0];
                                         sunshade[1] = tempins[1];
                                         sunshade[2] = tempins[2];
                                         
                                         // Front and right shift the sunshade by half the wall
                                         // breadth toward negative Y with angle 0. Left and back
                                         // shift it toward positive Y, move it to the lintel's far
                                         // end and turn it by PI. Any other direction keeps the
                                         // lintel position and the current angle.
                                         switch (inor.DIR.ToLower().Trim())
                                         {
                                             case "front":
                                                 sunshade[1] = sunshade[1] - WallBreadth/2;
                                                 angle = 0;
                                                 break;
                                             case "left":
                                                 sunshade[1] = sunshade[1] + WallBreadth/2;
                                                 sunshade[0] = sunshade[0] + (inor.LO + inor.RO + inor.W);
                                                 angle = PI;
                                                 break;
                                             case "back":
                                                 sunshade[1] = sunshade[1] + WallBreadth/2;
                                                 sunshade[0] = sunshade[0] + (inor.LO + inor.RO + inor.W);
                                                 angle = PI;
                                                 break;
                                             case "right":
                                                 sunshade[1] = sunshade[1] - WallBreadth / 2;
                                                 angle = 0;
                                                 break;
                                         }
                                         
                                         GetAcadStatus(ref objACAD);
                                         // The sunshade spans the full lintel length, with 1
                                         // passed for both breadth and height.
                                         AddBlocktoWall(ref objACAD, basePoint, sunshade,
                                             "SunShade_Block", inor.LO + inor.RO + inor.W, 1, 1, acadline.Angle, FloorName,angle);

                                     }
                                }
                                catch
                                {
                                }
                               
                                // The sunshade may have set the angle to PI, so it is reset before
                                // the remaining wall blocks.
                                angle = 0;
                                // Moving back by distance-LO returns to the segment start. This
                                // block fills the lintel band from there to the lintel's left end.
                                tempins[0] = tempins[0] - (distance - inor.LO);
                                GetAcadStatus(ref objACAD);
                                AddBlocktoWall(ref objACAD, basePoint, tempins,
                                    "Wall_Block", distance - inor.LO, WallBreadth, inor.LH, acadline.Angle, FloorName, angle);

                                // Above the lintel, the rest of the wall height covers the whole
                                // segment. Example: height 3, Y 0.9, H 1.2, LH 0.15 gives 0.75.
                                tempins[2] = tempins[2] + inor.LH;
                                GetAcadStatus(ref objACAD);
                                AddBlocktoWall(ref objACAD, basePoint, tempins,
                                    "Wall_Block", temparap[0]-tempins[0], WallBreadth,
                                    WallHeight - (inor.Y + inor.H + inor.LH), acadline.Angle, FloorName, angle);

                            }
                            else
                            {
                                try
                                {
                                    GetAcadStatus(ref objACAD);
                                    // An opening that does not fit is replaced by one full-height
                                    // block over the segment. A failure here is ignored.
                                    AddBlocktoWall(ref objACAD, basePoint, tempins,
                                    "Wall_Block", temparap[0]-tempins[0], WallBreadth, WallHeight, acadline.Angle, FloorName, angle);
                                }
                                catch { }
                            }

                            // The next segment starts where this one ended, rounded to three
                            // places. Z returns to the bottom level because temparap kept the Z
                            // from the segment's start.
                            tempins[0] = Math.Round(temparap[0], 3);
                            tempins[1] = Math.Round(temparap[1], 3);
                            tempins[2] = Math.Round(temparap[2], 3);
                        }
                    }
                    else
                    {
                        GetAcadStatus(ref objACAD);
                        // A wall without openings is one block along the whole line.
                        AddBlocktoWall(ref objACAD, basePoint, tempins, "Wall_Block", acadline.Length, WallBreadth, WallHeight, acadline.Angle,FloorName,angle);
                    }

                }
                else if (WallTableName == "Arc")
                {
                    garow = ProESTMDI.ME.dsbuildingDBase.ARC.FindByID(WallRef);
                }

            }
        }
            catch
            {
                // Any failure in the wall, including the row lookup, ends with this message.
                string strValues = Program.Version + " finds it difficult to extrude wall."+Environment.NewLine+
                 "1.Reasons may be either automation error in AutoCAD."+Environment.NewLine  
                   +"2.the extrusion angle is too acute."+ Environment.NewLine+
                   "3.The data input may be invalid or beyond limits of scale.";
                PEWizard.wMsgBox(strValues);
            }
        }
        #endregion
        /// <summary>
        /// Extrudes each active slab of the given floor from its LF to LT. Holes are cut by
        /// subtracting extrusions of the polylines that point to the slab's polyline. On the plinth
        /// floor, beam and column solids are subtracted afterwards.
        /// </summary>
        public static void Draw3DSlab(ref IAcadApplication objACAD,
            int CurrentFloor,String RmSlab)
        {

            DataView sv = ((DataView)ProESTMDI.ME.dsbuildingDBase.SLAB.DefaultView);
            BuildingDBase.SLABRow SLABrow;
            BuildingDBase.PLINERow pline;
            Acad3DSolid acad3dsolid1 = null, acad3dsolid2 = null;
            BuildingDBase.FDRow fdrow;

             double []basePoint, endPoint, insPoint;

             basePoint = new double[3];
            endPoint = new double[3];
            insPoint = new double[3];
            try
            {
                   // The filter is set on the table's shared DefaultView, so it stays in effect
                   // for other code using that view until it is reset below.
                   sv.RowFilter = "FID='" + CurrentFloor +
                                         "' and Cat='SLAB'";

                fdrow = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(CurrentFloor);
                ManagerLayer(ref objACAD, fdrow.FN + "_SLAB", AcColor.acRed, Program.TopLeftPoint, Program.BottomRightPoint);
                // The layer is looked up with the "ProEST_" prefix added to the name given to
                // ManagerLayer.
                objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_" + fdrow.FN + "_SLAB");
                
                Top_View(ref Program.objACAD);
                foreach (DataRowView view in sv)
                {
                    try
                    {
                        // Each slab has its own try block, so a failed slab shows the message and
                        // the loop goes on with the next one.
                        SLABrow = ProESTMDI.ME.dsbuildingDBase.SLAB.FindByID(Convert.ToInt32(view["ID"]));
                        if (SLABrow.ACT==true)
                        {
                            pline = ProESTMDI.ME.dsbuildingDBase.PLINE.FindByID(SLABrow.PID);
                            GetAcadStatus(ref objACAD);
                            acad3dsolid1 = ExtrudeColumn(ref objACAD, ref pline, SLABrow.LF, SLABrow.LT);

                            // Polylines whose Self field holds this polyline's ID are openings in
                            // the slab. Each one is extruded over the parent slab's LF to LT range
                            // and subtracted.
                            DataRow[] drowSending = ProESTMDI.ME.dsbuildingDBase.PLINE.Select("Self='" + pline.ID + "'");
                            foreach (DataRow row in drowSending)
                            {
                                pline = (BuildingDBase.PLINERow)row;
                                DataRow[] drowSlabAnother = ProESTMDI.ME.dsbuildingDBase.SLAB.Select("PID='" + pline.ID + "'");
                                // Only the first slab row found for the opening polyline decides
                                // whether the opening is active.
                                BuildingDBase.SLABRow foundSlab = (BuildingDBase.SLABRow)drowSlabAnother[0];
                                // On the Plinth floor, openings are not cut.
                                if (foundSlab.ACT && SLABrow.FDRow.FN !="Plinth")
                                {
                                    GetAcadStatus(ref objACAD);
                                    acad3dsolid2 = ExtrudeColumn(ref objACAD, ref pline, SLABrow.LF, SLABrow.LT);
                                    GetAcadStatus(ref objACAD);
                                    acad3dsolid1.Boolean(AcBooleanType.acSubtraction, acad3dsolid2);
                                }
                            }
                        }
                    }
                    catch
                    {
                        string strValues = Program.Version + " finds it difficult to extrude Slab." + Environment.NewLine +
                 "1.Reasons may be either automation error in AutoCAD." + Environment.NewLine
                   + "2.the extrusion angle is too acute." + Environment.NewLine +
                   "3.The data input may be invalid or beyond limits of scale.";
                        PEWizard.wMsgBox(strValues);
                    }
                }
                // The view keeps a filter by floor only, without the SLAB category.
                sv.RowFilter = "FID='" + CurrentFloor+ "'";
                // For the plinth, DeductPlinthSlab is cleared and then beams and columns are
                // drawn, both called with 1. Each solid left in the list is subtracted from
                // acad3dsolid1, which is the last slab solid made in the loop above.
                if (fdrow.FN == "Plinth")
                {
                    DeductPlinthSlab.Clear();
                    Draw3DBeams(ref objACAD, 1, RmSlab);
                    Draw3DColumns(ref objACAD, 1, RmSlab);

                    foreach (AEC_AcadSlabSolid acs in DeductPlinthSlab)
                    {
                        acad3dsolid1.Boolean(AcBooleanType.acSubtraction, acs.Solid);
                        objACAD.Update();
                    }
                }
            }
            catch
            {
                string strValues = Program.Version + " finds it difficult to extrude Slab(s)."+Environment.NewLine+
                 "1.Reasons may be either automation error in AutoCAD."+Environment.NewLine  
                   +"2.the extrusion angle is too acute."+ Environment.NewLine+
                   "3.The data input may be invalid or beyond limits of scale.";
                PEWizard.wMsgBox(strValues);
            }
        }
        /// <summary>
        /// Extrudes the polyline of every active PCC row from its LF to LT on the 3DPCC layer and
        /// refreshes the view after each one.
        /// </summary>
        public static void Draw3DPCC(ref IAcadApplication objACAD)
        {
            try
            {

                GetAcadStatus(ref objACAD);
                ManagerLayer(ref objACAD, "3DPCC", AcColor.acWhite, Program.TopLeftPoint, Program.BottomRightPoint);
                objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_3DPCC");
                if (ProESTMDI.ME.dsbuildingDBase.PCC.Rows.Count > 0)
                {
                    BuildingDBase.PCCRow PCCRow;
                    BuildingDBase.PLINERow pline;
                    foreach (BuildingDBase.PCCRow row in ProESTMDI.ME.dsbuildingDBase.PCC)
                    {
                        PCCRow = row;
                        if (PCCRow.ACT)
                        {
                            pline = ProESTMDI.ME.dsbuildingDBase.PLINE.FindByID(PCCRow.PID);
                            GetAcadStatus(ref objACAD);
                            ExtrudeColumn(ref objACAD, ref pline, PCCRow.LF, PCCRow.LT);
                            objACAD.Update();
                        }
                    }
                }
            }
            catch
            {
                string strValues = Program.Version + " finds it difficult to extrude Leveling Course."+Environment.NewLine+
                 "1.Reasons may be either automation error in AutoCAD."+Environment.NewLine  
                   +"2.the extrusion angle is too acute."+ Environment.NewLine+
                   "3.The data input may be invalid or beyond limits of scale.";
                PEWizard.wMsgBox(strValues);
            }
        }
        /// <summary>
        /// Builds the active footings as tapered solids on the 3DFootings layer and stores each
        /// solid's volume in the row's Vol field.
        /// </summary>
        public static void Draw3DFootings(ref IAcadApplication objACAD)
        {
            try
            {
                GetAcadStatus(ref objACAD);
                ManagerLayer(ref objACAD, "3DFootings", AcColor.acWhite, Program.TopLeftPoint, Program.BottomRightPoint);
                objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_3DFootings");

                BuildingDBase.PLINERow pline;
                AcadLWPolyline acadLWpoly = null;

                Top_View(ref Program.objACAD);
                foreach (BuildingDBase.FootingsRow row in ProESTMDI.ME.dsbuildingDBase.Footings)
                {
                    if (row.ACT)
                    {
                        pline = ProESTMDI.ME.dsbuildingDBase.PLINE.FindByID(row.PID);
                        GetAcadStatus(ref objACAD);
                        // The polyline row becomes a lightweight polyline between LF and LT. It is
                        // extruded with the row's taper angle TA, and the solid's Volume is
                        // written back.
                        acadLWpoly = ConvertPLineRowToAcadLWPolyline(ref objACAD, ref pline, row.LF, row.LT);
                        row.Vol= ExtrudeTaperedFooting(ref objACAD, acadLWpoly, row.TA, row.LF, row.LT, Program.TopLeftPoint, Program.BottomRightPoint).Volume;
                        objACAD.Update();
                    }

                }
            }
            catch
            {
                string strValues = Program.Version + " finds it difficult to extrude Footings."+Environment.NewLine+
                "1.Reasons may be either automation error in AutoCAD."+Environment.NewLine  
                  +"2.the extrusion angle is too acute."+ Environment.NewLine+
                  "3.The data input may be invalid or beyond limits of scale.";
                PEWizard.wMsgBox(strValues); 
            }
        }
        /// <summary>
        /// Extrudes the active column capitals of one floor from LF to LT on that floor's CAP
        /// layer.
        /// </summary>
        public static void Draw3DCaps(ref IAcadApplication objACAD,int CurrentFloor)
        {
            try
            {
                DataView sv = ((DataView)ProESTMDI.ME.dsbuildingDBase.CAPS.DefaultView);
                BuildingDBase.FDRow fdrow;
                fdrow = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(CurrentFloor);
                // This filter is also set on the shared DefaultView of CAPS and stays in effect
                // afterwards.
                sv.RowFilter = "FID='" + CurrentFloor +
                                      "'";
                BuildingDBase.CAPSRow cpsrow;
                BuildingDBase.PLINERow pline;

                GetAcadStatus(ref objACAD);
                ManagerLayer(ref objACAD, fdrow.FN + "_CAP", AcColor.acWhite, Program.TopLeftPoint, Program.BottomRightPoint);
                objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_" + fdrow.FN + "_CAP");

                double[] ins = new double[3];
                double[] ins1 = new double[3];
                double[] ins2 = new double[3];

                foreach (DataRowView view in sv)
                {

                    cpsrow = ProESTMDI.ME.dsbuildingDBase.CAPS.FindByID(Convert.ToInt32(view["ID"]));
                    if (cpsrow.ACT)
                    {
                        pline = ProESTMDI.ME.dsbuildingDBase.PLINE.FindByID(cpsrow.PID);
                        GetAcadStatus(ref objACAD);
                        ExtrudeColumn(ref objACAD, ref pline, cpsrow.LF, cpsrow.LT);
                        objACAD.Update();
                    }

                }
            }
            catch
            {
                string strValues = Program.Version + " finds it difficult to extrude Column Capitals."+Environment.NewLine+
                 "1.Reasons may be either automation error in AutoCAD."+Environment.NewLine  
                   +"2.the extrusion angle is too acute."+ Environment.NewLine+
                   "3.The data input may be invalid or beyond limits of scale.";
                PEWizard.wMsgBox(strValues);
            }
        }
        /// <summary>
        /// Sweeps a rectangular section along each required diaphragm's polyline and stores the
        /// solid's volume in the row's Qty field. A failed diaphragm is skipped without a message.
        /// Only a failure outside the loop shows the message.
        /// </summary>
        public static void Draw3DDiaphram(ref IAcadApplication objACAD)
        {
            try
            {
                BuildingDBase.PLINERow pline;
                AcadLine line1 = null;
                AcadRegion region = null;
                double []p1,p2,c1=null,c2=null,ep=new double[3],mep,cv,sp;

                p1=new double[3];
                p2=new double[3];
                      
                
                cv=new double[]{0,0,0};

                ep=new double[3];
                double l = 0;

                GetAcadStatus(ref objACAD);
                ManagerLayer(ref objACAD, "3D_Diaphram", AcColor.acBlue, Program.TopLeftPoint, Program.BottomRightPoint);
                Top_View(ref Program.objACAD);

                objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_3D_Diaphram");

                foreach (BuildingDBase.DiaphragmRow row in ProESTMDI.ME.dsbuildingDBase.Diaphragm)
                {
                    if (row.Required)
                    {
                        try
                        {
                            // The section is Thick by l, where l is the height from LF to LT.
                            l = row.LT - row.LF;
                            pline =row.PLINERow;
                            regionAddFromWH(ref objACAD, row.Thick, l, out region, Program.TopLeftPoint);

                            AcadLWPolyline pline11 = ConvertPLineRowToAcadLWPolyline(ref objACAD, ref pline, row.LF, row.LT);
                            // The path is opened so the sweep follows the polyline's segments
                            // without a closing segment.
                            pline11.Closed = false;
                            string str = pline.Vtx;
                            // Vtx holds ';'-separated coordinates. The first four give the first
                            // two vertices as x, y, x, y.
                            String[] strvalue = str.Split(';');

                            p1[0] = Convert.ToDouble(strvalue[0]);
                            p1[1] = Convert.ToDouble(strvalue[1]);
                            // The section's centre goes to the first vertex at mid-height.
                            // Example: LF 0 and LT 0.6 give Z 0.3.
                            p1[2] = row.LF + l / 2;     
  
                            // The region is moved from its centroid, flattened to Z 0, onto that
                            // point, which centres it on the start of the path.
                            c1=(double[])region.Centroid;

                            cv[0] = c1[0];
                            cv[1] = c1[1];
                            cv[2] = 0;

                            region.Move(cv, p1);

                            ep[0] = Convert.ToDouble(strvalue[0]);
                            ep[1] = Convert.ToDouble(strvalue[1]);
                            ep[2] = row.LF;
                            p2[0] = Convert.ToDouble(strvalue[2]);
                            p2[1] = Convert.ToDouble(strvalue[3]);
                            p2[2] = row.LF;
                            GetAcadStatus(ref objACAD);
                            // A temporary line from the first to the second vertex supplies the
                            // direction of the first segment. It is deleted once the angle has
                            // been used.
                            line1 = objACAD.ActiveDocument.ModelSpace.AddLine(ep, p2);

                            GetAcadStatus(ref objACAD);
                            // Rotating the region about the start point by that angle sets its
                            // orientation before the sweep.
                            RotRegAbtXYZ(ref objACAD, p1, ref region, line1.Angle);

                            GetAcadStatus(ref objACAD);
                            line1.Delete();
                            // The region is extruded along the open path, and the solid's volume
                            // is stored in Qty.
                            row.Qty= objACAD.ActiveDocument.ModelSpace.AddExtrudedSolidAlongPath(region, pline11).Volume;
                            objACAD.Update();
                        }
                        catch { }

                    }
                }
            }
            catch
            {
                // This message names beams although it reports a diaphragm failure.
                string strValues = Program.Version + " finds it difficult to extrude Beams."+Environment.NewLine+
                 "1.Reasons may be either automation error in AutoCAD."+Environment.NewLine  
                   +"2.the extrusion angle is too acute."+ Environment.NewLine+
                   "3.The data input may be invalid or beyond limits of scale.";
                PEWizard.wMsgBox(strValues);
            }
        }
    }
}
