/*
 * Builds a 3D roof solid in AutoCAD for one roof row, and switches the project's 3D layers on or
 * off. ThreeDRoof reads the ridge and slope lines stored for the row's polyline and draws them. It
 * lifts each slope end onto the ridge it meets, then explodes the footprint polyline into base
 * segments. From each base segment and its slopes it makes triangular regions. These regions are
 * extruded along a vertical path and unioned. The summed area and volume are written back to the
 * row, and the construction geometry is deleted. EnableLayers and Disable3D toggle every layer
 * whose name contains one of three fixed fragments and then change the view. ExplodeBlockRef
 * explodes the block references found in a window.
 */
using System;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;

using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace DraveLin
{
    partial class AutoCADUtil
    {
        /// <summary>
        /// Draws the roof solid for drValley and stores its plan-region area in A and its extruded
        /// volume in V. Heights are measured from drValley.LF, and the solid's thickness comes from
        /// drValley.T. Every failure after the polyline is exploded is swallowed, so A and V keep
        /// their old values if the run stops early.
        /// </summary>
        public static void ThreeDRoof(ref IAcadApplication objACAD, BuildingDBase.RoofVallyRow drValley)
        {
            AcadEntity acadObj = null;
            double[] dPoint = new double[3];
            double[] ePoint = new double[3];
            object[] objExplodedPL = null;
            object objExplodedPLRes = null;
            AcadLWPolyline objLWPL = null;
           
            // Ridge lines drawn in model space at their ridge height; slope end points are snapped
            // onto these.
            ArrayList alRidgeBases = new ArrayList();
            AcadLine lineObj = null;
            // Number of decimal places, taken from the first Options row. Every coordinate
            // comparison below rounds to this, so 10.004 and 10.001 count as equal when it is 2.
            int decimalUpto = (int)ProESTMDI.ME.dsDefaults.Options[0].Decimals;
            double[] dLine = null;
            double[] eLine = null;
            double[] dLineNext = null;
            double[] eLineNext = null;
            double[] dLinePrev = null;
            double[] ePLinePrev = null;
            
            ArrayList alSlopes1 = new ArrayList();
            ArrayList alSlopesptsMax = new ArrayList();
            double[] createPoint = new double[3];
            ArrayList alSlopes = new ArrayList();
            // Largest D4 among the ridge rows. It places the extrusion path above the whole roof,
            // e.g. D4 values 3 and 4.5 give 4.5.
            double HighestLinePoint = 0;
            // Ridge rows belong to the roof through SID, which equals the polyline row's ID.
            DataRow[] rows = ProESTMDI.ME.dsbuildingDBase.LINE.Select("Cat='Ridge' and SID='" + drValley.PLINERow.ID + "'");
            //Find the Highest Line Point
            foreach (DataRow row in rows)
            {
                DataRow rw = row;
                dPoint[0] = Convert.ToDouble(rw["SX"]);
                dPoint[1] = Convert.ToDouble(rw["SY"]);
                // A ridge sits D4 above the roof base level LF, and both ends get the same height.
                dPoint[2] = drValley.LF + Convert.ToDouble(rw["D4"]);
                if (HighestLinePoint < Convert.ToDouble(rw["D4"]))
                    HighestLinePoint = Convert.ToDouble(rw["D4"]);
                ePoint[0] = Convert.ToDouble(rw["EX"]);
                ePoint[1] = Convert.ToDouble(rw["EY"]);
                ePoint[2] = drValley.LF + Convert.ToDouble(rw["D4"]);
                alRidgeBases.Add(objACAD.ActiveDocument.ModelSpace.AddLine(dPoint, ePoint));
             
            }

            // Slope rows for the same polyline; they are drawn flat at LF first and raised in the
            // next loop.
            rows = ProESTMDI.ME.dsbuildingDBase.LINE.Select("Cat='Slope' and SID='" + drValley.PLINERow.ID + "'");
            alSlopes1.Clear();
            foreach (DataRow row in rows)
            {
                DataRow rw = row;
                dPoint[0] = Convert.ToDouble(rw["SX"]);
                dPoint[1] = Convert.ToDouble(rw["SY"]);
                dPoint[2] = drValley.LF;
                ePoint[0] = Convert.ToDouble(rw["EX"]);
                ePoint[1] = Convert.ToDouble(rw["EY"]);
                ePoint[2] = drValley.LF;
                alSlopes1.Add(objACAD.ActiveDocument.ModelSpace.AddLine(dPoint, ePoint));

            }

            // Lifts each slope so that it runs from the base up to a ridge. A slope whose end
            // point matches a ridge end in plan, after rounding, takes that ridge end's exact X, Y
            // and Z. The first matching ridge wins.
            foreach (AcadLine lineObj1 in alSlopes1)
            {
                dLine = new double[3];
                eLine = new double[3];
                dLine = lineObj1.StartPoint;
                eLine = lineObj1.EndPoint;
                // Keeps the start on the base level, so that the slope starts on a footprint
                // corner.
                dLine[2] = drValley.LF;
                foreach (AcadLine lineObj2 in alRidgeBases)
                {
                    dLineNext = lineObj2.StartPoint;
                    eLineNext = lineObj2.EndPoint;
    
                    // The end may meet either end of the ridge, so both the ridge's end point and
                    // its start point are tested.
                    if ((Math.Round(eLineNext[0], decimalUpto) == Math.Round(eLine[0], decimalUpto) && Math.Round(eLineNext[1], decimalUpto) == Math.Round(eLine[1], decimalUpto)) || (Math.Round(dLineNext[0], decimalUpto) == Math.Round(eLine[0], decimalUpto) && Math.Round(dLineNext[1], decimalUpto) == Math.Round(eLine[1], decimalUpto)))
                    {
                        if (Math.Round(eLineNext[0], decimalUpto) == Math.Round(eLine[0], decimalUpto) && Math.Round(eLineNext[1], decimalUpto) == Math.Round(eLine[1], decimalUpto))
                        {
                            eLine[0] = eLineNext[0];
                            eLine[1] = eLineNext[1];
                            eLine[2] = eLineNext[2];
                            break;
                        }
                        else if (Math.Round(dLineNext[0], decimalUpto) == Math.Round(eLine[0], decimalUpto) && Math.Round(dLineNext[1], decimalUpto) == Math.Round(eLine[1], decimalUpto))
                        {
                            eLine[0] = dLineNext[0];
                            eLine[1] = dLineNext[1];
                            eLine[2] = dLineNext[2];
                            break;
                        }

                    }                                                

                }

                // The points returned by StartPoint/EndPoint are edited locally, so they must be
                // assigned back for the line to change.
                lineObj1.StartPoint = dLine;
                lineObj1.EndPoint = eLine;
            }

            BuildingDBase.PLINERow lwplDBRow = drValley.PLINERow;
            // GetAcadStatus is called before each model-space operation in this file.
            GetAcadStatus(ref objACAD);
            // Rebuilds the roof footprint as a polyline; setting Elevation to LF puts its segments
            // on the same level as the slope starts.
            objLWPL = ConvertPLineRowToAcadLWPolyline(ref objACAD, ref lwplDBRow, drValley.LF, drValley.LT);
            objLWPL.Elevation = drValley.LF;
            // Explode yields the footprint's segments. Each one is treated as an AcadLine base
            // edge below, and the polyline itself is deleted at the end.
            objExplodedPLRes = objLWPL.Explode();
            objExplodedPL = (object[])objExplodedPLRes;
            //Process Each segment of obtained array
            try
            {
                
                ArrayList newRegion = new ArrayList();
                ArrayList newRegionFilter1 = new ArrayList();
                AcadLine[] objRegionArr = new AcadLine[3];
                AcadLine tmplineObj = null;
                object regionResObj = null;
                object[] regionResObjArr = null;
                ArrayList successRegionsObj = new ArrayList();
                // For each base segment, finds the slopes that start at its ends and turns them
                // into one or two triangular regions.
                foreach (object obtLine in objExplodedPL)
                {
                    newRegion = new ArrayList();
                    newRegionFilter1 = new ArrayList();
                    tmplineObj = (AcadLine)obtLine;
                    getEndPtsLine(tmplineObj, out dLine, out eLine);
                    // The segment is snapped to rounded coordinates and written back, so the
                    // region built from it and the slopes has exactly coincident corners.
                    dLine[0] = Math.Round(dLine[0], decimalUpto);
                    eLine[0] = Math.Round(eLine[0], decimalUpto);
                    dLine[1] = Math.Round(dLine[1], decimalUpto);
                    eLine[1] = Math.Round(eLine[1], decimalUpto);
                    dLine[2] = Math.Round(dLine[2], decimalUpto);
                    eLine[2] = Math.Round(eLine[2], decimalUpto);

                    tmplineObj.StartPoint = dLine;
                    tmplineObj.EndPoint = eLine;

                    //Find base line of roof
                    newRegionFilter1.Add(tmplineObj);
                    // A slope is a candidate when its start matches the segment's start or end in
                    // X, Y and Z. Each slope is rounded and written back the same way as the
                    // segment.
                    foreach (AcadLine line in alSlopes1)
                    {
                        getEndPtsLine(line, out dLinePrev, out ePLinePrev);
                        dLinePrev[0] = Math.Round(dLinePrev[0], decimalUpto);
                        ePLinePrev[0] = Math.Round(ePLinePrev[0], decimalUpto);
                        dLinePrev[1] = Math.Round(dLinePrev[1], decimalUpto);
                        ePLinePrev[1] = Math.Round(ePLinePrev[1], decimalUpto);
                        dLinePrev[2] = Math.Round(dLinePrev[2], decimalUpto);
                        ePLinePrev[2] = Math.Round(ePLinePrev[2], decimalUpto);
                        line.StartPoint = dLinePrev;
                        line.EndPoint = ePLinePrev;
                        if ((Math.Round(dLine[0], decimalUpto) == Math.Round(dLinePrev[0], decimalUpto) && Math.Round(dLine[1], decimalUpto) == Math.Round(dLinePrev[1], decimalUpto) && Math.Round(dLine[2], decimalUpto) == Math.Round(dLinePrev[2], decimalUpto)) ||
                           (Math.Round(eLine[0], decimalUpto) == Math.Round(dLinePrev[0], decimalUpto) && Math.Round(eLine[1], decimalUpto) == Math.Round(dLinePrev[1], decimalUpto) && Math.Round(eLine[2], decimalUpto) == Math.Round(dLinePrev[2], decimalUpto)))
                        {
                            //Now that we've got base line that correspond to the individual line that we're considering...
                            newRegion.Add(line);
                        }
                    }

                    // Exactly two candidates are taken as this segment's two sides.
                    if (newRegion.Count == 2)
                    {
                        newRegionFilter1.Add(newRegion[0]);
                        newRegionFilter1.Add(newRegion[1]);
                    }
                    else if (newRegion.Count > 2)
                    {
                        // With more than two candidates, it looks for a pair that starts at
                        // different corners and ends at the same height. Each such pair replaces
                        // the current sides when the list holds exactly base plus two; otherwise
                        // the pair is appended.
                        for (int i = 0; i < newRegion.Count - 1; i++)
                        {
                            AcadLine Lineobj1 = null, Lineobj2 = null;
                            Lineobj1 = (AcadLine)newRegion[i];
                            dLine = Lineobj1.StartPoint;
                            eLine = Lineobj1.EndPoint;
                            for (int j = i + 1; j < newRegion.Count; j++)
                            {
                                Lineobj2 = (AcadLine)newRegion[j];
                                dLineNext = Lineobj2.StartPoint;
                                eLineNext = Lineobj2.EndPoint;
                                // Different start points in plan mean the two slopes rise from
                                // opposite ends of the base.
                                if (Math.Round(dLineNext[0], decimalUpto) != Math.Round(dLine[0], decimalUpto) || Math.Round(dLineNext[1], decimalUpto) != Math.Round(dLine[1], decimalUpto))
                                {
                                    // Equal end heights mean both slopes reach the same ridge
                                    // level.
                                    if (Math.Round(eLine[2], decimalUpto) == Math.Round(eLineNext[2], decimalUpto))
                                    {
                                        if (newRegionFilter1.Count == 3)
                                        {
                                            newRegionFilter1.RemoveAt(1);//Remove second Item
                                            newRegionFilter1.RemoveAt(1);//Remove Third Item
                                        }

                                        newRegionFilter1.Add(Lineobj1);
                                        newRegionFilter1.Add(Lineobj2);

                                    }
                                }


                            }
                            Lineobj1 = null;
                            Lineobj2 = null;
                        }
                        // Restores the segment's start point, since the pair loop reused dLine for
                        // the slopes.
                        dLine = tmplineObj.StartPoint;
                        eLine = tmplineObj.EndPoint;
                        // No pair was found, so each corner is handled on its own. Slopes are
                        // grouped by the corner they start from, and the highest and
                        // second-highest end in each group are tracked.
                        if (newRegionFilter1.Count < 2)
                        {
                            ArrayList alSameDirectionLines = new ArrayList();
                            ArrayList alDiffDirectionLines = new ArrayList();
                            AcadLine SameMaxLineVal = null, SameMaxPrevLineVal = null;
                            AcadLine DiffMaxLineVal = null, DiffMaxPrevLineVal = null;
                            double[] dBaseLine = null, eBaseLine = null;
                            double[] dPLineNext = null, ePLineNext = null, PLineMaxPrevLineVal = null;
                            foreach (AcadLine line in newRegion)
                            {
                                dBaseLine = tmplineObj.StartPoint;
                                eBaseLine = tmplineObj.EndPoint;
                                dPLineNext = line.StartPoint;
                                ePLineNext = line.EndPoint;
                                // Slopes starting at the segment's start point.
                                if (Math.Round(dBaseLine[0], decimalUpto) == Math.Round(dPLineNext[0], decimalUpto) && Math.Round(dBaseLine[1], decimalUpto) == Math.Round(dPLineNext[1], decimalUpto))
                                {
                                    if (SameMaxLineVal != null)
                                    {
                                        // PLineMaxPrevLineVal holds the end point of the current
                                        // highest slope in this group. A higher end pushes the old
                                        // maximum into second place; otherwise the slope only
                                        // competes for second place.
                                        if (Math.Round(PLineMaxPrevLineVal[2], decimalUpto) < Math.Round(ePLineNext[2], decimalUpto))
                                        {
                                            SameMaxPrevLineVal = SameMaxLineVal;
                                            SameMaxLineVal = line;
                                            PLineMaxPrevLineVal = line.EndPoint;
                                        }
                                        else if (SameMaxPrevLineVal == null || Math.Round(((double[])SameMaxPrevLineVal.EndPoint)[2], decimalUpto) < Math.Round(ePLineNext[2], decimalUpto))
                                        {
                                            // First second-place entry, or a higher one than
                                            // before.
                                            SameMaxPrevLineVal = line;
                                        }
                                    }
                                    else
                                    {
                                        SameMaxLineVal = line;
                                        PLineMaxPrevLineVal = line.EndPoint;
                                    }
                                    alSameDirectionLines.Add(line);
                                }
                                else if (Math.Round(eBaseLine[0], decimalUpto) == Math.Round(dPLineNext[0], decimalUpto) && Math.Round(eBaseLine[1], decimalUpto) == Math.Round(dPLineNext[1], decimalUpto))
                                {
                                    if (DiffMaxLineVal != null)
                                    {
                                        // ePoint is reused here as the end point of the current
                                        // highest slope for the group at the segment's end point.
                                        // It is always set by the else branch before it is first
                                        // compared.
                                        if (Math.Round(ePoint[2], decimalUpto) < Math.Round(ePLineNext[2], decimalUpto))
                                        {
                                            DiffMaxPrevLineVal = DiffMaxLineVal;
                                            DiffMaxLineVal = line;
                                            ePoint = line.EndPoint;
                                        }
                                        else if (DiffMaxPrevLineVal == null || Math.Round(((double[])DiffMaxPrevLineVal.EndPoint)[2], decimalUpto) < Math.Round(ePLineNext[2], decimalUpto))
                                        {
                                            DiffMaxPrevLineVal = line;
                                        }
                                    }
                                    else
                                    {
                                        DiffMaxLineVal = line;
                                        ePoint = line.EndPoint;
                                    }
                                    alDiffDirectionLines.Add(line);
                                }

                            }
                            // With slopes at both corners, the highest one from each corner
                            // becomes this segment's pair of sides.
                            if (alSameDirectionLines.Count >= 1 && alDiffDirectionLines.Count >= 1)
                            {
                                newRegionFilter1.Add(SameMaxLineVal);
                                newRegionFilter1.Add(DiffMaxLineVal);
                            }

                            try
                            {
                                // Two or more slopes at one corner give an extra triangle: the
                                // base, the highest slope and the second-highest slope. A failed
                                // AddRegion is ignored.
                                if (alSameDirectionLines.Count > 1)
                                {
                                    objRegionArr[0] = tmplineObj;
                                    objRegionArr[1] = SameMaxLineVal;
                                    objRegionArr[2] = SameMaxPrevLineVal;
                                    GetAcadStatus(ref objACAD);
                                    regionResObj = objACAD.ActiveDocument.ModelSpace.AddRegion(objRegionArr);
                                    regionResObjArr = (object[])regionResObj;
                                    acadObj = (AcadEntity)regionResObjArr[0];
                                    acadObj.color = ACAD_COLOR.acRed;
                                    successRegionsObj.Add(acadObj);
                                }
                            }
                            catch
                            {
                            }
                            try
                            {
                                // Same extra triangle for the slopes at the segment's end point.
                                if (alDiffDirectionLines.Count > 1)
                                {
                                    objRegionArr[0] = tmplineObj;
                                    objRegionArr[1] = DiffMaxLineVal;
                                    objRegionArr[2] = DiffMaxPrevLineVal;
                                    GetAcadStatus(ref objACAD);
                                    regionResObj = objACAD.ActiveDocument.ModelSpace.AddRegion(objRegionArr);
                                    regionResObjArr = (object[])regionResObj;
                                    acadObj = (AcadEntity)regionResObjArr[0];
                                    acadObj.color = ACAD_COLOR.acRed;
                                    successRegionsObj.Add(acadObj);
                                }
                            }
                            catch
                            {
                            }

                        }
                    }
                    // Builds the main region from base plus sides. If fewer than three lines were
                    // collected, the index access throws and this segment is skipped.
                    try
                    {
                        getEndPtsLine((AcadLine)newRegionFilter1[1], out dLinePrev, out ePLinePrev);
                        getEndPtsLine((AcadLine)newRegionFilter1[2], out dLineNext, out eLineNext);
                        // Both sides end at one point, as with a hip, so base and sides already
                        // close a triangle.
                        if (Math.Round(ePLinePrev[0], decimalUpto) == Math.Round(eLineNext[0], decimalUpto) && Math.Round(ePLinePrev[1], decimalUpto) == Math.Round(eLineNext[1], decimalUpto) && Math.Round(ePLinePrev[2], decimalUpto) == Math.Round(eLineNext[2], decimalUpto))
                        {

                            try
                            {
                                objRegionArr[0] = ((AcadLine)newRegionFilter1[0]);
                                objRegionArr[1] = ((AcadLine)newRegionFilter1[1]);
                                objRegionArr[2] = ((AcadLine)newRegionFilter1[2]);
                                GetAcadStatus(ref objACAD);
                                regionResObj = objACAD.ActiveDocument.ModelSpace.AddRegion(objRegionArr);
                                regionResObjArr = (object[])regionResObj;
                                acadObj = (AcadEntity)regionResObjArr[0];
                                acadObj.color = ACAD_COLOR.acRed;
                                successRegionsObj.Add(acadObj);
                            }
                            catch
                            {
                            }
                        }
                        else if (Math.Round(dLine[0], decimalUpto) == Math.Round(dLinePrev[0], decimalUpto) && Math.Round(dLine[1], decimalUpto) == Math.Round(dLinePrev[1], decimalUpto) && Math.Round(dLine[2], decimalUpto) == Math.Round(dLinePrev[2], decimalUpto))
                        {
                            // Sides end at different points, giving a four-sided face, and side 1
                            // starts at the base start. The face is split by a temporary diagonal
                            // from the base start to side 2's end. The first triangle is the base,
                            // side 2 and that diagonal.
                            objRegionArr[0] = ((AcadLine)newRegionFilter1[0]);
                            objRegionArr[1] = ((AcadLine)newRegionFilter1[2]);
                            GetAcadStatus(ref objACAD);
                            objRegionArr[2] = objACAD.ActiveDocument.ModelSpace.AddLine(dLine, eLineNext);
                            GetAcadStatus(ref objACAD);
                            regionResObj = objACAD.ActiveDocument.ModelSpace.AddRegion(objRegionArr);
                            regionResObjArr = (object[])regionResObj;
                            acadObj = (AcadEntity)regionResObjArr[0];
                            acadObj.color = ACAD_COLOR.acRed;
                            successRegionsObj.Add(acadObj);

                            GetAcadStatus(ref objACAD);
                            // The second triangle is a temporary top edge from side 1's end to
                            // side 2's end, side 1 and the same diagonal still in slot 2.
                            objRegionArr[0] = objACAD.ActiveDocument.ModelSpace.AddLine(ePLinePrev, eLineNext);
                            objRegionArr[1] = (AcadLine)newRegionFilter1[1];
                            GetAcadStatus(ref objACAD);
                            regionResObj = objACAD.ActiveDocument.ModelSpace.AddRegion(objRegionArr);
                            regionResObjArr = (object[])regionResObj;
                            acadObj = (AcadEntity)regionResObjArr[0];
                            acadObj.color = ACAD_COLOR.acRed;
                            successRegionsObj.Add(acadObj);
                            // Removes the two temporary lines; the base and the slopes are deleted
                            // later with their lists.
                            objRegionArr[0].Delete();
                            objRegionArr[2].Delete();
                        }
                        else
                        {

                            // Mirror case, where side 1 starts at the base end. The diagonal runs
                            // from the base start to side 1's end. The first triangle uses side 1,
                            // and the second uses side 2 and the top edge.
                            objRegionArr[0] = ((AcadLine)newRegionFilter1[0]);
                            objRegionArr[1] = ((AcadLine)newRegionFilter1[1]);
                            GetAcadStatus(ref objACAD);
                            objRegionArr[2] = objACAD.ActiveDocument.ModelSpace.AddLine(dLine, ePLinePrev);
                            GetAcadStatus(ref objACAD);
                            regionResObj = objACAD.ActiveDocument.ModelSpace.AddRegion(objRegionArr);
                            regionResObjArr = (object[])regionResObj;
                            acadObj = (AcadEntity)regionResObjArr[0];
                            acadObj.color = ACAD_COLOR.acRed;
                            successRegionsObj.Add(acadObj);

                            GetAcadStatus(ref objACAD);
                            objRegionArr[0] = objACAD.ActiveDocument.ModelSpace.AddLine(ePLinePrev, eLineNext);
                            objRegionArr[1] = (AcadLine)newRegionFilter1[2];
                            GetAcadStatus(ref objACAD);
                            regionResObj = objACAD.ActiveDocument.ModelSpace.AddRegion(objRegionArr);
                            regionResObjArr = (object[])regionResObj;
                            acadObj = (AcadEntity)regionResObjArr[0];
                            acadObj.color = ACAD_COLOR.acRed;
                            successRegionsObj.Add(acadObj);
                            objRegionArr[0].Delete();
                            objRegionArr[2].Delete();
                        }
                    }
                    catch
                    {

                    }
                }
                //Extrude the area and then union the solid.
                double sumArea = 0, sumVolume = 0;
                AcadLine objPath = null; ;
                Acad3DSolid acadObjSolid = null;
                Acad3DSolid acadObjSolidSuccess = null;
                // The path starts 5 units above the highest ridge, over the start point of the
                // last segment handled. It runs straight up by drValley.T. With D4 max 4.5 the
                // path starts at base height + 9.5.
                dLine[2] = dLine[2] + HighestLinePoint + 5;
                eLine[0] = dLine[0];
                eLine[1] = dLine[1];
                eLine[2] = dLine[2] + drValley.T;
                GetAcadStatus(ref objACAD);
                // Each region is swept along this path, so T sets how thick the solid is.
                objPath = objACAD.ActiveDocument.ModelSpace.AddLine(dLine, eLine);
                foreach (AcadRegion acadObj1 in successRegionsObj)
                {
                    GC.Collect();
                    try
                    {
                        // Area is summed per region before extrusion, so a region whose extrusion
                        // fails still counts toward A.
                        sumArea += acadObj1.Area;
                        GetAcadStatus(ref objACAD);
                        // Each solid is coloured red and its volume added to V before any union is
                        // tried.
                        acadObjSolid = objACAD.ActiveDocument.ModelSpace.AddExtrudedSolidAlongPath(acadObj1, objPath);
                        acadObjSolid.color = ACAD_COLOR.acRed;
                        sumVolume += acadObjSolid.Volume;
                        // The first solid becomes the accumulator, and later solids are unioned
                        // into it.
                        if (acadObjSolidSuccess != null)
                        {
                            try
                            {
                                objACAD.Update();
                                GetAcadStatus(ref objACAD);
                                acadObjSolidSuccess.Boolean(AcBooleanType.acUnion, acadObjSolid);
                            }
                            catch
                            {
                                // After a failed union the accumulator is cleared, so the next
                                // solid starts a new accumulated solid.
                                acadObjSolidSuccess = null;
                            }
                        }
                        else
                            acadObjSolidSuccess = acadObjSolid;

                    }
                    catch
                    {

                    }
                    // The region is deleted whether or not its extrusion succeeded; the solids
                    // stay in the drawing.
                    acadObj1.Delete();
                }

                // V and A are written only when the loop completes without an uncaught error.
                drValley.V = sumVolume;
                drValley.A = sumArea;
                objPath.Delete();
                foreach (object tmpobj in alSlopesptsMax)
                {
                    lineObj = tmpobj as AcadLine;
                    lineObj.Delete();
                }
                // The slope lines, exploded segments and footprint polyline were only construction
                // geometry and are removed.
                foreach (object tmpobj in alSlopes1)
                {
                    lineObj = tmpobj as AcadLine;
                    lineObj.Delete();
                }
                foreach (object tmpobj in objExplodedPL)
                {
                    lineObj = tmpobj as AcadLine;
                    lineObj.Delete();
                }
                objLWPL.Delete();
            }
            catch
            {
            }
        }

      
        /// <summary>
        /// Turns on every layer whose name contains one of the three fragments, then switches to
        /// the south-west view through SW_View. Errors are rethrown to the caller.
        /// </summary>
        public static void EnableLayers(ref IAcadApplication objACAD)
        {
            string[] strNameLayers = { "ProEST_Plinth", "ProEST_3D", "ProEST_G" };
            try
            {
                GetAcadStatus(ref objACAD);
                AcadLayer acadLayer = null;
                foreach (AcadLayer layerObj in objACAD.ActiveDocument.Layers)
                {
                    foreach (string name in strNameLayers)
                    {
                        // Contains matches a fragment anywhere in the name, so a layer is also
                        // affected when the fragment appears inside a longer name.
                        if (layerObj.Name.Contains(name))
                        {
                            layerObj.LayerOn = true;
                        }
                    }
                }
                SW_View(ref objACAD);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

      
        /// <summary>
        /// Turns off the same layers as EnableLayers, refreshes the application and returns to the
        /// top view through Top_View. Errors are rethrown.
        /// </summary>
        public static void Disable3D(ref IAcadApplication objACAD)
        {
            string[] strNameLayers = { "ProEST_Plinth", "ProEST_3D", "ProEST_G" };

            try
            {
                GetAcadStatus(ref objACAD);
                foreach (AcadLayer layerObj in objACAD.ActiveDocument.Layers)
                {
                    foreach (string name in strNameLayers)
                    {
                        if (layerObj.Name.Contains(name))
                        {
                            layerObj.LayerOn = false;
                        }
                    }
                }
                // Update refreshes the application after the layers are switched off and before
                // the view change.
                objACAD.Update();
                Top_View(ref objACAD);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
       
      
        /// <summary>
        /// Explodes every block reference (INSERT entity) inside the window given by the two corner
        /// points. Any error is swallowed, so a failed selection or explode leaves the drawing as
        /// far as it got.
        /// </summary>
        public static void ExplodeBlockRef(ref IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint)
        {
            try
            {
                AcadSelectionSet PrevSet = null;
                short[] intGroup = new short[1];

                object[] dataVals = new object[1];
                dataVals[0] = "INSERT";
                GetAcadStatus(ref objACAD);
                // Fills PrevSet through SelectEntitiesOnScreen, using selection set name SELSET,
                // filter INSERT and the window corners.
                SelectEntitiesOnScreen(ref objACAD, ref PrevSet, "SELSET", "INSERT", TopLeftPoint, BottomRightPoint);

                int count = PrevSet.Count;
                // Each selected entity is cast to AcadBlockReference and exploded in turn.
                foreach(AcadBlockReference block in PrevSet)
                {
                    block.Explode();
                }
            }
            catch
            {
            }
        }

    }
        
}
