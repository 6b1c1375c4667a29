/*
 * Drives AutoCAD through COM to record staircase pits, flights and extra walls in the building
 * dataset, and holds the selection, extended-data and rotation helpers those steps use.
 * AddStairCase and DrawExtraWalls take entities the user picks or selects, write their geometry,
 * handles and generated names as PLINE, LINE, ARC, SLAB, StairCase, WALL and Opens rows, and move
 * or label the entities in the drawing. changeSetXData numbers reference lines in sorted order and
 * fills the shared htRefLine with handle-to-name pairs. GetAcadStatus is called before most
 * AutoCAD calls and blocks until AutoCAD is idle. The rotation helpers stand a flat region or
 * block upright and then turn it about the vertical axis.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using System.Collections;
using System.Collections.Generic;

namespace DraveLin
{
    partial class AutoCADUtil
    {
        /// <summary>
        /// Runs two nested interactive loops: the outer loop picks one pit polyline per pass, and
        /// the inner do-loop picks any number of flight lines for that pit. A single flag,
        /// dStairCase, drives both loops. A good pit pick clears it, the flight prompts set it, and
        /// the "another pit boundary" prompt resets it. drFD supplies the floor levels and widths.
        /// On a "Plinth" floor only the PLINE and LINE rows are written, with no slab or staircase
        /// rows.
        /// </summary>
        public static void AddStairCase(ref IAcadApplication objACAD, BuildingDBase.FDRow drFD)
        {
            AcadEntity e;
            DialogResult dResult;
            ArrayList al = new ArrayList();
            object selection = null;
            object pickedPoint = null;
            int iSlabNO = 0, iLevel = 0, iFlightNo = 0;
            double[] bulges;
            string strCoordinates = "", strBulges = "";
            int intBulgeCount = 0;
            AcadLWPolyline objLWOPLine;
            BuildingDBase.LINERow drLINE;
            double[] dblStart = new double[3];
            double[] dblEnd = new double[3];
            // The first DT row supplies the riser and tread values for every staircase row. The
            // cast runs before any prompt, so at least one DT row must exist.
            BuildingDBase.DTRow drDT = (BuildingDBase.DTRow)ProESTMDI.ME.dsbuildingDBase.DT.Rows[0];

            PEDefaults.OptionsRow drOptions = ProESTMDI.ME.dsDefaults.Options[0];
            bool dStairCase = false;
            if (PEWizard.cMsgBox("Click Yes to draw staircase pit boundary?") == DialogResult.Yes)
            {
                // The picks are moved onto this layer, so it is made first (Add keeps an existing one).
                objACAD.ActiveDocument.Layers.Add("ProEST_StairCaseLines");
                dStairCase = true;
            }
            while (dStairCase)
            {
                try
                {
                    PEWizard.sMsgBox("Do not press OK/Close this message until you edit the drawing." + Environment.NewLine + "Current Step: Draw staircase pit boundary.");
                    GetAcadStatus(ref objACAD);
                    PEWizard.iMsgBox("Select staircase pit boundary.");
                    // The prompt text is stored in pickedPoint and passed as GetEntity's prompt
                    // argument. The call then overwrites pickedPoint with the picked point through
                    // its out parameter.
                    pickedPoint = "Select staircase pit boundary.";

                    objACAD.ActiveDocument.Utility.GetEntity(out selection, out pickedPoint, pickedPoint);
                    e = (AcadEntity)selection;

                    // Only lightweight polylines pass this test. Any other entity type falls to
                    // the retry prompt in the else branch.
                    if (e.ObjectName == "AcDbPolyline")
                    {

                        e.Layer = "ProEST_StairCaseLines";

                        // iLevel counts accepted pits, and iSlabNO stays 0 in this method, so the
                        // names read "Slab0-StairCase 1", "Slab0-StairCase 2" and so on.
                        iLevel++; iFlightNo = 0;

                        // Cleared here so the flight loop below ends unless the user asks for
                        // another flight or a retry.
                        dStairCase = false;
                        al.Add(e);
                        objLWOPLine = (AcadLWPolyline)e;

                        // Coordinates is a flat list of x,y values, two per vertex. Every value
                        // goes into strCoordinates, and each even index adds the bulge of the
                        // vertex that pair starts. For example, a four-vertex pit gives eight
                        // values and four bulges.
                        bulges = (double[])objLWOPLine.Coordinates;
                        // Resetting to null works because string concatenation treats null as
                        // empty, so the first append starts a fresh string for each pit.
                        intBulgeCount = 0; strCoordinates = null; strBulges = null;
                        for (int i = 0; i < bulges.Length; i++)
                        {
                            GetAcadStatus(ref objACAD);
                            strCoordinates += bulges[i].ToString() + ";";
                            if (i % 2 == 0)
                            {
                                strBulges += objLWOPLine.GetBulge(intBulgeCount) + ";";
                                intBulgeCount += 1;
                            }
                        }
                        // The pit is stored as an "SCO" PLINE row holding its handle and the
                        // negated polyline area. The negative area makes the slab deduction below
                        // negative, and the row's ID is later written into each flight's LINE row.
                        BuildingDBase.PLINERow drPLINE = ProESTMDI.ME.dsbuildingDBase.PLINE.AddPLINERow("SCO", strCoordinates, strBulges, objLWOPLine.Handle,
                            -objLWOPLine.Area, objLWOPLine.Length, 0, 0, "Slab" + iSlabNO + "-StairCase " + iLevel, "", "", 1, "", 0, 0, 0, 0, 0, false, false, "G1", "Slab" + iSlabNO + "-StairCase " + iLevel, true);
                        // Plinth floors get no slab deduction. The volume is (SLF - SLT) * area,
                        // with the area negative; for example, SLF 3.15, SLT 3.0 and area -4 give
                        // -0.6.
                        if (drFD.FN != "Plinth")
                            ProESTMDI.ME.dsbuildingDBase.SLAB.AddSLABRow(drFD, drPLINE.Type, drFD.SLF, drFD.SLT, drPLINE.P, drPLINE.A, true, (drFD.SLF - drFD.SLT) * drPLINE.A
                                , "SCO", "", drPLINE, "Staircase Open", drOptions.RFSlab);

                        PEWizard.iMsgBox("Draw staircase flights.");
                        PEWizard.sMsgBox("Do not press OK/Close this message until you edit the drawing." + Environment.NewLine + "Current Step: Draw staircase flights.");
                        GetAcadStatus(ref objACAD);
                        iFlightNo = 0;
                        PEWizard.iMsgBox("Select staircase flight.");
                        do
                        {
                            try
                            {
                                pickedPoint = "Select flight Line";
                                // Uses the same pattern as the pit pick: the prompt goes in
                                // through pickedPoint, and the picked point comes back out in it.
                                objACAD.ActiveDocument.Utility.GetEntity(out selection, out pickedPoint, pickedPoint);
                                e = (AcadEntity)selection;

                                if (e.ObjectName == "AcDbLine")
                                {

                                    e.Layer = "ProEST_StairCaseLines";

                                    // iFlightNo restarts at 0 for each pit, so the first flight of
                                    // the first pit is named "Flight1Of Slab0-StairCase1".
                                    iFlightNo++;
                                    dStairCase = false;
                                    AcadLine objAcadLine = (AcadLine)e;
                                    dblStart = (double[])objAcadLine.StartPoint;
                                    dblEnd = (double[])objAcadLine.EndPoint;
                                    // The StairCase-type LINE row keeps the endpoints, handle,
                                    // length and drPLINE.ID, which ties the flight to its pit.
                                    drLINE = ProESTMDI.ME.dsbuildingDBase.LINE.AddLINERow("StairCase", dblStart[0], dblStart[1], dblStart[2],
                                        dblEnd[0], dblEnd[1], dblEnd[2], "Slab" + iSlabNO + "-StairCase " + iLevel, "Flight" + iFlightNo + "Of Slab" + iSlabNO + "-StairCase" + iLevel, objAcadLine.Handle, objAcadLine.Length, drPLINE.ID,
                                        0, 0, "", "", "", "", "", 0, 0, 0, 0, 0, false, false, true);

                                    // The answer is read before the staircase row is added. After
                                    // a Yes, this flight is still stored, and then the loop asks
                                    // for the next pick.
                                    if (PEWizard.cMsgBox("Click Yes to select another flight?") == DialogResult.Yes)
                                        dStairCase = true;
                                    else dStairCase = false;
                                    if (drFD.FN != "Plinth")
                                    {
                                        // The flight name, GP and length come from the new LINE
                                        // row, widths and levels come from drFD, and riser and
                                        // tread come from drDT. The remaining numbers and strings
                                        // are fixed values.
                                        ProESTMDI.ME.dsbuildingDBase.StairCase.AddStairCaseRow(drFD, drLINE.LN, drLINE.GP, drLINE.L,
                                            drFD.FW, drFD.LW, drFD.CLF, drFD.SLT, drDT.RZR, 1, drDT.TRD, drFD.WSW, drFD.WST, 0.2, 0.6, "Right", "Continuous", 0.08, 0.08,
                                            drLINE, null, drOptions.StairCase, drDT.RZR, 0, true, 0, 0);
                                    }
                                }
                                else
                                {
                                    // On a pick that is not a line, Cancel followed by Yes ends
                                    // flight selection, while Cancel followed by No, or Retry,
                                    // asks for another pick. Any other result leaves dStairCase as
                                    // it was.
                                    dResult = PEWizard.ariMsgBox("Selected object is not a Line, Pick up correct one." + Environment.NewLine + "If not already created draw one to select before pressing RETRY.");
                                    if (dResult == DialogResult.Cancel)
                                    {
                                        if (PEWizard.cMsgBox("Click NO to resume flight selection process.") == DialogResult.Yes)
                                        {
                                            dStairCase = false;
                                        }
                                        else
                                        {
                                            dStairCase = true;
                                        }
                                    }
                                    else if (dResult == DialogResult.Retry)
                                    {
                                        dStairCase = true;
                                    }
                                }
                            }
                            catch
                            {
                                // Any exception from the pick, the cast or the row inserts, such
                                // as a cancelled pick, lands here. It gets the same prompt and the
                                // same flag handling as a wrong entity type.
                                dResult = PEWizard.ariMsgBox("Selected object is not a Line, Pick up correct one." + Environment.NewLine + "If not already created draw one to select before pressing RETRY.");
                                if (dResult == DialogResult.Cancel)
                                {
                                    if (PEWizard.cMsgBox("Click NO to resume flight selection process.") == DialogResult.Yes)
                                    {
                                        dStairCase = false;
                                    }
                                    else
                                    {
                                        dStairCase = true;
                                    }
                                }
                                else if (dResult == DialogResult.Retry)
                                {
                                    dStairCase = true;
                                }
                            }
                        } while (dStairCase);

                        // This overwrites whatever the flight loop left in the flag, so only this
                        // answer decides whether another pit is picked.
                        if (PEWizard.cMsgBox("Click Yes to select another staircase pit boundary?") == DialogResult.Yes)
                            dStairCase = true;
                        else dStairCase = false;
                    }
                    else
                    {
                        // The flag is still true on this path. Any result other than Cancel
                        // followed by Yes therefore repeats the pit pick.
                        dResult = PEWizard.ariMsgBox("Selected object is not a Closed Polyline, Pick up correct one." + Environment.NewLine + "If not already created draw one to select before pressing RETRY.");
                        if (dResult == DialogResult.Cancel)
                        {
                            if (PEWizard.cMsgBox("Click No to resume staircase pit boundary selection process.") == DialogResult.Yes)
                            {
                                dStairCase = false;
                            }
                            else
                            {
                                dStairCase = true;
                            }
                        }
                        else if (dResult == DialogResult.Retry)
                        {
                            dStairCase = true;
                        }
                    }
                }
                catch
                {
                    // Mirrors the handling above: Cancel then Yes ends the pit loop, and Cancel
                    // then No, or Retry, resumes it.
                    dResult = PEWizard.ariMsgBox("Selected object is not a Closed Polyline, Pick up correct one." + Environment.NewLine + "If not already created draw one to select before pressing RETRY.");
                    if (dResult == DialogResult.Cancel)
                    {
                        if (PEWizard.cMsgBox("Click NO to resume staircase pit boundary selection process.") == DialogResult.Yes)
                        {
                            dStairCase = false;
                        }
                        else
                        {
                            dStairCase = true;
                        }
                    }
                    else if (dResult == DialogResult.Retry)
                    {
                        dStairCase = true;
                    }
                }
            }
        }

        /// <summary>
        /// Collects the entities on ProEST_ScratchPad that cross the window between the two points
        /// and gives each the next "Ex.Wall n" name. Lines, arcs and the first segment of each
        /// polyline are stored as LINE or ARC rows, and a rotated text label is placed beside each.
        /// WALL rows, plus Opens rows for lines, are added only when ExternalCall is true, because
        /// only then is drFD looked up. The final catch discards any exception, so a failure
        /// part-way leaves earlier rows and drawing edits in place and skips the clean-up deletes.
        /// </summary>
        public static void DrawExtraWalls(ref IAcadApplication objACAD, string CurrentFloor,
            object TopLeftPoint, object BottomRightPoint, bool ExternalCall)
        {
            try
            {
                GetAcadStatus(ref objACAD);
                Top_View(ref objACAD);
                //create the ScratchPad Layer
                ManagerLayer(ref objACAD, "ScratchPad", AcColor.acMagenta, TopLeftPoint, BottomRightPoint);
                //set the layer to current layer
                objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_ScratchPad");
                //create the selection set variable
                AcadSelectionSet SelSet = null;

                //Declare End Points of Line
                double[] start = new double[3];
                double[] end = new double[3];

                double[] CenterPos = null;
                AcadLine objAcadLine = null;
                AcadArc objAcadArc = null;

                string strLineName = "";

                BuildingDBase.LINERow drLINE = null;
                BuildingDBase.ARCRow drARC = null;

                BuildingDBase.FDRow drFD = null;
                PEDefaults.OptionsRow drOptions = ProESTMDI.ME.dsDefaults.Options[0];

                object entities = null;
                object entityContainer = null;

                double[] dblStart = null, dblEnd = null;
                System.Collections.ArrayList alExplodedLines = new System.Collections.ArrayList();
                System.Collections.ArrayList alSourcePolys = new System.Collections.ArrayList();

                // This is the XData template. Code 1001 names the application "Line", and the
                // second slot is filled per entity with its row ID, using code 1071 for lines and
                // 1070 for arcs.
                short[] sFilterDataxd = new short[2];
                object[] objFilterDataxd = new object[2];
                sFilterDataxd[0] = 1001; objFilterDataxd[0] = "Line";
                object filtertypexd = sFilterDataxd;
                object filterdataxd = objFilterDataxd;

                PEWizard.iMsgBox("Draw Line(s).");
                if (ExternalCall)
                {
                    // CurrentFloor must hold a floor ID as digits. Otherwise Convert.ToInt32
                    // throws and the outer catch ends the method.
                    drFD = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(Convert.ToInt32(CurrentFloor));
                }

                Top_View(ref objACAD);
                PEWizard.sMsgBox("Do not press OK/Close this Dialogbox until editing your drawing." + Environment.NewLine
                    + "Current Step: Draw extra wall lines.");
                //check for AutoCAD application busy status
                GetAcadStatus(ref objACAD);
                // Group code 8 is the layer name, so the selection keeps only entities on
                // ProEST_ScratchPad.
                short[] shtTypes = new short[] { 8 };
                object[] varValues = new object[] { "ProEST_ScratchPad" };

                GetAcadStatus(ref objACAD);
                AcadLWPolyline objAcadLWPoly = null;
                SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref SelSet, "SELSETTemp", shtTypes, varValues,
                    TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetCrossing);

                int iLastWallNo = 0, iWallNo = 0;
                // Finds the highest number among LINE and ARC names containing "Ex.Wall ", so new
                // walls continue the sequence. For example, "Ex.Wall 3" and "Ex.Wall 7" make the
                // next name "Ex.Wall 8". A name whose remainder is not a number throws and stops
                // the method.
                foreach (BuildingDBase.LINERow dr in ProESTMDI.ME.dsbuildingDBase.LINE.Rows)
                {
                    if (dr.LN.Contains("Ex.Wall "))
                    {
                        iWallNo = Convert.ToInt32(dr.LN.Replace("Ex.Wall ", ""));
                        if (iLastWallNo <= iWallNo)
                            iLastWallNo = iWallNo;
                    }
                }
                foreach (BuildingDBase.ARCRow dr in ProESTMDI.ME.dsbuildingDBase.ARC.Rows)
                {
                    if (dr.LN.Contains("Ex.Wall "))
                    {
                        iWallNo = Convert.ToInt32(dr.LN.Replace("Ex.Wall ", ""));
                        if (iLastWallNo <= iWallNo)
                            iLastWallNo = iWallNo;
                    }
                }

                foreach (AcadEntity objAcadEnt in SelSet)
                {
                    // The number advances for every selected entity, including types no branch
                    // below handles, so such entities still use up a number.
                    iLastWallNo++;
                    strLineName = "Ex.Wall " + iLastWallNo;
                    if (objAcadEnt.ObjectName == "AcDbPolyline")
                    {
                        objAcadLWPoly = (AcadLWPolyline)objAcadEnt;
                        // Explode returns new entities and leaves the polyline itself in place.
                        // Both the pieces and the polyline are collected here and deleted after
                        // the loop.
                        entities = objAcadLWPoly.Explode();
                        entityContainer = (object[])entities;
                        alSourcePolys.Add(objAcadLWPoly);
                        int iFirstSeg = alExplodedLines.Count;

                        foreach (object objEnt in (Array)entityContainer)
                        {
                            try
                            {
                                // Pieces that are not lines, such as arcs from bulged segments,
                                // fail the cast and are skipped.
                                objAcadLine = (AcadLine)objEnt;
                                alExplodedLines.Add(objAcadLine);
                            }
                            catch
                            {
                            }
                        }
                        // alExplodedLines keeps the segments of every polyline, so this polyline's
                        // first segment is at iFirstSeg.
                        objAcadLine = (AcadLine)alExplodedLines[iFirstSeg];

                        // Only the polyline's first line segment is stored as the wall. If the
                        // polyline yields no line, the index is out of range and the outer catch
                        // ends the method.
                        getEndPtsLine(objAcadLine, out dblStart, out dblEnd);
                        start[0] = dblStart[0]; start[1] = dblStart[1]; start[2] = dblStart[2];
                        end[0] = dblEnd[0]; end[1] = dblEnd[1]; end[2] = dblEnd[2];

                        drLINE = ProESTMDI.ME.dsbuildingDBase.LINE.AddLINERow("Wall", start[0], start[1], start[2],
                            end[0], end[1], end[2], "", strLineName, objAcadLine.Handle, objAcadLine.Length, 0, 0, 0, "", "", "", "", "", 0, 0, 0, 0, 0, false, false, true);

                        if (ExternalCall)
                        {
                            BuildingDBase.WALLRow drWALL = ProESTMDI.ME.dsbuildingDBase.WALL.AddWALLRow(drFD, "Line",
                                drLINE.ID, drLINE.LN, drFD.WLF, drFD.WLT, drLINE.L, drFD.WT, "", 0, 0, 0, 0, 0,
                                "", "", "", "", "", 0, drOptions.RFHBWall, 0, 0, 0, false, false, true);
                            ProESTMDI.ME.dsbuildingDBase.Opens.AddOpensRow(drFD, drWALL.WN, drWALL, null, drFD.OX, 0, drFD.OW, drFD.OH, drFD.LRO,
                                drFD.LLO, drFD.LH, drFD.SST, drFD.SET, drFD.SP, drLINE.View, false, true, "");
                        }
                    }
                    else if (objAcadEnt.ObjectName == "AcDbLine")
                    {
                        objAcadLine = (AcadLine)objAcadEnt;
                        // Loose lines and arcs are moved to ProEST_IntWallCL and stay in the
                        // drawing, unlike polylines, which are deleted at the end.
                        objAcadLine.Layer = "ProEST_IntWallCL";
                        start = (double[])objAcadLine.StartPoint;
                        end = (double[])objAcadLine.EndPoint;
                        drLINE = ProESTMDI.ME.dsbuildingDBase.LINE.AddLINERow("Wall", start[0], start[1], start[2],
                            end[0], end[1], end[2], "", strLineName, objAcadLine.Handle, objAcadLine.Length, 0, 0, 0, "", "", "", "", "", 0, 0, 0, 0, 0, false, false, true);

                        // The cast to short keeps only the low 16 bits of the LINE row ID. The ID
                        // is written with app name "Line" so the entity can be matched to its row.
                        objFilterDataxd[1] = (short)drLINE.ID;
                        sFilterDataxd[1] = 1071;
                        filtertypexd = sFilterDataxd;
                        filterdataxd = objFilterDataxd;
                        objAcadLine.SetXData(sFilterDataxd, objFilterDataxd);

                        if (ExternalCall)
                        {
                            BuildingDBase.WALLRow drWALL = ProESTMDI.ME.dsbuildingDBase.WALL.AddWALLRow(drFD, "Line",
                                drLINE.ID, drLINE.LN, drFD.WLF, drFD.WLT, drLINE.L, drFD.WT, "", 0, 0, 0, 0, 0,
                                "", "", "", "", "", 0, drOptions.RFHBWall, 0, 0, 0, false, false, true);
                            ProESTMDI.ME.dsbuildingDBase.Opens.AddOpensRow(drFD, drWALL.WN, drWALL, null, drFD.OX, 0, drFD.OW, drFD.OH, drFD.LRO,
                                drFD.LLO, drFD.LH, drFD.SST, drFD.SET, drFD.SP, drLINE.View, false, true, "");
                        }
                    }
                    else if (objAcadEnt.ObjectName == "AcDbArc")
                    {
                        objAcadArc = (AcadArc)objAcadEnt;
                        objAcadArc.Layer = "ProEST_IntWallCL";
                        start = (double[])objAcadArc.StartPoint;
                        end = (double[])objAcadArc.EndPoint;
                        CenterPos = (double[])objAcadArc.Center;
                        // The ARC row keeps the start and end angles, radius, centre and arc
                        // length rather than endpoints. The endpoints are still read above for the
                        // label position.
                        drARC = ProESTMDI.ME.dsbuildingDBase.ARC.AddARCRow("Wall", objAcadArc.StartAngle,
                            objAcadArc.EndAngle, objAcadArc.Radius, CenterPos[0], CenterPos[1], CenterPos[2], "", strLineName, objAcadArc.Handle, objAcadArc.ArcLength
                            , 0, 0, 0, "", "", "", "", "", 0, 0, 0, 0, 0, false, false, true);

                        objFilterDataxd[1] = (short)drARC.ID;
                        sFilterDataxd[1] = 1070;
                        filtertypexd = sFilterDataxd;
                        filterdataxd = objFilterDataxd;
                        objAcadArc.SetXData(sFilterDataxd, objFilterDataxd);

                        if (ExternalCall)
                        {
                            // Arcs get a WALL row but, unlike lines and polylines, no Opens row.
                            ProESTMDI.ME.dsbuildingDBase.WALL.AddWALLRow(drFD, "Arc", drARC.ID,
                                drARC.LN, drFD.WLF, drFD.WLT, drARC.L, drFD.WT, "", 0, 0, 0, 0, 0,
                                "", "", "", "", "", 0, drOptions.RFHBWall, 0, 0, 0, false, false, true);
                        }
                    }

                    // The label anchor is the chord midpoint shifted 0.3 in X and Y, with Z set to
                    // 0. For example, start (0,0) and end (4,2) give (2.3,1.3). For a polyline,
                    // start and end are the ends of its first segment.
                    CenterPos = new double[3];
                    CenterPos[0] = (start[0] + end[0]) / 2 + 0.3;
                    CenterPos[1] = (start[1] + end[1]) / 2 + 0.3;
                    CenterPos[2] = 0;

                    PEDefaults.OptionsRow drLayerAndColor = (PEDefaults.OptionsRow)ProESTMDI.ME.dsDefaults.Options.Rows[0];
                    // AddText places the label on the active layer, so labels land on
                    // ProEST_IntWallCL rather than the scratch layer.
                    objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_IntWallCL");
                    GetAcadStatus(ref objACAD);
                    // A line's label is turned to the line's angle and an arc's label to its start
                    // angle. A polyline's label is not rotated.
                    if (objAcadEnt.ObjectName == "AcDbLine")
                        objACAD.ActiveDocument.ModelSpace.AddText(strLineName, CenterPos, drLayerAndColor.TextSize).Rotate(CenterPos, objAcadLine.Angle - 0);
                    else if (objAcadEnt.ObjectName == "AcDbArc")
                        objACAD.ActiveDocument.ModelSpace.AddText(strLineName, CenterPos, drLayerAndColor.TextSize).Rotate(CenterPos, objAcadArc.StartAngle - 0);
                    else if (objAcadEnt.ObjectName == "AcDbPolyline")
                        objACAD.ActiveDocument.ModelSpace.AddText(strLineName, CenterPos, drLayerAndColor.TextSize).Rotate(CenterPos, 0 - 0);
                }

                // Removes the temporary exploded segments and the source polylines so they are not
                // counted again. alExplodedLines and alSourcePolys cover every polyline
                // processed.
                foreach (AcadLine objAcadline in alExplodedLines)
                    objAcadline.Delete();
                foreach (AcadLWPolyline objPoly in alSourcePolys)
                    objPoly.Delete();
            }
            catch { }
        }

        public static void SelectEntitiesOnScreenWithMsg(ref IAcadApplication objACAD, ref AcadSelectionSet SelSet, string SelSetName
            , string sFilterData, string Msg)
        {
            try
            {
                // Deleting any set with the same name lets Add succeed. A missing set throws, the
                // catch ignores that, and the finally clause creates the set either way.
                objACAD.ActiveDocument.SelectionSets.Item(SelSetName).Delete();
            }
            catch
            {
            }
            finally
            {
                SelSet = objACAD.ActiveDocument.SelectionSets.Add(SelSetName);
            }
            short[] sFilterTypes = new short[1];   // DXF code  for Object type
            object[] objFilterData = new object[1];  //object type string
            // Group code 0 filters by entity type, so sFilterData must be a type name such as
            // "LINE".
            sFilterTypes[0] = 0;
            objFilterData[0] = sFilterData;
            object filtertype = null;
            object filterdata = null;
            filtertype = sFilterTypes;
            filterdata = objFilterData;
            PEWizard.iMsgBox("Select " + sFilterData + Msg);

            Top_View(ref objACAD);
            GetAcadStatus(ref objACAD);
            // Waits for the user's on-screen selection. The caller sees the filled set through the
            // ref parameter.
            SelSet.SelectOnScreen(filtertype, filterdata);
        }

        /// <summary>
        /// Selects LINE entities on ProEST_RefLines that cross the window and orders them with
        /// SortRefLineObjects into the shared alRefLInes. Each line is numbered from 1 in that
        /// order as XData (app "Ref", code 1070), and the shared htRefLine gets a handle-to-name
        /// entry for it. The default name is "R" plus the index, and a pair from htTmp whose key
        /// equals that name replaces it with the pair's value. For example, key "R2" with value "B"
        /// names the second line "B". Both shared collections are cleared first, so they hold only
        /// this call's lines.
        /// </summary>
        public static void changeSetXData(ref IAcadApplication objACAD, Hashtable htTmp, object TopLeftPoint, object BottomRightPoint)
        {
            short[] sFilterTypes = new short[2];   // DXF code  for Object type
            object[] objFilterData = new object[2];  //object type string
            AcadSelectionSet SelSet = null;
            List<AEC_AcadSort> alAcadSort = new List<AEC_AcadSort>();

            sFilterTypes[0] = 8;
            objFilterData[0] = "ProEST_RefLines";
            sFilterTypes[1] = 0;
            objFilterData[1] = "LINE";
            GetAcadStatus(ref objACAD);
            alRefLInes.Clear();
            SelectEntitiesOnScreen_MultipleFilter(ref objACAD, ref SelSet, "SELSET1", sFilterTypes, objFilterData, TopLeftPoint, BottomRightPoint, AcSelect.acSelectionSetCrossing);
            SortRefLineObjects(ref objACAD, ref SelSet, out alRefLInes);
            int iLastIndex = 0;
            htRefLine.Clear();

            //set Extended Data for Ref Lines
            short[] shtTypes = new short[2];
            object[] varValues = new object[2];

            shtTypes[0] = 1001;
            varValues[0] = "Ref";
            object filtershtTypes = shtTypes;
            object filterdatavarValues = varValues;
            string strRefVal = "";

            alAcadSort = AECKeySorting(htTmp);
            GetAcadStatus(ref objACAD);
            foreach (AcadLine acadRefLine in alRefLInes)
            {
                iLastIndex++;
                varValues[1] = (short)iLastIndex;
                shtTypes[1] = 1070;
                filtershtTypes = shtTypes;
                filterdatavarValues = varValues;
                acadRefLine.SetXData(shtTypes, varValues);
                strRefVal = "R" + (iLastIndex).ToString() + "";
                // The comparison uses the current name. After a replacement, later pairs are
                // matched against the new value, not the original "R" name.
                foreach (AEC_AcadSort objAEC_AcadSort in alAcadSort)
                {
                    if (strRefVal.ToString().Trim() == objAEC_AcadSort.Key.ToString().Trim())
                        strRefVal = strRefVal.Replace(strRefVal.ToString().Trim(), objAEC_AcadSort.Value.ToString().Trim());
                }
                htRefLine.Add(acadRefLine.Handle, strRefVal);
            }
        }

        /// <summary>
        /// Polls GetAcadState until AutoCAD reports itself quiescent, showing the message on each
        /// busy pass so the user can press ESC and confirm. It returns false only if a call throws,
        /// and the callers in this class ignore the return value.
        /// </summary>
        public static bool GetAcadStatus(ref IAcadApplication objACAD)
        {
            bool bSuccess = true;
            try
            {
                AcadState acadState;
                do
                {
                    acadState = objACAD.GetAcadState();
                    if (acadState.IsQuiescent == false)
                        PEWizard.iMsgBox("1. Auto CAD Application is busy by your previous action which has to be completed. " + Environment.NewLine + "2. Press ESC key in AutoCAD Application and proceed to OK this message.");
                } while (acadState.IsQuiescent != true);
            }
            catch
            {
                bSuccess = false;
            }
            return bSuccess;
        }

        /// <summary>
        /// Applies two Rotate3D turns, in radians, about axes through BasePoint. The first is 90
        /// degrees about an axis parallel to X, whose second point is BasePoint plus 1 in X, and it
        /// stands a flat region up into a vertical plane. The second is Angle plus pi/2 about the
        /// vertical axis; for example, Angle 0 gives a 90-degree turn about Z. The X turn has to
        /// come first, because 3D rotations applied in the other order give a different result.
        /// </summary>
        public static void RotRegAbtXYZ(ref IAcadApplication objACAD, double[] BasePoint, ref AcadRegion reg, double Angle)
        {
            double[] RotAroundX = new double[3];//point around X
            double[] RotAroundY = new double[3];//point around Y
            double[] RotAroundZ = new double[3];//point around Z
            double[] RotPntTemp = new double[3];

            //rotate around X axis
            RotAroundX[0] = BasePoint[0] + 1;
            RotAroundX[1] = BasePoint[1];
            RotAroundX[2] = BasePoint[2];
            reg.Rotate3D(BasePoint, RotAroundX, (Math.PI / 2));
            objACAD.ZoomExtents();

            //rotate around Z axis
            RotAroundZ[0] = BasePoint[0];
            RotAroundZ[1] = BasePoint[1];
            RotAroundZ[2] = BasePoint[2] + 1;
            GetAcadStatus(ref objACAD);
            reg.Rotate3D(BasePoint, RotAroundZ, (Angle + (Math.PI / 2)));
        }

        /// <summary>
        /// Applies the same two turns as RotRegAbtXYZ, but to a block reference. The Z turn happens
        /// only when StrVal is exactly "left", compared case-sensitively; any other value leaves
        /// the block stood up but not turned.
        /// </summary>
        public static void RotBlockAbtXYZ(ref IAcadApplication objACAD, double[] BasePoint, ref AcadBlockReference reg, double Angle, string StrVal)
        {
            double[] RotAroundX = new double[3];//point around X
            double[] RotAroundY = new double[3];//point around Y
            double[] RotAroundZ = new double[3];//point around Z
            double[] RotPntTemp = new double[3];

            //rotate around X axis
            RotAroundX[0] = BasePoint[0] + 1;
            RotAroundX[1] = BasePoint[1];
            RotAroundX[2] = BasePoint[2];
            reg.Rotate3D(BasePoint, RotAroundX, (Math.PI / 2));
            objACAD.ZoomExtents();
            if (StrVal == "left")
            {
                //rotate around Z axis
                RotAroundZ[0] = BasePoint[0];
                RotAroundZ[1] = BasePoint[1];
                RotAroundZ[2] = BasePoint[2] + 1;
                GetAcadStatus(ref objACAD);
                reg.Rotate3D(BasePoint, RotAroundZ, (Angle + (Math.PI / 2)));
            }
        }

        /// <summary>
        /// Stands the region up like RotRegAbtXYZ, then turns it about Z by the path line's XY
        /// angle minus pi/2. The region's normal then lies along the path, so its plane is
        /// perpendicular to the path. For example, a path running along +Y has angle pi/2 and gets
        /// no Z turn.
        /// </summary>
        public static void RotRegAbtXYZ_90(ref IAcadApplication objACAD, double[] BasePoint, ref AcadRegion reg, ref AcadLine Path)
        {
            double[] RotAroundX = new double[3];//point around X
            double[] RotAroundY = new double[3];//point around Y
            double[] RotAroundZ = new double[3];//point around Z
            double[] RotPntTemp = new double[3];

            //rotate around X axis
            RotAroundX[0] = BasePoint[0] + 1;
            RotAroundX[1] = BasePoint[1];
            RotAroundX[2] = BasePoint[2];
            GetAcadStatus(ref objACAD);
            reg.Rotate3D(BasePoint, RotAroundX, (Math.PI / 2));
            objACAD.ZoomExtents();

            //rotate around Z axis
            RotAroundZ[0] = BasePoint[0];
            RotAroundZ[1] = BasePoint[1];
            RotAroundZ[2] = BasePoint[2] + 1;
            GetAcadStatus(ref objACAD);
            reg.Rotate3D(BasePoint, RotAroundZ, (Path.Angle - (Math.PI / 2)));
        }
    }
}
