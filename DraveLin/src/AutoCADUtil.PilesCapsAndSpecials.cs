/*
 * Collects pile and column-cap outlines that the user draws in AutoCAD, records a helical stair
 * flight picked as an arc, and builds stair solids in order to measure their volume. Piles and
 * caps follow the same path. They are drawn on the scratch layer, circles are turned into
 * lightweight polylines, and each polyline is selected by layer and type and then moved to its own
 * layer. Each one is named from the reference lines it crosses and stored as a PLINE row plus a
 * Piles or CAPS row in ProESTMDI.ME.dsbuildingDBase. The FD-row DrawRamp stores an ARC row and a
 * Special row. DrawStair3D later reads those rows back, sweeps a cross-section along per-step arcs
 * and adds the volume from the ARC-row DrawRamp.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Windows = System.Windows.Forms;
using System.Windows.Forms;
using AEC;

namespace DraveLin
{
    partial class AutoCADUtil
    {
        
        #region Pile Methods
        /// <summary>
        /// Runs a single drawing pass. The user draws, closes the blocking message, and every
        /// lightweight polyline on the scratch layer that lies inside or crosses the window becomes
        /// a pile. Any exception ends the method with a warning, and the rows added before it stay
        /// in the dataset.
        /// </summary>
        public static void AddPiles(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint)
        {
            try
            {
                // The defaults come from the first row of the Options table. If that table is
                // empty, this line throws and control goes straight to the warning in the catch.
                PEDefaults.OptionsRow drDefOpt = (PEDefaults.OptionsRow)ProESTMDI.ME.dsDefaults.Options.Rows[0];
                BuildingDBase.PLINERow drPLINE = null;

                // New geometry goes onto the "ProEST_ScratchPad" layer, so the later selection by
                // layer picks up only what was drawn in this step.
                ManagerLayer(ref objACAD, "ScratchPad", AcColor.acMagenta, TopLeftPoint, BottomRightPoint);
                objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_ScratchPad");

                AcadSelectionSet ss = null;
                AcadSelectionSet ssRefName = null;
              
                PEWizard.iMsgBox("Draw your pile(s) in closed polyline or circles as many as you require.");
                List<AEC_AcadSort> htRL = new List<AEC_AcadSort>();
                bool loopDraw = true;
                
                short[] FilterType = new short[2];
                object[] FilterData = new object[2];
                Top_View(ref objACAD);                
                // The modal message stays open while the user edits the drawing. The steps below
                // run only after it is closed.
                if (PEWizard.sMsgBox("Do not press OK/Close this message until editing your drawing.\r\nCurrent Step: Piles.") == DialogResult.OK)
                    loopDraw = false;
                else
                    loopDraw = true;
                Top_View(ref Program.objACAD);                
                // Circles drawn on the scratch layer are turned into lightweight polylines first,
                // so the LWPolyline filter below also catches circular piles.
                ConvertCirclesToLWPolylines(ref objACAD, ref ssRefName, "ProEST_ScratchPad", TopLeftPoint, BottomRightPoint);
                // DXF group code 8 filters by layer name and group code 0 filters by entity type.
                // Together they limit the set to LWPolylines on the scratch layer.
                FilterType[0] = 8;
                FilterData[0] = "ProEST_ScratchPad";
                FilterType[1] = 0;
                FilterData[1] = "LWPolyline";
                GetAcadStatus(ref objACAD);
                // A crossing selection takes entities that lie inside the window or cross its
                // edge.
                SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref ss, "SELSETTemp", FilterType, FilterData, TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetCrossing);
                double[] PID = new double[3];
                object[] oData = null;
                object oName = null;
                object oType = null;
                if (ss.Count > 0)
                {
                    // The reference lines are sorted once for the whole batch. Each entry maps a
                    // key such as "R3" to the name used for the pile.
                    htRL = AECKeySorting(ReferenceNames.htRefLines);                    
                    foreach (AcadLWPolyline objPoly in ss)
                    {
                        try
                        {
                            // Moving the outline off the scratch layer marks it as stored. If the
                            // assignment throws, ManagerLayer is called for "Piles" and the
                            // assignment is tried again. A second failure reaches the outer catch.
                            objPoly.Layer = "ProEST_Piles";
                        }
                        catch
                        {
                            ManagerLayer(ref objACAD, "Piles", AcColor.acCyan, TopLeftPoint, BottomRightPoint);
                            objPoly.Layer = "ProEST_Piles";
                        }

                        FilterType[0] = 8;
                        FilterData[0] = "ProEST_RefLines";
                        FilterType[1] = 0;
                        FilterData[1] = "LINE";
                        GetAcadStatus(ref objACAD);
                        // This overload uses the polyline itself as the boundary. It collects the
                        // LINE entities on "ProEST_RefLines" that cross the outline.
                        SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref ssRefName, "SELSETRefName", objPoly, FilterType, FilterData, AcSelect.acSelectionSetCrossing);
                        string strColName = "";
                        string strPID = "";
                        int itempcount = 0;
                        foreach (AcadLine objline in ssRefName)
                        {
                            // Only the first two reference lines crossing the outline make up the
                            // pile ID, for example "R3R7". Each one's name is appended from its key
                            // in the sorted reference list, for example "A1".
                            if (itempcount < 2)
                            {
                                itempcount++;
                                objline.GetXData("Ref", out oName, out oType);
                                oData = (object[])oType;
                                // Element 1 of the "Ref" extended data holds the reference line's
                                // identifier. Line entities without that data throw an exception,
                                // which ends the whole method with a message.
                                strPID = strPID + "R" + oData[1].ToString();
                                // The key match compares the built "R" string with each trimmed
                                // key. Every matching entry appends its Value, so repeated keys
                                // append the name more than once.
                                foreach (AEC_AcadSort kvp in htRL)
                                {
                                    if ("R" + oData[1].ToString() == kvp.Key.ToString().Trim())
                                        strColName = strColName + kvp.Value.ToString();
                                }
                            }
                        }
                        // The Coordinates array of a lightweight polyline is a flat list of X,Y
                        // pairs. A square with four vertices gives eight numbers,
                        // "x0;y0;x1;y1;x2;y2;x3;y3;". The even indices 0, 2, 4 and 6 read bulges 0
                        // to 3, one bulge per vertex.
                        double[] Coords = (double[])objPoly.Coordinates;//in tow D
                        string strCoords = "";
                        string strBulge = "";
                        int iBulgeIndex = 0;
                        for (int i = 0; i < Coords.Length; i++)
                        {
                            strCoords = strCoords + Coords[i].ToString() + ";";
                            if (i % 2 == 0)
                            {
                                strBulge = strBulge + objPoly.GetBulge(iBulgeIndex) + ";";
                                iBulgeIndex++;
                            }
                        }
                        // A pile that crosses no reference line is named "Pile1", so every such
                        // pile shares that name. When lines cross but none matches a sorted key,
                        // the raw ID such as "R3R7" is used instead.
                        if (strPID=="")
                            strColName = "Pile1";
                        if (strColName == "")
                            strColName = strPID;
                        // The PLINE row keeps the vertex and bulge strings, the entity handle, the
                        // area and the perimeter, so the outline can be rebuilt from the dataset
                        // later.
                        drPLINE = ProESTMDI.ME.dsbuildingDBase.PLINE.AddPLINERow("pile", strCoords, strBulge, objPoly.Handle, objPoly.Area,
                            objPoly.Length, 0, 0, "", "", "", 0, "", 0, 0, 0, 0, 0, false, false, "et", "", true);
 
                        // The Piles row refers to the PLINE row just added and takes RFColumns
                        // from the default options.
                        ProESTMDI.ME.dsbuildingDBase.Piles.AddPilesRow(strColName, -2, 0, 0, "", drPLINE, 0, 0, "pile", "", true, drDefOpt.RFColumns, 0);
                    }                    
                }
            }
            catch
            {                
                PEWizard.wMsgBox(Program.Version + " finds it difficult to store the Piles, so not all of them are stored.");
            }
        }
        #endregion


        #region Pile Methods
        /// <summary>
        /// Works like AddPiles but repeats drawing passes and stores each cap against the floor row
        /// drFD. The CAPS row takes its levels from drFD.BLF and drFD.BLT, and its area, L, B and P
        /// values from the cap's PLINE row.
        /// </summary>
        public static void AddCaps(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint, BuildingDBase.FDRow drFD)
        {
            try
            {
                // This reads the first Options row, which supplies RFBeams for each CAPS row. An
                // empty table throws into the catch below.
                PEDefaults.OptionsRow drDefOpt = (PEDefaults.OptionsRow)ProESTMDI.ME.dsDefaults.Options.Rows[0];
                BuildingDBase.PLINERow drPLINE = null;
                object[] oData = null;
                object oName = null;
                object oType = null;

                ManagerLayer(ref objACAD, "ScratchPad", AcColor.acMagenta, TopLeftPoint, BottomRightPoint);
                objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_ScratchPad");
                AcadSelectionSet ss = null;
                AcadSelectionSet ssRefName = null;
                PEWizard.iMsgBox("Draw your column caps in Polylines or Circles as many as you require.");
                List<AEC_AcadSort> htRL = new List<AEC_AcadSort>();
                bool loopDraw = true;

                // The user may draw in several passes. Each pass that ends with a result other
                // than OK repeats the selection and adds rows for whatever is new on the scratch
                // layer.
                do
                {
                    Top_View(ref objACAD);
                    if (PEWizard.sMsgBox("Do not press OK/Close this message until editing your drawing.\r\nCurrent Step: Column Caps.") == DialogResult.OK)
                        loopDraw = false;
                    else
                        loopDraw = true;

                    // Each pass converts circles again, so circles drawn in a later pass are also
                    // picked up.
                    ConvertCirclesToLWPolylines(ref objACAD, ref ssRefName, "ProEST_ScratchPad", TopLeftPoint, BottomRightPoint);

                    short[] FilterType = new short[2];
                    object[] FilterData = new object[2];
                    FilterType[0] = 8;
                    FilterData[0] = "ProEST_ScratchPad";
                    FilterType[1] = 0;
                    FilterData[1] = "LWPolyline";
                    GetAcadStatus(ref objACAD);
                    // Caps stored in an earlier pass have left the scratch layer, so this
                    // selection finds only new outlines.
                    SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref ss, "SELSETTemp", FilterType, FilterData, TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetCrossing);
                    double[] PID = new double[3];
                    if (ss.Count > 0)
                    {
                        htRL = AECKeySorting(ReferenceNames.htRefLines);
                        foreach (AcadLWPolyline objPoly in ss)
                        {
                            // A stored cap leaves the scratch layer, so a later pass does not
                            // store it again.
                            try
                            {
                                objPoly.Layer = "ProEST_Caps";
                            }
                            catch
                            {
                                ManagerLayer(ref objACAD, "Caps", AcColor.acCyan, TopLeftPoint, BottomRightPoint);
                                objPoly.Layer = "ProEST_Caps";
                                // The next pass is drawn on the scratch layer again.
                                objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_ScratchPad");
                            }
                            FilterType[0] = 8;
                            FilterData[0] = "ProEST_RefLines";
                            FilterType[1] = 0;
                            FilterData[1] = "LINE";

                            GetAcadStatus(ref objACAD);
                            SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref ssRefName, "SELSETRefName", objPoly, FilterType, FilterData, AcSelect.acSelectionSetCrossing);
                            string strColName = "";
                            string strPID = "";
                            // Unlike piles, every crossing reference line adds to the ID. Three
                            // crossing lines give an ID such as "R1R4R9", in the order of the
                            // selection set.
                            foreach (AcadLine objline in ssRefName)
                            {
                                objline.GetXData("Ref", out oName, out oType);
                                oData = (object[])oType;
                                strPID = strPID + "R" + oData[1].ToString();
                                foreach (AEC_AcadSort kvp in htRL)
                                {
                                    if ("R" + oData[1].ToString() == kvp.Key.ToString().Trim())
                                        strColName = strColName + kvp.Value.ToString();
                                }
                            }
                            double[] Coords = (double[])objPoly.Coordinates;//in tow D
                            string strCoords = "";
                            string strBulge = "";
                            int iBulgeIndex = 0;
                            for (int i = 0; i < Coords.Length; i++)
                            {
                                strCoords = strCoords + Coords[i].ToString() + ";";
                                if (i % 2 == 0)
                                {

                                    strBulge = strBulge + objPoly.GetBulge(iBulgeIndex) + ";";
                                    iBulgeIndex++;
                                }
                            }
                            // There is no "Pile1" fallback here. A cap that crosses no reference
                            // line ends up with the name " CAP1".
                            if(strColName=="")
                                strColName = strPID;
                            // The outline is stored the same way as a pile outline, and the CAPS
                            // row below links to it.
                            drPLINE = ProESTMDI.ME.dsbuildingDBase.PLINE.AddPLINERow("pile", strCoords, strBulge, objPoly.Handle, objPoly.Area,
                                objPoly.Length, 0, 0, "", "", "", 0, "", 0, 0, 0, 0, 0, false, false, "et", "", true);
                            // The " CAP1" suffix is added to the name built from the reference
                            // lines. The row's dimensions come from the PLINE row's A, L, B and P
                            // values.
                            ProESTMDI.ME.dsbuildingDBase.CAPS.AddCAPSRow(drFD, strColName + " CAP1", drFD.BLF, drFD.BLT, drPLINE.A, "", drPLINE, "CAP", 0, 0, 0, "Rectangle","","","","",
                                drPLINE.L, drPLINE.B, drPLINE.P, drDefOpt.RFBeams, 0, false, false, true);
                        }
                    }
                } while (loopDraw);
            }
            catch (Exception ex)
            {
               // After the warning the exception is thrown again, so the caller sees the failure.
               // AddPiles, by contrast, only shows its message.
               PEWizard.wMsgBox(Program.Version + " finds it difficult to store the Column Caps, so not all of them are stored.");
               throw ex;                
            }
        }

        #endregion

        #region Stair Methods
        /// <summary>
        /// Records a helical stair. The user picks an arc along the centre of the flight and a base
        /// point, then enters the stair dimensions in a dialog. The result is stored as an ARC row
        /// and a Special row linked to drFd. The loop repeats until an arc is stored or the user
        /// cancels, and errors outside the loop are swallowed.
        /// </summary>
        public static void DrawRamp(ref IAcadApplication objACAD, BuildingDBase.FDRow drFd, object TopLeftPoint, object BottomRightPoint)
        {
            try
            {
                BuildingDBase.PLINERow drPLine = null;
                BuildingDBase.ARCRow drArcRow = null;
                AcadArc ArcSel = null;
                object doubPT = null;
                AcadEntity anEnt = null;
                double[] vRegLevel3 = new double[3];
                double[] vRegLevel3p = new double[3];
                object oPnt = null;
                object msg1 = "Get arc along the center of the stair flight";
                bool loop = true;
                vRegLevel3[0] = 0;
                vRegLevel3[1] = 0;
                vRegLevel3[2] = 0;
                double[] vOInt;
                double[] vO = new double[3];

                PEDefaults.OptionsRow drDefOpt = (PEDefaults.OptionsRow)ProESTMDI.ME.dsDefaults.Options.Rows[0];
                double FlightWidth=0;
                GetAcadStatus(ref objACAD);
                ManagerLayer(ref objACAD, "ScratchPad", AcColor.acMagenta, TopLeftPoint, BottomRightPoint);

                objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_ScratchPad");
                Top_View(ref objACAD);
                PEWizard.iMsgBox("Draw an arc along the center of the stair flight.");
                //----------------------------WARNING MESSAGE ------------------------------
                PEWizard.sMsgBox("Do not press OK/Close this message until you edit the drawing.\r\nCurrent Step: Helical StairCase.");
                //----------------------------WARNING MESSAGE ------------------------------
                do
                {
                    try
                    {
                        Top_View(ref objACAD);
                        PEWizard.iMsgBox("Select arc.");
                        // GetEntity returns the picked object and the pick point. The pick point
                        // is then used as the start of the rubber band for GetPoint.
                        objACAD.ActiveDocument.Utility.GetEntity(out doubPT, out oPnt, msg1.ToString());

                        anEnt = (AcadEntity)doubPT;
                        // Only entities whose ObjectName is "AcDbArc" are accepted. Any other pick
                        // leads to the retry prompt below.
                        if (anEnt.ObjectName == "AcDbArc")
                        {
                            ArcSel = (AcadArc)anEnt;
                            PEWizard.iMsgBox("Select the base point to the arc object.");
                            // The base point marks the end of the arc where the flight starts.
                            // DrawStair3D and the ARC-row DrawRamp compare it, rounded to five
                            // decimals, with the arc's start point to choose the stepping
                            // direction.
                            vRegLevel3p = (double[])objACAD.ActiveDocument.Utility.GetPoint(oPnt, "Select the base point to the arc object");
                            GetAcadStatus(ref objACAD);
                            loop = false;
                            vOInt = (double[])ArcSel.Center;
                            // The ARC row keeps the angles, radius, centre, handle, arc length,
                            // base point and total angle. Both solid builders rebuild their arcs
                            // from these values.
                            drArcRow = ProESTMDI.ME.dsbuildingDBase.ARC.AddARCRow("Helical", ArcSel.StartAngle, ArcSel.EndAngle, ArcSel.Radius,
                                vOInt[0], vOInt[1], vOInt[2], "", "", ArcSel.Handle,ArcSel.ArcLength, 0, 0, 0, "","","","", "",
                                vRegLevel3p[0], vRegLevel3p[1], vRegLevel3p[2], ArcSel.TotalAngle, 0, false, false, true);


                            //--------Using dialog speed to enter total Flood Height and number of steps    
                            ElementDimensions objElementDimension = new ElementDimensions();
                            // The dialog is seeded with the arc length and the floor levels CLF
                            // and CLT. If the dialog is not confirmed with OK, every dimension
                            // stays 0 and the Special row is still added with those zeros.
                            objElementDimension.Elements(ArcSel.ArcLength , drFd.CLF , drFd.CLT);
                            double WaistSlabThick = 0;
                            double WaistSlabWidth=0;
                            double FloodHt = 0;
                            double ActualRiser = 0;
                            if (objElementDimension.ShowDialog() == DialogResult.OK)
                            {
                                FloodHt = objElementDimension.FloorHeight;
                                ActualRiser = objElementDimension.ActualRiser;
                                FlightWidth = objElementDimension.FlightWidth;
                                WaistSlabThick = objElementDimension.WaistSlabTh ;
                                WaistSlabWidth = objElementDimension.WaistSlabWidth ;
                            }
                            //--------------------------------------------------

                            GetAcadStatus(ref objACAD);

                            BuildingDBase.SplStairCaseRow NewParitionRow = null;
                            // The Special row links the ARC row and drFd, with no PLINE row and no
                            // stair-case row. Its levels are CLF and CLT rounded to three
                            // decimals.
                            ProESTMDI.ME.dsbuildingDBase.Special.AddSpecialRow("Helical", "Helical", Math.Round(drFd.CLF,3), Math.Round( drFd.CLT,3), 0,
                                drArcRow, drPLine, drFd, true, 0, 0, 0,
                                FloodHt, ActualRiser, FlightWidth, WaistSlabThick , WaistSlabWidth, 0, 0, 0, 0, drDefOpt.StairCase, NewParitionRow);
                 
                        }

                        else
                        {
                            if (PEWizard.ariMsgBox("Selected object is not an arc. Do you want to Retry.") == DialogResult.Cancel)
                                loop = false;
                        }
                    }
                    catch
                    {
                        // Any exception in the pick, the dialog or the storing leads to the same
                        // retry prompt. Cancel ends the loop.
                        if (PEWizard.ariMsgBox("Selected object is not an arc. Do you want to Retry.") == DialogResult.Cancel)
                            loop = false;
                    }
                } while (loop);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Rebuilds the stored arc at level LF and splits it into LoopArch step arcs. Each step arc
        /// is raised by one step height and used to extrude a copy of a cross-section region, and
        /// the step volumes are summed. The ramp volume from the ARC-row DrawRamp is added, the
        /// total is written to drSpecal.Vol, and the temporary geometry is removed. In this method
        /// B2X serves as the total rise, B2Z as the section width and B2Y as the thickness.
        /// </summary>
        public static void DrawStair3D(ref IAcadApplication objACAD, BuildingDBase.SpecialRow drSpecal, object TopleftPoint, double StdRaiserHt, double TreadWidth)
        {
            BuildingDBase.ARCRow rowArc = drSpecal.ARCRow;
            AcadRegion objreg = null; //this is the inital region 
            AcadRegion objreg1 = null;
            AcadEntity anEnt;
            AcadArc ArcSel =null;
            double[] Coord = new double[3];// this is the centriod of the inital arc object
            double LoopArch;
            double LTreads;
            double LRiser;
            double dblSAngle = 0;
            double PWidth;

            double TotalVolume = 0;
            double WaistSlabThick = drSpecal.B2Y;
            AcadArc Arc1 =null;
            double OfsetCalc =0;

            Arc1 = ConvertARCRowToAcadArc(ref objACAD, ref rowArc);

            // Setting the centre's Z value moves the arc to floor level LF. Coord is then cleared
            // and reused as scratch space.
            Coord = (double[])Arc1.Center;
            Coord[2] = drSpecal.LF;
            Arc1.Center = Coord;
            Coord[0] = 0;
            Coord[1] = 0;
            Coord[2] = 0;            

            AcadEntity[] arrEnt = new AcadEntity[1];
            arrEnt[0] =Arc1  ;

            
            anEnt = (AcadEntity)Arc1;
            if (anEnt.ObjectName == "AcDbArc")
            {
                anEnt = null ;
                ArcSel = Arc1;

                double Floodht = drSpecal.B2Z;
                double Width = drSpecal.B2X;

                double LF = drSpecal.LF;
                double LT = drSpecal.LT;
                string Cat = drSpecal.Cat;
                string Name = drSpecal.Name;
                // The step height is adjusted so that the steps divide the rise exactly, with one
                // step more than the nominal count. For Width 3000 and StdRaiserHt 150: 3000/150 =
                // 20, plus 1 gives 21, and 3000/21 = 142.85714. LoopArch is then
                // round(3000/142.85714) = 21.
                StdRaiserHt = Math.Round(Width / (Math.Round(Width / StdRaiserHt, 0) + 1), 5);
                LoopArch = Convert.ToDouble(Math.Round(Width / StdRaiserHt));
                LRiser = LoopArch;


                // The TreadWidth argument is replaced by the stored arc length divided by the step
                // count.
                TreadWidth = rowArc.L / LRiser;
                GetAcadStatus(ref objACAD);
                // Offsetting by half the width on each side adds the two edge arcs of the flight
                // to model space.
                object[] Offsets = (object[])ArcSel.Offset(Floodht / 2);
                Offsets = (object[])ArcSel.Offset(-Floodht / 2);

                PWidth = (Width / LoopArch);
                // Because dblSAngle is 0, OfsetCalc is 0 and consecutive step arcs meet end to
                // end.
                OfsetCalc = dblSAngle / ArcSel.Radius ;
                // The angle per step is the total sweep divided by the step count. For example, a
                // half turn of π over 21 steps gives about 0.1496 radians per step.
                double Angle = System.Math.Abs(ArcSel.TotalAngle) / LoopArch;

                // The section region is built from the width and thickness once, and each step
                // extrudes a copy of it.
                regionAddFromWH(ref objACAD, Floodht, WaistSlabThick  , out objreg,  TopleftPoint);
                double[] TopLeftPoint = new double[3];
                TopLeftPoint[0] = rowArc.BX ;
                TopLeftPoint[1] = rowArc.BY ;
	            TopLeftPoint[2] = rowArc.BZ  ;
                for (int i = 0; i < LoopArch; i++)
                {
                    double[] Start = (double[])ArcSel.StartPoint;
                    double[] End = (double[])ArcSel.EndPoint;
                    AcadArc Arc2;
                    // If the base point is the arc's start point, step i runs forward from
                    // StartAngle + Angle·i. Otherwise the steps are counted back from the end.
                    // With Angle 0.15 and TotA 1.5, step 0 spans StartAngle + 1.35 to StartAngle +
                    // 1.5.
                    if (Math.Round(TopLeftPoint[0],5) == Math.Round(Start[0],5) && Math.Round(TopLeftPoint[1],5) == Math.Round(Start[1],5))
                         Arc2 = objACAD.ActiveDocument.ModelSpace.AddArc(ArcSel.Center, ArcSel.Radius,
                                ArcSel.StartAngle + Angle * i, ArcSel.StartAngle + Angle * (i + 1) + OfsetCalc);
                    else
                        Arc2 = objACAD.ActiveDocument.ModelSpace.AddArc(ArcSel.Center, ArcSel.Radius,
                               ArcSel.StartAngle  + (rowArc.TotA - Angle*(i+1)) - OfsetCalc , ArcSel.StartAngle + (rowArc.TotA- Angle * (i))  );
                    GetAcadStatus(ref objACAD);
                    Coord = (double[])Arc2.Center;
                    // The step arc starts at level LF, taken from the arc's centre, and is raised
                    // by PWidth·i. With the example above, step 10 sits 1428.57 above LF.
                    Coord[2] = Coord[2] + PWidth * i;
                    Arc2.Move(Arc2.Center, Coord);
                    objreg1 = (AcadRegion)objreg.Copy();
                    // Each step extrudes a fresh copy of the region along its own arc. The step
                    // arc is deleted once its volume has been added.
                    TotalVolume += ExtrudeArcs(ref objACAD, objreg1, Arc2, Floodht, WaistSlabThick, 0).Volume;                    
                    Arc2.Delete();
                }

                rowArc= drSpecal.ARCRow;
                GetAcadStatus(ref objACAD);
                // The ramp volume is added using CY as the flight width, 50 segments per unit of
                // arc length, CX as the thickness and B2X as the rise.
                TotalVolume += DrawRamp(ref objACAD, rowArc, drSpecal.CY, 50, drSpecal.CX, drSpecal.B2X, drSpecal.LF, drSpecal.LT, Program.TopLeftPoint);
                drSpecal.Vol = TotalVolume ;
                // The base arc and the regions are deleted, so only the extruded solids remain in
                // the drawing.
                ArcSel.Delete();
                objreg1.Delete();
                objreg.Delete();
                //--------------------------------------------
            }
        }
        /// <summary>
        /// Builds the sloping waist slab of a curved flight. The arc is split into segments, and a
        /// FlightWidth by Thickness region is extruded along each segment, placed one segment
        /// height higher than the previous one. The method returns the summed volume of the
        /// segments and deletes its temporary arcs and regions.
        /// </summary>
        public static double DrawRamp(ref IAcadApplication objACAD, BuildingDBase.ARCRow drArc, double FlightWidth, double TreadPerMeter, double Thickness, double FloorHeight, double LF, double LT, object TopLeftPoint)
        {
            AcadRegion objReg = null;
            AcadRegion objReg1 = null;
            AcadEntity[] arryEnt = new AcadEntity[1];


            AcadArc ARC1 = null;
            double[] vO = new double[3];
            double vl = 0;

            double[] vO1 = new double[3];
            vO1[0] = Math.Round(drArc.CX, 5);
            vO1[1] = Math.Round(drArc.CY, 5);
            vO1[2] = Math.Round(LF, 5);
            double[] vRegLevel3p = new double[3];
            vRegLevel3p[0] = drArc.BX;
            vRegLevel3p[1] = drArc.BY;
            vRegLevel3p[2] = drArc.BZ;
            vO[0] = 0;
            vO[1] = 0;
            vO[2] = 0;

            // The centre, radius and angles are rounded to five decimals, and the arc is placed at
            // level LF.
            ARC1 = objACAD.ActiveDocument.ModelSpace.AddArc(vO1, Math.Round(drArc.R, 5), Math.Round(drArc.SA, 5), Math.Round(drArc.EA, 5));
            Top_View(ref Program.objACAD);
            GetAcadStatus(ref objACAD);
            int LoopArch;
            Double Floodht = FloorHeight ;
            // The segment count is the arc length times TreadPerMeter, converted to a 16-bit
            // integer with rounding. An arc length of 3.0 with 50 per unit gives 150 segments. A
            // product above 32767 throws an OverflowException.
            LoopArch = System.Convert.ToInt16((drArc.L) * TreadPerMeter);
            double LRiser = (Floodht) / LoopArch;
            double LTreads = (drArc.L) / LoopArch;

            LoopArch = System.Convert.ToInt16((drArc.L) * TreadPerMeter);
            // The rise per segment is the floor height divided by the segment count. A floor
            // height of 3000 over 150 segments gives 20.
            double TH2 = Floodht / LoopArch;
            LRiser = System.Convert.ToDouble(Floodht / LoopArch);
            LTreads = (drArc.L) / LoopArch;

            double dblSAngle;
            int conSeg = LoopArch;
            // The two edge arcs of the flight are added half the flight width either side of the
            // centre arc.
            object[] Offsets = (object[])ARC1.Offset(FlightWidth / 2);
            Offsets = (object[])ARC1.Offset(-FlightWidth / 2);

            int Index = 0;
            // Index is 0, so OfsetCalc is 0 and the segments meet without overlapping.
            double OfsetCalc = Index / ARC1.Radius;
            dblSAngle = Math.Abs(ARC1.TotalAngle) / LoopArch;
            regionAddFromWH(ref objACAD, FlightWidth, Thickness, out objReg, TopLeftPoint);

            GetAcadStatus(ref objACAD);
            for (int i = 0; i < conSeg; i++)
            {
                AcadArc ARC2;
                double[] Start = (double[])ARC1.StartPoint;
                double[] End = (double[])ARC1.EndPoint;
                // The same base-point test as in DrawStair3D decides whether segment i is measured
                // from the start of the arc or back from its end.
                if (Math.Round(vRegLevel3p[0], 5) == Math.Round(Start[0], 5) && Math.Round(vRegLevel3p[1], 5) == Math.Round(Start[1], 5))
                    ARC2 = objACAD.ActiveDocument.ModelSpace.AddArc(ARC1.Center, drArc.R,
                        drArc.SA + dblSAngle * i,
                        drArc.SA + dblSAngle * (i + 1) + OfsetCalc);
                else
                    ARC2 = objACAD.ActiveDocument.ModelSpace.AddArc(ARC1.Center, drArc.R,
                        drArc.SA + (drArc.TotA - dblSAngle * (i + 1)) - OfsetCalc,
                        drArc.SA + (drArc.TotA - dblSAngle * (i)));

                vO = (double[])ARC2.Center;
                // Each segment sits TH2·i above LF and is lowered by one Thickness so that the
                // slab lies under the rise line. With TH2 20 and Thickness 150, segment 10 sits at
                // LF + 50.
                vO[2] = vO[2] + TH2 * i - Thickness;
                ARC2.Move(ARC2.Center, vO);
                // The previous copy is deleted before a new one is made, so at most one region
                // copy exists at any time.
                if (objReg1 != null) objReg1.Delete();
                objReg1 = (AcadRegion)objReg.Copy();
                vl += ExtrudeArcs(ref objACAD, objReg1, ARC2, FlightWidth, Thickness, 0).Volume;
                ARC2.Delete();
            }
            ARC1.Delete();

            objReg.Delete();
            // The segment count must be at least one. With zero segments the loop never runs, and
            // objReg1 is still null when it is deleted here.
            objReg1.Delete();

            // The return value is the sum of the segment volumes. DrawStair3D adds it to the
            // stair's total.
            return vl;
        }
        #endregion
    }
}
