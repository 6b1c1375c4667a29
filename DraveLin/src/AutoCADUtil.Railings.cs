/*
 * Builds railing and parapet solids in the active AutoCAD drawing through COM interop, from
 * polyline records kept in the PLINE, Railng and PWall tables of ProESTMDI.ME.dsbuildingDBase.
 * RailingPost and RailingPath are interactive: the user picks polylines, and each one is stored as
 * a PLINE row with its vertices and bulges as ';'-joined text. Railing3D reads those rows back and
 * stacks one solid per profile inside a named block, turning each into a revolved solid
 * (ThreeDArchColumns) or an extruded one (ExtrudeRectangle), and it adds up their volumes.
 * AddBlockToPath then sweeps bottom and top rails along each stored path and places the block at
 * the path's vertices, while Perepate3D sweeps a wall section along each active PWall path.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using static DraveLin.BuildingDBase;
using TerrainLib;
using System.Data;

namespace DraveLin
{
    internal partial class AutoCADUtil
    {
        /// <summary>
        /// Function to Add Rectangle at origin
        /// at Z axis only
        /// </summary>
        public static void AddRectangleAtOrigin(ref Autodesk.AutoCAD.Interop.IAcadApplication objACAD, double width, double height,
            Autodesk.AutoCAD.Interop.Common.AcadLWPolyline PL)
        {
            // The four corners run counter-clockwise from top-right around the origin; for width 4
            // and height 2 they are (2,1), (-2,1), (-2,-1), (2,-1).
            double[] CenterPnt, RecVertices;
            CenterPnt = new double[] { 0, 0, 0 };
            RecVertices = new double[] {
                CenterPnt[0]+(width/2),CenterPnt[1]+(height/2),
                CenterPnt[0]-(width/2),CenterPnt[1]+(height/2),
                CenterPnt[0]-(width/2),CenterPnt[1]-(height/2),
                    CenterPnt[0]+(width/2),CenterPnt[1]-(height/2),
                };
            // AddLightWeightPolyline takes a flat x,y array, so the rectangle lies in the XY plane
            // at elevation 0.
            PL= ((Autodesk.AutoCAD.Interop.Common.IAcadModelSpace)(((Autodesk.AutoCAD.Interop.IAcadDocument)(objACAD.ActiveDocument)).ModelSpace)).AddLightWeightPolyline(RecVertices);
            // Closing the polyline adds the fourth edge back to the first corner, which AddRegion
            // needs to form a closed boundary.
            PL.Closed = true;
        }

        public static void ConvertPolylineToRegion(ref Autodesk.AutoCAD.Interop.IAcadApplication objACAD, Autodesk.AutoCAD.Interop.Common.AcadLWPolyline PL, Autodesk.AutoCAD.Interop.Common.AcadRegion reg)
        {
            Autodesk.AutoCAD.Interop.Common.AcadEntity acadObj=null ;
            // The polyline is closed to make a valid region
            if (!PL.Closed)
            {
                PEWizard.iMsgBox("The polyline is not closed; ProEST+ closes them and process your action");
                PL.Closed = true;
            }
            acadObj = PL;
            // AddRegion returns an object array of regions, one per closed loop found in the input
            // entities; only the first is kept.
            object obj = new object();
            Autodesk.AutoCAD.Interop.Common.AcadEntity[] acadObjs = { acadObj };
            obj = ((Autodesk.AutoCAD.Interop.Common.IAcadModelSpace)(((Autodesk.AutoCAD.Interop.IAcadDocument)(objACAD.ActiveDocument)).ModelSpace)).AddRegion(acadObjs);
            reg = (Autodesk.AutoCAD.Interop.Common.AcadRegion)(((object[])obj)[0]);
        }


        /// <summary>
        /// Makes a solid of revolution from a profile polyline row. The profile is moved so that
        /// its base point (BX, BY, BZ) sits on the Z axis at LevelFrom. It is then stood upright
        /// and swept a full turn about that axis. The solid's volume is added to VolRailing. Any
        /// exception is swallowed, so VolRailing and acBlock keep whatever was added before the
        /// failure.
        /// </summary>
        public static void ThreeDArchColumns(ref Autodesk.AutoCAD.Interop.IAcadApplication objACAD, PLINERow drLine,
            double LevelFrom, ref AcadBlock acBlock, ref double VolRailing)
        {
            try
            {
                double[] ptFrom = new double[3], ptTo= new double[3], ptCenter = new double[3], dirCenter = new double[3];                
                GetAcadStatus(ref objACAD);
                AcadLWPolyline acPlineCentre = null ;
                Autodesk.AutoCAD.Interop.Common.AcadRegion acRegCentre = null;
                Autodesk.AutoCAD.Interop.Common.AcadRegion acRegCopy = null;
                object[] arrReg_obj = null;
                // The row's stored vertex and bulge text becomes a temporary model-space polyline,
                // which is deleted at the end.
                acPlineCentre = ConvertPLineRowToAcadLWPolyline(ref objACAD, ref drLine, 0, 0);
                Autodesk.AutoCAD.Interop.Common.AcadEntity[] ent = { (Autodesk.AutoCAD.Interop.Common.AcadEntity)acPlineCentre };
                arrReg_obj = (object[])(((Autodesk.AutoCAD.Interop.Common.IAcadModelSpace)(((Autodesk.AutoCAD.Interop.IAcadDocument)(objACAD.ActiveDocument)).ModelSpace)).AddRegion(ent));
                acRegCentre = (Autodesk.AutoCAD.Interop.Common.AcadRegion)(arrReg_obj[0]);
                ptCenter[0] = 0;
                ptCenter[1] = 0;
                ptCenter[2] = 0;
                dirCenter[0] = 0;
                dirCenter[1] = 0;
                dirCenter[2] = 1;
                double[] intTo = new double[3], intFrom = new double[3], intEnd = new double[3];
                intFrom[0] = drLine.BX;
                intFrom[1] = drLine.BY;
                intFrom[2] = drLine.BZ;
                // ptCenter becomes (0,0,LevelFrom), the point that receives the profile's base
                // point and the origin of the revolve axis.
                ptCenter[2] = LevelFrom;
                // The copy is moved and rotated, and the original region is left untouched until
                // both are deleted below.
                acRegCopy = (Autodesk.AutoCAD.Interop.Common.AcadRegion) acRegCentre.Copy();
                acRegCopy.Move(intFrom, ptCenter);
                // intEnd and ptCenter give an axis parallel to X at height LevelFrom; a 90° turn
                // about it lifts a profile drawn in XY into the vertical XZ plane.
                intEnd[0] = 1;
                intEnd[1] = 0;
                intEnd[2] = LevelFrom;
                acRegCopy.Rotate3D(ptCenter, intEnd, (PI / 2));
                // dirCenter (0,0,1) makes the revolve axis vertical through ptCenter, and 2π gives
                // a full ring rather than a partial sweep.
                VolRailing+=(acBlock.AddRevolvedSolid(acRegCopy, ptCenter, dirCenter, 2.0 * PI)).Volume;
                // The region, its copy and the temporary polyline all live in model space, so they
                // are removed once the solid exists in the block.
                acRegCentre.Delete();
                acRegCopy.Delete();
                acPlineCentre.Delete();
            }
            catch
            {
            }
        }

        /// <summary>
        /// This function convert a closed polyline to 
        /// a region then do all the required operation
        /// like move and extrusion
        /// </summary>
        public static void ExtrudeRectangle(ref Autodesk.AutoCAD.Interop.IAcadApplication objACAD,
            Autodesk.AutoCAD.Interop.Common.AcadLWPolyline acPoly, double LF, double Height, ref AcadBlock acBlock, ref double VolRailing)
        {
            // Turns a closed polyline into a region, centres it on the origin at height LF, and
            // extrudes it upward by Height into acBlock.
            Autodesk.AutoCAD.Interop.Common.AcadRegion acRegion = null;
            Autodesk.AutoCAD.Interop.Common.AcadEntity[] acadObj = new Autodesk.AutoCAD.Interop.Common.AcadEntity[] { acPoly };
            double[] from = null, to = null, dir = new double[3];
            GetAcadStatus(ref objACAD);
            object[] arrReg_obj = (object[])(((Autodesk.AutoCAD.Interop.Common.IAcadModelSpace)(((Autodesk.AutoCAD.Interop.IAcadDocument)(objACAD.ActiveDocument)).ModelSpace)).AddRegion(acadObj));
            acRegion = (Autodesk.AutoCAD.Interop.Common.AcadRegion)(arrReg_obj[0]);
            // Centroid gives the region's 2D centre, and the polyline's Elevation supplies the Z
            // of the move's start point.
            double[] intFrom = (double[])acRegion.Centroid ;
            from = new double[3];
            to = new double[3];
            from[0] = intFrom[0];  from[1] = intFrom[1];
            from[2] = acPoly.Elevation;
            // dir stays (0,0,LF), so the move puts the centroid on the Z axis at height LF; for
            // example a centroid at (5,3) on elevation 0 with LF 1.2 moves to (0,0,1.2).
            dir[2] = LF;
            acRegion.Move(from, dir);
            
            // Taper angle 0 gives straight sides; the new solid's volume is added to the running
            // total.
            VolRailing+=(acBlock.AddExtrudedSolid(acRegion, Height,0)).Volume;
            acRegion.Delete();
        }

        /// <summary>
        /// Repeatedly asks for a profile type and thickness, lets the user pick a polyline, and
        /// stores it as an "SRailing" PLINE row. The second Railing3D overload later reads these
        /// rows. The loop ends when the user declines to continue or cancels after a failed pick.
        /// </summary>
        public static void RailingPost(ref Autodesk.AutoCAD.Interop.IAcadApplication objACAD)
        {
            string type = "";
            object Prompts, objUserSlect = null, index = null;
            Prompts = "Pickup the Axis Line of Raling in Elevation";
            Autodesk.AutoCAD.Interop.Common.AcadLWPolyline Pl = null;
            double[] coordinates = null;
            string Verticess ="";
            string Bulges ="";
            double thickness = 0;
            PLINERow drLine = null;
            bool bContinue = true;
            double[] bPoint = null;

            // This message is shown before the loop, so it appears once per command and not once
            // per picked profile.
            PEWizard.sMsgBox("Do not press OK/Close this message until you edit the drawing." + System.Environment.NewLine + "Current Step: Draw staircase Railing.");
            GetAcadStatus(ref objACAD);
            do
            {
                Type f = new Type();
                // If the dialog is not confirmed, thickness and type keep their previous values;
                // on the first pass type stays "" and the profile is treated as non-revolved.
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    thickness = f.Thickness;
                    if (f.Normal) type = "Normal";
                    else type = "Revolve";
                }

                try
                {
                    objACAD.ActiveDocument.Utility.GetEntity(out objUserSlect, out index, Prompts);
                    // The cast throws for anything other than a lightweight polyline, and that
                    // exception is what sends control to the "not a polyline" message in the
                    // catch.
                    Pl = (Autodesk.AutoCAD.Interop.Common.AcadLWPolyline)objUserSlect;
                    coordinates = (double[])(Pl.Coordinates);
                    Verticess = "";
                    Bulges = "";
                    int j = 0;
                    // Each coordinate is written followed by ';', and one bulge is read per x
                    // value, so a two-vertex line (0,0)-(5,0) gives Vtx "0;0;5;0;" and two bulges.
                    for (int i = 0; i < coordinates.Length; i++)
                    {
                        Verticess = Verticess + coordinates[i].ToString() + ";";
                        if (i % 2 == 0)
                        {
                            Bulges = Bulges + Pl.GetBulge(j) + ";";
                            j = j + 1;
                        }
                    }

                    // Non-revolved profiles keep the base point (0,0,0); only revolved ones ask
                    // the user for a base point, which ThreeDArchColumns later moves onto the
                    // revolve axis.
                    bPoint = new double[3];
                    if (type == "Revolve")
                    {
                        PEWizard.iMsgBox("Select base point of railing profile.");
                        bPoint = (double[])objACAD.ActiveDocument.Utility.GetPoint(index, "Select base point of profile");
                    }
                    // The twelfth argument is 0 here, so these rows are linked to no path row,
                    // unlike the profiles stored by RailingPath.
                    drLine = ProESTMDI.ME.dsbuildingDBase.PLINE.AddPLINERow("SRailing", Verticess, Bulges, Pl.Handle, Pl.Area, thickness, Pl.Length, 0, type, "", "", 0, "", bPoint[0], bPoint[1], bPoint[2], 0, 0, false, false, "et", "", true);
                    if (PEWizard.cMsgBox("Do you want to continue?") == DialogResult.Yes) bContinue = true;
                    else bContinue = false;
                }
                catch
                {
                    // Any failure in the try block, including the row add, shows this message;
                    // Cancel ends the loop and any other answer repeats the dialog and pick.
                    if (PEWizard.ariMsgBox("Selected object is not a polyline.") == DialogResult.Cancel)
                    {
                        bContinue = false;
                    }
                }
            }
            while (bContinue);
        }

        /// <summary>
        /// Two-stage command. It first stores a named railing path polyline and its Railng row. It
        /// then repeatedly stores profile polylines that are linked to that path. Any exception
        /// outside the inner catches ends the command silently.
        /// </summary>
        public static void RailingPath(ref Autodesk.AutoCAD.Interop.IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint)
        {
            try
            {
                InputBoxResult a = null;
                double[] bPoint = new double[3];
                string type = "";
                double thickness = 0;
                bool bContinue = true;
                PLINERow drLine = null;
                object objSelect, axisPath, prompt = null;
                // The entered name is stored both on the path row and on the Railng row, and
                // Railng rows are what AddBlockToPath iterates over.
                a = InputBox.Show("Enter name of Railng.", Program.Version, "Railng");
                prompt = "Pickup the Axis Line of Raling in Elevation";
                Autodesk.AutoCAD.Interop.Common.AcadLWPolyline Pl = null;
                Autodesk.AutoCAD.Interop.Common.AcadLWPolyline Path = null;
                double[] coordinates = null;
                string Verticess = "";
                string Bulges = "";
                int j = 0;
                double[] ptReg = null;
                // This assignment replaces the earlier prompt, so both the path pick and the
                // profile picks show this text.
                prompt = "Get Railing Path Polyline";
                objSelect = null;
                bool ContiAskingForValidPath = true;
                // Here we ask for the path as a close polyline
                do
                {
                    try
                    {
                        objACAD.ActiveDocument.Utility.GetEntity(out objSelect, out axisPath, prompt);
                        Pl = (Autodesk.AutoCAD.Interop.Common.AcadLWPolyline)objSelect;
                        coordinates = (double[])(Pl.Coordinates);
                        Verticess = "";
                        Bulges = "";
                        j = 0;
                        for (int i = 0; i < coordinates.Length; i++)
                        {
                            Verticess = Verticess + coordinates[i].ToString() + ";";
                            if (i % 2 == 0)
                            {
                                Bulges = Bulges + Pl.GetBulge(j) + ";";
                                j = j + 1;
                            }
                        }
                        ContiAskingForValidPath = false; // if not result into an exception
                    }
                    catch
                    {
                        if (PEWizard.ariMsgBox("Selected object is not a polyline.") == DialogResult.Cancel)
                        {
                            ContiAskingForValidPath = false;
                        }
                    }
                }
                while (ContiAskingForValidPath);
                // Here we added railing path
                PLINERow PLPath = ProESTMDI.ME.dsbuildingDBase.PLINE.AddPLINERow("Railingpath", Verticess, Bulges,
                    Pl.Handle, Pl.Area, 0, Pl.Length, 0, "", "", "", 0, "", 0, 0, 0, 0, 0, false, Pl.Closed, "et", a.Text, true);
                // The Railng row is created with fixed dimension values and refers to the path
                // row; Railing3D and AddBlockToPath later read its LF, BT, BB and DI fields.
                ProESTMDI.ME.dsbuildingDBase.Railng.AddRailngRow(a.Text, PLPath, 3.75, 0.5, 0.15, 0.1, 0.15, 0.15,true);

                // Here railng profile will take place
                do
                {
                    // This works like the profile loop in RailingPost, except that the profile
                    // rows are tagged "Railing" and refer to the path.
                    Type f = new Type();
                    if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        thickness = f.Thickness;
                        if (f.Normal) type = "Normal";
                        else type = "Revolve";
                    }

                    try
                    {
                        objACAD.ActiveDocument.Utility.GetEntity(out objSelect, out axisPath, prompt);
                        Path = (Autodesk.AutoCAD.Interop.Common.AcadLWPolyline)objSelect;
                        coordinates = (double[])(Path.Coordinates);
                        Verticess = "";
                        Bulges = "";
                        j = 0;
                        for (int i = 0; i < coordinates.Length; i++)
                        {
                            Verticess = Verticess + coordinates[i].ToString() + ";";
                            if (i % 2 == 0)
                            {
                                Bulges = Bulges + Path.GetBulge(j) + ";";
                                j = j + 1;
                            }
                        }
                        bPoint = new double[3];
                        if (type == "Revolve")
                        {
                            PEWizard.iMsgBox("Select base point of railing profile.");
                            bPoint = (double[])objACAD.ActiveDocument.Utility.GetPoint(axisPath, "Select base point of profile");
                        }
                        // Here we added railing polyline
                        drLine = ProESTMDI.ME.dsbuildingDBase.PLINE.AddPLINERow("Railing", Verticess, Bulges,
                            Path.Handle, Path.Area, thickness, Path.Length, 0, type, "", "", PLPath.ID, "", bPoint[0], bPoint[1], bPoint[2], 0, 0, false, false, "et", a.Text, true);
                        if (PEWizard.cMsgBox("Do you want to continue?") == DialogResult.Yes) bContinue = true;
                        else bContinue = false;
                    }
                    catch
                    {
                        if (PEWizard.ariMsgBox("Selected object is not a polyline.") == DialogResult.Cancel)
                        {
                            bContinue = false;
                        }
                    }
                }
                while (bContinue);
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds a block named "OpeningImage" at the origin that holds only the Window.jpg
        /// raster from the application's startup folder. Errors in the block lookup, delete, add or
        /// raster insert are swallowed.
        /// </summary>
        public static void CreateImageBlock(ref Autodesk.AutoCAD.Interop.IAcadApplication objACAD,out Autodesk.AutoCAD.Interop.Common.AcadBlockReference MainBarColBlkRef)
        {
            Autodesk.AutoCAD.Interop.Common.AcadBlock acBlock = null;
            double[] Insertionpoint = new double[3];
            Insertionpoint[0] =0 ;
            Insertionpoint[1] = 0;
            Insertionpoint[2] = 0;
            double[] Direction = new double[3];
            MainBarColBlkRef = null;
            try
            {
                foreach (Autodesk.AutoCAD.Interop.Common.AcadBlock ExistblData in ((Autodesk.AutoCAD.Interop.Common.IAcadBlocks)((Autodesk.AutoCAD.Interop.IAcadDocument)(objACAD.ActiveDocument)).Blocks))
                {
                    if (ExistblData.Name == "OpeningImage")
                        ExistblData.Delete();
                }
                acBlock = ((Autodesk.AutoCAD.Interop.Common.IAcadBlocks)((Autodesk.AutoCAD.Interop.IAcadDocument)(objACAD.ActiveDocument)).Blocks).Add(Insertionpoint, "OpeningImage");
                // A block still in use is not deleted above, and Add returns it; its old contents go.
                EmptyBlock(acBlock);
                // The raster is inserted at the block origin with scale 1.0 and rotation 0.
                acBlock.AddRaster(Application.StartupPath + "\\Window.jpg",
                    Insertionpoint, 1.0, 0);
            }
            catch
            { }
        }

        /// <summary>
        /// Rebuilds the "Railing" block from the profiles linked to one Railng row. Each profile is
        /// placed on top of the previous one, and the level reached after the last profile is
        /// returned. For example, with LF 0, BT 0.1 and profiles with P 0.05 and 0.8, the solids
        /// start at 0.1 and 0.15, and 0.95 is returned. The volume total is kept locally and not
        /// returned.
        /// </summary>
        public static double Railing3D(ref Autodesk.AutoCAD.Interop.IAcadApplication objACAD, BuildingDBase.RailngRow drRailing)
        {
            Autodesk.AutoCAD.Interop.Common.AcadBlock acBlock = null;
            Autodesk.AutoCAD.Interop.Common.AcadLWPolyline acPoly = null;
            double[] Insertionpoint= new double[3], Direction= new double[3]; Direction[0] = 0; Direction[1] = 0; Direction[2] = 0;
            double VolRailing = 0;

            try
            {
                foreach (Autodesk.AutoCAD.Interop.Common.AcadBlock ExistblData in ((Autodesk.AutoCAD.Interop.Common.IAcadBlocks)((Autodesk.AutoCAD.Interop.IAcadDocument)(objACAD.ActiveDocument)).Blocks))
                {
                    if (ExistblData.Name == "Railing")
                        ExistblData.Delete();
                }
            }
            catch { }

            // DataTable.Select returns rows in table order, and that order decides which profile
            // sits lowest in the stack.
            PLINERow[] PL = (PLINERow[])ProESTMDI.ME.dsbuildingDBase.PLINE.Select("Cat='Railing' and Self='" + drRailing.PLINERow.ID + "'");
            acBlock = ((Autodesk.AutoCAD.Interop.Common.IAcadBlocks)((Autodesk.AutoCAD.Interop.IAcadDocument)(objACAD.ActiveDocument)).Blocks).Add(Insertionpoint, "Railing");
            // A block still in use is not deleted above, and Add returns it; its old contents go.
            EmptyBlock(acBlock);
            // Stacking starts above the railing's LF level plus its BT depth, which is the bottom
            // rail that AddBlockToPath sweeps at LF with height BT.
            double LevelFrom = drRailing.LF + drRailing.BT;
            for (int i = 0; i < PL.Length; i++)
            {
                // The helpers are passed Program.objACAD and not the objACAD argument.
                acPoly = ConvertPLineRowToAcadLWPolyline(ref Program.objACAD, ref PL[i], 0, 0);
                if (PL[i].Type == "Revolve")
                {
                    ThreeDArchColumns(ref Program.objACAD, PL[i], LevelFrom, ref acBlock,ref VolRailing);
                }
                else ExtrudeRectangle(ref Program.objACAD, acPoly, LevelFrom, PL[i].P,ref acBlock,ref VolRailing);
                // Each profile's P value is the height it takes in the stack, for both revolved
                // and extruded profiles.
                LevelFrom += PL[i].P;
            }
            return LevelFrom;
        }

        /// <summary>
        /// Works like the other overload, but it uses every "SRailing" row from RailingPost, starts
        /// stacking at level 0, names the block after RailingName, and hands the summed volume back
        /// through VolRailing.
        /// </summary>
        public static double Railing3D(ref Autodesk.AutoCAD.Interop.IAcadApplication objACAD, string RailingName,
            out double VolRailing)
        {
            Autodesk.AutoCAD.Interop.Common.AcadBlock acBlock = null;
            Autodesk.AutoCAD.Interop.Common.AcadLWPolyline acPoly = null;
            double[] Insertionpoint = new double[3], Direction = new double[3]; Direction[0] = 0; Direction[1] = 0; Direction[2] = 0;
            VolRailing = 0;
            try
            {
                foreach (Autodesk.AutoCAD.Interop.Common.AcadBlock ExistblData in ((Autodesk.AutoCAD.Interop.Common.IAcadBlocks)((Autodesk.AutoCAD.Interop.IAcadDocument)(objACAD.ActiveDocument)).Blocks))
                {
                    if (ExistblData.Name == RailingName + "Railing")
                        ExistblData.Delete();
                }
            }
            catch { }

            PLINERow[] PL = (PLINERow[])ProESTMDI.ME.dsbuildingDBase.PLINE.Select("Cat='SRailing'");
            acBlock = ((Autodesk.AutoCAD.Interop.Common.IAcadBlocks)((Autodesk.AutoCAD.Interop.IAcadDocument)(objACAD.ActiveDocument)).Blocks).Add(Insertionpoint, RailingName + "Railing");
            // A block still in use is not deleted above, and Add returns it; its old contents go.
            EmptyBlock(acBlock);
            double LevelFrom = 0;
            for (int i = 0; i < PL.Length; i++)
            {
                acPoly = ConvertPLineRowToAcadLWPolyline(ref Program.objACAD, ref PL[i], 0, 0);
                if (PL[i].Type == "Revolve")
                {
                    ThreeDArchColumns(ref Program.objACAD, PL[i], LevelFrom, ref acBlock, ref VolRailing);
                }
                else ExtrudeRectangle(ref Program.objACAD, acPoly, LevelFrom, PL[i].P, ref acBlock, ref VolRailing);
                LevelFrom += PL[i].P;
            }
            return LevelFrom;
        }

        /// <summary>
        /// For each Railng row, rebuilds its path polyline, sweeps a bottom rail along it, builds
        /// the railing block, places that block at each vertex and along the path, and then sweeps
        /// a top rail at the block's top level. The path needs at least two vertices, since the
        /// first segment sets the rail orientation.
        /// </summary>
        public static void AddBlockToPath(ref Autodesk.AutoCAD.Interop.IAcadApplication objACAD)
        {
            // Railing
            PLINERow PLPath = null;
            Autodesk.AutoCAD.Interop.Common.AcadLWPolyline acPolyPath = null;
            Autodesk.AutoCAD.Interop.Common.AcadRegion acRegPath = null;
            double RailingHeight = 0;
            // The view is switched to top view before any geometry is added.
            Top_View(ref objACAD);
            foreach(RailngRow tt in ProESTMDI.ME.dsbuildingDBase.Railng.Rows)
            {
                PLPath = tt.PLINERow;
                // Vtx ends with ';', so Split yields one empty trailing piece, which the Length-1
                // bounds skip; "0;0;5;0;" gives 4 numbers. Bulges are not read back, so the
                // rebuilt path has only straight segments.
                string[] Coordinates = PLPath.Vtx.Split(';');
                double[] Railingpath = new double[Coordinates.Length - 1];
                for (int i = 0; i < Coordinates.Length - 1; i++)
                    Railingpath[i] = Convert.ToDouble(Coordinates[i]);
                acPolyPath = ((Autodesk.AutoCAD.Interop.Common.IAcadModelSpace)(((Autodesk.AutoCAD.Interop.IAcadDocument)
                    (objACAD.ActiveDocument)).ModelSpace)).AddLightWeightPolyline(Railingpath);
                acPolyPath.Closed = PLPath.B2;
                // The bottom rail section is BB wide and BT high, placed at the first vertex at
                // height LF.
                regionAddFromRailingPolyLine(ref objACAD, tt.BB, tt.BT, out acRegPath, new double[] { 
                Railingpath[0],Railingpath[1],tt.LF });
                // The section is turned to match the first segment's slope, converted to radians,
                // so that the sweep starts across the path.
                RotRegAbtXYZ(ref objACAD, new double[] { Railingpath[0],Railingpath[1],tt.LF }, ref acRegPath,
                    MathFunctions.GetSlopeOfLine2D(new double[] {Railingpath[0],Railingpath[1],0},new double[] {Railingpath[2],Railingpath[3],0})*PI/180);
                ((Autodesk.AutoCAD.Interop.Common.IAcadModelSpace)(((Autodesk.AutoCAD.Interop.IAcadDocument)
                    (objACAD.ActiveDocument)).ModelSpace)).AddExtrudedSolidAlongPath(acRegPath, acPolyPath);
                // Railing3D's return value, LF + BT plus all profile heights, becomes the height
                // of the top rail.
                RailingHeight=Railing3D(ref objACAD,tt);
                RailingAtCorners(Railingpath, "Railing", ref objACAD);
                // DI is passed as the spacing input for spreading block copies along the path.
                DistributeRailingOnLine(acPolyPath, ref objACAD, tt.DI);
                regionAddFromRailingPolyLine(ref objACAD, tt.BB, tt.BT, out acRegPath, new double[] { 
                Railingpath[0],Railingpath[1],RailingHeight });
                RotRegAbtXYZ(ref objACAD, new double[] { Railingpath[0],Railingpath[1],RailingHeight }, ref acRegPath,
                    MathFunctions.GetSlopeOfLine2D(new double[] {Railingpath[0],Railingpath[1],0},new double[] {Railingpath[2],Railingpath[3],0})*PI/180);
                ((Autodesk.AutoCAD.Interop.Common.IAcadModelSpace)(((Autodesk.AutoCAD.Interop.IAcadDocument)
                    (objACAD.ActiveDocument)).ModelSpace)).AddExtrudedSolidAlongPath(acRegPath, acPolyPath);
            }
        }

        /// <summary>
        /// Sweeps a wall section along the path of each PWall row whose Act flag is set, on the red
        /// "Perepate3D" layer. The section is Th thick and LT - LF high and starts at level LF, so
        /// LF 3 and LT 4 give a 1-unit-high wall starting at 3. Each swept solid's volume is
        /// written back to the row's Ext field.
        /// </summary>
        public static void Perepate3D(ref Autodesk.AutoCAD.Interop.IAcadApplication objACAD)
        {
            //Perepate3D            
            PLINERow PLPath = null;
            Autodesk.AutoCAD.Interop.Common.AcadLWPolyline acPolyPath = null;
            Autodesk.AutoCAD.Interop.Common.AcadRegion acRegPath = null;
            ManagerLayer(ref objACAD, "Perepate3D", Autodesk.AutoCAD.Interop.Common.AcColor.acRed, Program.TopLeftPoint, Program.BottomRightPoint);
            foreach (PWallRow drPWall in ProESTMDI.ME.dsbuildingDBase.PWall.Rows)
            {
                if (drPWall.Act)
                {
                    PLPath = drPWall.PLINERow;
                    string[] Coordinates = PLPath.Vtx.Split(';');
                    // The vertex text is parsed as in AddBlockToPath, with the trailing empty
                    // piece after the last ';' skipped.
                    double[] Railingpath = new double[Coordinates.Length - 1];
                    for (int i = 0; i < Coordinates.Length - 1; i++)
                        Railingpath[i] = Convert.ToDouble(Coordinates[i]);
                    acPolyPath = ((Autodesk.AutoCAD.Interop.Common.IAcadModelSpace)(((Autodesk.AutoCAD.Interop.IAcadDocument)
                        (objACAD.ActiveDocument)).ModelSpace)).AddLightWeightPolyline(Railingpath);
                    regionAddFromRailingPolyLine(ref objACAD, drPWall.Th, drPWall.LT-drPWall.LF, out acRegPath, new double[] { 
                    Railingpath[0],Railingpath[1],drPWall.LF });
                    // The section is aligned with the first path segment in the same way as the
                    // railing bars, so each path needs at least two vertices.
                    RotRegAbtXYZ(ref objACAD, new double[] { Railingpath[0],Railingpath[1],drPWall.LF }, ref acRegPath,
                        MathFunctions.GetSlopeOfLine2D(new double[] {Railingpath[0],Railingpath[1],0},new double[] {Railingpath[2],Railingpath[3],0})*PI/180);
                    drPWall.Ext = ((Autodesk.AutoCAD.Interop.Common.IAcad3DSolid)((Autodesk.AutoCAD.Interop.Common.IAcadModelSpace)(((Autodesk.AutoCAD.Interop.IAcadDocument)
                        (objACAD.ActiveDocument)).ModelSpace)).AddExtrudedSolidAlongPath
                        (acRegPath, acPolyPath)).Volume;
                }
            }
        }

        /// <summary>
        /// Inserts the block named "Railing" once per vertex of a flat x,y coordinate array, at Z
        /// 0, unit scale, rotated π/2. Exceptions are rethrown to the caller.
        /// </summary>
        public static void RailingAtCorners(double[] CoordsMainBarPL, string MainBarColBlkName, ref Autodesk.AutoCAD.Interop.IAcadApplication objAcad)
        {
            try
            {
                int i = 0;
                double[] Direction = new double[3];
                Autodesk.AutoCAD.Interop.Common.AcadBlockReference MainBarColBlkRef =null;
                // The Length-1 bound stops before a lone trailing value, so an odd-length array
                // never reads past its end.
                for (i = 0; i < CoordsMainBarPL.Length - 1; i += 2)
                {
                    Direction[0] = CoordsMainBarPL[i];
                    Direction[1] = CoordsMainBarPL[i + 1];
                    Direction[2] = 0;
                    MainBarColBlkRef = ((Autodesk.AutoCAD.Interop.Common.IAcadModelSpace)(((Autodesk.AutoCAD.Interop.IAcadDocument)
                        (objAcad.ActiveDocument)).ModelSpace)).InsertBlock(Direction, "Railing", 1, 1, 1,
                        PI / 2, System.Reflection.Missing.Value);
                }
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Writes into codsR a copy of the polyline's vertices with the first vertex added again at
        /// the end, but only when the first and last vertices differ. Otherwise codsR is left as
        /// passed. For example, [0,0,5,0,5,5] becomes [0,0,5,0,5,5,0,0].
        /// </summary>
        public static void IncrementVertices(Autodesk.AutoCAD.Interop.Common.AcadLWPolyline ColPL, ref double[] codsR)
        {
            double[] Cods = null;
           int i=0;
            try
            {
                Cods = (double[])ColPL.Coordinates;
                if (Cods[0] != Cods[Cods.Length - 2] || Cods[1] != Cods[Cods.Length - 1])// this block to close every polyline
                {

                    codsR = new double[Cods.Length + 2];
                    // The extra two slots are filled when the loop reaches the last x,y pair, so
                    // the appended first vertex always comes after every copied vertex.
                    for (i = 0; i < Cods.Length-1; i += 2)
                    {
                        codsR[i] = Cods[i];
                        codsR[i + 1] = Cods[i + 1];
                        if (i == Cods.Length - 2)
                        {
                            codsR[i + 2] = Cods[0];
                            codsR[i + 3] = Cods[1];
                        }
                    }
                }
            }
            catch (Exception ex)
            { throw ex; }
            
        }
}
}
