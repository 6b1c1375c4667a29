/*
 * Builds 3D staircases in the active AutoCAD drawing from the StairCase rows of one floor: step
 * blocks, flight and landing slabs, a railing and its posts for every named stair. StairCaseDivide
 * walks each stair's flights in row order. For each flight it sizes risers and treads, places
 * steps through AddBlock_step, extrudes a slab region along the flight line and another along a 3D
 * polyline for the landing to the next flight, and records side label segments for flights and
 * landings. From those segments it then works out the railing path and post points, extrudes a
 * railing profile along the path and inserts a post block at each point. A stair marked "Both
 * Sides" runs twice; the second pass skips steps and slabs and only redraws railing and posts on
 * the other side.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using System.Windows.Forms;
using TerrainLib;

namespace DraveLin
{
    partial class AutoCADUtil
    {
        #region Stair Case


        /// <summary>
        /// For each stair name in alNoOfStairs, draws that stair's flights, landings, railing and
        /// posts on CurrentFloor. TopLeftPoint is where slab regions are created before they are
        /// moved into place. RailngHeight lifts the railing path above the flight label lines, and
        /// PipeVol is the volume counted once per post. The computed riser R, tread T, railing
        /// VolPost and post Vol are written back into the rows.
        /// </summary>
        private static void StairCaseDivide(ref IAcadApplication objACAD, int CurrentFloor, object TopLeftPoint, ArrayList alNoOfStairs, AcadAcCmColor color, double RailngHeight,double PipeVol)
        {
            #region Variable Declaration

            AcadLine line0 = null;
            AcadLine line1 = null;
            AcadLine line2 = null;
            AcadRegion Area = null;
            Acad3DPolyline plArea = null;
            BuildingDBase.StairCaseRow arow = null;
            BuildingDBase.StairCaseRow arownext = null;
            double[] ALPnts = new double[5];
            double[] Pnt1 = new double[3];
            double[] Pnt2 = new double[3];
            double[] Pnt3 = new double[3];
            double[] Pnt4 = new double[3];
            double[] Pnts;
            double[] Pntstemp = new double[3];
            double[] Pntstemp1 = new double[3];
            double[] Pntstemp2 = new double[3];

            double TempData = 0;
            double AngleOfLine = 0;
            double Angle_OutPost = 0;
            double Angle_Railings = 0;
            double Angle_NextFlight = 0;
            double NoofRsers = 0;
            double Width = 0;
            double H = 0;
            double LandingDist = 0;
            int Count = 0; 
            int LandingCount = 0;

            #endregion

            Top_View(ref objACAD);

           // Per-pass working lists: flight label segments, landing label segments and post points
           // (AEC_Flights). They are cleared at the start of every pass, so they only hold data
           // for the stair being drawn.
           List< AEC_StairCase>_lstStairCases = new List<AEC_StairCase>();
           List<AEC_StairCaseLanding> _lstLandings = new List<AEC_StairCaseLanding>();
           List<AEC_Flights> _lstFlights = new List<AEC_Flights>();
            
           List<double[]> lstRailingFlightsPnts = new List<double[]>();
           lstRailingFlightsPnts.Clear();

           // Stays 0 on a normal pass. For a "Both Sides" stair it becomes 1 after the first pass,
           // which makes the do-loop repeat once for the opposite side, and 2 after that pass,
           // which ends it.
           int Railing_End_check = 0;

            #region Stair Case Loop

            foreach (string SCN in alNoOfStairs)
            {
                Railing_End_check = 0;
                do
                {
                // Rows of this stair on this floor, in table order. Each row is one flight, and
                // consecutive rows are joined by a landing. The rows are re-read on every pass of
                // the do-loop.
                DataRow[] Parrows = DraveLin.ProESTMDI.ME.dsbuildingDBase.StairCase.Select("GP='" + SCN + "' and FID='" + CurrentFloor + "'");

                _lstFlights.Clear(); _lstStairCases.Clear(); _lstLandings.Clear();

                lstRailingFlightsPnts.Clear();

                #region For Each Flight in the stair case

                for (int Pnum = 0; Pnum < Parrows.Length; Pnum++)
                {
                    arow = (BuildingDBase.StairCaseRow)Parrows[Pnum];

                    try
                    {
                        arownext = null;
                       
                        // On the last flight Pnum + 1 is past the end of the array. The exception
                        // is swallowed and arownext stays null, so the last flight gets no landing
                        // after it.
                        arownext = (BuildingDBase.StairCaseRow)Parrows[Pnum + 1];
                    }
                    catch { }

                    Width = arow.WidTop;
                    H = arow.Hight;


                    #region Flight Algo
                    GetAcadStatus(ref objACAD);

                    // Called for each flight before any step block named arow.SCN is inserted
                    // below.
                    MakeBlock_Step(ref objACAD, color, arow.SCN);


                  // Riser height: the rise LT - LF is split into round(rise / RZR) + 1 equal
                  // risers, with RZR read from the first DT row. Example: a rise of 3.0 and RZR
                  // 0.15 give 20 + 1 = 21 risers, so R = 3 / 21 = 0.14286.
                  arow.R = Math.Round((arow.LT - arow.LF) / (Math.Round((arow.LT - arow.LF) / Convert.ToDouble(ProESTMDI.ME.dsbuildingDBase.DT.Rows[0]["RZR"]), 0) + 1), 5);

                    // NoofRsers comes back to the riser count (21 in the example), and the tread T
                    // is the flight length FL shared over it, so FL 4.2 gives T = 0.2. TempData
                    // keeps the count for the step loops below.
                    NoofRsers = (arow.LT - arow.LF) / arow.R;
                    TempData = NoofRsers;
                    arow.T = arow.FL / TempData;
                    // Flight centre line in 3D, from the line start at floor level LF to the line
                    // end at top level LT. Its Angle drives every sideways offset and rotation
                    // below.
                    Pnt1[0] = arow.LINERow.SX;
                    Pnt1[1] = arow.LINERow.SY;
                    Pnt1[2] = arow.LF;
                    Pnt2[0] = arow.LINERow.EX;
                    Pnt2[1] = arow.LINERow.EY;
                    Pnt2[2] = arow.LT;

                    // Pntstemp walks up the flight one step at a time for steps and continuous
                    // posts. Pntstemp1 walks separately for the "One" and "Two" post spacing.
                    Pntstemp[0] = Pnt1[0];
                    Pntstemp[1] = Pnt1[1];
                    Pntstemp[2] = Pnt1[2];


                     Pntstemp1[0] = Pnt1[0];
                     Pntstemp1[1] = Pnt1[1];
                     Pntstemp1[2] = Pnt1[2];


                     GetAcadStatus(ref objACAD);

                    // line0 stays in model space, because it is the path the flight slab is
                    // extruded along.
                    line0 =
                        (AcadLine)(((AcadModelSpace)
                    (objACAD.ActiveDocument.ModelSpace)))
                    .AddLine((double[])Pnt1, (double[])Pnt2);

                     double[] ST_Lbl = new double[3];
                     double[] ET_Lbl = new double[3];
                     // Side selector: +1 offsets to Angle - 90°, the right of the travel
                     // direction, and -1 offsets to Angle + 90°, the left. For "Both Sides" the
                     // first pass uses the left, and the second pass (Railing_End_check 1) forces
                     // the right.
                     double _vstWidth = 1;

                    

                    if (arow.Side == "Right Side") _vstWidth = 1;
                      else if (arow.Side == "Left Side" || arow.Side == "Both Sides") _vstWidth = -1;



                       if (Railing_End_check == 1)  _vstWidth = 1;


                    


                    // Flight label segment, parallel to the centre line and shifted sideways by
                    // FW/2 - Space. Example: for a line along +X with _vstWidth 1, cos(-90°) = 0
                    // and sin(-90°) = -1, so the segment sits FW/2 - Space lower in Y. These
                    // segments are later intersected with landing segments to find railing
                    // corners.
                    ST_Lbl[0] = Pntstemp[0] + (arow.FW / 2  -  arow.Space) * Math.Cos((((IAcadLine)(((AcadLine)line0)))).Angle - _vstWidth * PI / 2);
                    ST_Lbl[1] = Pntstemp[1] + (arow.FW / 2  -  arow.Space) * Math.Sin((((IAcadLine)(((AcadLine)line0)))).Angle - _vstWidth * PI / 2);
                    ST_Lbl[2] = Pnt1[2];


                    ET_Lbl[0] = Pnt2[0] + (arow.FW / 2  -  arow.Space) * Math.Cos((((IAcadLine)(((AcadLine)line0)))).Angle - _vstWidth * PI / 2);
                    ET_Lbl[1] = Pnt2[1] + (arow.FW / 2  -  arow.Space) * Math.Sin((((IAcadLine)(((AcadLine)line0)))).Angle - _vstWidth * PI / 2);
                    ET_Lbl[2] = Pnt2[2];
                    
                        _lstStairCases.Add(new AEC_StairCase(ST_Lbl, ET_Lbl, "Flights " + Convert.ToString(Pnum), arow.Side));
                  



                    // One pass per riser. It inserts a step block at the cursor, scaled FW × T × R
                    // and turned by Angle - 90°, then moves the cursor one tread along the line
                    // and one riser up. Steps are skipped on the second side pass.
                    for (int Rnum = 0; Rnum < Convert.ToInt32(TempData); Rnum++)
                    {
                        AngleOfLine = (((IAcadLine)(((AcadLine)line0)))).Angle;
                        Angle_OutPost = (AngleOfLine - (Math.PI / 2));

                        GetAcadStatus(ref objACAD);

                        if (Railing_End_check != 1) AddBlock_step(ref objACAD, Pntstemp, arow.SCN, arow.FW, arow.T, arow.R, Angle_OutPost);



                        // "Continuous" puts a post on every step, at the side offset and one riser
                        // above the cursor.
                        if (arow.Post == "Continuous")
                        {
                            _lstFlights.Add(new AEC_Flights(new double[] { Pntstemp[0] + (arow.FW / 2 -  arow.Space) * Math.Cos((((IAcadLine)(((AcadLine)line0)))).Angle - _vstWidth * PI / 2), 
                        Pntstemp[1] + (arow.T/2 )*Math.Sin((((IAcadLine)(((AcadLine)line0)))).Angle)+ (arow.FW / 2  -  arow.Space) * Math.Sin((((IAcadLine)(((AcadLine)line0)))).Angle- _vstWidth * PI/2),
                        Pntstemp[2] + arow.R}));
                        }
                        
                        Pntstemp[0] = Pntstemp[0] + arow.T * Math.Cos((((IAcadLine)(((AcadLine)line0)))).Angle);
                        Pntstemp[1] = Pntstemp[1] + arow.T * Math.Sin((((IAcadLine)(((AcadLine)line0)))).Angle);
                        Pntstemp[2] = Pntstemp[2] + arow.R;


                    }
                    for (int Rnum = 0; Rnum < Convert.ToInt32(TempData); Rnum++)
                    {
                        if (arow.Post == "One")
                        {
                            _lstFlights.Add(new AEC_Flights(new double[] { Pntstemp1[0] + (arow.FW / 2  -  arow.Space) * Math.Cos((((IAcadLine)(((AcadLine)line0)))).Angle - _vstWidth * PI / 2), 
                        Pntstemp1[1] + (arow.T/2 )*Math.Sin((((IAcadLine)(((AcadLine)line0)))).Angle)+ (arow.FW / 2  -  arow.Space) * Math.Sin((((IAcadLine)(((AcadLine)line0)))).Angle- _vstWidth * PI/2),
                        Pntstemp1[2] + arow.R}));


                            Pntstemp1[0] = Pntstemp1[0] + 2 * (arow.T * Math.Cos((((IAcadLine)(((AcadLine)line0)))).Angle));
                            // With "One" the cursor skips two steps and Rnum is bumped once more,
                            // so a post goes on every other step. X, Y and Z all move two steps.
                            Pntstemp1[1] = Pntstemp1[1] + 2 * (arow.T * Math.Sin((((IAcadLine)(((AcadLine)line0)))).Angle));
                            Pntstemp1[2] = Pntstemp1[2] + 2 * (arow.R);
                            Rnum++;
                        }
                        else if (arow.Post == "Two")
                        {
                            _lstFlights.Add(new AEC_Flights(new double[] { Pntstemp1[0] + (arow.FW / 2  -  arow.Space) * Math.Cos((((IAcadLine)(((AcadLine)line0)))).Angle - _vstWidth * PI / 2), 
                        Pntstemp1[1] + (arow.T/2 )*Math.Sin((((IAcadLine)(((AcadLine)line0)))).Angle)+ (arow.FW / 2  -  arow.Space) * Math.Sin((((IAcadLine)(((AcadLine)line0)))).Angle- _vstWidth * PI/2),
                        Pntstemp1[2] + arow.R}));


                            // With "Two" the cursor jumps three treads and three risers, and Rnum
                            // is raised by 2 on top of the loop step, so a post goes on every
                            // third step. Any other Post value adds no step posts in this loop.
                            Pntstemp1[0] = Pntstemp1[0] + 3 * (arow.T * Math.Cos((((IAcadLine)(((AcadLine)line0)))).Angle));
                            Pntstemp1[1] = Pntstemp1[1] + 3 * (arow.T * Math.Sin((((IAcadLine)(((AcadLine)line0)))).Angle));
                            Pntstemp1[2] = Pntstemp1[2] + 3 * (arow.R);
                            Rnum = Rnum + 2;
                        }
                    }

                    object BPnts = null;
                    double[] PStnts1 = null;
                    
                    #region Adding the Flights these by Region

                    // Flight slab: a WSW × WST region is made at TopLeftPoint and moved by its
                    // centroid to the flight start. RotRegAbtXYZ turns it about that point to the
                    // line angle, and it is extruded along line0. The region is then deleted,
                    // leaving only the solid.
                    if (Railing_End_check != 1)
                    {

                        GetAcadStatus(ref objACAD);

                        regionAddFromWH(ref objACAD, arow.WSW, arow.WST, out Area, TopLeftPoint);
                        BPnts = Area.Centroid;
                        PStnts1 = (double[])BPnts;
                        Pntstemp2[0] = (double)PStnts1[0];
                        Pntstemp2[1] = (double)PStnts1[1];
                        Pntstemp2[2] = 0.0;
                        Pnt1[2] = Pnt1[2] - arow.WST / 2; //the region is centred on the point, so it is moved down by half its thickness.

                        Area.Move(Pntstemp2, Pnt1);
                        GetAcadStatus(ref objACAD);
                        RotRegAbtXYZ(ref objACAD, Pnt1, ref Area, (((IAcadLine)(((AcadLine)line0)))).Angle);

                        GetAcadStatus(ref objACAD);
                        ((AcadModelSpace)(objACAD.ActiveDocument.ModelSpace)).AddExtrudedSolidAlongPath(Area, (object)line0);
                        Area.Delete();
                    }

                    #endregion 
                    #endregion


                    #region Adding the Landings these by 3D Pline and Region

                    // Landing between this flight and the next. Both flight lines are redrawn flat
                    // at Z 0 and intersected with both lines extended, to tell a corner landing
                    // from a straight one.
                    if (arownext != null)
                    {

                        Pnt1[0] = arow.LINERow.SX;
                        Pnt1[1] = arow.LINERow.SY;
                        Pnt1[2] = arow.LT;
                        Pnt2[0] = arow.LINERow.EX;
                        Pnt2[1] = arow.LINERow.EY;
                        Pnt2[2] = arow.LT;
                        Pnt3[0] = arownext.LINERow.SX;
                        Pnt3[1] = arownext.LINERow.SY;
                        Pnt3[2] = arow.LT;
                        Pnt4[0] = arownext.LINERow.EX;
                        Pnt4[1] = arownext.LINERow.EY;
                        Pnt4[2] = arow.LT;
                        Pnt1[0] = arow.LINERow.SX;
                        Pnt1[1] = arow.LINERow.SY;
                        Pnt1[2] = 0.0;
                        Pnt2[0] = arow.LINERow.EX;
                        Pnt2[1] = arow.LINERow.EY;
                        Pnt2[2] = 0.0;

                        GetAcadStatus(ref objACAD);

                        line1 =
                        (AcadLine)(((AcadModelSpace)
                        (objACAD.ActiveDocument.ModelSpace)))
                        .AddLine((double[])Pnt1, (double[])Pnt2);

                        Pnt3[0] = arownext.LINERow.SX;
                        Pnt3[1] = arownext.LINERow.SY;
                        Pnt3[2] = 0.0;
                        Pnt4[0] = arownext.LINERow.EX;
                        Pnt4[1] = arownext.LINERow.EY;
                        Pnt4[2] = 0.0;

                        GetAcadStatus(ref objACAD);

                        line2 =
                        (AcadLine)(((AcadModelSpace)
                        (objACAD.ActiveDocument.ModelSpace)))
                        .AddLine((double[])Pnt3, (double[])Pnt4);

                        GetAcadStatus(ref objACAD);

                        Pnts = (double[])line1.IntersectWith(line2, AcExtendOption.acExtendBoth);

                        // The temporary lines are only needed for the intersection and are removed
                        // once it is read.
                        line1.Delete();
                        line2.Delete();

                        TempData = 0;
                        // The corner counts only if it lies past this flight's end, judged by
                        // comparing the X + Y sums of start, end and intersection. TempData then
                        // becomes the flat distance from the flight end to that point. Otherwise
                        // TempData stays 0, as it also does when the lines are parallel and
                        // IntersectWith returns no point.
                        if (Pnts.Length > 0)
                        {
                            double pnt1 = 0, pnt2 = 0, pnt3 = 0;
                            pnt1 = Pnt1[0] + Pnt1[1];
                            pnt2 = Pnt2[0] + Pnt2[1];
                            pnt3 = Pnts[0] + Pnts[1];

                            if ((pnt1 < pnt2 && pnt2 < pnt3) || (pnt2 < pnt1 && pnt2 > pnt3))
                                TempData = (Math.Sqrt((Pnt2[0] - Pnts[0]) * (Pnt2[0] - Pnts[0]) + (Pnt2[1] - Pnts[1]) * (Pnt2[1] - Pnts[1])));

                        }
                        // Straight landing, used when there is no usable corner or the corner is a
                        // flight length or more away. Example: a flight ends at (10,0) along +X
                        // and the next starts at (10,2) along -X. They are parallel, so TempData
                        // is 0. Pnt1 becomes (10 + LW/2, 0) and Pnt2 (10 + LW/2, 2). The joining
                        // line is at 90°, so its ends grow by FW/2 to (10 + LW/2, -FW/2) and (10 +
                        // LW/2, 2 + FW/2).
                        if (TempData == 0 || TempData >= arow.LINERow.L)
                        {
                            GetAcadStatus(ref objACAD);
                            line1 =
                            (AcadLine)(((AcadModelSpace)
                            (objACAD.ActiveDocument.ModelSpace)))
                            .AddLine((double[])Pnt1, (double[])Pnt2);

                            Angle_Railings = line1.Angle;
                            line1.Delete();

                            GetAcadStatus(ref objACAD);
                            line1 =
                            (AcadLine)(((AcadModelSpace)
                            (objACAD.ActiveDocument.ModelSpace)))
                            .AddLine((double[])Pnt3, (double[])Pnt4);

                            Angle_NextFlight = line1.Angle;
                            line1.Delete();

                            Pnt1[0] = arow.LINERow.EX + (arow.LW / 2) * Math.Cos(Angle_Railings);
                            Pnt1[1] = arow.LINERow.EY + (arow.LW / 2) * Math.Sin(Angle_Railings);
                            Pnt1[2] = arow.LT;
                            Pnt2[0] = arownext.LINERow.SX - (arow.LW / 2) * Math.Cos(Angle_NextFlight);
                            Pnt2[1] = arownext.LINERow.SY - (arow.LW / 2) * Math.Sin(Angle_NextFlight);
                            Pnt2[2] = arow.LT;

                            GetAcadStatus(ref objACAD);
                            line1 =
                            (AcadLine)(((AcadModelSpace)
                            (objACAD.ActiveDocument.ModelSpace)))
                            .AddLine((double[])Pnt1, (double[])Pnt2);

                            Angle_Railings = line1.Angle;
                            line1.Delete();

                            Pnt1[0] = Pnt1[0] - (arow.FW / 2) * Math.Cos(Angle_Railings);
                            Pnt1[1] = Pnt1[1] - (arow.FW / 2) * Math.Sin(Angle_Railings);

                            Pnt2[0] = Pnt2[0] + (arow.FW / 2) * Math.Cos(Angle_Railings);
                            Pnt2[1] = Pnt2[1] + (arow.FW / 2) * Math.Sin(Angle_Railings);

                            GetAcadStatus(ref objACAD);
                            line1 =
                            (AcadLine)(((AcadModelSpace)
                            (objACAD.ActiveDocument.ModelSpace)))
                            .AddLine((double[])Pnt1, (double[])Pnt2);

                            // Landing label segment, offset sideways by LW/2 - Space with the same
                            // side selector as the flights. ALPnts then holds the two landing ends
                            // as the extrusion path.
                            double[] LT_Lbl = new double[3];
                            double[] RT_Lbl = new double[3];
                            LT_Lbl[0] = Pnt1[0] + (arow.LW / 2 - arow.Space)   * Math.Cos( (line1.Angle - (_vstWidth * PI/2)));
                            LT_Lbl[1] = Pnt1[1] +  (arow.LW / 2 - arow.Space)* Math.Sin(line1.Angle - (_vstWidth * PI/2 ));
                            LT_Lbl[2] = Pnt1[2];


                            RT_Lbl[0] = Pnt2[0] + (arow.LW / 2 - arow.Space)   * Math.Cos( (line1.Angle - (_vstWidth * PI/2)));
                            RT_Lbl[1] = Pnt2[1] + (arow.LW / 2 - arow.Space)  * Math.Sin(line1.Angle - (_vstWidth * PI/2 ));
                            RT_Lbl[2] = Pnt2[2];



                            _lstLandings.Add(new AEC_StairCaseLanding(LT_Lbl, RT_Lbl, "Landing " +Convert.ToString(Pnum),arow.Side));
                            line1.Delete();

                            ALPnts = new double[6];
                            ALPnts[0] = Pnt1[0];
                            ALPnts[1] = Pnt1[1];
                            ALPnts[2] = Pnt1[2];
                            ALPnts[3] = Pnt2[0];
                            ALPnts[4] = Pnt2[1];
                            ALPnts[5] = Pnt2[2];
                        }
                        else
                        {
                            // Corner landing: the path runs from the next flight's start, through
                            // the corner, to this flight's end, all at the top level LT. Its label
                            // segment joins the two flight ends.
                            ALPnts = new double[9];
                            ALPnts[0] = arownext.LINERow.SX;
                            ALPnts[1] = arownext.LINERow.SY;
                            ALPnts[2] = arow.LT;
                            ALPnts[3] = Pnts[0];
                            ALPnts[4] = Pnts[1];
                            ALPnts[5] = arow.LT;
                            ALPnts[6] = arow.LINERow.EX;
                            ALPnts[7] = arow.LINERow.EY;
                            ALPnts[8] = arow.LT;

                            _lstLandings.Add(new AEC_StairCaseLanding(new double[] { ALPnts[0], ALPnts[1], ALPnts[2] },
                                                                      new double[] { ALPnts[6], ALPnts[7], ALPnts[8] }, "Landing " + Convert.ToString(Pnum),arow.Side));
                        }

                        // Landing slab, skipped on the second side pass. An LW × WST region is
                        // centred on the first path point, lowered by half its thickness, turned
                        // to the direction of the first path segment and extruded along the 3D
                        // polyline.
                        if (Railing_End_check != 1)
                        {



                            GetAcadStatus(ref objACAD);

                            plArea = ((AcadModelSpace)(objACAD.ActiveDocument.ModelSpace)).Add3DPoly((double[])ALPnts);

                            GetAcadStatus(ref objACAD);
                            regionAddFromWH(ref objACAD, arow.LW, arow.WST, out Area, TopLeftPoint);

                            //  points 
                            Pnt1[0] = ALPnts[0];
                            Pnt1[1] = ALPnts[1];
                            Pnt1[2] = ALPnts[2] - arow.WST / 2;  //the region is centred on the point, so it is moved down by half its thickness.
                            BPnts = Area.Centroid;
                            PStnts1 = (double[])BPnts;
                            Pnt2[0] = (double)PStnts1[0];
                            Pnt2[1] = (double)PStnts1[1];
                            Pnt2[2] = 0.0;
                            GetAcadStatus(ref objACAD);
                            Area.Move(Pnt2, Pnt1);

                            Pnt2[0] = ALPnts[3];
                            Pnt2[1] = ALPnts[4];
                            Pnt2[2] = ALPnts[5];
                            GetAcadStatus(ref objACAD);
                            line1 =
                            (AcadLine)(((AcadModelSpace)
                            (objACAD.ActiveDocument.ModelSpace)))
                            .AddLine((double[])Pnt1, (double[])Pnt2);
                            Angle_Railings = line1.Angle;
                            line1.Delete();
                            GetAcadStatus(ref objACAD);
                            RotRegAbtXYZ(ref objACAD, Pnt1, ref Area, Angle_Railings);


                            GetAcadStatus(ref objACAD);

                            ((AcadModelSpace)(objACAD.ActiveDocument.ModelSpace)).AddExtrudedSolidAlongPath(Area, (object)plArea);




                        }
                    }
                    #endregion
                }
                #endregion


                #region Learning about Flights wether those are inclined or not based on the PLINES of the Flights

                // Uses the last flight row's Side. With "Both Sides" this raises the counter and
                // so decides whether the do-loop runs again.
                if (arow.Side == "Both Sides") Railing_End_check++;

                List<double[]> temp_InterSectionPnts = new List<double[]>();
                temp_InterSectionPnts.Clear();

                lstRailingFlightsPnts.Clear();

                // Each landing num1 lies between flights num1 and num1 + 1, and num2 visits both,
                // so the landing label is intersected with each flight label. A landing only
                // exists where a next flight exists, so num2 never runs past _lstStairCases.
                for (int num1 = 0; num1 < _lstLandings.Count; num1++)
                {
                    for (int num2 = num1; num2 <= num1 + 1; num2++)
                    {
                        #region Get Intersection Points

                        Pntstemp = new double[3];
                        Pntstemp = MathFunctions.GetIntersectPointTwoLines2D(_lstStairCases[num2].StPnts, _lstStairCases[num2].EdPnts,
                                                                             _lstLandings[num1].StPnts, _lstLandings[num1].EdPnts, true);



                         // The point takes the flight's start height.
                         Pntstemp[2] = _lstStairCases[num2].StPnts[2];
                        temp_InterSectionPnts.Add(new double[3] { Pntstemp[0], Pntstemp[1], Pntstemp[2] });

                        #endregion

                        if (temp_InterSectionPnts.Count == 2)
                        {
                            // When the second corner arrives, the first is set to its level so the
                            // pair lies flat on the landing.
                            temp_InterSectionPnts[0][2] = temp_InterSectionPnts[1][2];


                            // Condition for the inclined flights

                            if (_lstStairCases[num2].Side == "Left Side" || _lstStairCases[num2].Side == "Both Sides")
                            {
                                // Posts along the flight before the landing, for left or
                                // both-sided stairs. The gap from its label end to the first
                                // corner is split into Count = round(dist / WSpace + 1) parts.
                                // Example: a distance of 3 and WSpace 1 give Count 4 and a spacing
                                // of 0.75. Only the Y coordinate is stepped; even landings step up
                                // in Y and odd ones step down.
                                TempData = (MathFunctions.GetDistTwoPts2D(temp_InterSectionPnts[0], _lstStairCases[num2 - 1].EdPnts));

                                Pnts = new double[3] { _lstStairCases[num2 - 1].EdPnts[0], _lstStairCases[num2 - 1].EdPnts[1], _lstStairCases[num2 - 1].EdPnts[2] };

                                Count = Convert.ToInt32((TempData / arow.WSpace) + 1);

                                for (int Flights2Add = 0; Flights2Add < Count; Flights2Add++)
                                {
                                    #region Case 1 : Posts towards the first intersection
                                    if (num1 % 2 == 0)
                                    {
                                        Pnts[1] = Pnts[1] + Math.Round(TempData / Count, 4);
                                        Pnts[2] = _lstStairCases[num2].StPnts[2];

                                        // The limit is one spacing short of the corner, rounded to
                                        // 3 places, so no post lands on the corner itself, which
                                        // gets its own post below.
                                        if (Math.Round(Pnts[1], 3) <= Math.Round(temp_InterSectionPnts[0][1] - (TempData / Count), 3))
                                        {
                                            _lstFlights.Add(new AEC_Flights(new double[] { Pnts[0], Pnts[1], Pnts[2] }));


                                        }
                               

                                    }

                                    #endregion
                                    #region Case 2: Posts away from the first intersection
                                    else
                                    {
                                        Pnts[1] = Pnts[1] - Math.Round(TempData / Count, 4);
                                        Pnts[2] = _lstStairCases[num2].StPnts[2];

                                        if (Pnts[1] >= temp_InterSectionPnts[0][1])
                                        {
                                            _lstFlights.Add(new AEC_Flights(new double[] { Pnts[0], Pnts[1], Pnts[2] }));

                                        }


                                    }
                                    #endregion
                                }

                                // The second run starts TempData below the second corner in Y and
                                // steps up with the same spacing. Even landings stop one spacing
                                // before that corner, and odd ones stop at the next flight's label
                                // start.
                                Pnts[0] = temp_InterSectionPnts[1][0];
                                Pnts[1] = temp_InterSectionPnts[1][1]-TempData;
                                Pnts[2] = temp_InterSectionPnts[1][2];

                                for (int Flights2Add2 = 0; Flights2Add2 < Count; Flights2Add2++)
                                {
                                    #region Case 3: Posts towards the second intersection
                                    if (num1 % 2 == 0)
                                    {
                                        Pnts[1] = Pnts[1] + Math.Round(TempData / Count, 4);
                                        Pnts[2] = _lstStairCases[num2].StPnts[2];

                                        if (Math.Round(Pnts[1], 3) <= Math.Round(temp_InterSectionPnts[1][1] - (TempData / Count), 3))
                                        {
                                            _lstFlights.Add(new AEC_Flights(new double[] { Pnts[0], Pnts[1], Pnts[2] }));


                                        }

                                    }

                                    #endregion
                                    #region Case 4: Posts up to the start of the flight
                                    else
                                    {
                                        Pnts[1] = Pnts[1] + Math.Round(TempData / Count, 4);

                                        Pnts[2] = _lstStairCases[num2].StPnts[2];

                                        if (Pnts[1] <= _lstStairCases[num2].StPnts[1])
                                        {
                                            _lstFlights.Add(new AEC_Flights(new double[] { Pnts[0], Pnts[1], Pnts[2] }));

                                        }


                                    }
                                    #endregion
                                }

                            }

                             
                            // For the first landing, the railing path also takes the start and end
                            // of the flight before it, so the path begins at the bottom of the
                            // stair.
                            if (num2 == 1)
                            {
                                #region Add Railing PLine (1-2)

                                lstRailingFlightsPnts.Add(new double[3] { _lstStairCases[num2 - 1].StPnts[0], _lstStairCases[num2 - 1].StPnts[1],
                                                                          _lstStairCases[num2 - 1].StPnts[2] + RailngHeight });
                                lstRailingFlightsPnts.Add(new double[3] { _lstStairCases[num2 - 1].EdPnts[0], _lstStairCases[num2 - 1].EdPnts[1],
                                                                          _lstStairCases[num2 - 1].EdPnts[2] + RailngHeight });

                                #endregion
                            }

                            // The railing path gains the two corners and the next flight's start
                            // and end, each lifted by RailngHeight, so consecutive landings add
                            // their points in travel order.
                            lstRailingFlightsPnts.Add(new double[3] { temp_InterSectionPnts[0][0], temp_InterSectionPnts[0][1], temp_InterSectionPnts[0][2] + RailngHeight });
                            lstRailingFlightsPnts.Add(new double[3] { temp_InterSectionPnts[1][0], temp_InterSectionPnts[1][1], temp_InterSectionPnts[1][2] + RailngHeight });
                            lstRailingFlightsPnts.Add(new double[3] { _lstStairCases[num2].StPnts[0], _lstStairCases[num2].StPnts[1], _lstStairCases[num2].StPnts[2] + RailngHeight });
                            lstRailingFlightsPnts.Add(new double[3] { _lstStairCases[num2].EdPnts[0], _lstStairCases[num2].EdPnts[1], _lstStairCases[num2].EdPnts[2] + RailngHeight });

                            #region Posts on the Landing

                            // Both corners get a post. The first corner is first moved onto the
                            // second corner's Y and level.
                            temp_InterSectionPnts[0][2] = temp_InterSectionPnts[1][2];
                            temp_InterSectionPnts[0][1] = temp_InterSectionPnts[1][1];

                            _lstFlights.Add(new AEC_Flights(new double[] { temp_InterSectionPnts[0][0], temp_InterSectionPnts[0][1], temp_InterSectionPnts[0][2] }));
                            _lstFlights.Add(new AEC_Flights(new double[] { temp_InterSectionPnts[1][0], temp_InterSectionPnts[1][1], temp_InterSectionPnts[1][2] }));

                            // Intermediate landing posts are stepped along X only, with spacing
                            // LandingDist / LandingCount. Even landings move the first corner
                            // forward and stop one spacing short of the second. Odd ones move the
                            // second corner forward and add a post while it has not passed the
                            // first.
                            LandingDist = MathFunctions.GetDistTwoPts2D(temp_InterSectionPnts[0], temp_InterSectionPnts[1]);
                            LandingCount = Convert.ToInt32((LandingDist / arow.WSpace) + 1);

                            for (int LandingPosts = 0; LandingPosts < LandingCount; LandingPosts++)
                            {
                                if (num1 % 2 == 0)
                                {
                                    temp_InterSectionPnts[0][0] = temp_InterSectionPnts[0][0] + Math.Round(LandingDist / LandingCount, 4);
                                    temp_InterSectionPnts[0][2] = _lstStairCases[num2].StPnts[2];

                                    if (Math.Round(temp_InterSectionPnts[0][0], 4) < Math.Round(temp_InterSectionPnts[1][0] - (LandingDist / LandingCount), 4))
                                    {
                                        _lstFlights.Add(new AEC_Flights(new double[] { temp_InterSectionPnts[0][0], temp_InterSectionPnts[0][1], temp_InterSectionPnts[0][2] }));
                                    }
                                }
                                else
                                {
                                    temp_InterSectionPnts[1][0] = temp_InterSectionPnts[1][0] + Math.Round(LandingDist / LandingCount, 4);
                                    temp_InterSectionPnts[1][2] = _lstStairCases[num2].StPnts[2];

                                    if (temp_InterSectionPnts[0][0] >= temp_InterSectionPnts[1][0])
                                    {
                                        _lstFlights.Add(new AEC_Flights(new double[] { temp_InterSectionPnts[1][0], temp_InterSectionPnts[1][1], temp_InterSectionPnts[1][2] }));
                                    }
                                }
                            }

                            #endregion

                            // Cleared so the next landing starts its own pair of corner points.
                            temp_InterSectionPnts.Clear();
                        }

                        // Keeps the counter at 0 for single-sided stairs, so only "Both Sides" can
                        // trigger a second pass.
                        if (arow.Side != "Both Sides") Railing_End_check = 0;
                    }
                }

                #endregion



                if (lstRailingFlightsPnts.Count == 0 && _lstStairCases.Count > 0)
                {
                    lstRailingFlightsPnts.Add(new double[3] { _lstStairCases[0].StPnts[0], _lstStairCases[0].StPnts[1], _lstStairCases[0].StPnts[2] + RailngHeight });
                    lstRailingFlightsPnts.Add(new double[3] { _lstStairCases[0].EdPnts[0], _lstStairCases[0].EdPnts[1], _lstStairCases[0].EdPnts[2] + RailngHeight });
                }

                List<double> lsttempRailingFlightspnts = new List<double>();

                lsttempRailingFlightspnts.Clear();
                foreach (double[] dtempdata in lstRailingFlightsPnts)
                {
                    lsttempRailingFlightspnts.AddRange(dtempdata);
                }

               // All railing points are flattened into one array for a single 3D polyline. A stair
               // with no landings uses the start and end of its single flight.
               Acad3DPolyline tempRail = ((AcadModelSpace)(objACAD.ActiveDocument.ModelSpace)).Add3DPoly(lsttempRailingFlightspnts.ToArray());
               AcadRegion RailingRegion = null;
               // Railing profile: a region of the last flight's WidTop by Hight, placed at the
               // first path point. It is turned to the slope of the first path segment, and
               // GetSlopeOfLine2D's result is multiplied by PI/180 to give the angle in radians
               // for RotRegAbtXYZ.
               regionAddFromRailingPolyLine(ref objACAD, Width, H, out RailingRegion, new double[] { lsttempRailingFlightspnts[0], lsttempRailingFlightspnts[1], lsttempRailingFlightspnts[2] });


               double Angle2AddRailing = MathFunctions.GetSlopeOfLine2D(new double[] { lsttempRailingFlightspnts[0], lsttempRailingFlightspnts[1], lsttempRailingFlightspnts[2] },
                                                                                new double[] { lsttempRailingFlightspnts[3], lsttempRailingFlightspnts[4], lsttempRailingFlightspnts[5] }) * PI / 180;


                AutoCADUtil.RotRegAbtXYZ(ref objACAD, new double[] { lsttempRailingFlightspnts[0], lsttempRailingFlightspnts[1], lsttempRailingFlightspnts[2] }, ref RailingRegion, Angle2AddRailing); 


                // With a railing height of 0, no railing solid or posts are made. Otherwise the
                // extruded railing's Volume goes to VolPost of the last flight row, and Vol counts
                // PipeVol once per collected post.
                if (RailngHeight != 0)
                {
                    arow.VolPost = ((Acad3DSolid)(((AcadModelSpace)(objACAD.ActiveDocument.ModelSpace)).AddExtrudedSolidAlongPath(RailingRegion, (object)tempRail))).Volume;
                    arow.Vol = ((_lstFlights.Count) * PipeVol);
                    foreach (AEC_Flights ST_Pnt in _lstFlights)
                    {
                        // Posts use the block named after the stair plus "Railing", scaled FW × 1
                        // × 1 and turned by the last Angle_OutPost set in the step loop.
                        AddBlock_step(ref objACAD, ST_Pnt.Pnts, SCN + "Railing", arow.FW, 1, 1, Angle_OutPost);
                    }
                }

                } while (Railing_End_check == 1);
            }

            #endregion
        }
        #endregion

        #region  AddBlock_step(. . .)
        /// <summary>
        /// Add the Block in the Environment
        /// </summary>
        public static void AddBlock_step(ref IAcadApplication objACAD, double[] InterSectionPoint, string BlockName, double BlockX, double BlockY, double BlockZ, double RotateAngle)
        {
            // Inserts only when all three scale factors are positive, so a zero or negative size,
            // such as a zero tread or riser, adds nothing.
            if (BlockX > 0 && BlockY > 0 && BlockZ > 0)
            {


                GetAcadStatus(ref objACAD);

                // InsertBlock places the named block in model space at the given point, with the
                // three scales and the rotation in radians. The name must resolve to a block
                // definition or drawing that AutoCAD can find.
                AcadBlockReference objBlkRef = ((AcadModelSpace)(objACAD.ActiveDocument.ModelSpace)).InsertBlock((double[])InterSectionPoint, BlockName, BlockX, BlockY, BlockZ, RotateAngle, System.Reflection.Missing.Value);



        }
        }
        #endregion  
    }
}
