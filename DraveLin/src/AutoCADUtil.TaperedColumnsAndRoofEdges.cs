/*
 * Builds AutoCAD geometry from building data and writes the results back into the building
 * dataset. ThreeDTaperColumns turns a column's stored outline into a tapered extruded solid and
 * stores its volume in D5. If the taper is too steep, it reports the largest angle that would
 * work. DrawRoof runs an interactive loop: per roof, the user names it, picks a closed boundary
 * polyline, then ridge lines and slope edges. Each of these becomes a PLINE or LINE row tied to
 * the boundary's ID, is labelled, flattened to z 0 and moved to ProEST_RoofLines, and a RoofVally
 * row closes the roof.
 */
using System;
using System.Collections;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using System.Windows.Forms;
using TerrainLib;
namespace DraveLin
{
    partial class AutoCADUtil
    {
        #region Three D of Taper columns
        public static void ThreeDTaperColumns(ref IAcadApplication objACAD, DraveLin.BuildingDBase.FDRow drFd, DraveLin.BuildingDBase.COLRow drCol, int Id)
        {
            DraveLin.BuildingDBase.PLINERow rPline = drCol.PLINERow;
            Acad3DSolid acad3Dsolid = null;
            double[] BasePoint = new double[3];
            double[] NextPoint = new double[3];
            double[] points = new double[3];
            double taperAngle = 0.0;
            double height = 0.0;
            GetAcadStatus(ref objACAD);
            AcadLWPolyline acadPolyline = null;
            AcadRegion acadRegin = null, acadBTM = null;
            Object[] objregion = null;
            // Set insert point
            BasePoint[0] = 0; BasePoint[1] = 0; BasePoint[2] = 0;
            // The outline is rebuilt from the stored vertex row between LF and LT. It is a
            // temporary entity, deleted again once the solid exists.
            acadPolyline = DraveLin.AutoCADUtil.ConvertPLineRowToAcadLWPolyline(ref objACAD, ref rPline, drCol.LF, drCol.LT);
            // for convert Region(Face) from LWPolypline. 
            var tempVar = new AcadEntity[1];
            tempVar[0] = (AcadEntity)acadPolyline;
            AcadEntity[] acadEntity = tempVar;
            // AddRegion takes an entity array and returns an array of regions. The closed outline
            // is expected to give one region, taken from index 0.
            objregion = (object[])((IAcadModelSpace)objACAD.ActiveDocument.ModelSpace).AddRegion(acadEntity);
            acadRegin = (AcadRegion)objregion[0];
            // Ta is held in degrees, and AddExtrudedSolid needs radians.
            taperAngle = drCol.Ta * PI / 180;
            // The extrusion height is the column's own, LT - LF, so both the steepness check and
            // the stored volume are for the whole column.
            height = drCol.LT - drCol.LF;
            points[0] = drCol.CX;
            points[1] = drCol.CY;
            points[2] = drCol.LF;
            //Find the Minimum distance between Two Sides.
            ArrayList arrSide = DraveLin.AutoCADUtil.GetSidesOfColumn(acadPolyline);
            // ArrayList.Sort orders the doubles ascending, so index 0 is the shortest side.
            arrSide.Sort();
            double distMin = (double)arrSide[0];
            // increasion is how far each face moves inward over the full height. Opposite faces
            // meet once it reaches half the shortest side, so only smaller values are extruded.
            // Example: Ta 10°, height 4 gives 0.705; with a shortest side of 2, 0.705 < 1 passes.
            double increasion = System.Math.Tan(taperAngle) * height;
            if (System.Math.Abs(increasion) < distMin / 2)
            {
                // The extrusion works on a copy, so the original region stays available for its
                // centroid and for the final delete.
                acadBTM = (AcadRegion)acadRegin.Copy();
                //For Converting 3D 
                NextPoint = (double[])acadRegin.Centroid;
                BasePoint[0] = NextPoint[0];
                BasePoint[1] = NextPoint[1];
                BasePoint[2] = acadPolyline.Elevation;
                acadBTM.Move(BasePoint, points);
                acad3Dsolid = ((IAcadModelSpace)objACAD.ActiveDocument.ModelSpace).AddExtrudedSolid(acadBTM, height, taperAngle);
                // D5 receives the volume of the tapered solid for the whole column height.
                drCol.D5 = acad3Dsolid.Volume;
                // The temporary copy, region and polyline are removed, leaving only the solid in
                // model space.
                acadBTM.Delete();
                acadRegin.Delete();
                acadPolyline.Delete();
            }
            else
            {
                // The limit is the angle whose tangent is half the shortest side over the height,
                // rounded to 3 decimals and lowered by 0.001 to stay strictly inside. Example:
                // shortest side 2, height 4 gives atan(0.25) = 14.036°, reported as 14.035.
                double a = (System.Math.Round(System.Math.Atan(distMin / (2 * height)) * 180 / PI, 3)) - 0.001;
                string TaAngle = a.ToString();
                PEWizard.wMsgBox(@"Modal error; Revise taper angle to lower value.Your maximum range of taper angle shall fall within  " + TaAngle);
            }
        }
        #endregion
        #region Draw Roof Edges, Ridge lines, Slopes, Roof Vallesi's
        /// <summary>
        /// The roof's foundation ID comes from drFD, falling back to 1 when it is null. RoofMsg is
        /// both the step text and the prefix of the default roof name. Every exception is swallowed
        /// by the outer catch, so a failure just ends the session.
        /// </summary>
        public static void DrawRoof(ref IAcadApplication objACAD, BuildingDBase.FDRow drFD, string RoofMsg)
        {
            try
            {
                object Name = null;
                object obj = null, pickPoint = null;
                AcadLWPolyline acadPoly = null;
                // To get the pick values
                AcadSelectionSet AcadRdglinesSelSet = null;
                double LengthBulge;
                double FLV = 0;
                string strLable = "";
                double[] ptOldLine = new double[3];
                double[] ptNewLine = new double[3];
                double[] SegEndPt1 = new double[3];
                double[] SegEndPt2 = new double[3];
                AcadSelectionSet AcadSlopeEdgeSet = null;
                // Text height and the RFRoof value for every roof come from the first options row.
                PEDefaults.OptionsRow DefaultsRow = (PEDefaults.OptionsRow)ProESTMDI.ME.dsDefaults.Options.Rows[0];
                int Precision;
                bool pos = false;
                Precision = (int)ProESTMDI.ME.dsDefaults.Options[0].Decimals;
                bool check = true;
                BuildingDBase.LINERow Line;
                BuildingDBase.PLINERow Pline;
                BuildingDBase.RoofVallyRow RoofVaRow;
                AutoCADUtil.Top_View(ref objACAD);
                InputBoxResult Retun;
                InputBoxResult inputrs = null;
                // Makes sure a magenta ScratchPad layer exists before any picking starts.
                AutoCADUtil.ManagerLayer(ref Program.objACAD, "ScratchPad", AcColor.acMagenta, Program.TopLeftPoint, Program.BottomRightPoint);
                // Name is the prompt passed to GetEntity for the boundary pick.
                Name = "Pick up boundary Roof Edge Polyline" + Environment.NewLine + "Note:Should be only closed Polyline";
                DraveLin.PEWizard.iMsgBox("Draw closed polyline roof edge boundary,ridge lines,slope edges.");
                // check is shared by both loops. The inner pick loop sets it false to exit, and
                // the closing question sets it again to decide whether another roof follows, so it
                // is true again on entry to the next pick loop.
                do
                {
                    // CountRf numbers roofs across calls; it goes up here and down again when a
                    // roof is abandoned.
                    CountRf++;
                    inputrs = InputBox.Show("Enter name of Roof.", Program.Version, RoofMsg + CountRf.ToString());
                    do
                    {
                        // User to select the PLine
                        try
                        {
                            DraveLin.PEWizard.sMsgBox("Do not press OK/Close this message until editing your drawing." + Environment.NewLine + "Current Step:" + RoofMsg);
                            DraveLin.PEWizard.iMsgBox("Select boundary Roof Edge Boundary Polyline" + Environment.NewLine + "Note:Should be only closed Polyline.");
                            // GetEntity throws if the pick is cancelled or misses. Casting a
                            // non-polyline throws too, and both land in the catch below.
                            objACAD.ActiveDocument.Utility.GetEntity(out obj, out pickPoint, Name);
                            acadPoly = (AcadLWPolyline)obj;
                            // Forcing elevation 0 puts the stored boundary and the later ridge and
                            // slope lines on one base plane.
                            acadPoly.Elevation = 0;
                            check = false;
                        }
                        catch
                        {
                            // Any answer other than Cancel leaves check true and repeats the pick.
                            if (PEWizard.ariMsgBox("Selected boundary roof edge is not a polyline.") == DialogResult.Cancel)
                            {
                                check = false;
                                CountRf--;
                            }
                        }
                    } while (check);
                    try
                    {
                        // LWPolyline coordinates are flat X,Y pairs. The loop stores every value
                        // and one bulge per vertex at each even index. Example: a square gives 8
                        // coordinate values and 4 bulges.
                        double[] arr = (double[])acadPoly.Coordinates;
                        string coords = "";
                        string bulges = "";
                        int j = 0;
                        for (var t = 0; t < arr.Length; t++)
                        {
                            coords = coords + arr[t].ToString() + ";";
                            if (t % 2 == 0)
                            {
                                bulges = bulges + acadPoly.GetBulge(j) + ";";
                                j = j + 1;
                            }
                        }
                        // A fixed value handed to the RoofVally row at the end.
                        LengthBulge = 0.15;
                        GetAcadStatus(ref objACAD);
                        // Add a Polyline in to the Column DataTable
                        Pline = ProESTMDI.ME.dsbuildingDBase.PLINE.AddPLINERow("Roof", coords, bulges, acadPoly.Handle, acadPoly.Area, acadPoly.Length, 0, 0, "", "", "", 0, "",0, 0, 0, acadPoly.Elevation, 0, false, false, "Roof", inputrs.Text,true);
                        try
                        {
                            // SelectionSets.Add throws when the name already exists, so any
                            // leftover set is removed first; failure here, as when none exists, is
                            // ignored.
                            objACAD.ActiveDocument.SelectionSets.Item("SELSET_VL").Delete();
                        }
                        catch
                        {
                        }
                        GetAcadStatus(ref objACAD);
                        AcadSelectionSet AcadRdglinesSelSet12 = objACAD.ActiveDocument.SelectionSets.Add("SELSET_VL");
                        // Fills AcadRdglinesSelSet with the user's line selection under the set
                        // name SELSET_Rdg.
                        AutoCADUtil.SelectEntitiesOnScreenWithMsg(ref objACAD, ref AcadRdglinesSelSet, "SELSET_Rdg", "Line", "s indicating all Ridge lines having same elevation");
                        bool dthreerun = true;
                        bool DdthreConti = true;
                        PEDefaults.OptionsRow FDF = (PEDefaults.OptionsRow)ProESTMDI.ME.dsDefaults.Options.Rows[0];
                        double[] ptFD1 = new double[3];
                        double[] ptFD2 = new double[3];
                        double[] textpoint = new double[3];
                        int cnt = 1;
                        try
                        {
                            do
                            {
                                // With an empty selection the user is asked again. dthreerun stays
                                // true until at least one ridge line has been processed.
                                if (AcadRdglinesSelSet.Count > 0)
                                {
                                    foreach (AcadLine AcadPolyLine in AcadRdglinesSelSet)
                                    {
                                        AcadPolyLine.color = ACAD_COLOR.acCyan;
                                        // Update redraws so the cyan line being asked about is
                                        // visible while the elevation prompt is open.
                                        objACAD.Update();
                                        getEndPtsLine(AcadPolyLine, out ptOldLine, out ptNewLine);
                                        // Each ridge prompt starts from 2; the value finally
                                        // entered is that line's elevation.
                                        FLV = 2;
                                        dthreerun = false;
                                        // pos is set true just before parsing and cleared only
                                        // after a successful parse. Cancel or an empty entry on a
                                        // first prompt keeps the default. After a failed parse,
                                        // the prompt repeats, even on Cancel, until a number is
                                        // parsed.
                                        do
                                        {
                                            Retun = InputBox.Show("Enter ridge line elevation from roof edge.", Program.Version, FLV.ToString("#0.000"));
                                            if (Retun.ReturnCode == DialogResult.OK && Retun.Text!="")
                                            {
                                                try
                                                {
                                                    pos = true;
                                                    FLV = System.Convert.ToDouble(Retun.Text);
                                                    pos = false;
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        } while (pos);

                                        // Set color to RED
                                        strLable = "R" + cnt.ToString();
                                        AcadPolyLine.color = ACAD_COLOR.acRed;
                                        // Get Label contained and inserted
                                        ptFD1 = (double[])AcadPolyLine.StartPoint;
                                        ptFD2 = (double[])AcadPolyLine.EndPoint;
                                        // Labels sit at the midpoint shifted 0.3 in X and Y.
                                        // Example: a line from (0,0) to (10,4) is labelled at
                                        // (5.3,2.3).
                                        textpoint[0] = (ptFD1[0] + ptFD2[0]) / 2 + 0.3;
                                        textpoint[1] = (ptFD1[1] + ptFD2[1]) / 2 + 0.3;
                                        textpoint[2] = 0;
                                        ((IAcadText)((IAcadModelSpace)objACAD.ActiveDocument.ModelSpace).AddText(strLable, textpoint, DefaultsRow.TextSize)).Rotate(textpoint, 0);
                                        GetAcadStatus(ref objACAD);
                                        cnt = cnt + 1;
                                        // The geometry is flattened to z 0; the ridge height is
                                        // kept only as FLV in the LINE row. Writing the points
                                        // back moves the drawn line onto that plane too.
                                        ptOldLine[2] = 0;
                                        ptNewLine[2] = 0;
                                        Line = ProESTMDI.ME.dsbuildingDBase.LINE.AddLINERow("Ridge", ptOldLine[0], ptOldLine[1], ptOldLine[2], ptNewLine[0], ptNewLine[1], ptNewLine[2], "Roof", strLable, AcadPolyLine.Handle, AcadPolyLine.Length, Pline.ID, 0, 0, "", "", "", "", "", 0, 0, 0, FLV, 0, false, false, true);
                                        AcadPolyLine.StartPoint = ptOldLine;
                                        AcadPolyLine.EndPoint = ptNewLine;
                                        try
                                        {
                                            // Assigning a layer that does not exist throws. The
                                            // catch calls ManagerLayer and retries. Once a ridge
                                            // line is on this layer, the slope and boundary
                                            // assignments below, which have no such catch, can use
                                            // it.
                                            AcadPolyLine.Layer = "ProEST_RoofLines";
                                        }
                                        catch
                                        {
                                            AutoCADUtil.ManagerLayer(ref Program.objACAD, "RoofLines", AcColor.acRed, Program.TopLeftPoint, Program.BottomRightPoint);
                                            AcadPolyLine.Layer = "ProEST_RoofLines";
                                        }
                                    }
                                }
                                else
                                {
                                    AutoCADUtil.SelectEntitiesOnScreenWithMsg(ref objACAD, ref AcadRdglinesSelSet, "SELSET_Rdg", "Line", "(s) indicating all Ridge lines having same elevation");
                                }
                            }
                            while (dthreerun);
                            GetAcadStatus(ref objACAD);

                            // Slope edges go through the same select-until-non-empty loop, with
                            // labels restarting at S1.
                            SelectEntitiesOnScreenWithMsg(ref objACAD, ref AcadSlopeEdgeSet, "SelSlopes", "Line", "(s) indicating all Slope Edges");
                            cnt = 1;
                            do
                            {
                                if (AcadSlopeEdgeSet.Count > 0)
                                {
                                    foreach (AcadLine item in AcadSlopeEdgeSet)
                                    {
                                        DdthreConti = false;
                                        strLable = "S" + cnt.ToString();
                                        SegEndPt1 = new double[3];
                                        SegEndPt2 = new double[3];
                                        SegEndPt1 = (double[])item.StartPoint;
                                        SegEndPt2 = (double[])item.EndPoint;
                                        // Add Label if it contains Length
                                        SegEndPt1[2] = 0;
                                        SegEndPt2[2] = 0;
                                        textpoint[0] = (SegEndPt1[0] + SegEndPt2[0]) / 2 + 0.3;
                                        textpoint[1] = (SegEndPt1[1] + SegEndPt2[1]) / 2 + 0.3;
                                        textpoint[2] = 0;
                                        ((IAcadText)((IAcadModelSpace)objACAD.ActiveDocument.ModelSpace).AddText(strLable, textpoint, DefaultsRow.TextSize)).Rotate(textpoint, 0);
                                        // Slope rows carry 0 where ridge rows carry FLV, so only
                                        // ridges record a height.
                                        Line = ProESTMDI.ME.dsbuildingDBase.LINE.AddLINERow("Slope", SegEndPt1[0], SegEndPt1[1], SegEndPt1[2], SegEndPt2[0], SegEndPt2[1], SegEndPt2[2], "Roof", strLable, item.Handle, item.Length, Pline.ID, 0, 0, "", "", "", "", "", 0, 0, 0, 0, 0, false, false, true);
                                        item.StartPoint = SegEndPt1;
                                        item.EndPoint = SegEndPt2;
                                        item.Layer = "ProEST_RoofLines";
                                        cnt++;
                                    }
                                }
                                else
                                {
                                    SelectEntitiesOnScreenWithMsg(ref objACAD, ref AcadSlopeEdgeSet, "SelSlopes", "Line", "(s) indicating all Slope Edges");
                                }
                            } while (DdthreConti);
                        }
                        catch
                        {
                            // A failure during ridge or slope handling abandons this roof number.
                            // The RoofVally row below is still added.
                            CountRf--;
                        }
                        int fd;
                        if (drFD == null)
                        {
                            fd = 1;
                        }
                        else
                        {
                            fd = drFD.ID; 
                        }
                        // FLV here is the elevation entered for the last ridge line processed,
                        // since ridges are selected as sharing one elevation. The boundary
                        // elevation is 0 after the reset at pick time.
                        RoofVaRow = ProESTMDI.ME.dsbuildingDBase.RoofVally.AddRoofVallyRow(Pline.PN, Pline, fd, 0, 0 + FLV, acadPoly.Elevation, 0, 0, LengthBulge, true, DefaultsRow.RFRoof);
                        acadPoly.Layer = "ProEST_RoofLines";
                    }
                    catch
                    {
                        CountRf--;
                    }
                    // Yes repeats the whole sequence with the next roof number; any other answer
                    // ends DrawRoof.
                    if (DraveLin.PEWizard.cMsgBox("Click Yes to create another Roof Structure?") == System.Windows.Forms.DialogResult.Yes) check = true; else check = false;
                } while (check);
            }
            catch { }
        }
        #endregion
    }
}
