/*
 * Records slab outlines and their sky openings or staircase pits from polylines the user picks in
 * AutoCAD, inserts scaled blocks for walls, beams and openings, and sorts the edges of user-drawn
 * building boundaries into Front, Right, Back and Left. AddSlab runs a dialog-driven loop that
 * writes each picked polyline's vertices and bulges into a PLINE row and then adds SLAB rows,
 * linking each opening to its slab through the slab row's ID. FindExternalWalls first takes the
 * largest column dimension from ProEST_Column polylines and passes it, with every straight
 * boundary segment, to SetDirectionsToSunshade. For the inner boundary it also erases beam and
 * internal wall centre lines crossing each polyline, both from the drawing and from the LINE
 * table. GetSunshadeRegion turns four corner values into an AutoCAD region. The routines share the
 * running SlabCnt counter and the ProESTMDI.ME datasets, and call GetAcadStatus before most COM
 * operations.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.AutoCAD.Interop;
using TerrainLib;
namespace DraveLin
{
    partial class AutoCADUtil
    {
        /// <summary>
        /// Loops until the user declines another slab, asking each pass for a slab name and a slab
        /// polyline, then for any number of openings inside it. The one flag SKOut drives both
        /// loops: the inner while loop uses it for "another opening", and the outer do-while uses
        /// it for "another slab" once the inner loop has cleared it. Any exception that escapes the
        /// inner handlers, including one from the layer fallback, reaches the empty outer catch and
        /// ends the method without a message.
        /// </summary>
        public static void AddSlab(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint, BuildingDBase.FDRow drFD)
        {
            try{
            AcadEntity pentIn = null;
            ArrayList tempPts = new ArrayList();
            ArrayList tempPtsInverted = new ArrayList();
            Hashtable htEnts = new Hashtable();
            AcadEntity entSKO = null;
            AcadLWPolyline AcadPL = null;
            object pent = null;
            object ppoint = null;
            double[] Coords = new double[3];
            double[] tempPoint = new double[3];
            object PromptText = "";
            bool SKOut = false;
            int PLINESindex = 0;
            double[] daBulges = null;
            string strI = "";
            string strB = "";
            int Pti = 0;
            DialogResult Drslt;
            BuildingDBase.PLINERow outlinePL=null;
            PEWizard.iMsgBox("Draw closed polyline for Slab boundary.");
            PEDefaults.OptionsRow drOpts = ProESTMDI.ME.dsDefaults.Options[0];
            Top_View(ref Program.objACAD);
            //==============SLAB=======================
            try
            {
                // The fallback below creates the layer through ManagerLayer and then looks it up
                // again under the prefixed name. If that second lookup also fails, the outer catch
                // ends the whole method.
                objACAD.ActiveDocument.ActiveLayer = (objACAD.ActiveDocument).Layers.Item("ProEST_SlabLines");
            }
            catch
            {
                ManagerLayer(ref objACAD, "SlabLines", AcColor.acRed, TopLeftPoint, BottomRightPoint);
                objACAD.ActiveDocument.ActiveLayer = (objACAD.ActiveDocument).Layers.Item("ProEST_SlabLines");
            }
            do
            {
                // The name is asked for again on every pass, retries after a bad pick included.
                // The default carries the current SlabCnt, for example "Additional Slab3" when
                // SlabCnt is 3.
                InputBoxResult result = InputBox.Show(("Enter name of the slab"), Program.Version, "Additional Slab"+SlabCnt.ToString());
                try
                {
                    PEWizard.sMsgBox("Do not press OK/Close this message until you edit the drawing." + Environment.NewLine + "Current Step: Draw Slab boundary.");
                    GetAcadStatus(ref objACAD);
                    PEWizard.iMsgBox("Select slab boundary.");
                    PromptText = "Select slab boundary";
                    // A cancelled or failed pick raises a COM exception. The catch at the end of
                    // this try then shows the retry prompt.
                    objACAD.ActiveDocument.Utility.GetEntity(out pent, out ppoint, PromptText);
                    pentIn = (AcadEntity)pent;
                    // Only the entity type is checked here. The casts to AcadLWPolyline below
                    // depend on this being a lightweight polyline.
                    if (pentIn.ObjectName == "AcDbPolyline")
                    {
                        // An empty name is replaced, so the label and the opening names built from
                        // result.Text are never blank.
                        if (result.Text == "")
                            result.Text = "Additional Slab";
                        objACAD.ActiveDocument.ModelSpace.AddText(result.Text, ppoint,Convert.ToDouble(drOpts.TextSize));
                        pentIn.Layer = "ProEST_SlabLines";
                        // SlabCnt goes up before the PLINE row is added, so the row's name uses
                        // the new count. The first slab picked when SlabCnt is 0 becomes "Slab1".
                        SlabCnt++;
                        PLINESindex = 0;
                        SKOut = false;
                        htEnts.Add(pentIn, "SLAB");
                        AcadPL = (AcadLWPolyline)pent;
                        GetAcadStatus(ref objACAD);
                        Coords = (double[])AcadPL.Coordinates;
                        Pti = 0;
                        strI = null;
                        strB = null;
                        // Coordinates is a flat x,y list, so each even index starts a vertex and
                        // Pti counts vertices for GetBulge. A 4-vertex rectangle gives 8 values,
                        // so strI becomes "0;0;5;0;5;3;0;3;" and strB gets four entries such as
                        // "0;0;0;0;". Both strings start as null and end with a trailing
                        // semicolon.
                        for (int ind = 0; ind < Coords.Length; ind++)
                        {
                            strI = strI + Coords[ind] + ";";
                            if ((ind % 2) == 0)
                            {
                                strB = strB + AcadPL.GetBulge(Pti) + ";";
                                Pti++;
                            }
                        }
                        // The returned row is kept so that every opening row below can point to it
                        // through outlinePL.ID.
                        outlinePL = ProESTMDI.ME.dsbuildingDBase.PLINE.AddPLINERow("Slab", strI, strB, AcadPL.Handle, AcadPL.Area, AcadPL.Length, 0, 0, "Slab" + SlabCnt.ToString(), "", "", 0, "", 0, 0, 0, 0, 0, false, false, "G1", "Slab" + SlabCnt.ToString(), true);
                        if (PEWizard.cMsgBox("Click Yes to draw sky opening/staircase pit boundary on slab?") == DialogResult.Yes)
                        {
                            SKOut = true;
                            PEWizard.iMsgBox("Draw sky opening/staircase pit on slab boundary.");
                        }
                        //==============SKY OPENING/Staircase Pit=======================
                        while (SKOut)
                        {
                            try
                            {
                                PEWizard.sMsgBox("Do not press OK/Close this message until you edit the drawing." + Environment.NewLine + "Current Step: Draw sky opening/staircase pit boundary.");
                                GetAcadStatus(ref objACAD);
                                PEWizard.iMsgBox("Select sky opening/staircase pit boundary.");
                                PromptText = "Select sky opening boundary.";
                                objACAD.ActiveDocument.Utility.GetEntity(out pent, out ppoint, PromptText);
                                entSKO = (AcadEntity)pent;
                                if (entSKO.ObjectName == "AcDbPolyline")
                                {
                                    entSKO.Layer = "ProEST_SlabLines";
                                    // PLINESindex numbers the openings of the current slab. The
                                    // second opening of slab "Block A" is named "Block A-SkyOpen
                                    // 2".
                                    PLINESindex++;
                                    SKOut = false;
                                    htEnts.Add(entSKO, "SKO");
                                    AcadPL = (AcadLWPolyline)entSKO;
                                    GetAcadStatus(ref objACAD);
                                    Coords = (double[])AcadPL.Coordinates;
                                    Pti = 0;
                                    strI = null;
                                    strB = null;
                                    for (int ind = 0; ind < Coords.Length; ind++)
                                    {
                                        strI = strI + Coords[ind] + ";";
                                        if ((ind % 2) == 0)
                                        {
                                            strB = strB + AcadPL.GetBulge(Pti) + ";";
                                            Pti++;
                                        }
                                    }
                                    // The area is passed negated and the row carries the slab's
                                    // ID, so the opening is stored as a deduction tied to its
                                    // parent outline.
                                    BuildingDBase.PLINERow skPL = ProESTMDI.ME.dsbuildingDBase.PLINE.AddPLINERow("SKO", strI, strB, AcadPL.Handle, -AcadPL.Area,AcadPL.Length, 0, 0, result.Text + "-SkyOpen " + PLINESindex.ToString(), "", "", outlinePL.ID, "", 0, 0, 0, 0, 0, false, false, "G1", result.Text + "-SkyOpen " + PLINESindex.ToString(), true);
                                    // The last value is the product of the SLF−SLT difference
                                    // and the stored negative area, so it takes off from the
                                    // slab's. For example, with a difference of 0.15 and a stored
                                    // area of −2, the value is −0.3.
                                    ProESTMDI.ME.dsbuildingDBase.SLAB.AddSLABRow(drFD, skPL.Type, drFD.SLF, drFD.SLT, skPL.P, skPL.A, true, (drFD.SLF - drFD.SLT) * ((skPL.A)), "SKO", "", skPL, "SkyOpen",drOpts.RFSlab);
                                    // This answer alone decides whether the inner loop picks
                                    // another opening.
                                    if (PEWizard.cMsgBox("Click Yes to select another sky opening/staircase pit boundary?") == DialogResult.Yes)
                                        SKOut = true;
                                    else
                                        SKOut = false;
                                }
                                else
                                {
                                    PLINESindex--;
                                    // On Cancel a further Yes/No question follows; on Retry the
                                    // loop picks again. Any other result leaves SKOut as it was.
                                    Drslt = PEWizard.ariMsgBox("Selected object is not a closed Polyline, Pick up correct one."+Environment.NewLine+"If not already created draw one to select before pressing RETRY.");
                                    if (Drslt == DialogResult.Cancel)
                                    {
                                        // The wording asks the user to press No to keep going, so
                                        // Yes ends opening selection and No keeps it running.
                                        if (PEWizard.cMsgBox("Click NO to resume sky opening boundary selection process.") == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            SKOut = false;
                                        }
                                        else {
                                            SKOut = true;
                                        }
                                    }
                                    else if (Drslt == DialogResult.Retry)
                                    {
                                        SKOut = true;
                                    }
                                }
                            }
                            catch
                            {
                                // Reached when the pick is cancelled, the cast fails, or a later
                                // step such as a row add throws. The same prompts then follow as
                                // for a wrong entity type.
                                PLINESindex--;
                                Drslt = PEWizard.ariMsgBox("Selected object is not a Closed Polyline, Pick up correct one." + Environment.NewLine + "If not already created draw one to select before pressing RETRY.");
                                if (Drslt == DialogResult.Cancel)
                                {
                                    if (PEWizard.cMsgBox("Click NO to resume sky opening boundary selection process.") == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        SKOut = false;
                                    }
                                    else
                                    {
                                        SKOut = true;
                                    }
                                }
                                else if (Drslt == DialogResult.Retry)
                                {
                                    SKOut = true;
                                }
                            }
                        }
                        // The answer is stored now but only read by the outer do-while, so the
                        // slab row below is added whatever the user chooses.
                        if (PEWizard.cMsgBox("Click Yes to select another slab boundary?") == DialogResult.Yes)
                            SKOut = true;
                        else
                            SKOut = false;
                        // The slab's own SLAB row is written after all its opening rows. Its last
                        // value is (SLF−SLT) times the positive outline area; a difference of 0.15
                        // with an area of 20 gives 3.
                        ProESTMDI.ME.dsbuildingDBase.SLAB.AddSLABRow(drFD, result.Text, drFD.SLF, drFD.SLT, outlinePL.P, outlinePL.A,true, (drFD.SLF - drFD.SLT) * outlinePL.A, "SLAB", "",outlinePL, "Total Area", drOpts.RFSlab);
                    }
                    else
                    {
                        // On the first pass SKOut starts false, so a result other than Cancel or
                        // Retry ends the outer loop there. On later passes it was left true and
                        // the loop asks again.
                        Drslt = PEWizard.ariMsgBox("Selected object is not a Closed Polyline, Pick up correct one." + Environment.NewLine + "If not already created draw one to select before pressing RETRY.");
                        if (Drslt == DialogResult.Cancel)
                        {
                            if (PEWizard.cMsgBox("Click NO to resume slab selection process.") == System.Windows.Forms.DialogResult.Yes)
                            {
                                // Yes stops slab selection and takes one off SlabCnt.
                                SKOut = false;
                                SlabCnt--;
                            }
                            else
                            {
                                SKOut = true;
                            }
                        }
                        else if (Drslt == DialogResult.Retry)
                        {
                            SKOut = true;
                        }
                    }
                }
                catch
                {
                    // This catch covers cancelled picks and any failure after the pick, for
                    // example while adding text or rows. The user can retry or stop in the same
                    // way as above.
                    Drslt = PEWizard.ariMsgBox("Selected object is not a Closed Polyline, Pick up correct one." + Environment.NewLine + "If not already created draw one to select before pressing RETRY.");
                    if (Drslt == DialogResult.Cancel)
                    {
                        if (PEWizard.cMsgBox("Click NO to resume slab selection process.") == System.Windows.Forms.DialogResult.Yes)
                        {
                            SKOut = false;
                        }
                        else
                        {
                            SKOut = true;
                        }
                    }
                    else if (Drslt == DialogResult.Retry)
                    {
                        SKOut = true;
                    }
                }
              
            } while (SKOut);
            }
            catch 
            {
            }
        }
        /// <summary>
        /// Builds a closed 3D polyline in the XY plane at the origin with corners (0,0),
        /// (Projection,0), (Projection,ET) and (0,ST). The edge at x=0 has length ST and the edge
        /// at x=Projection has length ET. With Projection 1.2, ST 0.15 and ET 0.1 this gives a
        /// tapered four-sided outline. AddRegion turns it into a region, and the first region
        /// returned becomes the out value. The helper polyline is then deleted, so only the region
        /// stays in model space, and the caller owns it.
        /// </summary>
        private static void GetSunshadeRegion(ref IAcadApplication objACAD, out AcadRegion reg,double Projection, double ET, double ST)
        {
            Acad3DPolyline SunPoly = null;
            double[] setPts = new double[13];
            double[] vtot = new double[12];
            AcadEntity[] acadEnt = null;
            object[] arr = null;
            object curvesCol = null;

            vtot[0] = 0;vtot[1] = 0;vtot[2] = 0;
            vtot[3] = Projection; vtot[4] = 0;  vtot[5] = 0;
            vtot[6] = Projection; vtot[7] = ET;  vtot[8] = 0;
            vtot[9] = 0; vtot[10] = ST;  vtot[11] = 0;

            GetAcadStatus(ref objACAD);
            SunPoly = objACAD.ActiveDocument.ModelSpace.Add3DPoly(vtot);
            SunPoly.Closed = true;

            acadEnt = new AcadEntity[1];
            acadEnt[0] = (AcadEntity)SunPoly;

            GetAcadStatus(ref objACAD);
            curvesCol = objACAD.ActiveDocument.ModelSpace.AddRegion(acadEnt);
            arr =(object[]) curvesCol;
            reg = (AcadRegion)arr[0];
            SunPoly.Delete();
        }
        /// <summary>
        /// Does nothing unless all three scale factors are positive. The block is inserted at the
        /// intersection point with its own rotation, moved to the floor's 3D wall layer, and then
        /// rotated again about BasePt by RotateAngle, so the two angles add together.
        /// </summary>
        public static void AddBlocktoWall(ref IAcadApplication objACAD, object BasePt, double[] InterSectionPoint, string BlockName, double BlockX, double BlockY,
            double BlockZ, double RotateAngle, string CurrentFloor,double BlockRotAngle) {
            
                if (BlockX > 0 && BlockY > 0 && BlockZ>0)
                {
                    GetAcadStatus(ref objACAD);
                    AcadBlockReference objblk = objACAD.ActiveDocument.ModelSpace.InsertBlock(InterSectionPoint, BlockName, BlockX, BlockY, BlockZ, BlockRotAngle);
                    objblk.Layer = "ProEST_" + CurrentFloor + "_3DWalls";
                    GetAcadStatus(ref objACAD);
                    objblk.Rotate(BasePt, RotateAngle);
                    objACAD.Update();
                }
        }
        /// <summary>
        /// Uses the same positive-scale guard as the wall version. The block is inserted with
        /// BlockRotAngle only and stays on the layer that is active at the time.
        /// </summary>
        public static void AddBlocktoBeams(ref IAcadApplication objACAD, object BasePt, double[] InterSectionPoint, string BlockName, double BlockX, double BlockY,
            double BlockZ, double RotateAngle, string CurrentFloor, double BlockRotAngle)
        {
            if (BlockX > 0 && BlockY > 0 && BlockZ > 0)
            {
            GetAcadStatus(ref objACAD);
                AcadBlockReference objblk = objACAD.ActiveDocument.ModelSpace.InsertBlock(InterSectionPoint, BlockName, BlockX, BlockY, BlockZ, BlockRotAngle);
                GetAcadStatus(ref objACAD);
                objACAD.Update();
            }
        }
        /// <summary>
        /// Like the wall version, but the second orientation step is handed to RotBlockAbtXYZ with
        /// the insertion point, 0 and StrVal instead of a plain rotation about BasePt.
        /// </summary>
        public static void AddBlocktoOpening(ref IAcadApplication objACAD, object BasePt, double[] InterSectionPoint, string BlockName, double BlockX, double BlockY,
            double BlockZ, double RotateAngle, string CurrentFloor, double BlockRotAngle, string StrVal)
        {
            if (BlockX > 0 && BlockY > 0 && BlockZ > 0)
            {
                GetAcadStatus (ref objACAD);
                AcadBlockReference objblk = objACAD.ActiveDocument.ModelSpace.InsertBlock(InterSectionPoint, BlockName, BlockX, BlockY, BlockZ, BlockRotAngle);
                objblk.Layer = "ProEST_" + CurrentFloor + "_3DWalls";
                GetAcadStatus(ref objACAD);
                RotBlockAbtXYZ(ref objACAD, InterSectionPoint, ref objblk, 0, StrVal);
                objACAD.Update();
            }
        }
       /// <summary>
       /// Runs two optional interactive passes, one for the outer building boundary and one for the
       /// inner. Each pass repeats until at least one LWPolyline is found on ProEST_ScratchPad
       /// inside the given window, or the user declines. Failures in either pass are swallowed by
       /// the empty catches.
       /// </summary>
       public static void FindExternalWalls(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint)
        {
            try
            {
            AcadLWPolyline AcadPL = null;
            AcadLWPolyline pNewPLine = null;
            object[] objpPLine = null;
            object[] objpobjpPLine = null;
            AcadLine acLine = null;
            AcadSelectionSet pSelectionSet = null;
            double Lineangle = 0.0;
            double Columnlen = 0;
            double clen = 0;
            GetAcadStatus(ref objACAD);
            ManagerLayer(ref objACAD, "ExtWallCL", AcColor.acWhite, TopLeftPoint, BottomRightPoint);

            // These are DXF group codes: 8 filters on layer name and 0 on entity type. Together
            // they select lightweight polylines on ProEST_Column that cross the window.
            short[] sSelType = new short[2];
            object[] sSelFilter = new object[2];
            sSelType[0] = 8;
            sSelFilter[0] = "ProEST_Column";
            sSelType[1] = 0;
            sSelFilter[1] = "LWPolyline";
            GetAcadStatus(ref objACAD);
            SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref pSelectionSet, "SELSET2", sSelType, sSelFilter, TopLeftPoint, BottomRightPoint,AcSelect.acSelectionSetCrossing);
            // Columnlen keeps the largest dimension reported by GetColumnDimensions over all
            // selected columns. It stays 0 when no column is found, and is then rounded to 4
            // decimals before being passed to every SetDirectionsToSunshade call.
            foreach (AcadLWPolyline item in pSelectionSet) {
                GetColumnDimensions(ref objACAD, (AcadEntity)item, out clen);
                if (Columnlen < clen)
                    Columnlen = clen;
            }
            Columnlen = Math.Round(Columnlen, 4);
            Top_View(ref objACAD);
                try
                {
                    GetAcadStatus(ref objACAD);
                    ManagerLayer(ref objACAD, "ScratchPad", AcColor.acMagenta, TopLeftPoint, BottomRightPoint);
                    objACAD.ActiveDocument.ActiveLayer = (objACAD.ActiveDocument).Layers.Item("ProEST_ScratchPad");
                    bool prmpt = false;
                    pSelectionSet = null;
                    // ScratchPad is made the active layer first, so the polylines the user draws
                    // land on the layer the selection below filters on.
                    if (PEWizard.cMsgBox("Click Yes to draw closed polylines along outer face of external columns on the outer boundary of building.") == DialogResult.Yes)
                    {
                        prmpt = true;
                        do
                        {
                            Top_View(ref objACAD);
                            PEWizard.sMsgBox("Do not press OK/Close this message until editing your drawing." + Environment.NewLine + "Current Step: Draw closed polylines along outer face of external columns on the outer boundary of building.");
                            GetAcadStatus(ref objACAD);
                            sSelType = new short[2];
                            sSelFilter = new object[2];
                            sSelType[0] = 8;
                            sSelFilter[0] = "ProEST_ScratchPad";
                            sSelType[1] = 0;
                            sSelFilter[1] = "LWPolyline";
                            SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref pSelectionSet, "SELSETTemp", sSelType, sSelFilter, TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetCrossing);
                            
                            // Finding at least one polyline ends the pass after processing. An
                            // empty selection lets the user draw again or give up.
                            if (pSelectionSet.Count > 0)
                            {
                                prmpt = false;
                                foreach (AcadLWPolyline itemPol in pSelectionSet)
                                {
                                    // The 0.2 offset copy is only a probe. Which way a positive
                                    // offset goes depends on the vertex order, so its area shows
                                    // the winding. A 10×10 square offset inwards gives 9.6×9.6 =
                                    // 92.16, which is less than 100. The copy is deleted either
                                    // way.
                                    objpPLine = (object[])itemPol.Offset(0.2);
                                    pNewPLine = (AcadLWPolyline)objpPLine[0];
                                    AcadPL = itemPol;
                                    // In this outer-boundary pass, PolyLineToCounterClockWise is
                                    // applied when the probe shrinks. The inner-boundary pass
                                    // below does it in the opposite case.
                                    if (pNewPLine.Area < itemPol.Area)
                                    {
                                        pNewPLine.Delete();
                                        PolyLineToCounterClockWise(ref objACAD, ref AcadPL);
                                    }
                                    else {
                                        pNewPLine.Delete();
                                    }
                                    // Exploding yields the segments in order. Arc segments fail
                                    // the AcadLine cast, and the empty catch skips them.
                                    objpobjpPLine = (object[])itemPol.Explode();
                                    for (int item = 0; item < objpobjpPLine.Length; item++)
                                    {
                                        try
                                        {
                                            acLine = (AcadLine)objpobjpPLine[item];
                                            // Angle is in radians from 0 to 2π, rounded to 5
                                            // places like the thresholds so values on a boundary
                                            // compare the same way. The ranges are [0,π/4) or
                                            // ≥7π/4 for Front, [π/4,3π/4) for Right, [3π/4,5π/4)
                                            // for Back and [5π/4,7π/4) for Left. A segment
                                            // pointing along +Y (1.5708) is Right, and one at
                                            // exactly 0.78540 is also Right.
                                            Lineangle = Math.Round(acLine.Angle,5);
                                            if (Lineangle < Math.Round(Math.PI / 4,5) || Lineangle >= Math.Round(7 * Math.PI / 4,5)) SetDirectionsToSunshade(ref objACAD, ref acLine, ref Columnlen, "Front");
                                            else if (Lineangle < Math.Round(3 * Math.PI / 4,5)) SetDirectionsToSunshade(ref objACAD, ref acLine, ref Columnlen, "Right");
                                            else if (Lineangle < Math.Round(5 * Math.PI / 4,5)) SetDirectionsToSunshade(ref objACAD, ref acLine, ref Columnlen, "Back");
                                            else if (Lineangle < Math.Round(7 * Math.PI / 4,5)) SetDirectionsToSunshade(ref objACAD, ref acLine, ref Columnlen, "Left");
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                             else {
                                if (PEWizard.cMsgBox("No External Wall closed polylines are found." + Environment.NewLine + "Click Yes to create External Wall lines?") == System.Windows.Forms.DialogResult.Yes)
                                    prmpt = true;
                                else
                                    prmpt = false;
                            }
                        } while (prmpt);
                        // The layer setup is repeated before the inner-boundary pass, so the
                        // user's new polylines again go onto ScratchPad.
                        GetAcadStatus(ref objACAD);
                        ManagerLayer(ref objACAD, "ScratchPad", AcColor.acMagenta, TopLeftPoint, BottomRightPoint);
                        objACAD.ActiveDocument.ActiveLayer = (objACAD.ActiveDocument).Layers.Item("ProEST_ScratchPad");
                        pSelectionSet = null;
                        if (PEWizard.cMsgBox("Click Yes to draw closed polylines along external face of external columns on the inner boundary of building.") == DialogResult.Yes)
                        {
                            prmpt = true;
                            do
                            {
                                Top_View(ref objACAD);
                                PEWizard.sMsgBox("Do not press OK/Close this message until editing your drawing." + Environment.NewLine + "Current Step: Draw closed polylines along external face of external columns on the inner boundary of building.");
                                GetAcadStatus(ref objACAD);
                                sSelType = new short[2];
                                sSelFilter = new object[2];
                                sSelType[0] = 8;
                                sSelFilter[0] = "ProEST_ScratchPad";
                                sSelType[1] = 0;
                                sSelFilter[1] = "LWPolyline";
                                GetAcadStatus(ref objACAD);
                                SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref pSelectionSet, "SELSETTemp", sSelType, sSelFilter, TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetCrossing);

                                if (pSelectionSet.Count > 0)
                                {
                                    prmpt = false;
                                    foreach (AcadLWPolyline itemPol in pSelectionSet)
                                    {
                                        objpPLine = (object[])itemPol.Offset(0.2);
                                        pNewPLine = (AcadLWPolyline)objpPLine[0];
                                        AcadPL = itemPol;
                                        // This is the reverse of the outer pass: here the polyline
                                        // is reoriented only when the probe grows.
                                        if (pNewPLine.Area < itemPol.Area)
                                        {
                                            //NO PROBLEM ANY DIRECTION THE POLYLINE IS FINE - THIS IS AN INSIDE WALL
                                            pNewPLine.Delete();
                                        }
                                        else {
                                            pNewPLine.Delete();
                                            PolyLineToCounterClockWise(ref objACAD, ref AcadPL);
                                        }
                                        objpobjpPLine = (object[])itemPol.Explode();
                                        for (int item = 0; item < objpobjpPLine.Length; item++)
                                        {
                                            try
                                            {
                                                acLine = (AcadLine)objpobjpPLine[item];
                                                Lineangle = Math.Round(acLine.Angle, 5);
                                                if (Lineangle < Math.Round(Math.PI / 4, 5) || Lineangle >= Math.Round(7 * Math.PI / 4, 5)) SetDirectionsToSunshade(ref objACAD, ref acLine, ref Columnlen, "Front");
                                                else if (Lineangle < Math.Round(3 * Math.PI / 4, 5)) SetDirectionsToSunshade(ref objACAD, ref acLine, ref Columnlen, "Right");
                                                else if (Lineangle < Math.Round(5 * Math.PI / 4, 5)) SetDirectionsToSunshade(ref objACAD, ref acLine, ref Columnlen, "Back");
                                                else if (Lineangle < Math.Round(7 * Math.PI / 4, 5)) SetDirectionsToSunshade(ref objACAD, ref acLine, ref Columnlen, "Left");
                                            }
                                            catch
                                            {
                                            }
                                        }

                                        // The beam centre line layer is switched on before
                                        // selecting. This overload of the selection helper takes
                                        // the boundary polyline itself in place of a window.
                                        AcadSelectionSet IntWallSelectionSet = null;
                                        sSelType = new short[2];
                                        sSelFilter = new object[2];
                                        sSelType[0] = 8;
                                        sSelFilter[0] = "ProEST_BeamCL";
                                        sSelType[1] = 0;
                                        sSelFilter[1] = "Line";
                                        GetAcadStatus(ref objACAD);
                                        ((AcadLayer)((AcadLayers)objACAD.ActiveDocument.Layers).Item("ProEST_BeamCL")).LayerOn = true;
                                        SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref IntWallSelectionSet, "acSelRem", (AcadEntity)itemPol, sSelType, sSelFilter, AcSelect.acSelectionSetCrossing);
                                        DataRow[] SearchRow = null;
                                        ArrayList invalidLines = new ArrayList();
                                        // Every LINE row whose H column equals a selected line's
                                        // handle is removed. Rows.Remove takes the row out of the
                                        // table entirely rather than marking it Deleted.
                                        foreach (AcadLine beam in IntWallSelectionSet)
                                        {
                                            // Is the data rows available in databse? if yes return those data rows into Search Row of dataRow array.
                                            SearchRow = ((DataTable)ProESTMDI.ME.dsbuildingDBase.LINE).Select("H='" + beam.Handle + "'");
                                            foreach (DataRow SearchDr in SearchRow)
                                            {
                                                DataRow delrow = SearchDr;
                                                ((DataTable)ProESTMDI.ME.dsbuildingDBase.LINE).Rows.Remove(delrow);
                                            }
                                        }
                                        // Erase then deletes the same lines from the drawing, so
                                        // the table and the drawing lose them together.
                                        IntWallSelectionSet.Erase();

                                        // The same removal runs for internal wall centre lines
                                        // crossing this boundary, reusing the selection set
                                        // variable and the acSelRem name.
                                        sSelType = new short[2];
                                        sSelFilter = new object[2];
                                        sSelType[0] = 8;
                                        sSelFilter[0] = "ProEST_IntWallCL";
                                        sSelType[1] = 0;
                                        sSelFilter[1] = "Line";
                                        GetAcadStatus(ref objACAD);
                                        ((AcadLayer)((AcadLayers)objACAD.ActiveDocument.Layers).Item("ProEST_IntWallCL")).LayerOn = true;
                                        SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref IntWallSelectionSet, "acSelRem", (AcadEntity)itemPol, sSelType, sSelFilter, AcSelect.acSelectionSetCrossing);
                                        SearchRow = null;
                                        foreach (AcadLine beam in IntWallSelectionSet)
                                        {
                                            // Is the data rows available in databse? if yes return those data rows into Search Row of dataRow array.
                                            SearchRow = ((DataTable)ProESTMDI.ME.dsbuildingDBase.LINE).Select("H='" + beam.Handle + "'");
                                            foreach (DataRow SearchDr in SearchRow)
                                            {
                                                DataRow delrow = SearchDr;
                                                ((DataTable)ProESTMDI.ME.dsbuildingDBase.LINE).Rows.Remove(delrow);
                                            }
                                        }
                                        IntWallSelectionSet.Erase();
                                    }
                                }
                                else
                                {
                                    // An empty selection in the inner pass offers another attempt.
                                    // No ends this pass and the method.
                                    if (PEWizard.cMsgBox("No Internal Wall closed polylines are found." + Environment.NewLine + "Click Yes to create Internal Wall lines?") == System.Windows.Forms.DialogResult.Yes)
                                        prmpt = true;
                                    else
                                        prmpt = false;
                                }
                            } while (prmpt);
                        }
                    }
            }
            catch
            {
                
            }
            }
            catch
            {
            }
        }

       
    }
}
