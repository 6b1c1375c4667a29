/*
 * Adds three static AutoCAD helpers to the utility class, each run as one interactive session
 * driven through the COM interop application object. DrawOpenings takes lines the user picks on
 * screen and finds the wall centre line (line or arc) that each one crosses. It registers that
 * wall in the building dataset if it isn't there yet, then adds an Opening row with the offset,
 * length and width measured along the wall. SysUser lists the machine's local user accounts,
 * skipping some name patterns, and gives each one a full-control allow rule on a fixed file path.
 * SlabRailing builds a 3D railing from user-picked elevation profiles: it revolves post profiles
 * into one solid, copies it along the first segment of a path polyline, and extrudes bottom and
 * top rail profiles along that path.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Management;
using System.DirectoryServices;
using System.Security.AccessControl;



using System.Security.Principal;
using System.Security.Cryptography;
using TerrainLib;
using AutoCAD = Autodesk.AutoCAD.Interop;

using DraveLin;




namespace DraveLin
{
    partial class AutoCADUtil
    {
        /// <summary>
        /// Function to draw Opening in on the Walls using AutoCAD
        /// </summary>
        /// <param name="objACAD"></param>
        /// <param name="TopLeftPoint"></param>
        /// <param name="BottomRightPoint"></param>

        #region AUTOCAD
        public static void DrawOpenings(ref AutoCAD.IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint, double OHeight, string strName,double YOffsetValue)
        {
            // Every exception ends up in an empty catch, so a missing layer, a cancelled selection
            // or a failed lookup stops the method silently, and any rows or entities made before
            // that point stay in place.
            try
            {
                //Declare and define variables

                AutoCAD.AcadSelectionSet objSelectionSet = null;
                // Receives the lines the user picks to mark openings; each one is later matched to
                // the wall it lies on.
                AutoCAD.AcadSelectionSet objSelectionSetflr = null;
                 AutoCAD.AcadSelectionSet objSelectionSetOpenings = null;
                double[] dbStart = new double[3];
                double[] dbEnd = new double[3];
                double[] dbCenter = new double[3];
                // Four 3D vertices packed as 12 doubles, forming the thin rectangle around the
                // current picked line that is both drawn as a polyline and used as the selection
                // polygon.
                double[] dbPoint = new double[12];
                object dbPntA = null;
                object dbPntB = null;
                object BLName = "Select Line.";
                string strID = "";
                string strFloor = "";
                BuildingDBase.LINERow[] drArr = null;
                BuildingDBase.ARCRow[] arcArr = null;
                BuildingDBase.ARCRow ArcID = null;
                BuildingDBase.LINERow SelLineWall = null;
                AutoCAD.Common.AcadLine objBL = null; ;
                AutoCAD.Common.AcadPolyline polySectionLine = null;
                // Indexing row 0 needs the Options table to hold at least one row; an empty table
                // throws here and the outer catch ends the method.
                PEDefaults.OptionsRow optRows = ProESTMDI.ME.dsDefaults.Options[0];
                double SDistLine = 0;
                double EDistLine = 0;
                double FDisttLine = 0;
                double Length = 0;
                double[] InterSecPnt1 = new double[3];
                double[] InterSecPnt2 = new double[3];
                double[] InterSecPnt3 = new double[3];
                double[] InterSecPnt4 = new double[3];
                double[] Origin = new double[3];
              
                GetAcadStatus(ref objACAD);

                Top_View(ref objACAD);
                
                //The Part of Selction BL and messge informtion to User.
                AutoCAD.Common.AcadLine objACADEntity = null;
                GetAcadStatus(ref objACAD);
                Top_View(ref objACAD);
                
                // Layers.Item throws when the layer is absent, which aborts the whole method.
                // Making it the active layer means the helper polyline added later is created on
                // that layer.
                objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("ProEST_IntWallCL");
                ///////////////////////////////////////////////////////
                bool PreSelect = true;
                // Create filter: Select only Line and Arc entities on the wall layers.
                short[] Dxfs = new short[8];
                object[] DxfValues = new object[8];
                // Group code -4 brackets OR groups, 8 matches the layer name and 0 the entity
                // type. Top-level conditions are ANDed, so the filter reads (IntWallCL or
                // ExtWallCL layer) and (Arc or Line).
                Dxfs[0] = -4; //Operator
                DxfValues[0] = "<Or";
                Dxfs[1] = 8; // DXF Value for Layer Name
                DxfValues[1] = "ProEST_IntWallCL";
                Dxfs[2] = 8; // DXF Value for Layer Name
                DxfValues[2] = "ProEST_ExtWallCL";
                Dxfs[3] = -4; // DXF
                DxfValues[3] = "Or>";
                Dxfs[4] = -4; // DXF
                DxfValues[4] = "<Or";
                Dxfs[5] = 0; // DXF
                DxfValues[5] = "Arc";
                Dxfs[6] = 0; // DXF
                DxfValues[6] = "Line";
                Dxfs[7] = -4; // DXF
                DxfValues[7] = "Or>";
                // Numbers the walls this call registers itself, giving "Ex.WallO 1", "Ex.WallO 2"
                // and so on; it starts at zero on every call, so names can repeat between calls.
                int cnt2 = 0;
                double MaxDist=0;

                // Lineweight display is switched on so the 0.60 weight given to each processed
                // line shows on screen.
                AutoCAD.Common.AcadDatabasePreferences objPreference = objACAD.ActiveDocument.Preferences;
                objPreference.LineWeightDisplay = true;
                // The user's picks land in objSelectionSetflr; the loop below treats every member
                // as a line.
                SelectEntitiesOnScreenWithMsg(ref objACAD,   ref objSelectionSetflr, "SELSET_Ln", "Line", "s indicating openings");

                GetAcadStatus(ref objACAD);
                
                    
                //Create polyline to select the wall lines quickly
                //Start, End values

                try
                {
                    // A null set throws here and is swallowed by the catch below; an empty set
                    // only shows the message.
                    if (objSelectionSetflr.Count > 0)
                    {

                        // The typed foreach casts each member to AcadLine, so a picked non-line
                        // throws and the surrounding catch drops all remaining picks.
                        foreach (AutoCAD.Common.AcadLine objLN in objSelectionSetflr)
                        {
                            //Start and End points 
                            dbStart = (double[])objLN.StartPoint;
                            dbEnd = (double[])objLN.EndPoint;
                            //Within calulating the width of wall of extreme values
                            dbPoint[0] = dbStart[0] + 0.25 * Math.Cos(objLN.Angle + PI / 2);
                            dbPoint[1] = dbStart[1] + 0.25 * Math.Sin(objLN.Angle + PI / 2);
                            dbPoint[2] = 0;
                            dbPoint[3] = dbStart[0] + 0.25 * Math.Cos(objLN.Angle + (PI + PI / 2));
                            dbPoint[4] = dbStart[1] + 0.25 * Math.Sin(objLN.Angle + (PI + PI / 2));
                            dbPoint[5] = 0;
                            dbPoint[6] = dbEnd[0] + 0.25 * Math.Cos(objLN.Angle + (PI + PI / 2));
                            dbPoint[7] = dbEnd[1] + 0.25 * Math.Sin(objLN.Angle + (PI + PI / 2));
                            dbPoint[8] = 0;
                            dbPoint[9] = dbEnd[0] + 0.25 * Math.Cos(objLN.Angle + PI / 2);
                            dbPoint[10] = dbEnd[1] + 0.25 * Math.Sin(objLN.Angle + PI / 2);
                            dbPoint[11] = 0;
                            /////////////////

                            objLN.Lineweight=AutoCAD.Common.ACAD_LWEIGHT.acLnWt060;
                            
                                                        
                            // The picked line's length becomes the opening's length in both the
                            // line and the arc branch.
                            Length = objLN.Length;
                            try
                            {
                               // SelectionSets.Add fails on a name that already exists, so any
                               // "WallLines" set left from an earlier pass is removed first; Item
                               // throws when there is none, which the empty catch absorbs.
                               objACAD.ActiveDocument.SelectionSets.Item("WallLines").Delete();
                            }
                            catch 
                            { 
                            }
                            // The rectangle is added as a real polyline because the arc branch
                            // intersects it with the wall arc; it is deleted after the Opening row
                            // is written.
                            polySectionLine = objACAD.ActiveDocument.ModelSpace.AddPolyline(dbPoint);
                            double[] myarray=new double[1];
                            myarray[0]=dbPoint[0];
                            InterSecPnt1 = myarray;
                            
                            objSelectionSet = objACAD.ActiveDocument.SelectionSets.Add("WallLines");
                            // Selecting by polygon only finds entities shown in the current view,
                            // so the drawing is zoomed to its extents first.
                            objACAD.ZoomExtents();
                            // A crossing polygon picks up wall centre lines that pass through the
                            // rectangle as well as those inside it. A picked line lying on a wall
                            // therefore gets that wall's centre line.
                            objSelectionSet.SelectByPolygon(AutoCAD.Common.AcSelect.acSelectionSetCrossingPolygon, dbPoint, Dxfs, DxfValues);

                            #region Checking if WallLine Selection is successfull
                            if (objSelectionSet.Count == 0)
                            {
                                // When no wall crosses the rectangle, the user can draw walls for
                                // the current floor and the same polygon selection runs again. If
                                // the user declines, Item(0) below throws and this picked line is
                                // skipped.
                                if (PEWizard.cMsgBox("No WallLines Found Draw Wall Line?") == System.Windows.Forms.DialogResult.Yes)
                                {
                                    DrawExtraWalls(ref objACAD, Program.CurrentFloor, Program.TopLeftPoint, Program.BottomRightPoint, false);
                                
                                    objSelectionSet.SelectByPolygon(AutoCAD.Common.AcSelect.acSelectionSetCrossingPolygon, dbPoint, Dxfs, DxfValues);
                                }

                            }
                            #endregion End Checking if WallLine Selection is successfull

                            // A failure for one picked line only skips that line; it keeps the
                            // 0.60 weight set above but is not turned yellow.
                            try
                            {
                                //Check whether Line or Arc
                                if (objSelectionSet.Item(0) is AutoCAD.Common.AcadLine)
                                {
                                    AutoCAD.Common.AcadLine objLine = (AutoCAD.Common.AcadLine)objSelectionSet.Item(0);
                                    strID = objLine.Handle;
                                    // Walls are matched by their AutoCAD handle, stored in column
                                    // H of the LINE table.
                                    drArr = (BuildingDBase.LINERow[])ProESTMDI.ME.dsbuildingDBase.LINE.Select("H='" + strID + "'");

                                    // An unregistered wall line is added as a "Wall" row with its
                                    // coordinates, handle and length, so the opening always has a
                                    // parent wall row.
                                    if (drArr.Length == 0)
                                    {
                                        double[] dbWallStart = (double[])objLine.StartPoint;
                                        double[] dbWallEnd = (double[])objLine.EndPoint;

                                        cnt2 = cnt2 + 1;
                                        strName = "Ex.WallO " + cnt2;
                                        BuildingDBase.LINERow objLineTable = ProESTMDI.ME.dsbuildingDBase.LINE.AddLINERow
                                            ("Wall", dbWallStart[0], dbWallStart[1], dbWallStart[2], dbWallEnd[0], dbWallEnd[1], dbWallEnd[2], "", strName, objLine.Handle,
                                            objLine.Length, 0, 0, 0, "", "", "", "", "", 0, 0, 0, 0, 0, false, false, true);
                                        SelLineWall = objLineTable;
                                    }
                                    else
                                    { 
                                        SelLineWall = drArr[0];
                                    }

                                     ///Getting the Open LocationDistance
                                    double[] dbStartptnt= new double[3];
                                    dbStartptnt[0]=SelLineWall.SX;
                                    dbStartptnt[1]=SelLineWall.SY;
                                    dbStartptnt[2]=SelLineWall.SZ;
                                    double[] polyStartptnt={SelLineWall.EX,SelLineWall.EY,SelLineWall.EZ};
                                    // Projects the opening's start onto the wall line. If the
                                    // projection returns null, the raw point is used instead.
                                    dbCenter= TerrainLib.MathFunctions.GetPerpendicularPointOnLine(dbStartptnt,polyStartptnt,dbStart);
                                    if (dbCenter == null) { dbCenter = dbStart; }
                                    SDistLine = TerrainLib.MathFunctions.GetDistTwoPts2D(dbCenter, dbStartptnt);
                                    double[] polyEndptnt = { SelLineWall.EX, SelLineWall.EY, SelLineWall.EZ };
                                    dbCenter = TerrainLib.MathFunctions.GetPerpendicularPointOnLine(dbStartptnt,polyEndptnt,dbEnd);
                                    if (dbCenter == null) { dbCenter = dbEnd; }
                                    EDistLine = TerrainLib.MathFunctions.GetDistTwoPts2D(dbCenter, dbStartptnt);
                                     // Both ends are measured from the wall start, and the nearer
                                     // one gives the offset. Example: wall (0,0)-(10,0), opening
                                     // from (6,0.1) to (3,0.1): the feet are at 6 and 3, so
                                     // FDisttLine is 3.
                                     if (SDistLine < EDistLine) { FDisttLine = Math.Round(SDistLine, 4); }
                                    else { FDisttLine = Math.Round(EDistLine, 4); }


                                    // The wall length left beyond the far end of the opening.
                                    // Continuing the example: 10 - 3 - 3 = 4.
                                    double OWidth_Calculated = Math.Round(SelLineWall.L - FDisttLine - Length, 4);
                                    ArcID = null;
                                    // For a straight wall the row is linked to the LINE row and
                                    // the arc link is null; view and ID are copied from the wall
                                    // row.
                                    ProESTMDI.ME.dsbuildingDBase.Opening.AddOpeningRow
                                    (SelLineWall, ArcID, FDisttLine, YOffsetValue, SelLineWall.View, Length, SelLineWall.ID, OHeight, OWidth_Calculated);
                                    polySectionLine.Delete();
                                }

                                else if (objSelectionSet.Item(0) is AutoCAD.Common.AcadArc)
                                {
                                        AutoCAD.Common.AcadArc objArc = (AutoCAD.Common.AcadArc)objSelectionSet.Item(0);
                                    strID = objArc.Handle;
                                    arcArr = (BuildingDBase.ARCRow[])ProESTMDI.ME.dsbuildingDBase.ARC.
                                     Select("H='" + strID + "'");

                                    // As in the line branch, an unknown arc is registered as a
                                    // "Wall" ARC row so the opening can be linked to it.
                                    if (arcArr.Length == 0)
                                    {
                                       dbCenter = (double[])objArc.Center;

                                        cnt2 = cnt2 + 1;
                                        strName = "Ex.WallO " + cnt2;
                                        BuildingDBase.ARCRow objArcRow = ProESTMDI.ME.dsbuildingDBase.ARC.AddARCRow
                                            ("Wall", objArc.StartAngle, objArc.EndAngle, objArc.Radius, dbCenter[0], dbCenter[1], dbCenter[2],
                                            "", strName, objArc.Handle, objArc.ArcLength, 0, 0, 0, "", "", "", "", "", 0, 0, 0, 0, 0, false, false, true);
                                        ArcID = objArcRow;
                                        }
                                        
                                        else
                                        { ArcID = arcArr[0]; }
                                        
                                        double[] dbStrtPnt = new double[3];
                                        double[] dbEndPnt = new double[3];
                                        dbStrtPnt = (double[])objArc.StartPoint;
                                        dbEndPnt = (double[])objArc.EndPoint;

                                        dbStart[0] = dbStrtPnt[0];
                                        dbStart[1] = dbStrtPnt[1];
                                        dbStart[2] = dbStrtPnt[2];

                                        // IntersectWith returns x,y,z triples flattened into one
                                        // array. The code reads the first two triples, so the
                                        // rectangle must cut the arc at least twice; fewer points
                                        // throw and skip this line.
                                        double[] arrSection_IntPnts = (double[])objArc.IntersectWith(polySectionLine, AutoCAD.Common.AcExtendOption.acExtendNone);
                                        
                                        // Parameters for Wall Lines
                                        double[] dbIntPnt = { arrSection_IntPnts[0], arrSection_IntPnts[1], arrSection_IntPnts[2] };
                                        // Parameters for the Section Line
                                        double Slope = TerrainLib.MathFunctions.GetSlopeOfLine2D((double[])objArc.Center, dbIntPnt) * PI / 180;
                                        
                                        double StartAngle=objArc.EndAngle * 180 / PI;
                                        // EndAngle goes to degrees and straight back, so this is
                                        // (EndAngle - angle) * Radius, the arc length from the
                                        // intersection to the arc's end. Example: radius 5,
                                        // EndAngle π/2, intersection at π/4 gives 5π/4 ≈ 3.927.
                                        SDistLine = StartAngle * PI / 180 * objArc.Radius - Slope * objArc.Radius;
                                        
                                        double[] dbIntPntEnd = new double[3];
                                        dbIntPntEnd[0] = arrSection_IntPnts[3];
                                        dbIntPntEnd[1] = arrSection_IntPnts[4];
                                        dbIntPntEnd[2] = arrSection_IntPnts[5];

                                        double Slope1 = TerrainLib.MathFunctions.GetSlopeOfLine2D((double[])objArc.Center, dbIntPntEnd) * PI / 180;
                                        EDistLine = StartAngle * PI / 180 * objArc.Radius- Slope1 * objArc.Radius;
                                        // As for straight walls, the smaller of the two distances
                                        // becomes the opening's offset, rounded to four places.
                                        if (SDistLine < EDistLine) { FDisttLine = Math.Round(SDistLine, 4); }
                                        else { FDisttLine = Math.Round(EDistLine, 4); }

                                        double arcEnd = StartAngle * PI / 180 * objArc.Radius - Slope1 * objArc.Radius;

                                        // For arcs the width is the arc row's length L minus the
                                        // offset only.
                                        double OWidth_Calculated = Math.Round(ArcID.L - FDisttLine, 4);
                                        double FailAngle = 0;
                                        // Clearing the line link keeps an arc opening tied only to
                                        // its ARC row.
                                        SelLineWall = null;

                                        ProESTMDI.ME.dsbuildingDBase.Opening.AddOpeningRow
                                        (SelLineWall, ArcID, FDisttLine, YOffsetValue, ArcID.View, Length, ArcID.ID, OHeight, OWidth_Calculated);
                                        polySectionLine.Delete();
                                    }
                                // Yellow with 0.60 weight marks a picked line that made it through
                                // its branch without an exception.
                                objLN.Lineweight = AutoCAD.Common.ACAD_LWEIGHT.acLnWt060;
                                objLN.color = AutoCAD.Common.ACAD_COLOR.acYellow;
                            }
                            catch { }
                        }

                    }

                    else PEWizard.iMsgBox("No Lines are found.");
                }
                catch 
                {
                }
            }
            catch
            {
            }            
        }
        /// <summary>
        /// The following procedure updates the permissions of various files
        /// </summary>
        public static void SysUser()
        {
            // Any failure, such as lacking rights to change the file's ACL, is swallowed and
            // nothing is reported.
            try
            {

                /////This module Updates the access permissions of local files to the Users...

                /////Dimension a string array and Assign the user(s) that we don't want to check.
                string[] strExceptions = { "IUSR_", "IWAM_", "SUPPORT_", "ASPNET", "HelpAssi", "Guest" };
                ////Get a list of the users in the local Machine                                                                    

                var oLocalMachine =new DirectoryEntry ("WinNT://" + Environment.MachineName); 
                string strUserList = "";


                // The WinNT provider lists groups and other objects as well as accounts, so
                // SchemaClassName is checked to keep users only.
                foreach (DirectoryEntry child in oLocalMachine.Children)
                {
                    Boolean bNotFound = true;

                    foreach (string ex in strExceptions)
                    {
                        if (child.Name.Contains(ex)) 
                        {
                            bNotFound = false;
                            break;
                        }
                    }
                    if (bNotFound)
                    {
                        if (child.SchemaClassName == "User") 
                        {
                            {
                                // Names are joined with a trailing ';' after each one.
                                strUserList += child.Name + ";";
                            }
                        }
                    }
                }

                ////    'Assigning the Local Users to a string array.                                     
                string[] strArr = strUserList.Split(new char[] { ';' });
                // Split leaves an empty final element that Length-1 drops. Example: "A;B;" splits
                // into "A", "B" and "", giving two names; no users gives "" and an empty array.
                string[] strUserNames = new string[strArr.Length-1];
                for (int i = 0; i < strArr.Length-1; i++)
                    strUserNames[i] = strArr[i].ToString();
                
                string myFolder = @"C:\WINDOWS\system32\EoTSRp.dbf";

                FileInfo myFileInfo = new FileInfo(myFolder);


                for (int iCnt = 0; iCnt< strUserNames.Length; iCnt++)
                {
                    // When the file is absent the loop does nothing for every user.
                    if (myFileInfo.Exists)
                    {
                        string strComputerName = Environment.MachineName;
                        string strSec = strComputerName + @"\" + strUserNames[iCnt];

                        // Each user gets its own read-modify-write: the file's current security
                        // descriptor is read, a FullControl allow rule is added, and it is written
                        // back.
                        var sec = new System.Security.AccessControl.FileSecurity(myFolder, System.Security.AccessControl.AccessControlSections.All);
                        sec.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(strSec, 
                            System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
                        File.SetAccessControl(myFolder, sec);

                    }
                }

            }
            catch
            { 
            }
        }

       /// <summary>
       /// Asks the user in turn for an elevation axis line, bottom and top rail profiles, one or
       /// more post profiles and a path polyline, then builds the railing solids in model space. A
       /// wrong entity type or a cancelled pick throws, and the final catch leaves whatever was
       /// already built.
       /// </summary>
       public static void SlabRailing(ref AutoCAD.IAcadApplication objACAD, object TopLeftPoint, object BottomRightPoint)
        {
                object objMin;
            object objMax;
            object objErrorObject = null;
            object objErrorType = null;
            object objPickedPoint = null;
            object objPicked = "Pickup the Axis Line of Raling in Elevation";
            object objPntA, objPntB;
            int Cnt = 0;
            double[] dbAxis=new double[3];
            double[] dbZ=new double[3];
            double[] MaxPnt=new double[3];
            double[] dbBase=new double[3];
            // Later serves as the second point of the rotation axes used to stand the rail
            // profiles upright and turn them to the path.
            double[] RoundRad=new double[3];
            double[] dbAngle={1,0,0};
            // Room for three post profiles; picking a fourth overruns the array and ends the
            // method through the final catch.
            var FenceArr=new AutoCAD.Common.AcadLWPolyline[3];

            try
            {
                objPicked = "Pickup the Axis Line of Raling in Elevation";
                objPickedPoint = null;
                ////getting min and max values for each object.
                AutoCAD.Common.AcadLine ObjLine;
                AutoCAD.Common.AcadLWPolyline ObjPolySection;
                AutoCAD.Common.AcadLWPolyline ObjPolyCol;
              
  // GetEntity puts the picked entity in its first out argument, so objPickedPoint holds the entity
  // and the cast requires a plain line.
  objACAD.ActiveDocument.Utility.GetEntity(out objPickedPoint, out objErrorObject, objPicked);
                ObjLine =(AutoCAD.Common.AcadLine)objPickedPoint;
                // The minimum corner of the axis line's bounds becomes dbAxis, the base of the
                // post revolve axis and the point each post copy is moved from.
                ObjLine.GetBoundingBox(out objMin, out objMax);
                double[] objMinNew=new double[3];
                objMinNew = (double[])objMin;
                dbAxis[0]=objMinNew[0];
                dbAxis[1]=objMinNew[1];
                dbAxis[2]=objMinNew[2];
                PEWizard.iMsgBox("Select Bottom Profile");
                         
                objPicked = "Select Ployline Profile at the BOTTOM of Railing; This will extrude along the Railing";
                objPickedPoint = null;

              objACAD.ActiveDocument.Utility.GetEntity(out objPickedPoint, out objErrorObject, objPicked);
                ObjPolySection=(AutoCAD.Common.AcadLWPolyline)objPickedPoint;
                PEWizard.iMsgBox("Select Top Profile");
                         
                objPicked = "Select Ployline Profile at the TOP of Railing; This will extrude along the Railing";
                objPickedPoint = null;
              objACAD.ActiveDocument.Utility.GetEntity(out objPickedPoint, out objErrorObject, objPicked);
                ObjPolyCol=(AutoCAD.Common.AcadLWPolyline)objPickedPoint;
                object[] strRegion1 = null;
                AutoCAD.Common.AcadRegion objRegion1 = null;
                int i = 0;
                bool bNot = true;
                #region Finding Rectangle for Column
                // Collects post profiles until the user answers No; i ends as the index of the
                // last one, so i+1 profiles are used.
                do
                {
               
                    objPicked = "Select Architectural HALF Revolving Veritical Polyline Profile on the axis of vertical post "; 
                    objPickedPoint = null;
                      objACAD.ActiveDocument.Utility.GetEntity(out objPickedPoint, out objErrorObject, objPicked);
                    FenceArr[i] = (AutoCAD.Common.AcadLWPolyline)objPickedPoint;

                    if (PEWizard.cMsgBox("Do you want to select another HALF Revolving Veritical Polyline Profile ?") == DialogResult.Yes)
                    {
                        bNot = true;
                        i++;
                    }
                    else bNot = false;
                } while (bNot);
                #endregion




                // Revolving about the Y direction through dbAxis turns each half profile drawn in
                // elevation into a round post.
                double[] dbRevolveAxis={0,1,0};
                // A point one unit along X from dbAxis, so the rotations below turn about an
                // X-parallel axis and swing elevation Y up into Z.
                double[] dbAxisAngle={dbAxis[0]+1,dbAxis[1],dbAxis[2]};
              
                
                double[] dbSection=new double[3];
                double[] dbCol=new double[3];
                ObjPolySection.GetBoundingBox(out objMin, out objMax);
                double[] objMinNew3=new double[3];
                objMinNew3 = (double[])objMax;
                // dbSection takes its height from the top of the bottom profile's bounds and its X
                // and Z from the axis; it is the anchor point used to place the bottom rail.
                dbSection[0]=dbAxis[0];dbSection[1]=objMinNew3[1];dbSection[2]=dbAxis[2];
                ObjPolyCol.GetBoundingBox(out objMin, out objMax);
                double[] objMax4=new double[3];
                objMax4=(double[])objMin;
                // dbCol takes its height from the bottom of the top profile's bounds; it anchors
                // the top rail.
                dbCol[0]=dbAxis[0];dbCol[1]=objMax4[1];dbCol[2]=dbAxis[2];
                double[] dbColPnt=new double[3];
                double[] dbColPnt1=new double[3];
                AutoCAD.Common.AcadLWPolyline objRegionHalf = null;
                AutoCAD.Common.Acad3DSolid ObjPoly1 = null;
                AutoCAD.Common.Acad3DSolid ObjPolyRect = null;
                AutoCAD.Common.Acad3DSolid ObjPolygone = null;
                AutoCAD.Common.AcadEntity[] Apolyline = new AutoCAD.Common.AcadEntity[1];
                double[] origin = new double[3];
                #region Generate the Column
                Cnt = 0;
                for (; Cnt <=i; Cnt++) {
                    Apolyline[0] = (AutoCAD.Common.AcadEntity)FenceArr[Cnt];
                    // AddRegion needs entities in an array, so the one-element Apolyline array is
                    // reused for every region made in this method.
                    strRegion1 = (object[])objACAD.ActiveDocument.ModelSpace.AddRegion(Apolyline);
                    objRegion1 = (AutoCAD.Common.AcadRegion)strRegion1[0];
                    ObjPoly1 = objACAD.ActiveDocument.ModelSpace.AddRevolvedSolid(objRegion1, dbAxis, dbRevolveAxis, 360 * Math.PI / 180);
                    // The region is deleted once the solid exists, so only the revolved post
                    // remains.
                    objRegion1.Delete();
                    FenceArr[Cnt].GetBoundingBox(out objMin, out objMax);
                        var objMinNew1=new double[3];
                        objMinNew1 = (double[])objMin;
                        MaxPnt[0]=objMinNew1[0];
                        MaxPnt[1]=objMinNew1[1];
                        MaxPnt[2]=objMinNew1[2];
                        origin[0]=dbAxis[0];
                        origin[1]=objMinNew1[1];
                        origin[2]=objMinNew1[2];
                        objMin=(object)origin;
                    var objMaxNew=new double[3];
                        objMaxNew = (double[])objMax;
                        dbZ[0]=objMaxNew[0];
                        dbZ[1]=objMaxNew[1];
                        dbZ[2]=objMaxNew[2];

                        if (RoundRad[Cnt] != 0)
                        {
                            AddRectangleAtOrigin(ref objACAD, RoundRad[Cnt], RoundRad[Cnt], objRegionHalf);
                            Apolyline[0] = (AutoCAD.Common.AcadEntity)objRegionHalf;

                            strRegion1 = (object[])objACAD.ActiveDocument.ModelSpace.AddRegion(Apolyline);
                            objRegion1 = (AutoCAD.Common.AcadRegion)strRegion1[0];


                            objRegion1.Rotate3D(dbBase, dbAngle, 90 * PI / 180);


                            if (Cnt == 0)
                            {
                                objRegion1.Move(dbBase, objMin);
                                ObjPolyRect = (AutoCAD.Common.Acad3DSolid)objACAD.ActiveDocument.ModelSpace.AddExtrudedSolid(objRegion1, MaxPnt[Cnt] - dbSection[1], 0);

                                objRegion1.Delete();
                                ObjPolygone = (AutoCAD.Common.Acad3DSolid)ObjPoly1;
                                ObjPolygone.Boolean(AutoCAD.Common.AcBooleanType.acUnion, ObjPolyRect);
                            }
                            else
                            {
                                objRegion1.Move(dbBase, objMin);
                                ObjPolyRect = (AutoCAD.Common.Acad3DSolid)objACAD.ActiveDocument.ModelSpace.AddExtrudedSolid(objRegion1, MaxPnt[Cnt] - dbZ[Cnt - 1], 0);

                                objRegion1.Delete();
                                ObjPolygone.Boolean(AutoCAD.Common.AcBooleanType.acUnion, ObjPoly1);
                                ObjPolygone.Boolean(AutoCAD.Common.AcBooleanType.acUnion, ObjPolyRect);
                            }
                        }
                        else

                            if (Cnt == 0)
                        { ObjPolygone = (AutoCAD.Common.Acad3DSolid)ObjPoly1; }
                        else 
                        { ObjPolygone.Boolean(AutoCAD.Common.AcBooleanType.acUnion, ObjPoly1); }
                }
                #endregion Generate the Column


                objPicked = "Get Railing Path Polyline";
                objPickedPoint = null;
             objACAD.ActiveDocument.Utility.GetEntity(out objPickedPoint, out objErrorObject, objPicked);
                AutoCAD.Common.AcadLWPolyline ObjPolyAxis = (AutoCAD.Common.AcadLWPolyline)objPickedPoint;
                // Lightweight polyline coordinates are flat x,y pairs, so indices 0 to 3 are the
                // first two vertices and the path needs at least two.
                object Coord = ObjPolyAxis.Coordinates;
                double[] dbStart=new double[3];
                double[] dbEnd=new double[3];
                double[] dbCenter=new double[3];
                double[] dbEndPnt=new double[3];

                double[] arrayVertice=new double[6];
                arrayVertice = (double[])Coord;
                dbStart[0]=arrayVertice[0];
                dbStart[1]=arrayVertice[1];
                dbStart[2]=0;
                dbEnd[0]=arrayVertice[2];
                dbEnd[1]=arrayVertice[3];
                dbEnd[2]=0;
                // A helper line from the first to the second vertex at Z 0 gives the spacing
                // length and the direction angle for the posts.
                ObjLine = objACAD.ActiveDocument.ModelSpace.AddLine(dbStart,dbEnd);

                #region Create the Set of Shape C anfrForm
                double dbY = 1;
                // Posts are spaced 1 unit apart. Example: length 4.6 rounds to 5, dbNum is 6 and
                // the loop places 5 copies at offsets 0 to 4. Math.Round rounds halves to even, so
                // 4.5 gives 4.
                double dbNum = Math.Round(ObjLine.Length / dbY) + 1;
                for (Cnt = 0; Cnt < dbNum- 1; Cnt++)
                {
                    var ObjPolyOld=(AutoCAD.Common.Acad3DSolid)ObjPolygone.Copy();
                    // Stands the copy upright by turning it 90° about the X-parallel axis through
                    // dbAxis.
                    ObjPolyOld.Rotate3D(dbAxis,dbAxisAngle,90 * PI / 180);
                    dbCenter[0] = dbStart[0] + Cnt * dbY;
                    dbCenter[1] = dbStart[1];
                    dbCenter[2] = dbStart[2];
                    // Moves the copy from dbAxis to Cnt units along X from the path start.
                    ObjPolyOld.Move(dbAxis,dbCenter);
                    dbAxisAngle[0] = dbStart[0];
                    dbAxisAngle[1] = dbStart[1];
                    dbAxisAngle[2] = dbStart[2] + 1;
                    // dbAxisAngle now marks a vertical axis through the start, so the copy swings
                    // round to follow the segment's angle. It is reset just below because the next
                    // copy's upright turn needs the X-parallel point again.
                    ObjPolyOld.Rotate3D(dbStart, dbAxisAngle, ObjLine.Angle);
                    dbAxisAngle[0] = dbAxis[0]+1;
                    dbAxisAngle[1] = dbAxis[1];
                    dbAxisAngle[2] = dbAxis[2];
                }
                //////
                ObjPolygone.Delete();
                //////
                #endregion Create the Curved Shape
                 Apolyline[0] = (AutoCAD.Common.AcadEntity)ObjPolySection;

                 strRegion1 = (object[])objACAD.ActiveDocument.ModelSpace.AddRegion(Apolyline);
                 objRegion1 = (AutoCAD.Common.AcadRegion)strRegion1[0];
                 RoundRad[0] = dbSection[0] + 1;
                 RoundRad[1] = dbSection[1];
                 RoundRad[2] = dbSection[2];

                 // The first turn stands the bottom profile upright; the second, about a vertical
                 // axis, lines it up with the path plus 90°, so its plane lies across the path.
                 objRegion1.Rotate3D(dbSection, RoundRad, 90 * PI / 180);
                 RoundRad[0] = dbSection[0];
                 RoundRad[2] = dbSection[2] + 1;
                 objRegion1.Rotate3D(dbSection, RoundRad, ObjLine.Angle + 90 * PI / 180);
                 // Raises the start point by the profile's height above the axis line, so moving
                 // dbSection onto it puts the profile at its elevation height.
                 dbStart[2]=dbSection[1] - dbAxis[1];

                     objRegion1.Move(dbSection,dbStart);
                     objACAD.Update();
                     #region Extruding the Profile
                     // The placed profile is swept along the whole path polyline, not only its
                     // first segment.
                     ObjPoly1 = (AutoCAD.Common.Acad3DSolid)objACAD.ActiveDocument.ModelSpace.AddExtrudedSolidAlongPath(objRegion1, ObjPolyAxis);
                     #endregion Extruding the Profile

                Apolyline[0] = (AutoCAD.Common.AcadEntity)ObjPolyCol;

                strRegion1 = (object[])objACAD.ActiveDocument.ModelSpace.AddRegion(Apolyline);
                objRegion1 = (AutoCAD.Common.AcadRegion)strRegion1[0];
                RoundRad[0] = dbCol[0] + 1;
                RoundRad[1] = dbCol[1];
                RoundRad[2] = dbCol[2];

                objRegion1.Rotate3D(dbCol, RoundRad, 90 * PI / 180);
                RoundRad[0] = dbCol[0];
                RoundRad[2] = dbCol[2] + 1;
                // The top profile is oriented, raised and extruded like the bottom one, and the
                // region is then deleted.
                objRegion1.Rotate3D(dbCol, RoundRad, ObjLine.Angle + 90 * PI / 180);
                // Example: with the axis base at Y 0 and the top profile's bounds starting at Y
                // 0.9, the region is moved up to Z 0.9 at the path start.
                dbStart[2]=dbCol[1] - dbAxis[1];
                objRegion1.Move(dbCol,dbStart);
                objACAD.Update();
                ObjPoly1 = (AutoCAD.Common.Acad3DSolid)objACAD.ActiveDocument.ModelSpace.AddExtrudedSolidAlongPath(objRegion1, ObjPolyAxis);

                objRegion1.Delete();

            }
            catch (Exception ex)
            {
            }
    } // End of Rail Fence Genration
    }
#endregion
}
