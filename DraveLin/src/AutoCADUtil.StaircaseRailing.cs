using System;
using System.Collections;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using System.Windows.Forms;
using System.Data;

namespace DraveLin
{
    partial class AutoCADUtil
    {
        public static void RailingStaircase(ref IAcadApplication objACAD)
        {
            AcadLine s = null;
            double Radius = 0.0F, slope = 0.0F, gap = 0;
            double[] startpoint = new double[3], endpoint = new double[3];
            double[] corepoint = new double[3], bottomRail = new double[3];

            int intCurrentFloor = Convert.ToInt32(Program.CurrentFloor);

            AcadAcCmColor color = null;
            // The COM ProgID needs only the major version, the text before the first dot of
            // objACAD.Version.
            color = (AcadAcCmColor)objACAD.GetInterfaceObject("AutoCAD.AcCmColor." + objACAD.Version.ToString().Substring(0, objACAD.Version.ToString().IndexOf(".")));
            color.SetRGB(230, 230, 230);

            BuildingDBase.StairCaseRow mStairCaseRow = null, mNextStairCaseRow = null;

            StairCase Stair = new StairCase();
            if (Stair.ShowDialog() == DialogResult.OK)
            {
                String strGroup = Stair.StairName;
                try
                {
                    // The rails are the group's railing block, built first from the staircase
                    // railing profiles, as straightflightStaircase does.
                    Railing3D(ref objACAD, strGroup, out gap);
                    // Single quotes in the group name are doubled so the DataTable filter string
                    // stays valid.
                    DataRow[] mRows = ProESTMDI.ME.dsbuildingDBase.StairCase.Select("GP='" + (strGroup ?? "").Replace("'", "''") + "' and FID='" + intCurrentFloor + "'");
                    for (int i = 0; i < mRows.Length; i++)
                    {
                        mStairCaseRow = (BuildingDBase.StairCaseRow)mRows[i];
                        try
                        {
                            mNextStairCaseRow = null;
                            // On the last row, i + 1 is past the end, so the indexer throws and
                            // the empty catch leaves mNextStairCaseRow null.
                            mNextStairCaseRow = (BuildingDBase.StairCaseRow)mRows[i + 1]; //For Getting Core Which Was Taken when StairCase Drawn
                        }
                        catch
                        { }
                        GetAcadStatus(ref objACAD);
                        MakeBlock_Step(ref objACAD, color, mStairCaseRow.SCN); //Makeblock of step for no of steps instead of drawing lines
                        // Riser height comes from the total rise (LT - LF) split into whole
                        // risers: round(rise / RZR) + 1, rounded to 5 places. For example, a rise
                        // of 3000 with RZR 150 gives 21 risers and R = 142.85714.
                        mStairCaseRow.R = Math.Round((mStairCaseRow.LT - mStairCaseRow.LF) / (Math.Round((mStairCaseRow.LT - mStairCaseRow.LF) / Convert.ToDouble(ProESTMDI.ME.dsbuildingDBase.DT.Rows[0]["RZR"]), 0) + 1), 5);  //Riser in the uproposed ststrcase
                        // Despite its name, Radius is the riser count from the line above (21 in
                        // that example). The step loop below runs that many times.
                        Radius = (mStairCaseRow.LT - mStairCaseRow.LF) / mStairCaseRow.R;
                        // Tread depth spreads the flight length FL evenly over the riser count.
                        // For example, FL 5250 over 21 risers gives T = 250.
                        mStairCaseRow.T = mStairCaseRow.FL / Radius;  //Tread in the uproposed ststrcase
                        corepoint[0] = mStairCaseRow.LINERow.SX;
                        corepoint[1] = mStairCaseRow.LINERow.SY;
                        corepoint[2] = mStairCaseRow.LF;
                        endpoint[0] = mStairCaseRow.LINERow.EX;
                        endpoint[1] = mStairCaseRow.LINERow.EY;
                        endpoint[2] = mStairCaseRow.LT;
                        startpoint[0] = corepoint[0];
                        startpoint[1] = corepoint[1];
                        startpoint[2] = corepoint[2];
                        GetAcadStatus(ref objACAD);
                        // This line runs from the flight start to its end. Its Angle gives the
                        // direction used to advance each tread.
                        s = objACAD.ActiveDocument.ModelSpace.AddLine(corepoint, endpoint);
                        bottomRail[0] = corepoint[0];
                        bottomRail[1] = corepoint[1];
                        bottomRail[2] = corepoint[2];
                        // The do loop exits only when k reaches 2. A left or right rail sets k = 2
                        // in a single pass. Two sides take two passes: the first places the right
                        // rail and the second resets to the core point and places the left rail.
                        int k = 0;
                        do
                        {
                            if (Stair.RightSS)
                            {
                                // The rail is offset from the centre line by half the flight width
                                // less the core, and raised one riser so it starts at the first
                                // step's height.
                                bottomRail[0] = bottomRail[0] + mStairCaseRow.FW / 2 - Stair.Core;
                                bottomRail[2] = bottomRail[2] + mStairCaseRow.R;
                                k = 2;
                            }
                            else if (Stair.LeftSS)
                            {
                                bottomRail[0] = bottomRail[0] - mStairCaseRow.FW / 2 + Stair.Core;
                                bottomRail[2] = bottomRail[2] + mStairCaseRow.R;
                                k = 2;
                            }
                            else if (Stair.TwoSides)
                            {
                                bottomRail[0] = bottomRail[0] + mStairCaseRow.FW / 2 - Stair.Core;
                                bottomRail[2] = bottomRail[2] + mStairCaseRow.R;
                                k++;
                                if (k == 2)
                                {
                                    // The rail base is restored to the flight start so the left
                                    // rail begins at the bottom, not where the right rail ended.
                                    bottomRail[0] = corepoint[0];
                                    bottomRail[1] = corepoint[1];
                                    bottomRail[2] = corepoint[2];
                                    bottomRail[0] = bottomRail[0] - mStairCaseRow.FW / 2 + Stair.Core;
                                    bottomRail[2] = bottomRail[2] + mStairCaseRow.R;
                                }
                            }
                            int j = 0;
                            // Convert.ToInt32 rounds Radius to the nearest integer, with halves
                            // going to the even number.
                            for (j = 0; j < Convert.ToInt32(Radius); j++)
                            {
                                // The step block is rotated a quarter turn from the flight line's
                                // angle, so its width lies across the direction of travel.
                                slope = s.Angle - PI / 2;
                                GetAcadStatus(ref objACAD);
                                // The steps are drawn once; the second pass of two sides adds the left rail only.
                                if (!(Stair.TwoSides && k == 2))
                                {
                                    AddBlock_step(ref objACAD, startpoint, mStairCaseRow.SCN, mStairCaseRow.FW, mStairCaseRow.T, mStairCaseRow.R, slope);
                                    startpoint[0] = startpoint[0] + mStairCaseRow.T * Math.Cos(s.Angle); //Incrementing the x,y,z point since a block has been Made
                                    startpoint[1] = startpoint[1] + mStairCaseRow.T * Math.Sin(s.Angle);
                                    startpoint[2] = startpoint[2] + mStairCaseRow.R;
                                }
                                if (Stair.Continous)
                                {
                                    AddBlock_step(ref objACAD, bottomRail, strGroup + "Railing", mStairCaseRow.FW, 1, 1, slope);
                                    bottomRail[0] = bottomRail[0] + mStairCaseRow.T * Math.Cos(s.Angle); //Incrementing the x,y,z point since a block has been Made
                                    bottomRail[1] = bottomRail[1] + mStairCaseRow.T * Math.Sin(s.Angle);
                                    bottomRail[2] = bottomRail[2] + mStairCaseRow.R;
                                }
                                else if (Stair.OneInterval)
                                {
                                    // A rail post is placed on every second step; every step is
                                    // still drawn, and the rail base moves one step's worth.
                                    if (j % 2 == 0)
                                        AddBlock_step(ref objACAD, bottomRail, strGroup + "Railing", mStairCaseRow.FW, 1, 1, slope);
                                    bottomRail[0] = bottomRail[0] + mStairCaseRow.T * Math.Cos(s.Angle); //Incrementing the x,y,z point since a block has been Made
                                    bottomRail[1] = bottomRail[1] + mStairCaseRow.T * Math.Sin(s.Angle);
                                    bottomRail[2] = bottomRail[2] + mStairCaseRow.R;
                                }
                                else
                                {
                                    // A rail post is placed on every third step.
                                    if (j % 3 == 0)
                                        AddBlock_step(ref objACAD, bottomRail, strGroup + "Railing", mStairCaseRow.FW, 1, 1, slope);
                                    bottomRail[0] = bottomRail[0] + mStairCaseRow.T * Math.Cos(s.Angle); //Incrementing the x,y,z point since a block has been Made
                                    bottomRail[1] = bottomRail[1] + mStairCaseRow.T * Math.Sin(s.Angle);
                                    bottomRail[2] = bottomRail[2] + mStairCaseRow.R;
                                }
                            }
                        } while (k != 2);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Draws the StairCase on AutoCAD, Staircase like Straight ,U and Circular are separated by group, Gap is Reduced in group Distance.
        /// </summary>
        /// <param name="objACAD"></param>
        /// <param name="CurrentFloor"></param>
        /// <param name="TopLeftPoint"></param>
        public static void straightflightStaircase(ref IAcadApplication objACAD, int CurrentFloor, object TopLeftPoint)
        {
            try
            {
                BuildingDBase.FDRow dr = ProESTMDI.ME.dsbuildingDBase.FD.FindByID(CurrentFloor);
                GetAcadStatus(ref objACAD);
                //Manage layer Created for StairCase according to Floor Name
                ManagerLayer(ref objACAD, dr.FN + "_StairCase", AcColor.acCyan, Program.TopLeftPoint, Program.BottomRightPoint);
                //Setting current layer to StairCase for obvious reason
                objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_" + dr.FN + "_StairCase");
                GetAcadStatus(ref objACAD);
                AcadAcCmColor color = null;
                color = (AcadAcCmColor)objACAD.GetInterfaceObject("AutoCAD.AcCmColor." + objACAD.Version.ToString().Substring(0, objACAD.Version.ToString().IndexOf(".")));
                color.SetRGB(230, 230, 230);
                //Gp as Name extracted from StairCase When Loaded in Sequence of Number Creation 
                ArrayList gpList = new ArrayList();
                DataView dvStairCase = new DataView();
                dvStairCase = ProESTMDI.ME.dsbuildingDBase.StairCase.DefaultView;
                // This filters the table's shared DefaultView, so other users of that view see
                // only this floor's rows.
                dvStairCase.RowFilter = "FID=" + dr["ID"];

                if (dvStairCase.Count > 0)
                {
                    foreach (DataRowView rvRow in dvStairCase)
                    {
                        //To Check whether it is chosen for floor or not while designing
                        if (rvRow["WReq"].ToString().ToLower() == "true")
                        {
                            // Group names are trimmed and added once each, in the order their rows
                            // appear.
                            if (!gpList.Contains(rvRow["GP"].ToString().Trim()))
                                gpList.Add(rvRow["GP"].ToString().Trim());
                        }
                    }

                    //Draw Railing3D
                    double gap = 0;
                    // Only the first group sets the floor height and gap. If no row has WReq true,
                    // gpList is empty and this index throws, which ends in the message box below.
                    double floorheight = Railing3D(ref objACAD, gpList[0].ToString(), out gap);

                    //Draw StairCase with through railing3D method
                    StairCaseDivide(ref objACAD, CurrentFloor, TopLeftPoint, gpList, color, floorheight, gap);
                }
            }
            catch
            {
                PEWizard.wMsgBox(Program.Version + " finds it difficult to extrude StairCase." + Environment.NewLine + "1.Reasons may be either automation error in AutoCAD." + Environment.NewLine + "2.the extrusion angle is too acute." + Environment.NewLine + "3.The data input may be invalid or beyond limits of scale.");
            }
        }
    }
}
