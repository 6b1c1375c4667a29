/*
 * Drives a running AutoCAD instance through COM interop to turn surveyed points into a terrain
 * surface, and to shape that surface with level pads, foundation excavations and profiles. Every
 * member is static and works on shared state: PointsList is the current point cloud, TriangleList
 * the triangulation last built from it, objACAD the AutoCAD connection, and dsTerrainData the
 * boundary, cross-section and profile rows. LoadACAD has to run first, because every AutoCAD call
 * goes through objACAD. ImportPoints then fills PointsList, the point groups and
 * MinLevel/MaxLevel, which GenerateTerrain and TerrainModal use to draw faces and contours. The
 * pad path (CutBoundaries, LevelPad) and the foundation path (FootingExcavation) remove points
 * inside a boundary, add formation, slope and break-line points through BreakLines, and
 * retriangulate, while GetProfiles samples levels from TriangleList along stored polylines.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.ComponentModel;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using AEC.DelaunayTriangulator;

namespace TerrainLib
{
    /// <summary>
    /// The class is static, so one copy of each field below is shared by all callers, and each
    /// operation sees the points, triangles and rows the previous one left behind.
    /// </summary>
    public static class BL
    {
        /// <summary>
        /// The working point cloud. ImportPoints appends to it without clearing it, and
        /// GenerateTerrain empties it and refills it from the chosen groups. LevelPad,
        /// FootingExcavation and BreakLines remove or add points before each retriangulation.
        /// </summary>
        public static List<Point> PointsList = new List<Point>();
        /// <summary>
        /// The result of the most recent Triangulate call that assigned it. Ground lookups through
        /// GetPlaneInnerPoint in SelectBoundaries, GetCornerSlopeLines, FootingExcavation,
        /// GetProfiles and GetPointLevel read whatever it holds at that moment.
        /// </summary>
        public static List<Triangle> TriangleList = new List<Triangle>();
        /// <summary>
        /// Set only by LevelPad, to the triangulation TriangleList held just before LevelPad's
        /// final rebuild.
        /// </summary>
        public static List<Triangle> ListOLDTriangles = new List<Triangle>();
        /// <summary>
        /// CutBoundaries builds this triangulation and passes it by reference to LevelPad. LevelPad
        /// rebuilds it from PointsList before its sections read ground levels from it.
        /// </summary>
        public static List<Triangle> ListNewTriangles = new List<Triangle>();

        public static double TextHeight = 0.3;
        public static double CrossectionIntervel = 3;
        public static double BermConstant = 6;
        /// <summary>
        /// TerrainModal uses it as the longest plan side a drawn triangle may have. The foundation
        /// and profile code passes it as the search radius of GetPlaneInnerPoint.
        /// </summary>
        public static double ScanRadius = 100;
        /// <summary>
        /// Maps a group name to that group's List&lt;Point&gt;. ImportPoints builds it, and
        /// GenerateTerrain reads the lists of the names it is given.
        /// </summary>
        public static System.Collections.Hashtable htPointsGroup;
        /// <summary>
        /// Maps a contour level, formatted with "#.00", to the list of segments found at that
        /// level. TerrainModal rebuilds it on each call.
        /// </summary>
        public static System.Collections.Hashtable htLevelLinesArray;
        /// <summary>
        /// A scratch point, built only so Contains can ask whether an equal point is already in a
        /// list. The point actually added is a separate new Point.
        /// </summary>
        public static Point tmpDeluancyPoint;
        /// <summary>
        /// The highest and lowest elevations read by the last ImportPoints, across all of its
        /// files. TerrainModal takes its contour range from them, and GetProfiles draws samples
        /// that fall off the surface at MinLevel.
        /// </summary>
        public static double MaxLevel;
        public static double MinLevel;
        /// <summary>
        /// Set by LoadACAD. Every drawing, selection and layer call in this class goes through it,
        /// so none of them can work until LoadACAD has succeeded.
        /// </summary>
        public static AcadApplication objACAD;
        public static List<PELine> objLinesList;
        /// <summary>
        /// Refers to the segment list of the level TerrainModal is currently filling or drawing. It
        /// is reassigned for each level, so it only ever holds one level's list.
        /// </summary>
        public static List<PELine> objContourLineList;

        /// <summary>
        /// Caption for the message boxes shown from this class.
        /// </summary>
        public static string App_Name = "AEC Buildings 2009";
        public static AcadLWPolyline HighlightedPoly;

        /// <summary>
        /// Maps a polyline handle to its polyline. SelectBoundaries clears it at the start and uses
        /// it to skip a polyline that was picked twice.
        /// </summary>
        public static System.Collections.Hashtable htBoundaries = new System.Collections.Hashtable();
        public static TerrainData.BoundaryRow currentBoundary;
        /// <summary>
        /// Typed data set holding the Boundary, CrossSection, FoundationBoundary and
        /// ProfilesBoundary rows. ImportPoints replaces it with an empty set at the end of every
        /// import.
        /// </summary>
        public static TerrainData dsTerrainData = new TerrainData();

        public static double ExcavationDepth = 1.0;
        public static double Found_Cut_Slope = 0.5;
        public static string Found_File_Path = System.Windows.Forms.Application.StartupPath + "\\Found_Coordinates.csv";

        /// <summary>
        /// GetProfiles declares a local variable of the same name, so its sampling step comes from
        /// each row and not from this field.
        /// </summary>
        public static double SectionInterval = 1;
        /// <summary>
        /// Height of one grid row in the profile drawings made by GetProfiles.
        /// </summary>
        public static double RowSpan = 10.0;
        public static double ColSapn = 10.0;

        public static double TextLeftOffset = 10;
        public static double TextBottomOffset = 10;
        public static string Profile_File_Path = System.Windows.Forms.Application.StartupPath + "\\Profile_Coordinates.csv";

        /// <summary>
        /// Corner slope lines. Each entry is an object[] of two double[3] points: the pad corner
        /// and the point where its slope meets the ground. GetCornerSlopeLines rebuilds the list,
        /// and GetSlopedLine and LevelPad read it.
        /// </summary>
        public static System.Collections.ArrayList arSlopedLines = null;

        /// <summary>
        /// The colours of the three surfaces. LoadACAD sets all three to the same RGB value, and
        /// FootingExcavation draws with FoundationsSurface.
        /// </summary>
        public static AcadAcCmColor ExistingSuface;
        public static AcadAcCmColor LevelPadSurface;
        public static AcadAcCmColor FoundationsSurface;

        #region Import Points
        /// <summary>
        /// Loads survey points from comma-separated files into PointsList and into per-group lists.
        /// Each point is drawn as an AutoCAD point on a layer named after its group, and the whole
        /// point list is then triangulated. alPointGroups receives the group names in the order
        /// they are first met, and PointFormat chooses the column layout. bw receives progress from
        /// 15 to 100.
        /// </summary>
        public static void ImportPoints(ref System.Collections.ArrayList alPointGroups, string PointFormat, string[] FileNames, BackgroundWorker bw)
        {
            short[] vars = { 0 };
            object[] vals = { "Point" };

            AcadSelectionSet objselSet = null;
            try
            {
                // An existing set with this name is deleted first, because Add fails on a name
                // already in use.
                objACAD.ActiveDocument.SelectionSets.Item("remobjects").Delete();
            }
            catch
            {
            }
            objselSet = objACAD.ActiveDocument.SelectionSets.Add("remobjects");
            // Group code 0 filters by entity type, so every point entity in the drawing is erased
            // before the import.
            objselSet.Select(AcSelect.acSelectionSetAll, System.Reflection.Missing.Value, System.Reflection.Missing.Value, vars, vals);
            // Only drawing entities are erased. PointsList is not cleared, so points already in it
            // stay and the new ones are added after them.
            objselSet.Erase();

            // The caller's list is replaced, so after the call it names only the groups found in
            // this import.
            alPointGroups = new System.Collections.ArrayList();

            // Column indexes for the format. A GroupName of 5 means the format has no group
            // column, and every point goes into the "Points" group.
            int PntName = 3, Northing = 0, Easting = 1, Elevation = 2, GroupName = 5;

            // An unrecognised PointFormat keeps the defaults set above, which read the same
            // columns as NEZ.
            switch (PointFormat)
            {
                // Layouts without a name column put northing, easting and elevation in columns 0,
                // 1 and 2. The EN variants swap the first two columns.
                case "NEZ":
                    Northing = 0;
                    Easting = 1;
                    Elevation = 2;
                    break;
                case "ENZ":
                    Northing = 1;
                    Easting = 0;
                    Elevation = 2;
                    break;
                // Layouts that start with P read a name from column 0 and shift the coordinates
                // one column right. PENZ swaps northing and easting within them.
                case "PNEZ":
                    PntName = 0;
                    Northing = 1;
                    Easting = 2;
                    Elevation = 3;
                    break;
                case "PENZ":
                    PntName = 0;
                    Northing = 2;
                    Easting = 1;
                    Elevation = 3;
                    break;
                // Layouts that end in D read the group name from the column after the elevation.
                // That is column 4 when there is a leading name column and column 3 when there is
                // not.
                case "PNEZD":
                    PntName = 0;
                    Northing = 1;
                    Easting = 2;
                    Elevation = 3;
                    GroupName = 4;
                    break;
                case "NEZD":
                    Northing = 0;
                    Easting = 1;
                    Elevation = 2;
                    GroupName = 3;
                    break;
                case "ENZD":
                    Northing = 1;
                    Easting = 0;
                    Elevation = 2;
                    GroupName = 3;
                    break;
                // NE and EN use the same indexes as NEZD and ENZD, so a third column is still read
                // as the elevation and a fourth as the group. Example: "100,200,5,G1" gives
                // northing 100, easting 200 and elevation 5 in group G1. A line with only two
                // values fails at the group index and is skipped.
                case "NE":
                    Northing = 0;
                    Easting = 1;
                    Elevation = 2;
                    GroupName = 3;
                    break;
                case "EN":
                    Northing = 1;
                    Easting = 0;
                    Elevation = 2;
                    GroupName = 3;
                    break;
                // PNE and PEN likewise read an elevation from column 3 and a group from column 4,
                // the same as PNEZD and PENZD.
                case "PNE":
                    PntName = 0;
                    Northing = 1;
                    Easting = 2;
                    Elevation = 3;
                    GroupName = 4;
                    break;
                case "PEN":
                    PntName = 0;
                    Northing = 2;
                    Easting = 1;
                    Elevation = 3;
                    GroupName = 4;
                    break;
                case "PENZD":
                    PntName = 0;
                    Northing = 2;
                    Easting = 1;
                    Elevation = 3;
                    GroupName = 4;
                    break;
            }
            // A new table is made for each import, so only groups read in this call can be chosen
            // for GenerateTerrain afterwards.
            htPointsGroup = new System.Collections.Hashtable();

            string strNextLine = "";
            string strTotalAECtext = "";

            string[] lines;

            // The default group name. It is not reset between lines or files. In layouts without a
            // group column every point lands in "Points"; in layouts with one, each line
            // overwrites the name before it is used.
            string PointGroupName = "Points";
            List<Point> ListSourcePoints = new List<Point>();

            // Starting from the extremes lets the first elevation read replace both.
            MinLevel = int.MaxValue;
            MaxLevel = int.MinValue;

            // Retry flag for the open loop below. True means the open failed and the user asked to
            // try again.
            bool Finished = false;

            bw.ReportProgress(15, "Points Initialized.");
            
            // Integer share of the 85% progress left per file. More than 85 files gives 0, and no
            // files divides by zero.
            int DisplayInterval = 85 / FileNames.Length;
            // The index of the current file. It advances for every file whether or not the file
            // opened, so the progress formula below keeps moving even for skipped files.
            int StepCounter = 0;

            foreach (string strPointsPath in FileNames)
            {
                StreamReader objReader = null;

                // Finished is cleared at the top of each pass. A successful open therefore ends
                // the loop, and only a failed open followed by Retry repeats it.
                do
                {
                    Finished = false;
                    try
                    {
                        // Example with 2 files: interval 42, so file 0 reports 15 + 0 + 21 + 2 =
                        // 38.
                        bw.ReportProgress(Convert.ToInt32(15 + (StepCounter * DisplayInterval) + (DisplayInterval / 2) + ((Convert.ToInt32(DisplayInterval) % 10))), "Reading points from '"+strPointsPath+"'.");
                        // StreamReader throws when the file cannot be opened, for example when the
                        // path is missing or another process holds the file. The catch turns that
                        // into the Retry/Cancel prompt.
                        objReader = new StreamReader(strPointsPath);    
                    }
                    catch
                    {
                        // Retry sets Finished so the open is tried again. Cancel leaves the reader
                        // null, and the file is skipped.
                        if (XMessageBox.Show("Points file may be in use. please close and retry", App_Name, XMessageBoxButtons.RetryCancel, XMessageBoxIcon.Error) == DialogResult.Retry)
                        {
                            Finished = true;
                        }
                        else
                        {
                            Finished = false;
                        }
                    }
                } while (Finished);
                // A cancelled file leaves objReader null. It still counts as a step, and the loop
                // moves on to the next file.
                if (objReader == null)
                {
                    StepCounter++;
                    continue;
                }
                try
                {
                    // ReadLine returns null at the end of the file, which ends the loop.
                    while ((strNextLine = objReader.ReadLine()) != null)
                    {
                        try
                        {
                            strTotalAECtext = strTotalAECtext + strNextLine + Environment.NewLine;
                            // RemoveEmptyEntries drops empty fields, so a missing value shifts
                            // later columns left: "1,,2,3" becomes the three fields 1, 2 and 3. A
                            // blank line gives no fields, and the per-line catch skips it when the
                            // first index is read.
                            lines = strNextLine.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                            // When the format has a group column, that field names the group and
                            // the AutoCAD layer.
                            if (GroupName < 5) PointGroupName = lines[GroupName];
                            // A header row, or any elevation that is not a number, throws here.
                            // The per-line catch then drops the whole line before any group entry
                            // or point is recorded.
                            if (MinLevel > Convert.ToDouble(lines[Elevation])) MinLevel = Convert.ToDouble(lines[Elevation]);
                            if (MaxLevel < Convert.ToDouble(lines[Elevation])) MaxLevel = Convert.ToDouble(lines[Elevation]);
                            // A failure in this block is swallowed, so the line still reaches
                            // PointsList and the drawing below even if the group table or layer
                            // step fails.
                            try
                            {
                                // The first point of a new group creates its list, the layer and
                                // an entry in alPointGroups.
                                if (!htPointsGroup.Contains(PointGroupName))
                                {
                                    // The list created for a new group is stored in the table.
                                    // Later lines of that group add to the same list through the
                                    // else branch.
                                    ListSourcePoints = new List<Point>();
                                    alPointGroups.Add(PointGroupName);
                                    ListSourcePoints.Add(new Point(Convert.ToDouble(lines[Easting]), Convert.ToDouble(lines[Northing]), Convert.ToDouble(lines[Elevation])));
                                    htPointsGroup.Add(PointGroupName, ListSourcePoints);
                                    objACAD.ActiveDocument.Layers.Add(PointGroupName);
                                }
                                else
                                {
                                    ListSourcePoints = (List<Point>)htPointsGroup[PointGroupName];
                                    ListSourcePoints.Add(new Point(Convert.ToDouble(lines[Easting]), Convert.ToDouble(lines[Northing]), Convert.ToDouble(lines[Elevation])));
                                }
                            }
                            catch
                            {

                            }
                            // AutoCAD coordinates are x = easting, y = northing and z = elevation,
                            // the same order used for each Point.
                            double[] Coordinates = new double[3];
                            Coordinates[0] = Convert.ToDouble(lines[Easting]);
                            Coordinates[1] = Convert.ToDouble(lines[Northing]);
                            Coordinates[2] = Convert.ToDouble(lines[Elevation]);
                            // Every readable line is added to PointsList, whatever its group. The
                            // group lists hold separate Point objects with the same coordinates.
                            PointsList.Add(new Point(Convert.ToDouble(lines[Easting]), Convert.ToDouble(lines[Northing]), Convert.ToDouble(lines[Elevation])));

                            // AddPoint draws the point in model space, and setting Layer then
                            // moves it to the group's layer created above.
                            AcadPoint Pnt = objACAD.ActiveDocument.ModelSpace.AddPoint(Coordinates);
                            Pnt.Layer = PointGroupName;
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // The finally block closes the file after read errors too. The outer catch
                    // swallows errors from the reading loop itself.
                    objReader.Close();
                }

                StepCounter++;
            }

            // The surface is built from all of PointsList, which includes points left from earlier
            // imports, not only the groups read now.
            DelaunayTriangulation2d objTerrain = new DelaunayTriangulation2d();
            TriangleList = new List<Triangle>();
            TriangleList = objTerrain.Triangulate(PointsList, "202019042007");
            // Top_View turns the view to plan and zooms to the imported points.
            Top_View();
            bw.ReportProgress(100, "Done");
            // Replacing the data set drops every boundary, cross-section and profile row kept so
            // far.
            dsTerrainData = new TerrainData();
        }
        #endregion

        #region Zoom Points
        /// <summary>
        /// Turns the active viewport to plan and zooms to the drawing's extents. Any COM error is
        /// swallowed here, whereas the other view methods let errors reach the caller.
        /// </summary>
        public static void Top_View()
        {
            try
            {
                AcadViewport objViewPort = null;
                objViewPort = objACAD.ActiveDocument.ActiveViewport;
                // Direction is the vector from the target toward the viewer, so (0, 0, 1) looks
                // straight down.
                double[] vDirection = { 0, 0, 1 };
                objViewPort.Direction = vDirection;
                // Assigning the active viewport back to itself is what makes AutoCAD apply the
                // changed direction on screen.
                objACAD.ActiveDocument.ActiveViewport = objACAD.ActiveDocument.ActiveViewport;
                objACAD.ZoomExtents();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The viewer stands on the −Y side and looks toward +Y. The methods below each set their
        /// own direction vector, then reset the viewport and zoom the same way.
        /// </summary>
        public static void Front_View()
        {
            AcadViewport objViewPort = null;
            objViewPort = objACAD.ActiveDocument.ActiveViewport;
            double[] vDirection = { 0, -1, 0 };
            objViewPort.Direction = vDirection;
            objACAD.ActiveDocument.ActiveViewport = objACAD.ActiveDocument.ActiveViewport;
            objACAD.ZoomExtents();
        }

        /// <summary>
        /// The diagonal views look down from above a corner. (−1, −1, 1) places the viewer
        /// south-west of the target and above it.
        /// </summary>
        public static void SW_View()
        {
            objACAD.ActiveDocument.ActiveViewport.Direction = (new double[] { -1.0, -1.0, 1.0 });
            objACAD.ActiveDocument.ActiveViewport = objACAD.ActiveDocument.ActiveViewport;
            objACAD.ZoomExtents();
        }


        public static void SE_View()
        {
            objACAD.ActiveDocument.ActiveViewport.Direction = (new double[] { 1.0, -1.0, 1.0 });
            objACAD.ActiveDocument.ActiveViewport = objACAD.ActiveDocument.ActiveViewport;
            objACAD.ZoomExtents();
        }

        public static void NW_View()
        {
            objACAD.ActiveDocument.ActiveViewport.Direction = (new double[] { -1.0, 1.0, 1.0 });
            objACAD.ActiveDocument.ActiveViewport = objACAD.ActiveDocument.ActiveViewport;
            objACAD.ZoomExtents();
        }


        public static void NE_View()
        {
            objACAD.ActiveDocument.ActiveViewport.Direction = (new double[] { 1.0, 1.0, 1.0 });
            objACAD.ActiveDocument.ActiveViewport = objACAD.ActiveDocument.ActiveViewport;
            objACAD.ZoomExtents();
        }


        public static void Left_View()
        {
            AcadViewport objViewPort = null;
            objViewPort = objACAD.ActiveDocument.ActiveViewport;
            double[] vDirection = { -1, 0, 0 };
            objViewPort.Direction = vDirection;
            objACAD.ActiveDocument.ActiveViewport = objACAD.ActiveDocument.ActiveViewport;
            objACAD.ZoomExtents();
        }

        public static void Right_View()
        {
            AcadViewport objViewPort = null;
            objViewPort = objACAD.ActiveDocument.ActiveViewport;
            double[] vDirection = { 1, 0, 0 };
            objViewPort.Direction = vDirection;
            objACAD.ActiveDocument.ActiveViewport = objACAD.ActiveDocument.ActiveViewport;
            objACAD.ZoomExtents();
        }

        public static void Back_View()
        {
            AcadViewport objViewPort = null;
            objViewPort = objACAD.ActiveDocument.ActiveViewport;
            double[] vDirection = { 0, 1, 0 };
            objViewPort.Direction = vDirection;
            objACAD.ActiveDocument.ActiveViewport = objACAD.ActiveDocument.ActiveViewport;
            objACAD.ZoomExtents();
        }

        /// <summary>
        /// (0, 0, −1) puts the viewer below the drawing, looking up.
        /// </summary>
        public static void Bottom_View()
        {
            AcadViewport objViewPort = null;
            objViewPort = objACAD.ActiveDocument.ActiveViewport;
            double[] vDirection = { 0, 0, -1 };
            objViewPort.Direction = vDirection;
            objACAD.ActiveDocument.ActiveViewport = objACAD.ActiveDocument.ActiveViewport;
            objACAD.ZoomExtents();
        }
        #endregion

        #region "Terrain Generation"
        /// <summary>
        /// Rebuilds the terrain from the point groups named in chkList. The target layer is cleared
        /// and recreated, and PointsList is refilled from htPointsGroup. TerrainModal then draws
        /// the surface and, when Contours is true, contour lines every ContourIntervel.
        /// </summary>
        public static void GenerateTerrain(ref System.Collections.ArrayList chkList, bool Contours, AcadAcCmColor Color, string LayerName, double ContourIntervel, BackgroundWorker bw)
        {
            bw.ReportProgress(10, LayerName + " Layer Generated");

            /*Manage Layers starts*/
            ManagerLayer(LayerName, Color);
            /*Manage Layers End*/

            string strNextLine = "";
            bw.ReportProgress(20, "clearing the AutoCAD space");
            // Clearing first means the surface, and any later pad or foundation work on
            // PointsList, uses only the chosen groups.
            PointsList.Clear();

            foreach (string SelPntGroup in chkList)
            {
                try
                {
                    // Unknown group names are ignored.
                    PointsList.AddRange((List<Point>)htPointsGroup[SelPntGroup]);
                }
                catch
                {

                }
            }

            bw.ReportProgress(40, "reading the points from each point group");
            bw.ReportProgress(40, "Generating the digital terrain modal");
            // The static ScanRadius is passed as the longest triangle side that may be drawn.
            TerrainModal(PointsList, ScanRadius, Contours, Color, LayerName, ContourIntervel);
            bw.ReportProgress(100, "Generated the digital terrain modal");
        }

        /// <summary>
        /// Triangulates TerrainPoints into TriangleList and draws each short enough triangle as a
        /// 3D face. When Contours is true it also collects contour segments per level, joins them,
        /// and draws each level as coloured 3D polylines with level labels on a layer of its own.
        /// </summary>
        public static void TerrainModal(List<Point> TerrainPoints, double ScanRadius, bool Contours, AcadAcCmColor Color, string LayerName, double ContourIntervel)
        {
            DelaunayTriangulation2d objTerrain = new DelaunayTriangulation2d();
            // TriangleList now describes exactly these points and replaces whatever triangulation
            // was there before.
            TriangleList = objTerrain.Triangulate(TerrainPoints, "202019042007");

            // If LayerName exists, ManagerLayer erases everything on it. It then makes the layer
            // current. This also clears the layer for callers that do not clear it first, such as
            // FootingExcavation with "Foundation".
            ManagerLayer(LayerName, Color);
            double[] Pt1 = new double[3];
            double[] Pt2 = new double[3];
            double[] Pt3 = new double[3];

            PELine objContourLine = null;
            // Both tables start empty on each call, so contours from an earlier run are not mixed
            // in.
            htLevelLinesArray = new System.Collections.Hashtable();
            objLinesList = new List<PELine>();
            // The contour levels start at the whole-number part of MinLevel and step by the
            // interval. Example: min 101.7 with interval 0.5 gives 101, 101.5, 102 and so on.
            List<double> steps = new List<double>();
            // ContourIntervel must be positive, or the loop that builds the levels never ends.
            if (Contours)
                for (double i = (int)MinLevel; i <= MaxLevel; i += ContourIntervel) steps.Add(i);

            foreach (Triangle CurrentTriangle in TriangleList)
            {
                Pt1[0] = CurrentTriangle.Vertex1.X;
                Pt1[1] = CurrentTriangle.Vertex1.Y;
                Pt1[2] = CurrentTriangle.Vertex1.Z;

                Pt2[0] = CurrentTriangle.Vertex2.X;
                Pt2[1] = CurrentTriangle.Vertex2.Y;
                Pt2[2] = CurrentTriangle.Vertex2.Z;

                Pt3[0] = CurrentTriangle.Vertex3.X;
                Pt3[1] = CurrentTriangle.Vertex3.Y;
                Pt3[2] = CurrentTriangle.Vertex3.Z;

                Acad3DFace objFace = null;

                // Triangles with any side longer than ScanRadius in plan are skipped. This keeps
                // long hull triangles from bridging gaps in the survey.
                if ((MathFunctions.GetDistTwoPts2D(Pt1, Pt2) <= ScanRadius) && (MathFunctions.GetDistTwoPts2D(Pt2, Pt3) <= ScanRadius) && (MathFunctions.GetDistTwoPts2D(Pt1, Pt3) <= ScanRadius))
                {
                    // Passing Pt3 twice makes the four-corner face a triangle.
                    objFace = objACAD.ActiveDocument.ModelSpace.Add3DFace(Pt1, Pt2, Pt3, Pt3);
                    objFace.TrueColor = Color;
                    objFace.Layer = LayerName;
                    // Each level is tested against each kept triangle, so the work grows with
                    // levels × triangles. Triangles dropped by the ScanRadius test give no contour
                    // segments.
                    if (Contours)
                    {
                        foreach (double i in steps)
                        {
                            // Null comes back when the level does not cross this triangle in a way
                            // that gives two points.
                            objContourLine = getConturLine(Pt1, Pt2, Pt3, i, ScanRadius);

                            if (objContourLine != null)
                            {
                                // The level key is the formatted string, such as "12.50". The
                                // lookup below has to use the same "#.00" format or it will find
                                // nothing.
                                if (!htLevelLinesArray.Contains(i.ToString("#.00")))
                                {
                                    // The new list is stored under the level key and also left in
                                    // objContourLineList.
                                    objContourLineList = new List<PELine>();
                                    objContourLineList.Add(objContourLine);
                                    htLevelLinesArray.Add(i.ToString("#.00"),objContourLineList);
                                }
                                else
                                {
                                    objContourLineList = (List<PELine>)htLevelLinesArray[i.ToString("#.00")];
                                    objContourLineList.Add(objContourLine);
                                }
                            }
                        }
                    }
                }
            }

            // Drawing starts only after every triangle has been examined, so each level's list is
            // complete before any joining begins.
            if (Contours)
            {
                try
                {
                    double Level = 0;

                    PELine obj1Line = null;
                    PELine obj2Line = null;

                    bool boolRemoved = false;
                    // The colour ramp covers four phases of 255 steps each, 1020 in total, and
                    // this spreads them over the number of contour levels. Example: 8 levels give
                    // a step of 127. With no contour levels the division throws, and the outer
                    // catch skips contour drawing.
                    double DeltaRGBValue = System.Convert.ToInt32(1020 / htLevelLinesArray.Count);


                    System.Collections.ArrayList arrContour3DPoly = new System.Collections.ArrayList();
                    // The colour ramp starts at pure red.
                    int RValue = 255;
                    int GValue = 0;
                    int BValue = 0;
                    int cntStep = 0;
                    Acad3DPolyline objPoly_Line = null;

                    // This walks the levels the triangle pass collected from the top down, so the
                    // key built here matches the keys stored there.
                    steps.Reverse();
                    foreach (double i in steps)
                    {
                        Level = System.Convert.ToDouble(i);
                        //For Layer Create
                        try
                        {
                            // Each level gets a layer and a block, both named "Contours " plus the
                            // level, and the block holds the level text used for the labels. The
                            // layer name uses the plain number, so level 101.5 gives layer
                            // "Contours 101.5" while its table key is "101.50".
                            if (!arrContour3DPoly.Contains("Contours " + Level.ToString()))
                            {
                                objACAD.ActiveDocument.Layers.Add("Contours " + Level.ToString());
                                MakeTextBlock(Level.ToString(),"Contours " + Level.ToString());
                            }
                        }
                        catch
                        {
                        }

                        // A level that no triangle crossed has no entry and comes back null.
                        // Nothing is drawn for it, and the colour ramp does not advance.
                        objContourLineList = (List<PELine>)htLevelLinesArray[i.ToString("#.00")];
                        if (objContourLineList != null)
                        {

                            // Segments at one level are joined when they share an endpoint,
                            // compared exactly in X and Y only. A joined segment is set to null so
                            // later passes skip it.
                            for (int j = 0; j < objContourLineList.Count - 1; j++)
                            {
                                boolRemoved = false;
                                obj1Line = objContourLineList[j];
                                if (obj1Line != null)
                                {
                                    for (int k = j + 1; k < objContourLineList.Count; k++)
                                    {
                                        obj2Line = objContourLineList[k];
                                        if (obj2Line != null)
                                        {
                                            if (k != j)
                                            {
                                                // Only obj1Line's matching end moves: it is set to
                                                // whichever end of obj2Line did not match. Example:
                                                // obj1 A→B and obj2 A→C share A, so obj1 becomes C→B
                                                // and obj2's slot becomes null.
                                                if (obj1Line.StartPoint.X == obj2Line.StartPoint.X && obj1Line.StartPoint.Y == obj2Line.StartPoint.Y)
                                                {
                                                    obj1Line.StartPoint = obj2Line.EndPoint;
                                                    objContourLineList[k] = null;
                                                    boolRemoved = true;
                                                }
                                                else if (obj1Line.StartPoint.X == obj2Line.EndPoint.X && obj1Line.StartPoint.Y == obj2Line.EndPoint.Y)
                                                {
                                                    obj1Line.StartPoint = obj2Line.StartPoint;
                                                    objContourLineList[k] = null;
                                                    boolRemoved = true;
                                                }
                                                else if (obj1Line.EndPoint.X == obj2Line.StartPoint.X && obj1Line.EndPoint.Y == obj2Line.StartPoint.Y)
                                                {
                                                    obj1Line.EndPoint = obj2Line.EndPoint;
                                                    objContourLineList[k] = null;
                                                    boolRemoved = true;
                                                }
                                                else if (obj1Line.EndPoint.X == obj2Line.EndPoint.X && obj1Line.EndPoint.Y == obj2Line.EndPoint.Y)
                                                {
                                                    obj1Line.EndPoint = obj2Line.StartPoint;
                                                    objContourLineList[k] = null;
                                                    boolRemoved = true;
                                                }
                                            }
                                        }
                                    }
                                }
                                // After a merge the same j is tried again, so the lengthened line
                                // can keep absorbing segments.
                                if (boolRemoved) j--;
                            }
                            objPoly_Line = null;
                            
                            cntStep++;

                            
                            // Colour ramp: raise blue while red is full, then lower red, then
                            // raise green, then lower blue. Each channel is clamped to 0–255.
                            if (RValue == 255 && GValue == 0 && BValue != 255)
                            {
                                // Example with a step of 127: blue goes 127, 254, then 381, which
                                // is clamped to 255. From the next level on, the second branch
                                // starts lowering red.
                                BValue += System.Convert.ToInt32(DeltaRGBValue);
                                if (BValue > 255)
                                {
                                    BValue = 255;
                                }
                            }
                            else if (BValue == 255 && GValue == 0 && RValue != 0)
                            {
                                RValue -= System.Convert.ToInt32(DeltaRGBValue);
                                if (RValue < 0)
                                {
                                    RValue = 0;
                                }
                            }
                            else if (BValue == 255 && RValue == 0 && GValue != 255)
                            {
                                GValue += System.Convert.ToInt32(DeltaRGBValue);
                                if (GValue > 255)
                                {
                                    GValue = 255;
                                }
                            }
                            else if (RValue == 0 && GValue == 255)
                            {
                                BValue -= System.Convert.ToInt32(DeltaRGBValue);
                                if (BValue < 0)
                                {
                                    BValue = 0;
                                }
                            }

                            // The arguments are passed in R, B, G order, so BValue feeds the
                            // second (green) parameter of GetAcadAcCmColor.
                            AcadAcCmColor ContourColour = GetAcadAcCmColor(RValue, BValue, GValue);
                            //For 3DPolyline Coodinates
                            double[] PntInsertion = new double[3];
                            double[] Pnt1 = new double[2];
                            double[] Pnt2 = new double[2];
                            double RAngle = 0;
                            // Each slot still non-null after joining is drawn as one 3D polyline
                            // of this level.
                            for (int j = 0; j < objContourLineList.Count; j++)
                            {
                                obj1Line = objContourLineList[j];
                                if (obj1Line != null)
                                {
                                    // Coords is assumed to hold flat x,y,z triples, which is the
                                    // layout Add3DPoly expects.
                                    double[] Coordinates = (double[])(obj1Line.Coords.ToArray());
                                    objPoly_Line = objACAD.ActiveDocument.ModelSpace.Add3DPoly(Coordinates);
                                    objPoly_Line.Layer = "Contours " + Level.ToString();
                                    try
                                    {
                                        // The quadratic spline type smooths the line. If AutoCAD
                                        // refuses it, the polyline keeps straight segments.
                                        objPoly_Line.Type = Autodesk.AutoCAD.Interop.Common.Ac3DPolylineType.acQuadSpline3DPoly;
                                    }
                                    catch { }
                                    objPoly_Line.TrueColor = ContourColour;
                                    // One label is placed per pair of vertices: a step of 6 is two
                                    // x,y,z vertices. The Length − 8 bound keeps i1 + 5 inside the
                                    // array.
                                    for (int i1 = 0; i1 < Coordinates.Length - 8; i1 += 6)
                                    {

                                        // Example: a 4-vertex line (12 values) gets one label, at
                                        // i1 = 0, and so does a 3-vertex line (9 values). A
                                        // 2-vertex line (6 values) gets none, because 0 < −2
                                        // fails.
                                        Pnt1[0] = Coordinates[i1];
                                        Pnt1[1] = Coordinates[i1 + 1];

                                        Pnt2[0] = Coordinates[i1 + 3];
                                        Pnt2[1] = Coordinates[i1 + 4];

                                        // The slope comes back in degrees and is converted to
                                        // radians for InsertBlock.
                                        RAngle = MathFunctions.GetSlopeOfLine2D(Pnt1, Pnt2) * Math.PI / 180;
                                        // The returned midpoint becomes Pnt1 and gives the label's
                                        // x and y.
                                        Pnt1 = MathFunctions.GetMidPoint2D(Pnt1, Pnt2);
                                        PntInsertion[0] = Pnt1[0];
                                        PntInsertion[1] = Pnt1[1];
                                        PntInsertion[2] = Coordinates[i1 + 5];

                                        // The block named after the level holds the level text and
                                        // is rotated along the segment. It is placed at the
                                        // segment's midpoint, at the second vertex's elevation.
                                        AcadBlockReference objBRef = objACAD.ActiveDocument.ModelSpace.InsertBlock(PntInsertion, "Contours " + Level.ToString(), 1, 1, 1, RAngle);
                                        objBRef.Layer = "Contours " + Level.ToString();
                                        objBRef.TrueColor = ContourColour;
                                    }
                                }
                            }
                        }

                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Makes a true-colour object from red, green and blue values, each 0 to 255, through the
        /// AutoCAD colour interface that matches the running version.
        /// </summary>
        public static AcadAcCmColor GetAcadAcCmColor(int Rc, int Gc, int Bc)
        {
            // The ProgID is built from the major version, for example a version of "20.1" gives
            // "AutoCAD.AcCmColor.20".
            AcadAcCmColor objAcCmColor = (AcadAcCmColor)objACAD.GetInterfaceObject("AutoCAD.AcCmColor." + objACAD.Version.ToString().Substring(0, objACAD.Version.ToString().IndexOf(".")));
            objAcCmColor = (AcadAcCmColor)objACAD.GetInterfaceObject("AutoCAD.AcCmColor." + objACAD.Version.ToString().Substring(0, objACAD.Version.ToString().IndexOf(".")));
            objAcCmColor.SetRGB(Rc, Gc, Bc);
            return objAcCmColor;
        }

        public static Point getConturLine(Triangle AECTriangle, double[] Point1, double[] Point2, double Level, double ConvexRadius)
        {
            Point objPnt1 = new Point(0, 0, 0);

            MathFunctions.GetPointDividing_aLine_in_MN_Ratio2D(Point1, Point2);
            return objPnt1;
        }
        #endregion

        #region Point Controls
        /// <summary>
        /// Finds the point on the segment Point1–Point2 whose coordinate on one axis equals
        /// DivePoint's. The axis is X, unless DivePoint has Point1's X; then Y, unless it also has
        /// Point1's Y; then Z. Null is returned when the target value is not strictly between the
        /// endpoints' values on that axis.
        /// </summary>
        public static double[] GetDivedePointOnLine(double[] Point1, double[] Point2, double[] DivePoint)
        {
            double SplittingFactor = 0;
            double[] PointObatained = null;
            if (DivePoint[0] - Point1[0] != 0)
            {
                // Both comparisons are strict, so a target equal to either endpoint's value gives
                // null.
                if (Point1[0] < DivePoint[0] && DivePoint[0] < Point2[0] || Point2[0] < DivePoint[0] && DivePoint[0] < Point1[0])
                {
                    if (Point1[0] < DivePoint[0] && DivePoint[0] < Point2[0])
                    {

                        // Example: X from 0 to 10 with a target of 4 gives (10 − 4) / (10 − 0) =
                        // 0.6, taken from Point2 toward Point1.
                        SplittingFactor = (Point2[0] - DivePoint[0]) / (Point2[0] - Point1[0]);
                        PointObatained = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(Point2, Point1, SplittingFactor);
                    }


                    else
                    {
                        // Example: X from 10 down to 0 with a target of 4 gives (10 − 4) / (10 −
                        // 0) = 0.6, taken from Point1 toward Point2.
                        SplittingFactor = (Point1[0] - DivePoint[0]) / (Point1[0] - Point2[0]);
                        PointObatained = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(Point1, Point2, SplittingFactor);

                    }
                }
            }
            else if (DivePoint[1] - Point1[1] != 0)
            {
                // The same test and factors as above, now on Y.
                if (Point1[1] < DivePoint[1] && DivePoint[1] < Point2[1] || Point2[1] < DivePoint[1] && DivePoint[1] < Point1[1])
                {
                    if (Point1[1] < DivePoint[1] && DivePoint[1] < Point2[1])
                    {
                        SplittingFactor = (Point2[1] - DivePoint[1]) / (Point2[1] - Point1[1]);
                        PointObatained = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(Point2, Point1, SplittingFactor);
                    }
                    else
                    {
                        SplittingFactor = (Point1[1] - DivePoint[1]) / (Point1[1] - Point2[1]);
                        PointObatained = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(Point1, Point2, SplittingFactor);
                    }
                }
            }
            else
            {
                // Reached only when DivePoint has both Point1's X and Point1's Y. The split is
                // then done on Z.
                if (Point1[2] < DivePoint[2] && DivePoint[2] < Point2[2] || Point2[2] < DivePoint[2] && DivePoint[2] < Point1[2])
                {
                    if (Point1[2] < DivePoint[2] && DivePoint[2] < Point2[2])
                    {
                        SplittingFactor = (Point2[2] - DivePoint[2]) / (Point2[2] - Point1[2]);
                        PointObatained = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(Point2, Point1, SplittingFactor);
                    }
                    else
                    {
                        SplittingFactor = (Point1[2] - DivePoint[2]) / (Point1[2] - Point2[2]);
                        PointObatained = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(Point1, Point2, SplittingFactor);
                    }
                }
            }
            return PointObatained;
        }

        /// <summary>
        /// Returns the contour segment where the horizontal plane at Level cuts the triangle
        /// Point1, Point2, Point3, or null. Each side is tested for a crossing, and any crossing
        /// point is interpolated along the side from the z values. The first pair of crossings
        /// found, in the order checked below, forms the segment.
        /// </summary>
        public static PELine getConturLine(double[] Point1, double[] Point2, double[] Point3, double Level, double ConvexRadius)
        {
            PELine objContourLine = null;
            double[] NewPoint1 = null;
            double[] NewPoint2 = null;
            double[] NewPoint3 = null;

            double Distance1 = 0;
            // A vertex exactly on the level is a crossing of the side that starts at it (<= at a
            // side's start, < at its end), so it counts once and the contour goes on through it.
            //For First Step
            if (Point1[2] <= Level && Level < Point2[2] || Point2[2] < Level && Level <= Point1[2])
            {
                if (Point1[2] < Level && Level < Point2[2])
                {
                    // Example: a side with z from 10 up to 14, at level 11, gives (14 − 11) / (14
                    // − 10) = 0.75, taken from Point2 toward Point1.
                    Distance1 = (Point2[2] - Level) / (Point2[2] - Point1[2]);
                    NewPoint1 = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(Point2, Point1, Distance1);
                }
                else
                {
                    // This branch also covers Point1 lying exactly on the level, where the factor
                    // is 0.
                    Distance1 = (Point1[2] - Level) / (Point1[2] - Point2[2]);
                    NewPoint1 = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(Point1, Point2, Distance1);
                }
            }

            if (Point2[2] <= Level && Level < Point3[2] || Point3[2] < Level && Level <= Point2[2])
            {
                if (Point2[2] < Level && Level < Point3[2])
                {
                    Distance1 = (Point3[2] - Level) / (Point3[2] - Point2[2]);
                    NewPoint2 = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(Point3, Point2, Distance1);
                }
                else
                {
                    Distance1 = (Point2[2] - Level) / (Point2[2] - Point3[2]);
                    NewPoint2 = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(Point2, Point3, Distance1);
                }
            }

            if (Point3[2] <= Level && Level < Point1[2] || Point1[2] < Level && Level <= Point3[2])
            {
                if (Point3[2] < Level && Level < Point1[2])
                {
                    Distance1 = (Point1[2] - Level) / (Point1[2] - Point3[2]);
                    NewPoint3 = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(Point1, Point3, Distance1);
                }
                else
                {
                    Distance1 = (Point3[2] - Level) / (Point3[2] - Point1[2]);
                    NewPoint3 = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(Point3, Point1, Distance1);
                }
            }
            // A flat triangle lying exactly at the level crosses no side, and one whose lowest
            // vertex sits on the level crosses only one side. For example, z values (5, 7, 10) at
            // level 5 cross only the first side. Both cases return null.
            if (NewPoint1 != null && NewPoint2 != null)
            {
                objContourLine = new PELine(new PEPoint(NewPoint1[0], NewPoint1[1], NewPoint1[2]), new PEPoint(NewPoint2[0], NewPoint2[1], NewPoint2[2]));
            }
            else if (NewPoint3 != null && NewPoint2 != null)
            {
                objContourLine = new PELine(new PEPoint(NewPoint3[0], NewPoint3[1], NewPoint3[2]), new PEPoint(NewPoint2[0], NewPoint2[1], NewPoint2[2]));
            }
            else if (NewPoint1 != null && NewPoint3 != null)
            {
                objContourLine = new PELine(new PEPoint(NewPoint3[0], NewPoint3[1], NewPoint3[2]), new PEPoint(NewPoint1[0], NewPoint1[1], NewPoint1[2]));
            }
            return objContourLine;
        }

        #endregion

        /// <summary>
        /// Creates the AutoCAD application object through COM, makes it visible, and creates the
        /// three surface colours.
        /// </summary>
        public static void LoadACAD()
        {
            bool boolLoop = true;
            do
            {
                boolLoop = true;
                try
                {
                    objACAD = new AcadApplicationClass();
                    objACAD.Visible = true;
                    // Only a failure to create the object or to show it repeats the attempt.
                    // boolLoop is already false when the colours are made, so an error there ends
                    // the loop with those colours unset. There is no limit on retries.
                    boolLoop = false;
                    // All three surfaces get the same colour, RGB (162, 190, 0).
                    ExistingSuface = GetAcadAcCmColor(162, 190, 0);
                    FoundationsSurface = GetAcadAcCmColor(162, 190, 0);
                    LevelPadSurface = GetAcadAcCmColor(162, 190, 0);

                }
                catch
                {
                }
            }
            while (boolLoop);
        }

        public static bool GetAcadStatus()
        {
            bool boolStatus = true;
            try
            {
                AcadState objState;
                // This keeps asking until AutoCAD is idle, with a message each time it is busy. It
                // returns false only if the call itself fails.
                do
                {
                    // IsQuiescent is true when AutoCAD is idle and can accept automation calls.
                    objState = objACAD.GetAcadState();
                    if (!objState.IsQuiescent) XMessageBox.Show(string.Concat(new string[] {"1. Auto CAD Application is busy by your previous action which has to be completed. ", Environment.NewLine, "2. Press ESC key in AutoCAD Application and proceed to OK this message."}), BL.App_Name, XMessageBoxButtons.OK, XMessageBoxIcon.Warning);
                }
                while (!objState.IsQuiescent);
            }
            catch
            {
                boolStatus = false;
            }
            return boolStatus;
        }

        /// <summary>
        /// Appends a new Point with the given coordinates to the list.
        /// </summary>
        public static void AddAECPoint(ref List<Point> SourcePointsList, double x, double y, double z)
        {
            SourcePointsList.Add(new Point(x, y, z));
        }

        #region Manage Layers
        /// <summary>
        /// Prepares LayerName for a fresh drawing. It waits until AutoCAD is idle and erases
        /// everything on an existing layer of that name. It then adds or reuses the layer, sets a
        /// continuous linetype, the given colour and lineweight 0, and makes the layer current. An
        /// empty name skips the erase step.
        /// </summary>
        public static void ManagerLayer(string LayerName, AcadAcCmColor Colour)
        {
            try
            {
                // The result is not used; the call only waits for AutoCAD to become idle.
                BL.GetAcadStatus();
                AcadLayer objLayer = null;
                AcadSelectionSet objSelSet = null;
                short[] SelType = null;
                object[] SelVal = null;
                foreach (AcadLayer acadLayer in objACAD.ActiveDocument.Layers)
                {
                    // If the layer exists, it is turned on and all its entities are erased so the
                    // surface is redrawn from scratch.
                    if (acadLayer.Name == LayerName && LayerName != "")
                    {
                        if (!acadLayer.LayerOn) acadLayer.LayerOn = true;
                        SelType = new short[1];
                        SelVal = new object[1];
                        // Group code 8 filters by layer name.
                        SelType[0] = 8;
                        SelVal[0] = LayerName;
                        try
                        {
                            objACAD.ActiveDocument.SelectionSets.Item(LayerName).Delete();
                        }
                        catch
                        {
                        }
                        // The selection set is named after the layer and replaces any set with
                        // that name.
                        objSelSet = objACAD.ActiveDocument.SelectionSets.Add(LayerName);
                        objSelSet.Select(AcSelect.acSelectionSetAll, System.Reflection.Missing.Value, System.Reflection.Missing.Value, SelType, SelVal);
                        objSelSet.Erase();
                        // Only the first layer that matches is cleared.
                        break;
                    }
                }
                try
                {
                    // Adding a layer that already exists is handled by AutoCAD, and the colour and
                    // settings are reapplied to it.
                    objLayer = objACAD.ActiveDocument.Layers.Add(LayerName);
                    objLayer.Linetype = "CONTINUOUS";
                    objLayer.TrueColor = Colour;
                    objLayer.Lineweight = ACAD_LWEIGHT.acLnWt000;
                }
                catch
                {
                }
                // If Layers.Add failed above, objLayer is still null here, and the error from this
                // assignment goes to the outer catch.
                objACAD.ActiveDocument.ActiveLayer = objLayer;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
       
        #region Text Block
        public static void MakeTextBlock(string Text, string BlkStr)
        {
            // Layer 0 is made active before the block is replaced, so the new block's contents are
            // not bound to a contour layer.
            objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("0");
            //delete an existing block of the given name
            foreach (AcadBlock acadBlock in objACAD.ActiveDocument.Blocks)
            {
                try
                {
                    // Block names are compared exactly, including case.
                    if (acadBlock.Name == BlkStr)
                    {
                        // If Delete fails, the catch skips the break, so the search goes on and
                        // the old block stays.
                        acadBlock.Delete();
                        break;
                    }
                }
                catch
                {
                }
            }
            
            //make a new block
            double[] origin = new double[] { 0, 0, 0 };
            // The block's base point is the origin, so at each insert the text sits 0.1 up and 0.1
            // right of the insertion point.
            AcadBlock objBlk = objACAD.ActiveDocument.Blocks.Add(origin, BlkStr);
            
            AcadText txtObj = null;
            double[] txtPnt = new double[] { 0.1, 0.1, 0 };
            // The block holds only the level text, at height 0.25 and offset 0.1 from its origin.
            txtObj = objBlk.AddText(Text, txtPnt, 0.25);
        }
        #endregion

        #region selection set
        /// <summary>
        /// Returns a new, empty selection set called SelectionName. When no earlier set has that
        /// name, Item throws and the catch ignores it.
        /// </summary>
        public static AcadSelectionSet CreateSelectionSet(string SelectionName)
        {
            try
            {
                objACAD.ActiveDocument.SelectionSets.Item(SelectionName).Delete();
            }
            catch
            {
            }
            return objACAD.ActiveDocument.SelectionSets.Add(SelectionName);
        }
        #endregion

        /// <summary>
        /// Lets the user pick lightweight polylines on screen. For each polyline not met before,
        /// its vertices are dropped onto TriangleList to find the lowest and highest ground under
        /// it, and a Boundary row named B1, B2 and so on is added.
        /// </summary>
        public static void SelectBoundaries()
        {
            // CutBoundaries also names its set "Boundary", so each method replaces the other's
            // selection set.
            AcadSelectionSet objSelSet = CreateSelectionSet("Boundary");
            short[] SelType = { 0 };
            object[] SelVal = { "LWPolyline" };

            // inc counts every picked polyline, repeats and failures included, so the row names
            // can skip numbers.
            int inc = 0;

            double FootprintDepth = double.MaxValue;
            double FootprintHeight = double.MinValue;

            double[] PointsNoH;
            double[] BCoords = new double[3];

            // SelectOnScreen waits for the user to finish picking and keeps only lightweight
            // polylines.
            objSelSet.SelectOnScreen(SelType, SelVal);

            // Only the handle table is cleared. Boundary rows from earlier calls stay in the data
            // set.
            htBoundaries.Clear();

            foreach (AcadLWPolyline inPoly in objSelSet)
            {
                try
                {
                    // The range is reset for each polyline, so each row reflects only that
                    // polyline's own vertices.
                    FootprintDepth = double.MaxValue;
                    FootprintHeight = double.MinValue;
                    inc++;

                    // A polyline picked twice is recorded only once.
                    if (!htBoundaries.ContainsKey(inPoly.Handle))
                    {
                        htBoundaries.Add(inPoly.Handle, inPoly);
                        // Lightweight polyline coordinates are x,y pairs, hence the step of 2
                        // below.
                        PointsNoH = (double[])inPoly.Coordinates;

                        // Each 2D boundary vertex is dropped onto the terrain to find the lowest
                        // and highest ground along the footprint.
                        for (int j = 0; j <= PointsNoH.Length - 1; j += 2)
                        {
                            BCoords[0] = PointsNoH[j];
                            BCoords[1] = PointsNoH[j + 1];
                            // z starts at 0, and GetPlaneInnerPoint writes the ground level into
                            // it. The radius is fixed at 100 here rather than taken from
                            // ScanRadius.
                            BCoords[2] = 0;
                            MathFunctions.GetPlaneInnerPoint(ref BCoords, TriangleList, 100.0);
                            if (BCoords[2] < FootprintDepth) FootprintDepth = BCoords[2];
                            if (BCoords[2] > FootprintHeight) FootprintHeight = BCoords[2];

                        }
                        // The row stores name, handle, lowest and highest ground, default level
                        // equal to the lowest, cut 1, fill 2 and area.
                        dsTerrainData.Boundary.AddBoundaryRow("B" + inc.ToString(), inPoly.Handle, FootprintDepth, FootprintHeight, (FootprintDepth), 1, 2, inPoly.Area);
                    }
                }
                catch
                {

                }
            }
        }

        #region Cutr Boundaries
        /// <summary>
        /// Rebuilds ListNewTriangles from PointsList and finds every lightweight polyline on layer
        /// TAEC_Boundary. It then cuts a level pad into each one with LevelPad, using the single
        /// boundary row drBoundary for all of them.
        /// </summary>
        public static void CutBoundaries(ref AcadLWPolyline plTerrainBoundary, TerrainData.BoundaryRow drBoundary)
        {

            DelaunayTriangulation2d objTriangulate = new DelaunayTriangulation2d();
            ListNewTriangles = objTriangulate.Triangulate(PointsList, "202019042007");
            List<Point> NewTrPoints = new List<Point>();
            AcadSelectionSet objSelSet;
            objSelSet = BL.CreateSelectionSet("Boundary");
            // Two filter pairs, layer TAEC_Boundary (code 8) and entity type LWPolyline (code 0).
            // An entity must match both.
            short[] SelType = { 8, 0 };
            object[] SelVal = { "TAEC_Boundary", "LWPolyline" };
            AcadLWPolyline objEnt;
            objSelSet.Select(AcSelect.acSelectionSetAll, System.Reflection.Missing.Value, System.Reflection.Missing.Value, SelType, SelVal);
            foreach (AcadLWPolyline objPOy in objSelSet)
            {
                objEnt = objPOy;

                // The boundary row gives the pad level and the cut and fill slopes; berm 6 and
                // section interval 3 are fixed.
                LevelPad(ref ListNewTriangles, ref NewTrPoints, drBoundary, ref objEnt, drBoundary.Level, drBoundary.Cut, drBoundary.Fill, 6, 3);
            }
        }
        #endregion

        #region Message Boxes
        /// <summary>
        /// iMsgBox, wMsgBox and eMsgBox each show an OK box captioned with App_Name, with an
        /// information, warning or error icon, and return the button pressed.
        /// </summary>
        public static DialogResult iMsgBox(string sMessage)
        {
            return XMessageBox.Show(sMessage, App_Name, XMessageBoxButtons.OK, XMessageBoxIcon.Information);
        }

        public static DialogResult wMsgBox(string sMessage)
        {
            return XMessageBox.Show(sMessage, App_Name, XMessageBoxButtons.OK, XMessageBoxIcon.Warning);
        }

        public static DialogResult eMsgBox(string sMessage)
        {
            return XMessageBox.Show(sMessage, App_Name, XMessageBoxButtons.OK, XMessageBoxIcon.Error);
        }
        #endregion

        #region Created Level Pad
        /// <summary>
        /// Cuts a level pad at ExcavationLevel into the terrain inside one boundary polyline. The
        /// survey points inside are removed, and cross sections across the pad, every CSIntervels
        /// in Y, are drawn stacked with their cut and fill areas. Side slopes are run out from each
        /// corner and along each edge to the ground. Formation, slope and toe points and break
        /// lines then go into PointsList, and the terrain is retriangulated. Areas are recorded in
        /// CrossSection rows of drBoundary, and all errors are swallowed.
        /// </summary>
        public static void LevelPad(ref List<Triangle> ListNewTriangles, ref List<Point> NewTrPoints, TerrainData.BoundaryRow drBoundary, ref AcadLWPolyline plTerrainBoundary, double ExcavationLevel, double SlopeDef_Cut, double SlopeDef_Fill, double BermConst, double CSIntervels)
        {
            List<Point> NewTeraianPts;
            try
            {
                // A zero slope in either direction makes both slopes 0.1, which avoids a flat
                // slope.
                if (SlopeDef_Cut == 0 || SlopeDef_Fill == 0)
                {
                    SlopeDef_Cut = 0.1;
                    SlopeDef_Fill = 0.1;
                }
                // Collects formation-level points, from the section samples and from accepted
                // slope starts, which become the pad floor in the new terrain.
                NewTeraianPts = new List<Point>();
                object BBMin = null;
                object BBMax = null;
                double[] Pt1 = new double[3];
                double[] Pt2 = new double[3];
                double[] ContCoords = null;
                double[] Pt1L = null;
                double[] ExtremeMinPnt = null;
                double[] ExtremeMaxPnt = null;
                double[] StartPnt = new double[3];
                double[] EndPnt = new double[3];
                double[] BoundaryPoints = null;
                double[] XSIntervelPnt = new double[4];
                double[] GroundLinePnts = null;
                AcadXline CSCrossLine = null;
                double CSVar = 0;
                // Vertical spacing of the stacked section drawings: section n is raised n × 10.
                double CSVarDisp = 10;
                double CSCutArea = 0;
                double CSFillArea = 0;
                double[] CSTextPnts = null;
                double[] SlopeStartPnt = new double[3];
                double[] SlopeEndPnt = new double[3];

                AcadLWPolyline HighlightPolyline = null;
                AcadLine BoundaryLine = null;
                AcadRay ddlBoundaryRay = null;
                Object[] BoundaryObjects = null;
                double[] tmpBdCoords = null;
                double[] IntPts = null;
                List<double> SlopBoundaryPoints = new List<double>();
                Acad3DPolyline plActualGroundLine = null;
                double[] ActGroundLine = null;
                double[] LevelLinePnts = null;

                List<System.Collections.ArrayList[]> outCrossSecDatas = new List<System.Collections.ArrayList[]>();
                System.Collections.ArrayList outCrossSecData = new System.Collections.ArrayList();
                System.Collections.ArrayList outCrossSecTotal = new System.Collections.ArrayList();
                DelaunayTriangulation2d objTerrain = new DelaunayTriangulation2d();
                
                // The triangulation is rebuilt from PointsList before the points inside the
                // boundary are removed, so the section and slope ground lookups below still see
                // the original ground under the pad.
                ListNewTriangles = new List<Triangle>();
                ListNewTriangles = objTerrain.Triangulate(PointsList, "202019042007");

                objACAD.ZoomExtents();

                ContCoords = (double[])plTerrainBoundary.Coordinates;
                // The survey points inside the boundary are removed (2D outline).
                RemovePointsOnSelectedArea(ref PointsList, ContCoords, false, true);

                // The origin of the section drawing frame. As created here it is (0, 0, 0), so
                // sections start at x = 0 and their labels at x = −3.
                Pt1L = new double[3];

                // The layer "CrossSections" must already exist. Otherwise Item throws and the
                // outer catch ends the method, after the points inside the boundary have already
                // been removed.
                objACAD.ActiveDocument.ActiveLayer = objACAD.ActiveDocument.Layers.Item("CrossSections");
                // The boundary is raised to the excavation level so the section lines and rays
                // meet it in the same plane.
                plTerrainBoundary.Elevation = ExcavationLevel;
                // The bounding box gives the X span of each section and the Y range the sections
                // step through.
                plTerrainBoundary.GetBoundingBox(out BBMin, out BBMax);
                ExtremeMinPnt = (double[])BBMin;
                ExtremeMaxPnt = (double[])BBMax;

                AcadLWPolyline GroundLine = null;
                AcadLWPolyline CrossLine = null;
                double SlopDegree = 0;
                double SlopDistance = 0;
                double DistVar = 0;
                double[] ContourPoints = new double[3];
                double[] ContCoords_Slope = null;
                List<double> ListXSIntevelPnts = new List<double>();
                List<double> ListActualSecPnts = new List<double>();

                #region Section Showing
                //For Along Length Cross Section x-x
                for (double CSLVar = ExtremeMinPnt[1] ; CSLVar < ExtremeMaxPnt[1] + CSIntervels; CSLVar += CSIntervels)
                {
                    // This clamp puts the last section exactly on the top edge of the bounding
                    // box. Example: min Y 0, max Y 7, interval 3 gives sections at 0, 3, 6 and
                    // then 7, because 9 is clamped to 7. The next value, 10, fails the test
                    // against 7 + 3, so the loop ends.
                    if (CSLVar > ExtremeMaxPnt[1]) CSLVar = ExtremeMaxPnt[1];
                    // Each section is a horizontal line at Y = CSLVar, across the whole width of
                    // the box, at formation level.
                    StartPnt[0] = ExtremeMinPnt[0];
                    EndPnt[0] = ExtremeMaxPnt[0];
                    StartPnt[1] = CSLVar;
                    EndPnt[1] = CSLVar;
                    StartPnt[2] = ExcavationLevel;
                    EndPnt[2] = ExcavationLevel;

                    // An Xline is infinite, so every crossing of the boundary at this Y is found.
                    // It is deleted straight after.
                    CSCrossLine = objACAD.ActiveDocument.ModelSpace.AddXline(StartPnt, EndPnt);
                    BoundaryPoints = (double[])plTerrainBoundary.IntersectWith(CSCrossLine, AcExtendOption.acExtendNone);
                    CSCrossLine.Delete();
                    // The position of the section's summary text: left of the frame, at the height
                    // this section is stacked to.
                    CSTextPnts = new double[] { Pt1L[0] - 3, Pt1L[1] + ExcavationLevel + CSVar * CSVarDisp, ExcavationLevel };
                    CSCutArea = 0;
                    CSFillArea = 0;

                    //SortCrossPoints algorithm
                    double[] BoundaryCoordinate = (double[])BoundaryPoints;
                    System.Collections.Hashtable htCoordinates = new System.Collections.Hashtable();

                    List<double> CoordinatesList = new List<double>();

                    int l;
                    // IntersectWith returns a flat array of x,y,z triples, one triple per
                    // crossing.
                    for (l = 0; l < BoundaryCoordinate.Length - 2; l += 3)
                    {
                        // Sections run at a constant Y, so sorting on X+Y puts the crossings in
                        // order along the section. Consecutive pairs (0,1), (2,3) are then the
                        // entry and exit points of the boundary. Two crossings with the same X+Y
                        // would share a hashtable key, and Add throws on a duplicate key.
                        CoordinatesList.Add(BoundaryCoordinate[l] + BoundaryCoordinate[l + 1]);
                        htCoordinates.Add(BoundaryCoordinate[l] + BoundaryCoordinate[l + 1], new double[] { BoundaryCoordinate[l], BoundaryCoordinate[l + 1], BoundaryCoordinate[l + 2] });
                    }
                    // With Y constant, sorting the X+Y keys puts the crossings in increasing X.
                    CoordinatesList.Sort();

                    //For sorting out the coordinates and calculation the formation Cut and Fill on the CS at Terrain Location
                    for (int i = 0; i < CoordinatesList.Count - 1; i += 2)
                    {
                        CSTextPnts = new double[] { Pt1L[0] - 3, Pt1L[1] + ExcavationLevel + CSVar * CSVarDisp, ExcavationLevel };

                        Pt1 = (double[])htCoordinates[CoordinatesList[i]];
                        Pt2 = (double[])htCoordinates[CoordinatesList[i + 1]];


                        // The stretch inside the boundary is drawn in plan and labelled with the
                        // section name along its direction.
                        AcadLine CSLine = objACAD.ActiveDocument.ModelSpace.AddLine(Pt1, Pt2);
                        objACAD.ActiveDocument.ModelSpace.AddText("CS " + CSVar.ToString(), Pt1, TextHeight).Rotate(Pt1, CSLine.Angle);

                        // This is the formation line in the drawing frame offset by Pt1L. Each
                        // later section is raised by CSVar × CSVarDisp so the sections stack
                        // without overlapping. Example: section 2 with a display step of 10 is
                        // drawn 20 units higher.
                        XSIntervelPnt = new double[4] { 0 + Pt1L[0], ExcavationLevel + Pt1L[1] + CSVar * CSVarDisp, MathFunctions.GetDistTwoPts2D(Pt1, Pt2) + Pt1L[0], ExcavationLevel + Pt1L[1] + CSVar * CSVarDisp };
                        // Four values make a two-vertex lightweight polyline: the flat formation
                        // line, as long as the stretch.
                        CrossLine = objACAD.ActiveDocument.ModelSpace.AddLightWeightPolyline(XSIntervelPnt);
                        CrossLine.Elevation = ExcavationLevel;

                        // The stretch's direction in radians. The ground samples are stepped along
                        // it from Pt1.
                        SlopDegree = MathFunctions.GetAngleinDegreesOfLine2D(Pt1, Pt2) * Math.PI / 180;
                        SlopDistance = MathFunctions.GetDistTwoPts2D(Pt1, Pt2);
                        ContourPoints[0] = Pt1[0];
                        ContourPoints[1] = Pt1[1];
                        ContourPoints[2] = Pt1[2];
                        ListXSIntevelPnts = new List<double>();
                        ListActualSecPnts = new List<double>();
                        // Short stretches are stretched to 2 so the sampling below always takes at
                        // least a start point and an end point.
                        if (SlopDistance < 2) SlopDistance = 2;
                        // The ground is sampled every 2 units. The last step is clamped to the
                        // exact end, so the end point is always sampled even when the length is
                        // not a multiple of 2.
                        for (DistVar = 0; DistVar <= SlopDistance + 2; DistVar += 2)
                        {
                            // Example: a 5-unit stretch samples at 0, 2 and 4, and then DistVar 6
                            // is clamped to 5. A 4-unit stretch samples its end twice, at DistVar
                            // 4 and again at 6.
                            if (DistVar >= SlopDistance)
                            {
                                ContourPoints[0] = Pt1[0] + SlopDistance * Math.Cos(SlopDegree);
                                ContourPoints[1] = Pt1[1] + SlopDistance * Math.Sin(SlopDegree);
                            }
                            else
                            {
                                ContourPoints[0] = Pt1[0] + DistVar * Math.Cos(SlopDegree);
                                ContourPoints[1] = Pt1[1] + DistVar * Math.Sin(SlopDegree);
                            }
                            ContourPoints[2] = ExcavationLevel;
                            tmpDeluancyPoint = new Point(ContourPoints[0], ContourPoints[1], ContourPoints[2]);
                            // Every sample is also kept at formation level. These points are added
                            // to the terrain later so the pad floor is flat.
                            if (!NewTeraianPts.Contains(tmpDeluancyPoint)) NewTeraianPts.Add(new Point(ContourPoints[0], ContourPoints[1], ContourPoints[2]));
                            // Only samples that fall on the terrain surface are added to the
                            // ground profile. Samples off the surface leave gaps rather than zero
                            // levels.
                            if (MathFunctions.GetPlaneInnerPoint(ref ContourPoints, ListNewTriangles, 50))
                            {
                                ListActualSecPnts.Add(ContourPoints[1]);
                                ListActualSecPnts.Add(ContourPoints[2]);
                                // Section x is the plan distance from the start of the stretch.
                                // Section y is the ground level plus the stacking offset.
                                double PointDistance = MathFunctions.GetDistTwoPts2D(Pt1, ContourPoints);
                                ListXSIntevelPnts.Add(PointDistance + Pt1L[0]);
                                ListXSIntevelPnts.Add(ContourPoints[2] + Pt1L[1] + CSVar * CSVarDisp);
                            }
                        }
                        GroundLinePnts = ListXSIntevelPnts.ToArray();
                        // The ground profile in the section frame, which is compared with
                        // CrossLine below.
                        GroundLine = objACAD.ActiveDocument.ModelSpace.AddLightWeightPolyline(GroundLinePnts);

                        try
                        {
                            outCrossSecTotal = new System.Collections.ArrayList();
                            // Passing Both asks for cut and fill on both sides of the section. The
                            // first entry of the returned data is the closed outline that is drawn
                            // next.
                            outCrossSecData = MathFunctions.CrossSectionsOfTwoLines((double[])GroundLine.Coordinates, (double[])CrossLine.Coordinates, 0, 0, 3, out double StretchCutArea, out double StretchFillArea, MathFunctions.CutandFillSlopes.Both);
                            // Areas add up over all stretches of the same section line.
                            CSCutArea += StretchCutArea;
                            CSFillArea += StretchFillArea;
                            outCrossSecTotal.Add("CS " + CSVar.ToString());
                            outCrossSecTotal.Add(StretchCutArea);
                            outCrossSecTotal.Add(StretchFillArea);
                            // Each entry pairs the name and areas with the geometry returned for
                            // this stretch.
                            outCrossSecDatas.Add(new System.Collections.ArrayList[] { outCrossSecTotal, outCrossSecData });
                            double[] offsetCSLinePS = (double[])(outCrossSecData[0]);
                            AcadLWPolyline offsetCSLine = objACAD.ActiveDocument.ModelSpace.AddLightWeightPolyline(offsetCSLinePS);
                            offsetCSLine.Closed = true;
                        }
                        catch
                        {
                        }
                    }
                    try
                    {
                        // One row is written per section line, not per stretch. It holds the areas
                        // of all its stretches.
                        dsTerrainData.CrossSection.AddCrossSectionRow(drBoundary, "CS " + CSVar.ToString(), CSCutArea.ToString("#,#0.000"), CSFillArea.ToString("#,#0.000"));
                    }
                    catch
                    {
                    }
                    // The summary text goes at the last CSTextPnts set for this section.
                    objACAD.ActiveDocument.ModelSpace.AddText("CS " + CSVar.ToString() + ": Cut Area-" + CSCutArea.ToString("#,#0.000") + ": Fill Area-" + CSFillArea.ToString("#,#0.000"), CSTextPnts, TextHeight);
                    CSCutArea = 0;
                    CSFillArea = 0;
                    // CSVar numbers the sections and sets how high each one is stacked. The slope
                    // sections below continue the same count.
                    CSVar++;
                }
                #endregion

                #region Slop on the perimeter of the Boundary
                try
                {
                    // The boundary must run counter-clockwise so that the positive Offset(20)
                    // below lies outside the pad. The rays toward the offset polyline depend on
                    // that side.
                    PolyLineToCounterClockWise(ref plTerrainBoundary);

                    //Do the the offeset for boundary line to make the top and bottom lines where the slopes(if exist) come to the point
                    BoundaryObjects = (object[])plTerrainBoundary.Offset(20);
                    // Offset returns an array of new entities. The first is the outer line, 20
                    // units away, that limits the slope search.
                    HighlightPolyline = (AcadLWPolyline)BoundaryObjects[0];

                    //Original boundary coordinates
                    BoundaryPoints = (double[])plTerrainBoundary.Coordinates;

                    //Get the Offsetted Coordinate system
                    tmpBdCoords = (double[])HighlightPolyline.Coordinates;

                    // Toe points gathered in boundary order as flat x,y,z triples. They become the
                    // toe outline.
                    SlopBoundaryPoints = new List<double>();

                    // GetCornerSlopeLines rebuilds arSlopedLines and overwrites the contents of
                    // Pt1 and Pt2. It leaves IntPts, SlopDegree and SlopDistance holding the
                    // values from its last corner.
                    GetCornerSlopeLines(plTerrainBoundary, drBoundary, ExcavationLevel, Pt1, Pt2, HighlightPolyline, ref ddlBoundaryRay, BoundaryPoints, tmpBdCoords, ref IntPts, ref SlopDegree, ref SlopDistance);
                    
                    // Loop bound for an open list: i < Length − 1 in steps of 2 visits each
                    // vertex. Example: 4 vertices (8 values) give i = 0, 2, 4 and 6.
                    double BoundaryXLength = BoundaryPoints.Length-1;


                    double[] Ptptptpt1 = new double[2];
                    double[] Ptptptpt2 = new double[2];
                    double[] Ptptptpt3 = new double[2];
                    double[] Ptptptpt4 = new double[2];

                    double degdifffder = 0;
                    double degrtooo = 0;
                    double degggrtooo = 0;


                    //If Polyline closes
                    if (Math.Round(BoundaryPoints[0], 4) == Math.Round(BoundaryPoints[BoundaryPoints.Length - 2], 4) &&
                        Math.Round(BoundaryPoints[1], 4) == Math.Round(BoundaryPoints[BoundaryPoints.Length - 1], 4))
                    {
                        // When the last vertex repeats the first, Length − 3 leaves it out.
                        // Example: 5 vertices (10 values) with a repeated closing vertex give i =
                        // 0, 2, 4 and 6, the 4 distinct corners.
                        BoundaryXLength = BoundaryPoints.Length - 3;
                        // The vertex before corner 0 is then the one just before the repeated
                        // closing vertex.
                        Ptptptpt1[0] = BoundaryPoints[BoundaryPoints.Length - 4];
                        Ptptptpt1[1] = BoundaryPoints[BoundaryPoints.Length - 3];
                    }
                    else
                    {
                        // For an open list, the last vertex is taken as the one before corner 0,
                        // so the outline is treated as a ring.
                        Ptptptpt1[0] = BoundaryPoints[BoundaryPoints.Length - 2];
                        Ptptptpt1[1] = BoundaryPoints[BoundaryPoints.Length - 1];
                    }

                    for (int i = 0; i < BoundaryXLength; i += 2)
                    {
                        if (i != 0)
                        {
                            Ptptptpt1[0] = BoundaryPoints[i - 2];
                            Ptptptpt1[1] = BoundaryPoints[i - 1];
                        }
                        Ptptptpt2[0] = BoundaryPoints[i];
                        Ptptptpt2[1] = BoundaryPoints[i + 1];

                        Ptptptpt3[0] = BoundaryPoints[i];
                        Ptptptpt3[1] = BoundaryPoints[i + 1];
                        try
                        {
                            // Past the end of the list, the index exception makes the first vertex
                            // the next one.
                            Ptptptpt4[0] = BoundaryPoints[i + 2];
                            Ptptptpt4[1] = BoundaryPoints[i + 3];
                        }
                        catch (Exception)
                        {
                            Ptptptpt4[0] = BoundaryPoints[0];
                            Ptptptpt4[1] = BoundaryPoints[1];
                        }

                        // Headings, in degrees, of the incoming and outgoing edges at corner i.
                        degdifffder = MathFunctions.GetSlopeOfLine2D(Ptptptpt1, Ptptptpt2);
                        degggrtooo = MathFunctions.GetSlopeOfLine2D(Ptptptpt3, Ptptptpt4);

                        // Adding 360 keeps the turn at a corner non-negative, and half of it gives
                        // the bisector. Example: headings 0° then 90° give a turn of 90° and a
                        // half-angle of 45°.
                        if (degggrtooo < degdifffder) degggrtooo += 360;
                        degrtooo = (degggrtooo - degdifffder) * Math.PI / 180;

                        degrtooo = degrtooo / 2;

                        Pt1[0] = BoundaryPoints[i];
                        Pt1[1] = BoundaryPoints[i + 1];
                        Pt1[2] = ExcavationLevel;

                        try
                        {
                            // The offset polyline's vertex with the same index gives the ray's
                            // direction. When that polyline has fewer values, its first vertex is
                            // used instead.
                            Pt2[0] = tmpBdCoords[i];
                            Pt2[1] = tmpBdCoords[i + 1];
                            Pt2[2] = ExcavationLevel;
                        }
                        catch
                        {
                            Pt2[0] = tmpBdCoords[0];
                            Pt2[1] = tmpBdCoords[1];
                            Pt2[2] = ExcavationLevel;
                        }

                        // The ray from each boundary vertex toward the matching vertex of the
                        // offset polyline finds where the corner direction meets that outer line.
                        ddlBoundaryRay = objACAD.ActiveDocument.ModelSpace.AddRay(Pt1, Pt2);
                        // Both outlines are set to formation level so that they lie in the plane
                        // of the ray.
                        plTerrainBoundary.Elevation = ExcavationLevel;
                        HighlightPolyline.Elevation = ExcavationLevel;

                        IntPts = (double[])ddlBoundaryRay.IntersectWith(HighlightPolyline, AcExtendOption.acExtendNone);

                        // The first crossing with the offset polyline ends the corner line. If
                        // there is no crossing, the index throws and the whole slope step is
                        // abandoned by the outer catch.
                        Pt2[0] = IntPts[0];
                        Pt2[1] = IntPts[1];
                        Pt2[2] = IntPts[2];
                        // The corner line, from the pad corner to the outer line, is left in the
                        // drawing.
                        BoundaryLine = objACAD.ActiveDocument.ModelSpace.AddLine(Pt1, Pt2);
                        ddlBoundaryRay.Delete();

                        SlopDistance = MathFunctions.GetDistTwoPts2D(Pt1, Pt2);
                        SlopDegree = MathFunctions.GetAngleinDegreesOfLine2D(Pt1, Pt2) * Math.PI / 180;

                        // This first bound is the corner line's length. It is reassigned below to
                        // the edge length, so the later steps run along the edge toward the next
                        // corner.
                        double TopMostDistance = MathFunctions.GetDistTwoPts2D(Pt1, Pt2);
                        for (DistVar = 0; DistVar <= TopMostDistance; DistVar += CSIntervels)
                        {
                            //Calculate the top point in this
                            if (DistVar == 0)
                            {
                                // Samples the ground from the corner to the outer line. This gives
                                // GroundLine in the section frame and plActualGroundLine in 3D.
                                GetGlineFromTerrain(ref ListNewTriangles, ref plActualGroundLine, ref GroundLine, Pt1, Pt2, Pt1L[0], Pt1L[1], ref CSVar, CSVarDisp, ExcavationLevel);

                                ActGroundLine = (double[])(GroundLine.Coordinates);
                                // A zero-length line at formation level, at the start of the
                                // ground profile. It is used later as the formation line of the
                                // slope section.
                                LevelLinePnts = new double[] { ActGroundLine[0], ExcavationLevel + Pt1L[1] + CSVar * CSVarDisp, ActGroundLine[0], ExcavationLevel + Pt1L[1] + CSVar * CSVarDisp };

                                ActGroundLine = (double[])(plActualGroundLine.Coordinates);
                                // Only the ground directly at the corner decides between cut, fill
                                // and no slope.
                                if (ActGroundLine[2] != ExcavationLevel)
                                {
                                    double SlopDistan;
                                    double divdPercent;
                                    // Ground above formation means cut, with the slope going up
                                    // (+1). Ground below means fill, with the slope going down
                                    // (−1).
                                    if (ActGroundLine[2] > ExcavationLevel)
                                    {
                                        // The slope length is stretched by 1/cos(half-angle) at
                                        // corners. Example: a cut of 2 at a right-angle corner
                                        // gives 2 / cos 45° ≈ 2.83.
                                        SlopDistan = drBoundary.Cut / Math.Cos(degrtooo);
                                        divdPercent = 1;
                                    }
                                    else
                                    {
                                        SlopDistan = drBoundary.Fill / Math.Cos(degrtooo);
                                        divdPercent = -1;
                                    }

                                    //Interect the Pt
                                    GetSlopedLine(ref ListNewTriangles, ref CrossLine, ref plActualGroundLine, ref GroundLine, Pt1, SlopDistan, divdPercent, Pt1L[0], Pt1L[1], ref CSVar, CSVarDisp, ExcavationLevel, ref SlopBoundaryPoints, ref NewTeraianPts, SlopDegree, true);

                                    // The slope line that GetSlopedLine returned in CrossLine is
                                    // deleted, and CrossLine becomes the formation level line.
                                    CrossLine.Delete();
                                    CrossLine = objACAD.ActiveDocument.ModelSpace.AddLightWeightPolyline(LevelLinePnts);

                                    LevelLinePnts = (double[])(plActualGroundLine.Coordinates);
                                    SlopeStartPnt[0] = LevelLinePnts[0];
                                    SlopeEndPnt[0] = LevelLinePnts[3];

                                    SlopeStartPnt[1] = LevelLinePnts[1];
                                    SlopeEndPnt[1] = LevelLinePnts[4];

                                    SlopeStartPnt[2] = LevelLinePnts[2];
                                    SlopeEndPnt[2] = LevelLinePnts[5];

                                    outCrossSecTotal = new System.Collections.ArrayList();
                                    // Only the first vertex of the level line, as an x,y pair,
                                    // goes to the area calculation.
                                    double[] NwLLine = (double[])(CrossLine.Coordinates);
                                    double[] tmp123 = { NwLLine[0], NwLLine[1] };
                                    NwLLine = tmp123;
                                    // The pad sections pass Both, but this call asks for the right
                                    // side only, with SlopDistan passed in both numeric slots
                                    // before the 3.
                                    outCrossSecData = MathFunctions.CrossSectionsOfTwoLines((double[])GroundLine.Coordinates, NwLLine, SlopDistan, SlopDistan, 3, out CSCutArea, out CSFillArea, MathFunctions.CutandFillSlopes.Right);
                                    outCrossSecTotal.Add("CS " + CSVar.ToString());
                                    outCrossSecTotal.Add(CSCutArea);
                                    outCrossSecTotal.Add(CSFillArea);
                                    outCrossSecDatas.Add(new System.Collections.ArrayList[] { outCrossSecTotal, outCrossSecData });

                                    // The whole slope section is reported on one side. It is all
                                    // cut when the ground is above formation and all fill when it
                                    // is below.
                                    if (divdPercent == 1)
                                    {
                                        CSCutArea = CSCutArea + CSFillArea;
                                        CSFillArea = 0;
                                    }
                                    else
                                    {
                                        CSFillArea = CSCutArea + CSFillArea;
                                        CSCutArea = 0;
                                    }
                                    CSTextPnts = new double[] { Pt1L[0] - 3, Pt1L[1] + ExcavationLevel + CSVar * CSVarDisp, ExcavationLevel };

                                    // Slope sections get rows named "CS_Slope n", which share
                                    // their numbering with the pad sections.
                                    dsTerrainData.CrossSection.AddCrossSectionRow(drBoundary, "CS_Slope " + CSVar.ToString(), CSCutArea.ToString("#,#0.000"), CSFillArea.ToString("#,#0.000"));
                                    objACAD.ActiveDocument.ModelSpace.AddText("CS_Slope " + CSVar.ToString() + ": Cut Area-" + CSCutArea.ToString("#,#0.000") + ": Fill Area-" + CSFillArea.ToString("#,#0.000"), CSTextPnts, TextHeight);

                                    try
                                    {
                                        // The temporary ground, level and 3D lines are removed
                                        // once they have been measured. Errors here are ignored.
                                        GroundLine.Delete();
                                        CrossLine.Delete();
                                        plActualGroundLine.Delete();
                                    }
                                    catch
                                    {
                                    }

                                    CSCutArea = 0;
                                    CSFillArea = 0;

                                    CSTextPnts = new double[3];
                                    // The next slope section is numbered, and stacked, one higher.
                                    CSVar += 1;
                                }
                                else
                                {
                                    // Where the ground sits exactly at formation level, the ground
                                    // point itself becomes the toe point.
                                    SlopBoundaryPoints.Add(ActGroundLine[0]);
                                    SlopBoundaryPoints.Add(ActGroundLine[1]);
                                    SlopBoundaryPoints.Add(ActGroundLine[2]);
                                }
                                // The corner section takes an extra interval step, so the first
                                // edge section starts one interval past the corner.
                                DistVar += CSIntervels;
                            }

                            //Calculate the bottom coordinate with the length and azimuth degree 
                            try
                            {
                                // The next corner, wrapping to the first corner after the last.
                                Pt2[0] = BoundaryPoints[i + 2];
                                Pt2[1] = BoundaryPoints[i + 3];
                            }
                            catch
                            {
                                Pt2[0] = BoundaryPoints[0];
                                Pt2[1] = BoundaryPoints[1];
                            }

                            // From here on, the loop bound is the edge length from this corner to
                            // the next.
                            TopMostDistance = MathFunctions.GetDistTwoPts2D(Pt1, Pt2);

                            Pt2[2] = ExcavationLevel;

                            SlopDistance = MathFunctions.GetDistTwoPts2D(Pt1, Pt2);
                            SlopDegree = MathFunctions.GetAngleinDegreesOfLine2D(Pt1, Pt2) * Math.PI / 180;

                            // On the step past the edge length, the sample is clamped onto the
                            // next corner.
                            if (DistVar > TopMostDistance)
                            {
                                ContourPoints[0] = Pt1[0] + TopMostDistance * Math.Cos(SlopDegree);
                                ContourPoints[1] = Pt1[1] + TopMostDistance * Math.Sin(SlopDegree);
                            }
                            else
                            {
                                ContourPoints[0] = Pt1[0] + DistVar * Math.Cos(SlopDegree);
                                ContourPoints[1] = Pt1[1] + DistVar * Math.Sin(SlopDegree);
                            }

                            ContourPoints[2] = ExcavationLevel;
                            //put the points on the Levelpad

                            ContCoords_Slope = new double[3];
                            // A point 0.5 units to the right of the edge direction (−90°) is the
                            // outward side for a counter-clockwise boundary. The ray aimed there
                            // reaches the offset polyline.
                            ContCoords_Slope[0] = ContourPoints[0] + 0.5 * Math.Cos(SlopDegree - (90 * Math.PI / 180));
                            ContCoords_Slope[1] = ContourPoints[1] + 0.5 * Math.Sin(SlopDegree - (90 * Math.PI / 180));
                            ContCoords_Slope[2] = ExcavationLevel;

                            ddlBoundaryRay = objACAD.ActiveDocument.ModelSpace.AddRay(ContourPoints, ContCoords_Slope);
                            // With no crossing the array is empty, so reading IntPts[0] throws,
                            // and the outer catch abandons the rest of the slope step.
                            IntPts = (double[])ddlBoundaryRay.IntersectWith(HighlightPolyline, AcExtendOption.acExtendNone);

                            ContCoords_Slope[0] = IntPts[0];
                            ContCoords_Slope[1] = IntPts[1];
                            ContCoords_Slope[2] = IntPts[2];
                            ddlBoundaryRay.Delete();

                            // Length and direction of the outward line from the edge point to the
                            // outer line, used for both the ground profile and the toe.
                            SlopDistance = MathFunctions.GetDistTwoPts2D(ContourPoints, ContCoords_Slope);
                            SlopDegree = MathFunctions.GetAngleinDegreesOfLine2D(ContourPoints, ContCoords_Slope) * Math.PI / 180;

                            GetGlineFromTerrain(ref ListNewTriangles, ref plActualGroundLine, ref GroundLine, ContourPoints, ContCoords_Slope, Pt1L[0], Pt1L[1], ref CSVar, CSVarDisp, ExcavationLevel);

                            ActGroundLine = (double[])(GroundLine.Coordinates);
                            LevelLinePnts = new double[] { ActGroundLine[0], ExcavationLevel + Pt1L[1] + CSVar * CSVarDisp, ActGroundLine[0], ExcavationLevel + Pt1L[1] + CSVar * CSVarDisp };

                            ActGroundLine = (double[])(plActualGroundLine.Coordinates);

                            // The same three-way choice as at the corner: cut, fill, or no slope
                            // when the ground equals formation level.
                            if (ActGroundLine[2] != ExcavationLevel)
                            {
                                double SlopDistan;
                                double divdPercent;
                                if (ActGroundLine[2] > ExcavationLevel)
                                {
                                    // Edge sections use Cut and Fill directly. Only corner
                                    // sections divide by the cosine of the half-angle.
                                    SlopDistan = drBoundary.Cut;
                                    divdPercent = 1;
                                }
                                else
                                {
                                    SlopDistan = drBoundary.Fill;
                                    divdPercent = -1;
                                }

                                //Interect the Pt
                                GetSlopedLine(ref ListNewTriangles, ref CrossLine, ref plActualGroundLine, ref GroundLine, ContourPoints, SlopDistan, divdPercent, Pt1L[0], Pt1L[1], ref CSVar, CSVarDisp, ExcavationLevel, ref SlopBoundaryPoints, ref NewTeraianPts, SlopDegree, false);
                                // As at the corner, the returned slope line is swapped for the
                                // formation level line.
                                CrossLine.Delete();
                                CrossLine = objACAD.ActiveDocument.ModelSpace.AddLightWeightPolyline(LevelLinePnts);

                                try
                                {
                                    outCrossSecTotal = new System.Collections.ArrayList();
                                    // The full level line is passed here, whereas the corner case
                                    // passed only its first vertex.
                                    outCrossSecData = MathFunctions.CrossSectionsOfTwoLines((double[])GroundLine.Coordinates, (double[])(CrossLine.Coordinates), SlopDistan, SlopDistan, 3, out CSCutArea, out CSFillArea, MathFunctions.CutandFillSlopes.Right);
                                    outCrossSecTotal.Add("CS " + CSVar.ToString());
                                    outCrossSecTotal.Add(CSCutArea);
                                    outCrossSecTotal.Add(CSFillArea);
                                    outCrossSecDatas.Add(new System.Collections.ArrayList[] { outCrossSecTotal, outCrossSecData });
                                }
                                catch
                                {
                                }

                                CSTextPnts = new double[3];
                                CSTextPnts[0] = Pt1L[0] - 3;
                                CSTextPnts[1] = Pt1L[1] + ExcavationLevel + CSVar * CSVarDisp;
                                CSTextPnts[2] = ExcavationLevel;

                                if (divdPercent == 1)
                                {
                                    CSCutArea = CSCutArea + CSFillArea;
                                    CSFillArea = 0;
                                }
                                else
                                {
                                    CSFillArea = CSCutArea + CSFillArea;
                                    CSCutArea = 0;
                                }
                                dsTerrainData.CrossSection.AddCrossSectionRow(drBoundary, "CS_Slope " + CSVar.ToString(), CSCutArea.ToString("#,#0.000"), CSFillArea.ToString("#,#0.000"));
                                objACAD.ActiveDocument.ModelSpace.AddText("CS_Slope " + CSVar.ToString() + ": Cut Area-" + CSCutArea.ToString("#,#0.000") + ": Fill Area-" + CSFillArea.ToString("#,#0.000"), CSTextPnts, TextHeight);
                                try
                                {
                                    GroundLine.Delete();
                                    CrossLine.Delete();
                                    plActualGroundLine.Delete();
                                }
                                catch
                                {
                                }
                                CSCutArea = 0;
                                CSFillArea = 0;
                                // CSVar advances once for each edge section that has a slope.
                                CSVar++;
                            }
                        }
                    }

                    //For the Boundary slopes
                    double[] SlopeX = SlopBoundaryPoints.ToArray();

                    // The toe outline is drawn in red as a 3D polyline through the toe points, in
                    // order.
                    Acad3DPolyline SlopTest = objACAD.ActiveDocument.ModelSpace.Add3DPoly(SlopeX);
                    SlopTest.color = ACAD_COLOR.acRed;
                    // Survey points inside the toe outline are dropped before the pad, slope and
                    // toe points are added. The old ground then does not mix with the new surface.
                    RemovePointsOnSelectedArea(ref PointsList, SlopeX, true, true);

                    // Each toe point joins PointsList unless an equal point is already there.
                    for (int j = 0; j < SlopeX.Length - 2; j += 3)
                    {
                        tmpDeluancyPoint = new Point(SlopeX[j], SlopeX[j + 1], SlopeX[j + 2]);
                        if (!PointsList.Contains(tmpDeluancyPoint)) PointsList.Add(new Point(SlopeX[j], SlopeX[j + 1], SlopeX[j + 2]));
                    }

                    // The formation points from the sections and the slope starts are added next.
                    foreach (Point NT in NewTeraianPts)
                    {
                        if (!PointsList.Contains(NT)) PointsList.Add(NT);
                    }

                    //For the Sloped Lines 
                    double[] Coordinates1 = new double[3];
                    Point objDeluancy = null;
                    foreach (object objArr in arSlopedLines)
                    {
                        object[] objArraytmp = (object[])objArr;

                        Coordinates1 = new double[] { ((double[])objArraytmp[0])[0], ((double[])objArraytmp[0])[1], ((double[])objArraytmp[0])[2] };
                        double[] Coordinates2 = new double[] { ((double[])objArraytmp[1])[0], ((double[])objArraytmp[1])[1], ((double[])objArraytmp[1])[2] };
                        // Extra points are placed at 0.3, 0.6, 0.8 and 0.9 along each corner slope
                        // line so the triangulation follows the slope faces.
                        Coordinates1 = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(Coordinates1, Coordinates2, 0.3);
                        objDeluancy = new Point(Coordinates1[0], Coordinates1[1], Coordinates1[2]);
                        if(!PointsList.Contains(objDeluancy)) PointsList.Add(objDeluancy);

                        Coordinates1 = new double[] { ((double[])objArraytmp[0])[0], ((double[])objArraytmp[0])[1], ((double[])objArraytmp[0])[2] };
                        Coordinates1 = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(Coordinates1, Coordinates2, 0.6);
                        objDeluancy = new Point(Coordinates1[0], Coordinates1[1], Coordinates1[2]);
                        if (!PointsList.Contains(objDeluancy)) PointsList.Add(objDeluancy);

                        Coordinates1 = new double[] { ((double[])objArraytmp[0])[0], ((double[])objArraytmp[0])[1], ((double[])objArraytmp[0])[2] };
                        Coordinates1 = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(Coordinates1, Coordinates2, 0.8);
                        objDeluancy = new Point(Coordinates1[0], Coordinates1[1], Coordinates1[2]);
                        if (!PointsList.Contains(objDeluancy)) PointsList.Add(objDeluancy);

                        Coordinates1 = new double[] { ((double[])objArraytmp[0])[0], ((double[])objArraytmp[0])[1], ((double[])objArraytmp[0])[2] };
                        Coordinates1 = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(Coordinates1, Coordinates2, 0.9);
                        objDeluancy = new Point(Coordinates1[0], Coordinates1[1], Coordinates1[2]);
                        if (!PointsList.Contains(objDeluancy)) PointsList.Add(objDeluancy);
                    }
                    objDeluancy = null;
                    List<double[]> ListCoordsArrys = new List<double[]>();

                    objTerrain = new DelaunayTriangulation2d();
                    TriangleList = new List<Triangle>();
                    TriangleList = objTerrain.Triangulate(PointsList, "202019042007");
                    double[] LinerCoordinates = null;
                    // The toe outline is closed by repeating its first x,y,z triple at the end, so
                    // BreakLines also cuts the closing edge.
                    LinerCoordinates = new double[SlopeX.Length + 3];
                    SlopeX.CopyTo(LinerCoordinates, 0);
                    LinerCoordinates[LinerCoordinates.Length - 3] = SlopeX[0];
                    LinerCoordinates[LinerCoordinates.Length - 2] = SlopeX[1];
                    LinerCoordinates[LinerCoordinates.Length - 1] = SlopeX[2];
                    ListCoordsArrys.Add(LinerCoordinates);

                    // The boundary is read again here, after the counter-clockwise step may have
                    // reversed it.
                    BoundaryPoints = (double[])plTerrainBoundary.Coordinates;
                    // The 2D boundary is turned into x,y,z triples at the boundary row's level and
                    // closed the same way. Example: 4 vertices (8 values) give 12 + 3 = 15 values.
                    LinerCoordinates = new double[(BoundaryPoints.Length) * 3 / 2 + 3];
                    // The pad edge takes its height from drBoundary.Level, which is also the value
                    // CutBoundaries passes as ExcavationLevel.
                    int incp = 0;
                    for (int j = 0; j < BoundaryPoints.Length; j += 2)
                    {
                        LinerCoordinates[incp++] = (double)BoundaryPoints[j];
                        LinerCoordinates[incp++] = (double)BoundaryPoints[j + 1];
                        LinerCoordinates[incp++] = drBoundary.Level;
                    }
                    LinerCoordinates[LinerCoordinates.Length - 3] = BoundaryPoints[0];
                    LinerCoordinates[LinerCoordinates.Length - 2] = BoundaryPoints[1];
                    LinerCoordinates[LinerCoordinates.Length - 1] = drBoundary.Level;
                    ListCoordsArrys.Add (LinerCoordinates);

                    Coordinates1 = new double[3];
                    // Each corner slope line becomes a two-point break line of 6 values.
                    foreach (object objArr in arSlopedLines)
                    {
                        object[] objArraytmp = (object[])objArr;
                        LinerCoordinates = new double[6];
                        Coordinates1=(double[])objArraytmp[0];
                        Coordinates1.CopyTo(LinerCoordinates, 0);
                        Coordinates1=(double[])objArraytmp[1];
                        Coordinates1.CopyTo(LinerCoordinates, 3);
                        ListCoordsArrys.Add(LinerCoordinates);
                    }

                    //For Break Lines
                    foreach (double[] BreakLineCoodrs in ListCoordsArrys)
                    {
                        // Each break line adds points where it crosses triangle edges. The
                        // triangulation is then rebuilt so edges follow the toe, the pad edge and
                        // the corner lines.
                        BreakLines(BreakLineCoodrs, ref PointsList, false);
                    }
                    objTerrain = new DelaunayTriangulation2d();
                    TriangleList = new List<Triangle>();
                    TriangleList = objTerrain.Triangulate(PointsList, "202019042007");

                    // The outer line is removed once the slopes are built.
                    HighlightPolyline.Delete();
                }
                catch
                {
                    // Without its slopes the pad still fills the boundary, whose survey points
                    // are gone.
                    foreach (Point NT in NewTeraianPts)
                    {
                        if (!PointsList.Contains(NT)) PointsList.Add(NT);
                    }
                }
                #endregion

                // The previous triangulation is kept in ListOLDTriangles before the final rebuild.
                ListOLDTriangles = TriangleList;
                // This final triangulation of PointsList is what later lookups in TriangleList
                // see.
                TriangleList = new List<Triangle>();
                TriangleList = objTerrain.Triangulate(PointsList, "202019042007");
            }
            catch
            {
            }
        }
        #endregion

        #region Corner Slope Lines
        /// <summary>
        /// This builds arSlopedLines: for each boundary vertex, a line from the pad corner to where
        /// the slope meets the ground. GetSlopedLine later reads the first and last entries.
        /// </summary>
        private static void GetCornerSlopeLines(AcadLWPolyline plTerrainBoundary, TerrainData.BoundaryRow boundaryRow, double ExcavationLevel, double[] Pt1, double[] Pt2, AcadLWPolyline TempPolyBoundary, ref AcadRay acXline, double[] BdCoords, double[] tmpBdCoords, ref double[] IntPts, ref double Angle, ref double Dist)
        {
            // Emptied at each call, so every entry comes from this boundary.
            arSlopedLines = new System.Collections.ArrayList();
            double[] SlopCoodinates = new double[3];
            // Closure here is tested with exact equality, whereas LevelPad rounds to 4 decimals
            // before comparing.
            double BoundaryXLength = BdCoords.Length;

            double[] Ptptptpt1 = new double[2];
            double[] Ptptptpt2 = new double[2];
            double[] Ptptptpt3 = new double[2];
            double[] Ptptptpt4 = new double[2];

            double degdifffder = 0;
            double degrtooo = 0;
            double degggrtooo = 0;

            //If Polyline closes
            if (BdCoords[0] == BdCoords[BdCoords.Length - 2] && BdCoords[1] == BdCoords[BdCoords.Length - 1])
            {
                // With a repeated closing vertex the bound drops by 2, so i < Length − 3 leaves
                // that vertex out. Example: 5 vertices (10 values) give i = 0, 2, 4 and 6.
                BoundaryXLength = BdCoords.Length - 2;
                Ptptptpt1[0] = BdCoords[BdCoords.Length - 4];
                Ptptptpt1[1] = BdCoords[BdCoords.Length - 3];
            }
            else
            {
                Ptptptpt1[0] = BdCoords[BdCoords.Length - 2];
                Ptptptpt1[1] = BdCoords[BdCoords.Length - 1];
            }

            int i;

            for (i = 0; i < BoundaryXLength - 1; i += 2)
            {
                if (i != 0)
                {
                    Ptptptpt1[0] = BdCoords[i - 2];
                    Ptptptpt1[1] = BdCoords[i - 1];
                }
                Ptptptpt2[0] = BdCoords[i];
                Ptptptpt2[1] = BdCoords[i + 1];

                Ptptptpt3[0] = BdCoords[i];
                Ptptptpt3[1] = BdCoords[i + 1];

                try
                {
                    Ptptptpt4[0] = BdCoords[i + 2];
                    Ptptptpt4[1] = BdCoords[i + 3];
                }
                catch (Exception)
                {
                    Ptptptpt4[0] = BdCoords[0];
                    Ptptptpt4[1] = BdCoords[1];
                }

                degdifffder = MathFunctions.GetSlopeOfLine2D(Ptptptpt1, Ptptptpt2);
                degggrtooo = MathFunctions.GetSlopeOfLine2D(Ptptptpt3, Ptptptpt4);


                // A heading of exactly 0 is treated as 360, and the turn is taken within ±180
                // degrees, before the half-angle is taken.
                if (degggrtooo == 0) degggrtooo = 360;
                // Example: headings of 90° and then 0° become 90° and 360°. The remainder of 270
                // by 360 is −90, so the half-angle is −45°, whose cosine equals that of 45°.
                degrtooo = Math.IEEERemainder(degggrtooo - degdifffder, 360) * Math.PI / 180;
                degrtooo = degrtooo / 2;

                if (i != BoundaryXLength)
                {
                    Pt2[0] = tmpBdCoords[i];
                    Pt2[1] = tmpBdCoords[i + 1];
                    Pt2[2] = ExcavationLevel;
                }
                else
                {
                    Pt2[0] = tmpBdCoords[0];
                    Pt2[1] = tmpBdCoords[1];
                    Pt2[2] = ExcavationLevel;
                }

                Pt1[0] = BdCoords[i];
                Pt1[1] = BdCoords[i + 1];
                Pt1[2] = ExcavationLevel;

                // A ray from the corner through the matching vertex of the outer line, as in
                // LevelPad.
                acXline = objACAD.ActiveDocument.ModelSpace.AddRay(Pt1, Pt2);

                // Update redraws the drawing before the intersection is taken.
                objACAD.Update();
                plTerrainBoundary.Elevation = ExcavationLevel;

                IntPts = (double[])acXline.IntersectWith(TempPolyBoundary, AcExtendOption.acExtendNone);

                Pt2[0] = IntPts[0];
                Pt2[1] = IntPts[1];
                Pt2[2] = IntPts[2];
                acXline.Delete();

                // Dist and Angle are reference parameters, so the caller keeps the values from the
                // last corner.
                Dist = MathFunctions.GetDistTwoPts2D(Pt1, Pt2);
                Angle = MathFunctions.GetAngleinDegreesOfLine2D(Pt1, Pt2) * Math.PI / 180;

                //Calculate the proper deepth with azimuth

                Acad3DPolyline plActGroundLine = null;
                AcadRay LocalAcadRay = null;
                AcadLWPolyline LocalGroundLine = null;
                // A stack index of 1, zero offsets and a display step of 1 draw this working
                // profile with y = ground level + 1.
                double Val1 = 1;
                // This lookup uses the shared TriangleList, while LevelPad's own sections use its
                // ListNewTriangles.
                GetGlineFromTerrain(ref TriangleList, ref plActGroundLine, ref LocalGroundLine, Pt1, Pt2, 0, 0, ref Val1, 1, ExcavationLevel);
                double[] ActGroundLine = (double[])(plActGroundLine.Coordinates);

                if (ActGroundLine[2] != ExcavationLevel)
                {
                    double SlopDistan;
                    double divdPercent;

                    if (ActGroundLine[2] > ExcavationLevel)
                    {
                        SlopDistan = boundaryRow.Cut / Math.Cos(degrtooo);
                        divdPercent = 1;
                    }
                    else
                    {
                        SlopDistan = boundaryRow.Fill / Math.Cos(degrtooo);
                        divdPercent = -1;
                    }
                    // A point SlopDistan out along the corner line, one unit above or below the
                    // corner, sets the slope of the ray.
                    SlopCoodinates[0] = Pt1[0] + SlopDistan * Math.Cos(Angle);
                    SlopCoodinates[1] = Pt1[1] + SlopDistan * Math.Sin(Angle);
                    // The slope direction is one unit up for cut or one unit down for fill per
                    // SlopDistan horizontally. The ray from the corner is then intersected with
                    // the ground profile.
                    SlopCoodinates[2] = Pt1[2] + divdPercent;
                }
                LocalAcadRay = objACAD.ActiveDocument.ModelSpace.AddRay(Pt1, SlopCoodinates);
                // The slope ray is intersected with the 3D ground line. The first crossing
                // returned is where the corner slope meets the ground.
                IntPts = (double[])plActGroundLine.IntersectWith(LocalAcadRay , AcExtendOption.acExtendNone);

                // No crossing means no slope line is recorded for that corner.
                if (IntPts.Length != 0)
                {
                    SlopCoodinates[0] = IntPts[0];
                    SlopCoodinates[1] = IntPts[1];
                    SlopCoodinates[2] = IntPts[2];

                    System.GC.Collect();
                    // The points are stored as new arrays, so later writes to Pt1 and
                    // SlopCoodinates do not change them.
                    arSlopedLines.Add(new object[] { 
                        new double[] { Pt1[0], Pt1[1], Pt1[2] },
                        new double[] { SlopCoodinates[0], SlopCoodinates[1], SlopCoodinates[2] }
                    });
                }
                // The ray, the 3D ground line and the section ground line were needed only for
                // this corner and are removed.
                LocalAcadRay.Delete();
                try
                {
                    plActGroundLine.Delete();
                }
                catch
                {

                }
                LocalGroundLine.Delete();
            }
        }
        #endregion

        #region Polyline Counter Clockwise

        /// <summary>
        /// Makes the polyline's vertex order counter-clockwise, in place, when the offset test
        /// shows it is not. PolySource stays the same entity; only its Coordinates change.
        /// </summary>
        public static void PolyLineToCounterClockWise(ref AcadLWPolyline PolySource)
        {
            try
            {
                // A small positive offset is used to test the winding. If it gives a smaller area,
                // the offset went inward, so the vertices are reversed to make positive offsets
                // grow outward. The test polyline is always deleted.
                object[] objPolyline = (object[])PolySource.Offset(0.1);
                AcadLWPolyline SideLine1 = (AcadLWPolyline)objPolyline[0];

                if (SideLine1.Area < PolySource.Area)
                {
                    SideLine1.Delete();
                    double[] Coordinates = null;
                    Coordinates = (double[])PolySource.Coordinates;
                    double[] Coordinates2 = new double[Coordinates.Length];

                    for (int j = 0; j < Coordinates.Length; j += 2)
                    {
                        // This reverses the vertex order pair by pair. Example:
                        // [a0,a1,b0,b1,c0,c1] becomes [c0,c1,b0,b1,a0,a1].
                        Coordinates2[j] = Coordinates[Coordinates.Length - (j + 2)];
                        Coordinates2[j + 1] = Coordinates[Coordinates.Length - (j + 1)];
                    }
                    BL.GetAcadStatus();
                    // Writing Coordinates back updates the entity in the drawing.
                    PolySource.Coordinates = Coordinates2;
                }
                else
                {
                    SideLine1.Delete();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Select Entities on Screen
        /// <summary>
        /// Selects, in plan view, the entities that match the filter pairs, using the given
        /// selection mode and no corner points, into a fresh set called SelectionSetName.
        /// </summary>
        public static void SelectEntitiesOnScreen_MultipleFilter(ref AcadSelectionSet SelSet, string SelectionSetName, short[] FilterType, object[] FilterData, AcSelect AcadSelectionType)
        {
            try
            {
                BL.Top_View();
                SelSet = BL.CreateSelectionSet(SelectionSetName);
                object verts1 = null;
                object verts2 = null;
                verts1 = FilterType;
                verts2 = FilterData;
                SelSet.Select(AcadSelectionType, System.Reflection.Missing.Value, System.Reflection.Missing.Value, verts1, verts2);
                objACAD.Update();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Selects entities inside or crossing the outline of a lightweight or 3D polyline, after
        /// turning the outline into x,y,0 triples. The polygon modes select with that outline, and
        /// the window mode calls the overload above. The other modes leave SelSet unchanged.
        /// </summary>
        public static void SelectEntitiesOnScreen_MultipleFilter(ref AcadSelectionSet SelSet, string SelectionSetName, AcadEntity objEntity, short[] FilterType, object[] FilterData, AcSelect AcadSelectionType)
        {
            try
            {
                object BBMin = null;
                object BBMax = null;

                objEntity.GetBoundingBox(out BBMin, out BBMax);

                double[] Coordinates = null;
                double[] Coordinates2 = null;
                AcadLWPolyline plObjPoly = null;
                int l1 = 0;

                if (objEntity.ObjectName == "AcDbPolyline")
                {
                    plObjPoly = (AcadLWPolyline)objEntity;
                    Coordinates2 = (double[])plObjPoly.Coordinates;
                    // Three values for every two coordinates: 8 coordinates give 12.
                    Coordinates = new double[(3 * Coordinates2.Length) / 2];
                    for (int j = 0; j < Coordinates2.Length; j += 2)
                    {
                        Coordinates[l1] = Coordinates2[j];
                        Coordinates[l1 + 1] = Coordinates2[j + 1];
                        Coordinates[l1 + 2] = 0;
                        l1 += 3;
                    }
                }
                else if (objEntity.ObjectName == "AcDb3dPolyline")
                {
                    Acad3DPolyline plObjPoly2 = (Acad3DPolyline)objEntity;
                    Coordinates = (double[])plObjPoly2.Coordinates;
                    // Z is set to 0 so that the polygon lies flat in plan.
                    for (int j = 0; j < Coordinates.Length; j += 3)
                    {
                        Coordinates[j + 2] = 0;
                    }

                }
                BL.Top_View();


                switch (AcadSelectionType)
                {
                    case AcSelect.acSelectionSetAll:
                        break;
                    case AcSelect.acSelectionSetCrossing:
                        break;
                    case AcSelect.acSelectionSetCrossingPolygon:
                        SelSet = BL.CreateSelectionSet(SelectionSetName);
                        // A crossing polygon takes entities inside the outline or touching it; the
                        // window polygon below takes only those fully inside.
                        SelSet.SelectByPolygon(AcadSelectionType, Coordinates, FilterType, FilterData);
                        break;
                    case AcSelect.acSelectionSetFence:
                        break;
                    case AcSelect.acSelectionSetLast:
                        break;
                    case AcSelect.acSelectionSetPrevious:
                        break;
                    case AcSelect.acSelectionSetWindow:
                        SelectEntitiesOnScreen_MultipleFilter(ref SelSet, SelectionSetName, FilterType, FilterData, AcadSelectionType);
                        break;
                    case AcSelect.acSelectionSetWindowPolygon:
                        SelSet = BL.CreateSelectionSet(SelectionSetName);
                        SelSet.SelectByPolygon(AcadSelectionType, Coordinates, FilterType, FilterData);
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion  

        #region GetCutFill Area
        /// <summary>
        /// Measures cut and fill between a ground line and a formation line drawn in a section.
        /// Both are exploded into lines, the lines are split where the two cross, and regions are
        /// made. The regions just above and just below the formation line are then summed as cut
        /// and fill.
        /// </summary>
        public static void GetCutFillArea(ref int cnt, AcadLWPolyline Gline, AcadLWPolyline Fline, ref double CutArea, ref double FillArea)
        {
            try
            {
                CutArea = 0;
                FillArea = 0;

                // The formation line is moved to the ground line's elevation so the two lines can
                // intersect in one plane.
                Fline.Elevation = Gline.Elevation;

                double[] GlineCoods = (double[])Gline.Coordinates;
                double[] FlineCoods = (double[])Fline.Coordinates;
                System.Collections.Hashtable htEntitiesAll;
                htEntitiesAll = new System.Collections.Hashtable();
                // The crossings of ground and formation, as flat x,y,z triples.
                double[] CrossingCoods = (double[])Gline.IntersectWith(Fline, AcExtendOption.acExtendNone);

                //Explode the ground line
                foreach (AcadLine objGLine in (object[])Gline.Explode())
                {
                    // Lines are kept by handle so that splitting can replace a line with its two
                    // halves.
                    htEntitiesAll.Add(objGLine.Handle, objGLine);
                    objGLine.color = ACAD_COLOR.acCyan;
                }
                //Explode the Filled Line
                foreach (AcadLine objFLine in (object[])Fline.Explode())
                {
                    htEntitiesAll.Add(objFLine.Handle, objFLine);
                    objFLine.color = ACAD_COLOR.acCyan;
                }

                short[] SelType = { 0 };
                object[] objLineTxt = { "Line" };
                object groupCode = SelType;
                object dataCode = objLineTxt;

                int RegionCount = 0;
                int StartIndex = 0;
                try
                {
                    //Connection of lines
                    if (CrossingCoods != null)
                    {
                        try
                        {
                            // Lines are split only when there is more than one crossing.
                            if (CrossingCoods.Length > 3)
                            {
                                RegionCount = 0;
                                StartIndex = 0;
                                // If the formation and ground start at the same Y, the first
                                // crossing is their shared start point. That triple is skipped.
                                if (FlineCoods[1] == GlineCoods[1])
                                {
                                    StartIndex += 3;
                                    RegionCount += 2;
                                }
                                // Splits the lines at each crossing from StartIndex on and updates
                                // htEntitiesAll.
                                BreakIntersectingLines(htEntitiesAll, StartIndex, CrossingCoods, groupCode, dataCode);
                            }
                        }
                        catch
                        {
                        }
                    }
                    objACAD.Update();
                    //Add Regions
                    AcadLine[] acadLine = new AcadLine[htEntitiesAll.Count];
                    RegionCount = 0;
                    // The table's lines, split halves included, are copied into the array for
                    // AddRegion.
                    foreach (System.Collections.DictionaryEntry obj in htEntitiesAll)
                    {
                        acadLine[RegionCount++] = (AcadLine)obj.Value;
                    }
                    try
                    {
                        // The exploded and split lines form closed regions. Their areas are summed
                        // by side below.
                        objACAD.ActiveDocument.ModelSpace.AddRegion(acadLine);
                    }
                    catch
                    { }

                    //For Crossing Conditions And filling regions of points
                    AcadSelectionSet objSsetSet12 = BL.CreateSelectionSet("SsetCutName");
                    // objSsetSet12, just above, collects the cut regions, and this set collects
                    // the fill regions.
                    AcadSelectionSet objSsetSet11 = BL.CreateSelectionSet("SsetFillName");

                    SelType[0] = 0;
                    objLineTxt[0] = "Region";
                    groupCode = SelType;
                    dataCode = objLineTxt;

                    FlineCoods = (double[])Fline.Coordinates;

                    // Three values for every two coordinates of the formation line.
                    double[] objPKR = new double[FlineCoods.Length * 3 / 2];

                    cnt = 0;

                    for (int k = 0; k < FlineCoods.Length; k += 2)
                    {
                        objPKR[cnt++] = FlineCoods[k];
                        // The fence is nudged 0.0001 above the formation line to pick the regions
                        // just above it, which are counted as cut.
                        objPKR[cnt++] = FlineCoods[k + 1]+0.0001;
                        objPKR[cnt++] = Fline.Elevation;
                    }

                    double[] BCMin = null;
                    double[] BCMax = null;

                    object MinPTT = null;
                    object MaxPT = null;

                    Acad3DPolyline BAclPolyline = objACAD.ActiveDocument.ModelSpace.Add3DPoly(objPKR);
                    // The bounding box of the temporary 3D polyline sets the zoom window for the
                    // fence selections.
                    BAclPolyline.GetBoundingBox(out MinPTT, out MaxPT);

                    BCMin = (double[])MinPTT;
                    BCMax = (double[])MaxPT;

                    // The zoom box is widened by 1 in Y so a flat line still gives a usable
                    // window. On-screen selection only finds what is in view.
                    BCMin[1]= BCMin[1]-1;
                    BCMax[1] = BCMax[1]+1;

                    objACAD.ZoomWindow(BCMin, BCMax);

                    // A fence picks the regions it passes through, and the filter limits the set
                    // to regions.
                    objSsetSet12.SelectByPolygon(AcSelect.acSelectionSetFence, objPKR, groupCode, dataCode);
                    foreach (AcadRegion acadReg in objSsetSet12)
                    {
                        CutArea = CutArea + acadReg.Area;
                    }
                    cnt = 0;
                    for (int k = 0; k < FlineCoods.Length; k += 2)
                    {
                        objPKR[cnt++] = FlineCoods[k];
                        // The fence is nudged 0.0001 below the formation line to pick the regions
                        // just below it, which are counted as fill.
                        objPKR[cnt++] = FlineCoods[k + 1]-0.0001;
                        objPKR[cnt++] = Fline.Elevation;
                    }
                    objACAD.Update();

                    objSsetSet11.SelectByPolygon(AcSelect.acSelectionSetFence, objPKR, groupCode, dataCode);
                    foreach (AcadRegion acadReg in objSsetSet11)
                    {
                        FillArea = FillArea + acadReg.Area;
                    }

                    // All temporary lines and both input polylines are deleted, so the caller must
                    // not use Gline or Fline afterwards.
                    foreach (AcadLine objLine in acadLine)
                    {
                        objLine.Delete();
                    }
                    htEntitiesAll.Clear();
                    Gline.Delete();
                    Fline.Delete();
                }
                catch
                {
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Ground Profile
        /// <summary>
        /// Samples the ground along Point1→Point2 and returns two lines. Gline is a section-frame
        /// polyline with x = plan distance + LocX and y = level + LocY + CSNo × CSDispIntervel.
        /// ActGline is a 3D polyline through the sampled ground points. Samples off the surface are
        /// left out of both.
        /// </summary>
        public static void GetGlineFromTerrain(ref List<Triangle> Triangles, ref Acad3DPolyline ActGline, ref AcadLWPolyline Gline, double[] Point1, double[] Point2, double LocX, double LocY, ref double CSNo, double CSDispIntervel, double Level)
        {
            double SlopDegree = MathFunctions.GetAngleinDegreesOfLine2D(Point1, Point2) * Math.PI / 180;
            double SlopDistance = MathFunctions.GetDistTwoPts2D(Point1, Point2);

            List<double> ListXSIntevelPnts = new List<double>();
            List<double> ListActGPnts = new List<double>();

            double[] XSIntervelPnt = null;
            double[] ActGroundLine = null;
            double[] ContourPoint = new double[3];
            ContourPoint[0] = Point1[0];
            ContourPoint[1] = Point1[1];
            ContourPoint[2] = Point1[2];

            // The ground is sampled every 2 units up to length + 1. The last sample is clamped to
            // the end point.
            for (double DistVar = 0; DistVar <= SlopDistance + 1; DistVar += 2)
            {
                // The end is sampled only when a step lands within 1 unit past it. A length of 5
                // samples 0, 2, 4 and 5, but a length of 4.5 samples only 0, 2 and 4.
                if (DistVar > SlopDistance)
                {
                    ContourPoint[0] = Point1[0] + SlopDistance * Math.Cos(SlopDegree);
                    ContourPoint[1] = Point1[1] + SlopDistance * Math.Sin(SlopDegree);
                }
                else
                {
                    ContourPoint[0] = Point1[0] + DistVar * Math.Cos(SlopDegree);
                    ContourPoint[1] = Point1[1] + DistVar * Math.Sin(SlopDegree);
                }
                // z starts at Level, and GetPlaneInnerPoint replaces it with the ground level when
                // the point is on the surface.
                ContourPoint[2] = Level;
                //Seraching the Coordinate in the Ground surface

                if (MathFunctions.GetPlaneInnerPoint(ref ContourPoint, Triangles, 50))
                {
                    ListActGPnts.Add(ContourPoint[0]);
                    ListActGPnts.Add(ContourPoint[1]);
                    ListActGPnts.Add(ContourPoint[2]);

                    ListXSIntevelPnts.Add(MathFunctions.GetDistTwoPts2D(Point1, ContourPoint) + LocX);
                    ListXSIntevelPnts.Add(ContourPoint[2] + LocY + CSNo * CSDispIntervel);
                }
            }
            XSIntervelPnt = ListXSIntevelPnts.ToArray();
            Gline = objACAD.ActiveDocument.ModelSpace.AddLightWeightPolyline(XSIntervelPnt);


            ActGroundLine = ListActGPnts.ToArray();
            // The 3D ground line is yellow, and the caller deletes it after the section has been
            // measured.
            ActGline = objACAD.ActiveDocument.ModelSpace.Add3DPoly(ActGroundLine);
            ActGline.color = ACAD_COLOR.acYellow;
        }
        #endregion

        #region Slopelines
        /// <summary>
        /// Finds the side slope from one start point. In the section view, a ray leaves the
        /// formation-level start of Gline, going |HDelta| right and VDelta up or down; its last
        /// crossing with Gline ends the slope, which is drawn as Fline. That horizontal length is
        /// laid out in plan along Angle from the start of ActGline to give the toe, which is lifted
        /// onto Triangles. The toe joins ToePoints unless isSlopeLine is false and it crosses the
        /// first or last corner slope line. A plan line and label are drawn either way.
        /// </summary>
        public static void GetSlopedLine(ref List<Triangle> Triangles, ref AcadLWPolyline Fline, ref Acad3DPolyline ActGline, ref AcadLWPolyline Gline, double[] StartPoint, double HDelta, double VDelta, double LocX, double LocY, ref double CSNo, double CSDispIntervel, double Level, ref List<double> ToePoints, ref List<Point> NewTrPoints, double Angle, bool isSlopeLine)
        {
            AcadRay CrossingLine = null;
            double[] Point1 = new double[3];
            double[] Point2 = new double[3];
            double[] IntPts = null;
            Point1[0] = StartPoint[0];
            Point1[1] = StartPoint[1];
            Point1[2] = StartPoint[2];

            try
            {
                double plFlineLength;
                double[] plFlineCoordinates = null;
                double[] plGlineCoordinates = null;

                plGlineCoordinates = (double[])Gline.Coordinates;

                // The profile line starts at the first ground x and at formation level in the
                // stacked section frame, the same frame the section polylines use.
                plGlineCoordinates = new double[]{    plGlineCoordinates[0],     Level+LocY + CSNo * CSDispIntervel,     Gline.Elevation };
                Point1 = plGlineCoordinates;
                // The ray goes right by |HDelta| and up or down by VDelta. For cut, a VDelta of +1
                // is a slope of 1 vertical per HDelta horizontal.
                Point2[0] = Point1[0]+ Math.Abs(HDelta);
                Point2[1] =  Point1[1] +VDelta;
                
                Point2[2] = Point1[2];
                CrossingLine = objACAD.ActiveDocument.ModelSpace.AddRay(Point1, Point2);

                //Getting the Interesection Points

                IntPts = (double[])CrossingLine.IntersectWith(Gline, AcExtendOption.acExtendNone);

                plFlineCoordinates = null;
                if (IntPts.Length > 0)
                {
                    // The last crossing triple is used, the one furthest along the ray.
                    plFlineCoordinates = new double[] { Point1[0], Point1[1], IntPts[IntPts.Length - 3], IntPts[IntPts.Length - 2] };
                }
                else
                {
                    // With no crossing the slope has zero length, so the toe is placed at the
                    // start point.
                    plFlineCoordinates = new double[] { Point1[0], Point1[1], Point1[0], Point1[1] };
                }
                Fline = objACAD.ActiveDocument.ModelSpace.AddLightWeightPolyline(plFlineCoordinates);
                CrossingLine.Delete();
                // The horizontal length of the slope in the section view is reused in plan along
                // Angle to place the toe point.
                plFlineLength = plFlineCoordinates[2] - plFlineCoordinates[0];

                //For the Slopped Coordinates
                plGlineCoordinates = (double[])ActGline.Coordinates;

                // The toe is laid out from the first 3D ground sample, at formation level.
                Point1[0] = plGlineCoordinates[0];
                Point1[1] = plGlineCoordinates[1];
                Point1[2] = Level;

                // Example: a slope that ends 6 units right of its start in the section puts the
                // toe 6 units from Point1 along Angle.
                Point2[0] = plGlineCoordinates[0] + plFlineLength * Math.Cos(Angle);
                Point2[1] = plGlineCoordinates[1] + plFlineLength * Math.Sin(Angle);
                // z starts at 0, and GetPlaneInnerPoint writes the ground level at the toe into
                // it.
                Point2[2] = 0;

                MathFunctions.GetPlaneInnerPoint(ref Point2, Triangles, 50);
              
                //Check the floorside is in the intersection else
                bool IsEntered = true;
                if(!isSlopeLine)
                {
                    double[] Coor1;
                    double[] Coor2;
                    // Toe points that cross the first or last corner slope line are left out, so
                    // edge slopes do not overrun the corner slopes.
                    Coor1 = (double[])((object[])arSlopedLines[0])[0];
                    Coor2 = (double[])((object[])arSlopedLines[0])[1];
                    IntPts = null;
                    IntPts = MathFunctions.GetIntersectPointTwoLines2D(Coor1, Coor2, Point1, Point2, false);

                    if (IntPts != null) IsEntered = false;

                    Coor1 = (double[])((object[])arSlopedLines[arSlopedLines.Count - 1])[0];
                    Coor2 = (double[])((object[])arSlopedLines[arSlopedLines.Count - 1])[1];
                    IntPts = null;
                    IntPts = MathFunctions.GetIntersectPointTwoLines2D(Coor1, Coor2, Point1, Point2, false);

                    if (IntPts != null) IsEntered = false;
                }

                // Accepted toe points also add their start point at formation level to the new
                // terrain points.
                if (IsEntered)
                {
                    ToePoints.Add(Point2[0]);
                    ToePoints.Add(Point2[1]);
                    ToePoints.Add(Point2[2]);

                    tmpDeluancyPoint = new Point(Point1[0], Point1[1], Point1[2]);
                    if (!NewTrPoints.Contains(tmpDeluancyPoint)) NewTrPoints.Add(new Point(Point1[0], Point1[1], Point1[2]));
                }
                //For Slops
                AcadLine GlineAngle = objACAD.ActiveDocument.ModelSpace.AddLine(Point1, Point2);

                objACAD.ActiveDocument.ModelSpace.AddText("CS_Slope " + CSNo.ToString(), Point2, TextHeight).Rotate(Point2, GlineAngle.Angle);
            }
            catch
            {

            }
        }
        #endregion

        #region Line Breaker
        /// <summary>
        /// Works through the crossing triples from index j on. For each, it zooms to the crossing
        /// and picks lines through a tiny crossing window. Each line that does not already end
        /// there is split into two lines at the crossing. htSsetAll is kept in step: the halves are
        /// added by handle, and the original is removed and deleted.
        /// </summary>
        public static void BreakIntersectingLines(System.Collections.Hashtable htSsetAll,int j, double[] intPtL, object groupCode, object dataCode)
        {
            int i;
            AcadLine objLine2, objLine3;

            double[] PickPtsC = new double[3];

            double[] PickPt4;
            double[] PickPt5;
            AcadSelectionSet objSsetSetIL = null;


            // One selection set is reused for every crossing and cleared before and after each
            // pick.
            objSsetSetIL = BL.CreateSelectionSet("SsetLName");
            //Process done to break the Lines and Join the Segment of broken line

            for (i = 0; i < intPtL.Length; i++)
            {
                GetCrossingWindowCoords(j, PickPtsC, intPtL, out PickPt4, out PickPt5);

                // The view is zoomed to the crossing point before the tiny crossing window selects
                // lines, because on-screen selection needs the entities visible.
                objACAD.ZoomCenter(PickPtsC, 1);
                objACAD.Update();
                objSsetSetIL.Clear();
                objSsetSetIL.Select(AcSelect.acSelectionSetCrossing, PickPt4, PickPt5, groupCode, dataCode);
                int num = objSsetSetIL.Count;
                // The view returns to the drawing's extents after each pick.
                objACAD.ZoomExtents();

                AcadLine objAcadLine = null;
                double[] StartPnt = new double[3];
                double[] EndPnt = new double[3];

                for (int k = 0; k < num; k++)
                {
                    objAcadLine = (AcadLine)objSsetSetIL.Item(k);
                    StartPnt = (double[])objAcadLine.StartPoint;
                    EndPnt = (double[])objAcadLine.EndPoint;
                    // Lines found at a crossing are marked green.
                    objAcadLine.color = ACAD_COLOR.acGreen;
                    // Lines that already end at the crossing, compared at 4 decimals, are left
                    // alone. Any other line is split in two there.
                    if ((Math.Round(PickPtsC[0], 4) != Math.Round(StartPnt[0], 4) || Math.Round(PickPtsC[1], 4) != Math.Round(StartPnt[1], 4)) &&
                        (Math.Round(PickPtsC[0], 4) != Math.Round(EndPnt[0], 4) || Math.Round(PickPtsC[1], 4) != Math.Round(EndPnt[1], 4)))
                    {
                        // The two halves run from the original start to the crossing and from the
                        // crossing to the original end.
                        objLine2 = objACAD.ActiveDocument.ModelSpace.AddLine(objAcadLine.StartPoint, PickPtsC);
                        objLine3 = objACAD.ActiveDocument.ModelSpace.AddLine(PickPtsC, objAcadLine.EndPoint);
                        htSsetAll.Add(objLine2.Handle, objLine2);
                        htSsetAll.Add(objLine3.Handle, objLine3);
                        htSsetAll.Remove(objAcadLine.Handle);
                        objAcadLine.Delete();
                        
                    }
                }
                objSsetSetIL.Clear();


                // i advances 3 per crossing: 2 here plus the loop's 1. This keeps it in step with
                // j across the x,y,z triples.
                j += 3;
                i += 2;
            }

        }

        /// <summary>
        /// Copies the crossing triple at index j into PickPtsC and returns the lower-left and
        /// upper-right corners of a small square window around it.
        /// </summary>
        public static void GetCrossingWindowCoords(int j, double[] PickPtsC, double[] IntPts, out double[] Pt1, out double[] Pt2)
        {

            Pt1 = new double[3];
            Pt2 = new double[3];

            PickPtsC[0] = IntPts[j];
            PickPtsC[1] = IntPts[j + 1];
            PickPtsC[2] = IntPts[j + 2];

            // The crossing window is ±0.0001 around the crossing point.
            Pt1[0] = IntPts[j] - 0.0001;
            Pt1[1] = IntPts[j + 1] - 0.0001;
            Pt1[2] = IntPts[j + 2];

            Pt2[0] = IntPts[j] + 0.0001;
            Pt2[1] = IntPts[j + 1] + 0.0001;
            Pt2[2] = IntPts[j + 2];
        }
        #endregion

        #region Footing Excavation
        /// <summary>
        /// Models an excavation for each FoundationBoundary row. The boundary is dropped onto the
        /// terrain, and its vertices are set to a flat base at the lowest ground level minus the
        /// row's Level. At each vertex a side slope based on the row's Cut is run outward to the
        /// ground to give a top point. A volume label is drawn, and base, top and edge points join
        /// PointsList. After all rows, the rings and side lines are added as break lines, and the
        /// terrain is retriangulated and redrawn.
        /// </summary>
        public static void FootingExcavation(BackgroundWorker bw)
        {
            double SlopeDef = 0.5;
            double SlopeH = 1;

            double[] obtPntsXY = null;
            double[] PickPtsC = new double[3];
            double[] PoinBelow = new double[3];
            double[] PoinZ = new double[3];

            //For Processing with Mass Points
            int PntScanCntr = 0;
            int n = 0;

            //For the Lev
            double ExacTravLevel = double.MaxValue;

            AcadLWPolyline plPnt = null;

            DelaunayTriangulation2d objTriangulate = new DelaunayTriangulation2d();
            double CSCutArea = 0;
            double CSFillArea = 0;
            List<Point> NewTrPoints = null;
            List<Point> ListPoints = null;
            List<Triangle> FoundationTriangles = new List<Triangle>();
            List<Triangle> SurfaceTriangles = new List<Triangle>();
            List<double[]> listElevList = new List<double[]>();
            List<double[]> listElevList2 = new List<double[]>();
            List<double[]> arfloats1 = new List<double[]>();

            // Nothing happens when there are no foundation rows.
            if (dsTerrainData.FoundationBoundary.Rows.Count != 0)
            {
                // Ground lookups for every foundation use this triangulation of PointsList, which
                // is not rebuilt inside the loop.
                TriangleList = objTriangulate.Triangulate(PointsList, "202019042007");

                int cnt = 0;
                // Progress rises by rows/60 per foundation from a start of 10. Example: 30 rows
                // add 0.5 each time.
                double prg = (double)(dsTerrainData.FoundationBoundary.Rows.Count / 60.0);
                int prgstrt = 10;

                AcadLWPolyline PlBoundary = null;

                foreach (TerrainData.FoundationBoundaryRow drBoundary in dsTerrainData.FoundationBoundary.Rows)
                {
                    #region main check
                    // Each foundation row stores the handle of its boundary polyline, and the
                    // row's Level and Cut act as depth and slope.
                    PlBoundary = (AcadLWPolyline)objACAD.ActiveDocument.HandleToObject(drBoundary.H);
                    CSCutArea = 0;
                    CSFillArea = 0;

                    SlopeH = drBoundary.Level;
                    SlopeDef = drBoundary.Cut;
                    //Boundary creation
                    ListPoints = new List<Point>();
                    NewTrPoints = new List<Point>();
                    SurfaceTriangles = new List<Triangle>();
                    FoundationTriangles = new List<Triangle>();
                    ExacTravLevel = double.MaxValue;

                    // plPnt refers to the same entity as PlBoundary, so the reversal below also
                    // changes the coordinates read from PlBoundary.
                    plPnt = PlBoundary;

                    PolyLineToCounterClockWise(ref plPnt);

                    obtPntsXY = (double[])PlBoundary.Coordinates;

                    // The vertex arrays hold 3 values for every 2 coordinates. Example: 8
                    // coordinates give 12 values.
                    PoinZ = new double[obtPntsXY.Length * 3 / 2];
                    PoinBelow = new double[obtPntsXY.Length * 3 / 2];

                    n = 0;
                    // Each vertex is dropped onto the terrain. PoinZ receives its ground position,
                    // and ExacTravLevel tracks the lowest ground level.
                    for (int k = 0; k < obtPntsXY.Length - 1; k += 2)
                    {
                        PickPtsC[0] = obtPntsXY[k];
                        PickPtsC[1] = obtPntsXY[k + 1];
                        PickPtsC[2] = 0;

                        MathFunctions.GetPlaneInnerPoint(ref PickPtsC, TriangleList, ScanRadius);
                        PoinZ[n++] = PickPtsC[0];
                        PoinZ[n++] = PickPtsC[1];
                        PoinZ[n++] = PickPtsC[2];

                        if (ExacTravLevel > PickPtsC[2]) ExacTravLevel = PickPtsC[2];
                    }


                    // The loop bound over vertex pairs. It is reduced below when the last vertex
                    // repeats the first.
                    PntScanCntr = obtPntsXY.Length - 1;

                    double[] PickPt1 = new double[2];
                    double[] PickPt2 = new double[2];
                    double[] PickPt3 = new double[2];
                    double[] PickPt4 = new double[2];

                    double degdifffder = 0;
                    double SlopDegree = 0;
                    double degggrtooo = 0;
                    //If Polyline closes
                    if (Math.Round(obtPntsXY[0], 4) == Math.Round(obtPntsXY[obtPntsXY.Length - 2], 4) &&
                        Math.Round(obtPntsXY[1], 4) == Math.Round(obtPntsXY[obtPntsXY.Length - 1], 4))
                    {
                        PntScanCntr = obtPntsXY.Length - 3;
                        PickPt1[0] = obtPntsXY[obtPntsXY.Length - 4];
                        PickPt1[1] = obtPntsXY[obtPntsXY.Length - 3];
                    }
                    else
                    {
                        PickPt1[0] = obtPntsXY[obtPntsXY.Length - 2];
                        PickPt1[1] = obtPntsXY[obtPntsXY.Length - 1];
                    }

                    n = 0;
                    // n moves 3 per vertex, so n − 3 to n − 1 address this vertex's triple in
                    // PoinZ and PoinBelow.
                    for (int r = 0; r < PntScanCntr; r += 2)
                    {
                        n += 3;
                        // Every foundation vertex gets the same base, the lowest ground level on
                        // the boundary minus the depth. Example: lowest ground 100 and Level 1.5
                        // give 98.5.
                        PoinZ[n - 1] = ExacTravLevel - SlopeH;
                        if (r != 0)
                        {
                            PickPt1[0] = obtPntsXY[r - 2];
                            PickPt1[1] = obtPntsXY[r - 1];
                        }
                        PickPt2[0] = obtPntsXY[r];
                        PickPt2[1] = obtPntsXY[r + 1];

                        PickPt3[0] = obtPntsXY[r];
                        PickPt3[1] = obtPntsXY[r + 1];

                        try
                        {
                            PickPt4[0] = obtPntsXY[r + 2];
                            PickPt4[1] = obtPntsXY[r + 3];
                        }
                        catch (Exception)
                        {
                            PickPt4[0] = obtPntsXY[0];
                            PickPt4[1] = obtPntsXY[1];
                        }

                        // As in LevelPad, the half turn at the vertex comes from the incoming and
                        // outgoing headings.
                        degdifffder = MathFunctions.GetSlopeOfLine2D(PickPt1, PickPt2);
                        degggrtooo = MathFunctions.GetSlopeOfLine2D(PickPt3, PickPt4);
                        if (degggrtooo < degdifffder) degggrtooo += 360;
                        SlopDegree = (degggrtooo - degdifffder) * Math.PI / 180;

                        SlopDegree = SlopDegree / 2;

                        // This is the outward direction at the vertex, measured back from the
                        // incoming edge by half the turn.
                        double slopAngle = (degdifffder - ((degggrtooo - degdifffder) / 2)) * Math.PI / 180;

                        double[] Ptptpt1 = new double[3];
                        double[] Ptptpt2 = new double[3];
                        Ptptpt1[0] = PoinZ[n - 3];
                        Ptptpt1[1] = PoinZ[n - 2];
                        Ptptpt1[2] = PoinZ[n - 1];

                        // The ground is probed 4 × slope × depth out along that direction (4 × depth
                        // for upright sides, slope 0) to get a ground line for the intersection below.
                        Ptptpt2[0] = PoinZ[n - 3] + 4 * (SlopeDef > 0 ? SlopeDef : 1) * SlopeH * Math.Cos(slopAngle);
                        Ptptpt2[1] = PoinZ[n - 2] + 4 * (SlopeDef > 0 ? SlopeDef : 1) * SlopeH * Math.Sin(slopAngle);
                        Ptptpt2[2] = PoinZ[n - 1];
                        // Ptptpt1 takes the ground level at the vertex, and Ptptpt2 the ground
                        // level at the probe point.
                        MathFunctions.GetPlaneInnerPoint(ref Ptptpt1, TriangleList, ScanRadius);
                        MathFunctions.GetPlaneInnerPoint(ref Ptptpt2, TriangleList, ScanRadius);

                        //To determine the fill level needded in this boundery
                        double hh = SlopeDef / Math.Cos(SlopDegree);
                        // hh, just above, is the horizontal run of the slope per unit of rise,
                        // stretched at corners by 1 / cos(half-angle). d2 is that unit of rise.
                        double d2 = 1;
                            
                        double[] Ptptpt3 = new double[3];
                        // In a distance–level frame, Ptptpt3 to Ptptpt4 is the ground from the
                        // vertex to the probe, and Ptptpt5 to Ptptpt6 is the slope rising 1 per hh
                        // from the base. The distance of their crossing is where the slope reaches
                        // the ground. Example: flat ground at 100, a base at 98 and hh 0.5 give a
                        // crossing at distance 1.
                        Ptptpt3[1] = Ptptpt1[2];

                        double[] Ptptpt4 = new double[3];
                        Ptptpt4[0] = MathFunctions.GetDistTwoPts2D(Ptptpt1 , Ptptpt2 ) ;
                        Ptptpt4[1] = Ptptpt2[2];

                        double[] Ptptpt5 = new double[3];
                        Ptptpt5[1] = PoinZ[n - 1];
                        double[] Ptptpt6 = new double[3];
                        Ptptpt6[0] = Ptptpt5[0] + hh * 100;
                        Ptptpt6[1] = Ptptpt5[1] + d2 * 100;

                        // If the lines do not cross, the vertex gets no top point and PoinBelow
                        // keeps zeros there.
                        double[] FillPointPick = MathFunctions.GetIntersectPointTwoLines2D(Ptptpt3, Ptptpt4, Ptptpt5, Ptptpt6, false);
                        if (FillPointPick != null)
                        {
                            // h3 is that distance, because the slope line starts at 0.
                            double h3 = FillPointPick[0] - Ptptpt5[0];

                            Ptptpt1[0] = PoinZ[n - 3];
                            Ptptpt1[1] = PoinZ[n - 2];
                            Ptptpt1[2] = PoinZ[n - 1];

                            // The top point lies h3 out along the outward direction and is lifted
                            // onto the ground.
                            Ptptpt2[0] = Ptptpt1[0] + h3 * Math.Cos(slopAngle);
                            Ptptpt2[1] = Ptptpt1[1] + h3 * Math.Sin(slopAngle);
                            Ptptpt2[2] = PoinZ[n - 1];

                            MathFunctions.GetPlaneInnerPoint(ref Ptptpt2, TriangleList, ScanRadius);

                            // The side line from the base vertex to the top point is kept for use
                            // as a break line later.
                            arfloats1.Add(new double[] { Ptptpt1[0], Ptptpt1[1], Ptptpt1[2], Ptptpt2[0], Ptptpt2[1], Ptptpt2[2] });

                            PoinBelow[n - 3] = Ptptpt2[0];
                            PoinBelow[n - 2] = Ptptpt2[1];
                            PoinBelow[n - 1] = Ptptpt2[2];

                            // ListPoints receives both the base and the top points; NewTrPoints
                            // receives only the top points.
                            ListPoints.Add(new Point(PoinZ[n - 3], PoinZ[n - 2], PoinZ[n - 1]));
                            ListPoints.Add(new Point(Ptptpt2[0], Ptptpt2[1], Ptptpt2[2]));
                            NewTrPoints.Add(new Point(Ptptpt2[0], Ptptpt2[1], Ptptpt2[2]));
                        }
                    }
                    // Points inside the outline of the top points are removed from PointsList.
                    RemovePointsOnSelectedArea(ref PointsList, PoinBelow, true, true);

                    GC.Collect();
                    double[] ctPt = new double[3];
                    double[] ctPt1 = new double[3];
                    double[] ctPt2 = new double[3];

                    //To Calculate Cut fill
                    CSCutArea = 0;
                    CSFillArea = 0;
                    // Both rings are kept per foundation for the break-line pass after all rows.
                    listElevList.Add(PoinBelow);
                    listElevList2.Add(PoinZ);

                    FoundationTriangles = objTriangulate.Triangulate(NewTrPoints, "202019042007");
                    SurfaceTriangles = objTriangulate.Triangulate(ListPoints, "202019042007");
                    // The volume is taken between the surface over the top points and the one over
                    // the base and top points. Only the first output is written as "Vol".
                    MathFunctions.GetVolumebetweenTwoTerrains(ref FoundationTriangles, ref SurfaceTriangles, ScanRadius, out CSCutArea, out CSFillArea);
                    // The label goes at the middle of the first edge, at the first top point's
                    // level.
                    ctPt[0] = (PoinZ[0] + PoinZ[3]) / 2;
                    ctPt[1] = (PoinZ[1] + PoinZ[4]) / 2;
                    ctPt[2] = PoinBelow[2];
                    objACAD.ActiveDocument.ModelSpace.AddText("Vol: " + CSCutArea.ToString("#,#.000"), ctPt, TextHeight);

                    ctPt = null;
                    ctPt2 = new double[3];
                    ctPt1 = new double[3];

                    // For each vertex, the edge from the previous vertex is used. For vertex 0,
                    // that previous vertex is the last one.
                    for (int r = 0; r < PoinZ.Length - 2; r += 3)
                    {
                        if (r == 0)
                        {
                            ctPt2[0] = PoinZ[PoinZ.Length - 3];
                            ctPt2[1] = PoinZ[PoinZ.Length - 2];
                            ctPt2[2] = PoinZ[PoinZ.Length - 1];
                        }
                        else
                        {
                            ctPt2[0] = PoinZ[r - 3];
                            ctPt2[1] = PoinZ[r - 2];
                            ctPt2[2] = PoinZ[r - 1];
                        }

                        ctPt1[0] = PoinZ[r];
                        ctPt1[1] = PoinZ[r + 1];
                        ctPt1[2] = PoinZ[r + 2];

                        tmpDeluancyPoint = new Point (PoinZ[r], PoinZ[r + 1], PoinZ[r + 2]);
                        if (!PointsList.Contains(tmpDeluancyPoint)) PointsList.Add(new Point(PoinZ[r], PoinZ[r + 1], PoinZ[r + 2]));
                        tmpDeluancyPoint = new Point(PoinBelow[r], PoinBelow[r + 1], PoinBelow[r + 2]);
                        if (!PointsList.Contains(tmpDeluancyPoint)) PointsList.Add(new Point(PoinBelow[r], PoinBelow[r + 1], PoinBelow[r + 2]));

                        // Points at a quarter, half and three quarters of each base edge and each
                        // top edge keep the rebuilt triangulation on those edges.
                        ctPt = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(ctPt2, ctPt1, 0.25);
                        tmpDeluancyPoint = new Point(ctPt[0], ctPt[1], ctPt[2]);
                        if (!PointsList.Contains(tmpDeluancyPoint)) PointsList.Add(new Point(ctPt[0], ctPt[1], ctPt[2]));

                        ctPt = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(ctPt2, ctPt1, 0.5);
                        tmpDeluancyPoint = new Point(ctPt[0], ctPt[1], ctPt[2]);
                        if (!PointsList.Contains(tmpDeluancyPoint)) PointsList.Add(new Point(ctPt[0], ctPt[1], ctPt[2]));

                        ctPt = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(ctPt2, ctPt1, 0.75);
                        tmpDeluancyPoint = new Point(ctPt[0], ctPt[1], ctPt[2]);
                        if (!PointsList.Contains(tmpDeluancyPoint)) PointsList.Add(new Point(ctPt[0], ctPt[1], ctPt[2]));


                        if (r == 0)
                        {
                            ctPt2[0] = PoinBelow[PoinBelow.Length - 3];
                            ctPt2[1] = PoinBelow[PoinBelow.Length - 2];
                            ctPt2[2] = PoinBelow[PoinBelow.Length - 1];
                        }
                        else
                        {
                            ctPt2[0] = PoinBelow[r - 3];
                            ctPt2[1] = PoinBelow[r - 2];
                            ctPt2[2] = PoinBelow[r - 1];
                        }
                        ctPt1[0] = PoinBelow[r];
                        ctPt1[1] = PoinBelow[r + 1];
                        ctPt1[2] = PoinBelow[r + 2];

                        ctPt = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(ctPt2, ctPt1, 0.25);
                        tmpDeluancyPoint = new Point(ctPt[0], ctPt[1], ctPt[2]);
                        if (!PointsList.Contains(tmpDeluancyPoint)) PointsList.Add(new Point(ctPt[0], ctPt[1], ctPt[2]));

                        ctPt = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(ctPt2, ctPt1, 0.5);
                        tmpDeluancyPoint = new Point(ctPt[0], ctPt[1], ctPt[2]);
                        if (!PointsList.Contains(tmpDeluancyPoint)) PointsList.Add(new Point(ctPt[0], ctPt[1], ctPt[2]));

                        ctPt = MathFunctions.GetPointDividing_TwoPoints_in_MN_Ratio3D(ctPt2, ctPt1, 0.75);
                        tmpDeluancyPoint = new Point(ctPt[0], ctPt[1], ctPt[2]);
                        if (!PointsList.Contains(tmpDeluancyPoint)) PointsList.Add(new Point(ctPt[0], ctPt[1], ctPt[2]));
                    }
                    cnt++;
                    // Example: 30 rows give a step of 0.5, so after 4 foundations the progress is
                    // 12.
                    prgstrt = 10 + (int)(((double)cnt) * prg);
                    bw.ReportProgress(prgstrt, cnt.ToString() + " Foundation out of " + dsTerrainData.FoundationBoundary.Rows.Count.ToString() + " generated");
                    #endregion

                }

                objTriangulate = new DelaunayTriangulation2d();
                TriangleList = new List<Triangle>();
                TriangleList = objTriangulate.Triangulate(PointsList, "202019042007");

                double[] SlopeX = null;
                double[] SlopeX1 = null;
                int SlopeIndex = 0;
                for (int p = 0; p < listElevList2.Count; p++)
                {
                    try
                    {
                        SlopeX = listElevList2[p];
                        // Each ring is closed by repeating its first triple so BreakLines also
                        // treats the closing edge.
                        SlopeX1 = new double[SlopeX.Length + 3];
                        SlopeX.CopyTo(SlopeX1, 0);
                        SlopeX1[SlopeX1.Length - 3] = SlopeX[0];
                        SlopeX1[SlopeX1.Length - 2] = SlopeX[1];
                        SlopeX1[SlopeX1.Length - 1] = SlopeX[2];
                        // The base ring, closed.
                        BreakLines(SlopeX1, ref PointsList, false);

                        SlopeX = listElevList[p];
                        SlopeX1 = new double[SlopeX.Length + 3];
                        SlopeX.CopyTo(SlopeX1, 0);
                        SlopeX1[SlopeX1.Length - 3] = SlopeX[0];
                        SlopeX1[SlopeX1.Length - 2] = SlopeX[1];
                        SlopeX1[SlopeX1.Length - 1] = SlopeX[2];
                        // The top ring, closed.
                        BreakLines(SlopeX1, ref PointsList, false);

                        // Four entries are read per foundation, which matches four-vertex
                        // boundaries. Any other count shifts later foundations or throws, and the
                        // catch then skips the rest of that foundation.
                        SlopeX = arfloats1[SlopeIndex++];
                        BreakLines(SlopeX, ref PointsList, false);

                        SlopeX = arfloats1[SlopeIndex++];
                        BreakLines(SlopeX, ref PointsList, false);

                        SlopeX = arfloats1[SlopeIndex++];
                        BreakLines(SlopeX, ref PointsList, false);

                        SlopeX = arfloats1[SlopeIndex++];
                        BreakLines(SlopeX, ref PointsList, false);

                        //Closing the polygon
                        SlopeX = listElevList[p];
                        // BreakLines retriangulates the current points on entry, so this second
                        // pass over the top ring works on triangles that now include the side-line
                        // points.
                        SlopeX1 = new double[SlopeX.Length + 3];
                        SlopeX.CopyTo(SlopeX1, 0);
                        SlopeX1[SlopeX1.Length - 3] = SlopeX[0];
                        SlopeX1[SlopeX1.Length - 2] = SlopeX[1];
                        SlopeX1[SlopeX1.Length - 1] = SlopeX[2];
                        BreakLines(SlopeX1, ref PointsList, false);
                    }
                    catch
                    {
                    }

                }

                bw.ReportProgress(80, "Total " + TriangleList.Count.ToString() + " Triangles generated");
                bw.ReportProgress(90, "Total " + TriangleList.Count.ToString() + " Triangles generated");
                // A final triangulation after all break lines. TerrainModal below builds the same
                // triangulation again while drawing.
                TriangleList = new List<Triangle>();
                TriangleList = objTriangulate.Triangulate(PointsList, "202019042007");
                bw.ReportProgress(95, "Total " + TriangleList.Count.ToString() + " Triangles generated");

                // The combined terrain is redrawn on the "Foundation" layer without contours.
                TerrainModal(PointsList, ScanRadius, false, FoundationsSurface, "Foundation", 1);
                bw.ReportProgress(100, "Done!");
            }
        }
        #endregion

        #region Break Lines
        /// <summary>
        /// Makes the triangulation follow a 3D polyline given as flat x,y,z triples. The current
        /// points are sorted and triangulated into TriangleList. Every point where a break-line
        /// segment crosses a triangle edge in plan is added to NewTeraainPts at the break line's
        /// level, and also drawn on layer 0 when InsertPointOnCAD is true. The caller has to
        /// retriangulate to see the new edges.
        /// </summary>
        public static void BreakLines(double[] BreakLineCoodrs,ref List<Point> NewTeraainPts, bool InsertPointOnCAD)
        {
            int CountOldPoints = NewTeraainPts.Count;

            DelaunayTriangulation2d objTriangulate = new DelaunayTriangulation2d();
            TriangleList = new List<Triangle>();
            // The caller's list is sorted in place, so its order changes after every call.
            NewTeraainPts.Sort(Point.XplusYComparison);
            // All crossings are found against this triangulation; points added during the loop do
            // not change it.
            TriangleList = objTriangulate.Triangulate(NewTeraainPts, "202019042007");

            double[] Pnt1 = new double[3];
            double[] Pnt2 = new double[3];
            double[] CrossingPoint=null;
            // Break line input is flat x,y,z triples. The last triple has no successor, and the
            // index exception ends that step.
            for (int ij = 0; ij < BreakLineCoodrs.Length - 2; ij += 3)
            {
                Pnt1[0] = BreakLineCoodrs[ij];
                Pnt1[1] = BreakLineCoodrs[ij + 1];
                Pnt1[2] = BreakLineCoodrs[ij + 2];
                try
                {
                    // Example: a two-point line (6 values) is handled only at ij = 0. At ij = 3,
                    // reading index 6 throws, and the catch ends that step.
                    Pnt2[0] = BreakLineCoodrs[ij + 3];
                    Pnt2[1] = BreakLineCoodrs[ij + 4];
                    Pnt2[2] = BreakLineCoodrs[ij + 5];

                    // An edge shared by two triangles is tested from both sides, and each result
                    // goes through the Contains check before it is added.
                    foreach (Triangle AECTriangle in TriangleList)
                    {
                        double[] Triangl1 = { AECTriangle.Vertex1.X, AECTriangle.Vertex1.Y, AECTriangle.Vertex1.Z };
                        double[] Triangl2 = { AECTriangle.Vertex2.X, AECTriangle.Vertex2.Y, AECTriangle.Vertex2.Z };
                        double[] Triangl3 = { AECTriangle.Vertex3.X, AECTriangle.Vertex3.Y, AECTriangle.Vertex3.Z };
                        
                        //Get the corssing Point exist or not
                        CrossingPoint = MathFunctions.GetIntersectPointTwoLines2D(Triangl1, Triangl2, Pnt1, Pnt2, false);
                        // The plan crossing of edge 1–2 with the break-line segment, or null when
                        // they do not cross.
                        if (CrossingPoint != null)
                        {
                            // The plan crossing is lifted onto the break line's 3D segment, so new
                            // points take the break line's level rather than the triangle's.
                            CrossingPoint = MathFunctions.GetInterSected3DPoint(Pnt1, Pnt2, CrossingPoint);
                            tmpDeluancyPoint = new Point(CrossingPoint[0], CrossingPoint[1], CrossingPoint[2]);
                            if (!NewTeraainPts.Contains(tmpDeluancyPoint)) NewTeraainPts.Add(new Point(CrossingPoint[0], CrossingPoint[1], CrossingPoint[2]));

                            if (InsertPointOnCAD)
                            objACAD.ActiveDocument.ModelSpace.AddPoint(CrossingPoint).Layer = "0";
                        }
                        CrossingPoint = MathFunctions.GetIntersectPointTwoLines2D(Triangl2, Triangl3, Pnt1, Pnt2, false);
                        if (CrossingPoint != null)
                        {
                            CrossingPoint = MathFunctions.GetInterSected3DPoint(Pnt1, Pnt2, CrossingPoint);
                            tmpDeluancyPoint = new Point(CrossingPoint[0], CrossingPoint[1], CrossingPoint[2]);
                            if (!NewTeraainPts.Contains(tmpDeluancyPoint)) NewTeraainPts.Add(new Point(CrossingPoint[0], CrossingPoint[1], CrossingPoint[2]));

                            if (InsertPointOnCAD) objACAD.ActiveDocument.ModelSpace.AddPoint(CrossingPoint).Layer = "0";
                        }
                        CrossingPoint = MathFunctions.GetIntersectPointTwoLines2D(Triangl3, Triangl1, Pnt1, Pnt2, false);
                        if (CrossingPoint != null)
                        {
                            CrossingPoint = MathFunctions.GetInterSected3DPoint(Pnt1, Pnt2, CrossingPoint);
                            tmpDeluancyPoint = new Point(CrossingPoint[0], CrossingPoint[1], CrossingPoint[2]);
                            if (!NewTeraainPts.Contains(tmpDeluancyPoint)) NewTeraainPts.Add(new Point(CrossingPoint[0], CrossingPoint[1], CrossingPoint[2]));

                            if (InsertPointOnCAD) objACAD.ActiveDocument.ModelSpace.AddPoint(CrossingPoint).Layer = "0";
                        }

                    }
                }
                catch
                {
                }
            }
        }
        #endregion

        #region Selections
        /// <summary>
        /// Selects, in plan view, entities of one type that cross the window between the two corner
        /// points, into a fresh set. BRPoint is passed as the first corner.
        /// </summary>
        public static void SelectEntitiesOnScreen(ref IAcadApplication objACAD, ref AcadSelectionSet SelSet, string SelectionSetName, string FilterName, object TLPoint, object BRPoint)
        {
            try
            {
                object verts1 = null;
                object verts2 = null;
                short[] SelType = { 0 };
                object[] SelVal = { FilterName };
                verts1 = SelType;
                verts2 = SelVal;

                SelSet = BL.CreateSelectionSet(SelectionSetName);
                BL.Top_View();
                SelSet.Select(AcSelect.acSelectionSetCrossing, BRPoint, TLPoint, verts1, verts2);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The same as the first filter overload, but with window corners, for selection modes that
        /// need them.
        /// </summary>
        public static void SelectEntitiesOnScreen_MultipleFilter(ref AcadSelectionSet SelSet, string SelectionSetName, short[] FilterType, object[] FilterData, object TopLeftPoint, object BottomRightPoint, AcSelect AcadSelectionType)
        {
            try
            {
                BL.Top_View();
                SelSet = BL.CreateSelectionSet(SelectionSetName);
                object verts1 = null;
                object verts2 = null;
                verts1 = FilterType;
                verts2 = FilterData;
                SelSet.Select(AcadSelectionType, TopLeftPoint, BottomRightPoint, verts1, verts2);
                objACAD.Update();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Profiles
        /// <summary>
        /// Draws a ground profile for each ProfilesBoundary row. The row's polyline is divided into
        /// sample points by mode and interval, and the user picks where the profile goes. Each
        /// sample's ground level is taken from TriangleList and written to CoordinatesFilePath. The
        /// profile is drawn with a level grid, chainage lines and labels. An error in one row is
        /// swallowed, and the next row goes ahead.
        /// </summary>
        public static void GetProfiles(BackgroundWorker bw, string CoordinatesFilePath)
        {
            double SectionInterval = 0;
            double StartChainage = 0, y = 0, VerScale = 0, HozScale = 0;

            MathFunctions.PointsMode SelPntMd = MathFunctions.PointsMode.Nodes;
            double[] FPts = null;

            //for profiles boundary centerline and litlines
            List<double> Radiuss = new List<double>();
            List<object> InterMPoints = new List<object>();
            //For Progile Lines
            List<double> ProfilePoints = new List<double>();
            List<double> TopPoints = new List<double>();
            List<double> BottomPoints = new List<double>();
            List<double> BottomPoints1 = new List<double>();
            
            //For Text
            object txtPnt = null;
            double[] ProfilePnts = new double[3];
            double[] tpltPnt = new double[3];

            double FirstLevel = 0, LowestLevel = double.MaxValue;
            double Xprev = 0, Yprev = 0, xVar = 0;
            string StrSW = "";
            
            foreach (TerrainData.ProfilesBoundaryRow boundaryRow in dsTerrainData.ProfilesBoundary.Rows)
            {
                //Reset Values
                SectionInterval = 0;
                StartChainage = 0;
                y = 0;
                VerScale = 0;
                HozScale = 0;

                //for Nodes and Interval
                SelPntMd = MathFunctions.PointsMode.Nodes;

                FPts = null;
                //for profiles boundary centerline and litlines
                Radiuss = new List<double>();
                InterMPoints = new List<object>();
                //For Progile Lines
                ProfilePoints = new List<double>();
                TopPoints = new List<double>();
                BottomPoints = new List<double>();
                BottomPoints1 = new List<double>();
            
                //For Text
                txtPnt = null;
                ProfilePnts = new double[3];
                tpltPnt = new double[3];

                FirstLevel = 0;
                LowestLevel = double.MaxValue;

                //Convert field values to profiles BoundaryRow table
                if (boundaryRow.I >= 0)
                    y = 1;
                else
                    y = -1;
                // The interval's magnitude is the sampling step. Its sign is kept in y as +1 or
                // −1, with 0 counted as positive.
                SectionInterval = Math.Abs(boundaryRow.I);

                // StartChainage comes from SC, VerScale from VM and HozScale from SF.
                StartChainage = boundaryRow.SC;
                VerScale = boundaryRow.VM;
                HozScale = boundaryRow.SF;

                // A null or unrecognised PMode keeps the Nodes mode.
                if (boundaryRow.PMode != null)
                {
                    switch (boundaryRow.PMode)
                    {
                        case "Interval":
                            SelPntMd = MathFunctions.PointsMode.Interval;
                            break;
                        case "Nodes":
                            SelPntMd = MathFunctions.PointsMode.Nodes;
                            break;
                        case "Nodes & Interval":
                            SelPntMd = MathFunctions.PointsMode.NodesInterval;
                            break;
                    }
                }
                
                try
                {
                    // The polyline is found by the handle stored in the row. A handle that cannot
                    // be found throws, and the catch skips the row.
                    AcadLWPolyline plObjPoly = (AcadLWPolyline)objACAD.ActiveDocument.HandleToObject(boundaryRow.H);

                    FPts = (double[])plObjPoly.Coordinates;

                    // There is one bulge per segment: (coordinate count − 2) / 2 for an open 2D
                    // polyline.
                    for(int i =0; i< (FPts.Length-2)/2; i++)
                    {
                        Radiuss.Add(plObjPoly.GetBulge(i));
                    }


                    // The result's first list is read below as the x,y pairs of the samples, and
                    // its second list as one distance along the line per sample.
                    InterMPoints = MathFunctions.PolylineSegmentation(Math.Abs(SectionInterval), plObjPoly.Elevation , Radiuss , SelPntMd, FPts);

                    TopPoints = (List<double>)InterMPoints[0];
                    BottomPoints1 = (List<double>)InterMPoints[1];

                    // The user is told to pick a point, and then GetPoint waits for the pick in
                    // AutoCAD.
                    XMessageBox.Show("Pick up Profile draw position");
                    //Get point from UCS
                    txtPnt = objACAD.ActiveDocument.Utility.GetPoint (ProfilePnts , "Pick up Profile draw position");
                    tpltPnt = (double[])txtPnt;

                    //Seperate 2d and 3 d
                    for (int k = 0; k < BottomPoints1.Count; k++)
                    {
                        // z starts at 0, and a successful lookup writes the ground level into it.
                        double[] tm = { TopPoints[k*2], TopPoints[k*2+1], 0 };
                        ProfilePnts = tm;

                        if (MathFunctions.GetPlaneInnerPoint(ref ProfilePnts, TriangleList, ScanRadius))
                        {
                            // FirstLevel is set only when the first sample is on the surface.
                            // Otherwise it stays 0 for this row.
                            if (k == 0) FirstLevel = ProfilePnts[2];
                            // This keeps the lowest level and writes the chainage and level drawn
                            // here to the coordinates file (angle 0: the profile gives none).
                            GetPointLevel(VerScale, HozScale, CoordinatesFilePath, new System.Collections.ArrayList(), ref LowestLevel, ref Xprev, ref Yprev, ref xVar, new List<double>(), tpltPnt[1], FirstLevel, StartChainage + y * BottomPoints1[k], ref StrSW, 0, ref ProfilePnts);
                            // Profile x is the picked x plus distance × HozScale.
                            ProfilePoints.Add(tpltPnt[0] + (BottomPoints1[k]) * HozScale);
                            // The vertical offset from the first level uses VerScale × HozScale.
                            // Example: a 2 m rise with VerScale 10 and HozScale 1 plots 20 units
                            // up.
                            ProfilePoints.Add(tpltPnt[1] + ((ProfilePnts[2]) - FirstLevel) * VerScale * HozScale);
                            // Levels are kept per sample for the level labels below.
                            BottomPoints.Add(ProfilePnts[2]);
                        }
                        else
                        {
                            ProfilePoints.Add(tpltPnt[0] + (BottomPoints1[k]) * HozScale);
                            // Samples off the surface are drawn at MinLevel so the profile stays
                            // continuous.
                            ProfilePoints.Add(tpltPnt[1] + (MinLevel - FirstLevel) * VerScale * HozScale);
                            BottomPoints.Add(MinLevel);
                        }
                    }

                    //For showing section
                    AcadLWPolyline ProfileLine = objACAD.ActiveDocument.ModelSpace.AddLightWeightPolyline(ProfilePoints.ToArray());
                    
                    ProfileLine.color = ACAD_COLOR.acYellow;
                    ProfileLine.ConstantWidth = 0.3;

                    object BBMin = null;
                    object BBMax = null;
                    double[] ExtMin = null;
                    double[] ExtMax = null;
                    ProfileLine.GetBoundingBox(out BBMin, out BBMax);

                    ExtMin = (double[])BBMin;
                    ExtMax = (double[])BBMax;

                    // This is the number of grid rows needed to cover the profile height, rounded
                    // up to whole RowSpans. Example: height 23 with RowSpan 10 gives (23 − 3 + 10)
                    // / 10 + 1 = 4.
                    double HRows = (ExtMax[1] - ExtMin[1] - (ExtMax[1] - ExtMin[1]) % RowSpan + RowSpan) / RowSpan + 1;
                    // The fractional part of the lowest level shifts the grid down so its lines
                    // fall on whole levels.
                    double Refinement = LowestLevel - (int)LowestLevel;
                    double[] Ptee1 = new double[3];
                    double[] Ptee2 = new double[3];
                    // LowestLevel is rounded down to a whole level, and the grid bottom is lowered
                    // by the same fraction. Example: a bottom y of 50, a lowest level of 98.4 and
                    // 4 rows of 10 give a grid from 49.6 to 89.6 that starts at level 98.
                    LowestLevel = LowestLevel - Refinement;
                    ExtMin[1] = ExtMin[1] - Refinement; 
                    ExtMax[1] = ExtMin[1] +  (int)HRows * RowSpan;
                    double[] twoDeTest = new double[3];

                    // j runs up to HRows inclusive, so HRows + 1 lines are drawn.
                    for (int j = 0; j <= HRows; j++)
                    {
                        Ptee1[0] = ExtMin[0];
                        Ptee1[1] = ExtMin[1]+ j * RowSpan;
                        Ptee1[2] =ExtMin[2];

                        Ptee2[0] = ExtMax[0];
                        Ptee2[1] = ExtMin[1]+ j * RowSpan;
                        Ptee2[2] = ExtMin[2];

                        twoDeTest[0] = Ptee1[0];
                        twoDeTest[1] = Ptee1[1] - (RowSpan+10);
                        twoDeTest[2] = Ptee1[2];

                        objACAD.ActiveDocument.ModelSpace.AddLine(Ptee1, Ptee2).color = ACAD_COLOR.acBlue;
                        // Each grid label turns the drawing distance back into a level by dividing
                        // by VerScale × HozScale.
                        objACAD.ActiveDocument.ModelSpace.AddText(Math.Round(LowestLevel + (MathFunctions.GetDistTwoPts2D(ExtMin, Ptee1) / (VerScale * HozScale)), 2).ToString(), Ptee1, 0.3).Rotate(Ptee1, 0);
                    }
                    //Top buttom
                    twoDeTest[0] = ExtMin[0] - 5;
                    // Axis captions for the two label rows, turned upright: "Chainage" 10 units
                    // below the grid and "Level" 5 units below it.
                    twoDeTest[2] = 0;
                    twoDeTest[1] = ExtMin[1] - 10;
                    AcadText objTxt1 = objACAD.ActiveDocument.ModelSpace.AddText("Chainage", twoDeTest, 0.3);
                    objTxt1.Rotate(twoDeTest, 90 * Math.PI / 180);

                    twoDeTest[1] = ExtMin[1] - 5;
                    AcadText objTxt2 = objACAD.ActiveDocument.ModelSpace.AddText("Level", twoDeTest, 0.3);
                    objTxt2.Rotate(twoDeTest, 90 * Math.PI / 180);

                    // Each sample gets a vertical line, a chainage label and a level label.
                    for (int j = 0; j < BottomPoints1.Count; j++)
                    {
                        twoDeTest[1] = ExtMin[1] - 10;
                        Ptee1[0] = ExtMin[0] + BottomPoints1[j] * HozScale;
                        Ptee1[1] = ExtMin[1];
                        Ptee1[2] = ExtMin[2];

                        Ptee2[0] = ExtMin[0] + BottomPoints1[j] * HozScale;
                        // With a single grid row, the first line is extended one RowSpan higher
                        // and HRows is set to 2, so only that line gets the extension.
                        if (HRows == 1)
                        {
                            Ptee2[1] = ExtMax[1] + RowSpan;
                            HRows = 2;
                        }
                        else
                            Ptee2[1] = ExtMax[1];
                        Ptee2[2] = ExtMin[2];
                        twoDeTest[0] = Ptee1[0];
                        twoDeTest[2] = Ptee1[2];
                        objACAD.ActiveDocument.ModelSpace.AddLine(Ptee1, Ptee2).color = ACAD_COLOR.acBlue;

                        // A negative interval (y = −1) counts the chainage down from
                        // StartChainage.
                        AcadText objTxt3 = objACAD.ActiveDocument.ModelSpace.AddText((StartChainage + y * BottomPoints1[j]).ToString("#.000"), twoDeTest, 0.3);
                        objTxt3.Rotate(twoDeTest, 90 * Math.PI / 180);
                        twoDeTest[1] = ExtMin[1] - 5;
                        try
                        {
                            AcadText objTxt4 = objACAD.ActiveDocument.ModelSpace.AddText(Convert.ToDouble(BottomPoints[j]).ToString("#.000"), twoDeTest, 0.3);
                            objTxt4.Rotate(twoDeTest, 90 * Math.PI / 180);
                        }
                        catch
                        {

                        }
                    }
                }
                catch
                {

                }
            }
        }
        #endregion

        #region coordinates on outlet
        /// <summary>
        /// When NextPoint2 is on the surface, this adds its plan distance from the previous point
        /// to xVar and keeps the point, moved 0.1 sideways, as the new previous point. It appends
        /// the distance and plotted height to dpoints and the level to ZLevel, lowers MinLvl when
        /// needed, and appends a line of chainage, x, y, level and angle to AlinedPath. Off the
        /// surface nothing changes. GetProfiles does not reset Xprev, Yprev or xVar between rows.
        /// </summary>
        private static void GetPointLevel(double VerticalFactor, double ScaleFactor, string AlinedPath, System.Collections.ArrayList ZLevel, ref double MinLvl, ref double Xprev, ref double Yprev, ref double xVar, List<double> dpoints, double YDatum, double initialZ, double Chainage, ref string StrSW, double Angle, ref double[] NextPoint2)
        {
            if (MathFunctions.GetPlaneInnerPoint(ref NextPoint2, TriangleList, ScanRadius))
            {
                // The chainage is a running plan distance from the previous point, multiplied by
                // ScaleFactor.
                xVar = xVar + Math.Sqrt(Math.Pow(Convert.ToDouble(NextPoint2[0]) - Xprev, 2) + Math.Pow(Convert.ToDouble(NextPoint2[1]) - Yprev, 2)) * ScaleFactor;
                // The stored previous point is moved 0.1 across the line direction (Angle + 90°)
                // before it is written out.
                Xprev = NextPoint2[0] - (0.1 * Math.Cos(Angle + (90 * Math.PI / 180)));
                // Example with Angle 0: cos 90° is 0 and sin 90° is 1, so the stored point keeps
                // its x and has its y lowered by 0.1.
                Yprev = NextPoint2[1] - (0.1 * Math.Sin(Angle + (90 * Math.PI / 180)));
                dpoints.Add(xVar);
                // Plotted height: the datum plus the rise from initialZ, scaled by VerticalFactor
                // × ScaleFactor.
                dpoints.Add((YDatum + ((NextPoint2[2] - initialZ) * VerticalFactor * ScaleFactor)));
                if (MinLvl > NextPoint2[2]) MinLvl = NextPoint2[2];
                // The line written is chainage, x, y, level and angle, for example
                // "12.5,100,199.9,45.2,0".
                StrSW = Chainage.ToString() + ",";
                StrSW = StrSW + Xprev.ToString() + ",";
                StrSW = StrSW + Yprev.ToString() + ",";
                StrSW = StrSW + NextPoint2[2].ToString() + ",";
                StrSW = StrSW + Angle.ToString();
                ZLevel.Add(NextPoint2[2]);
                WriteFile(AlinedPath, StrSW);
            }
        }
        #endregion

        #region Files and Triangle Output
        public static void WriteFile(string Path, string Text)
        {
            // AppendText creates the file if it is missing, so each call adds one line.
            System.IO.StreamWriter objOut = System.IO.File.AppendText(Path);
            try
            {
                objOut.WriteLine(Text);
            }
            catch
            {
            }
            finally
            { objOut.Close(); }
        }
        #endregion

        #region Controls
        /// <summary>
        /// Splits a simple polygon, given as flat x,y or x,y,z values, into triangles by ear
        /// cutting. is3D only sets the stride.
        /// </summary>
        public static List<Triangle> PolyLineTriangulation(double[] Coordinates, bool is3D)
        {
            int NoOfPoints = 0;
            int inc = 2;
            PolygonCuttingEar.CPolygonShape PolyCutEar = null;
            List<Triangle> ListTriangle = new List<Triangle>();
            if (is3D)
            {
                // Example: 12 values are 4 vertices in 3D, or 6 vertices in 2D.
                NoOfPoints = Coordinates.Length / 3;
                inc = 3;
            }
            else
            {
                NoOfPoints = Coordinates.Length / 2;
                inc = 2;
            }

            GeometryUtility.CPoint2D[] g_pt = new GeometryUtility.CPoint2D[NoOfPoints];
            for (int i = 0; i < NoOfPoints; i++)
            {
                // For 3D input only x and y are used. The triangles get zero Z.
                g_pt[i] = new GeometryUtility.CPoint2D(Coordinates[(i * inc)], Coordinates[(i * inc) + 1]);
            }

            PolyCutEar = new PolygonCuttingEar.CPolygonShape(g_pt);
            // CutEar fills the shape's output polygons. Each is read below as a triangle made of
            // its first three vertices.
            PolyCutEar.CutEar();

            if (PolyCutEar == null) return ListTriangle;
            else
            {

                for (int i = 0; i < PolyCutEar.NumberOfPolygons; ++i)
                {
                    ListTriangle.Add(new Triangle(new Point(PolyCutEar.Polygons(i)[0].X, PolyCutEar.Polygons(i)[0].Y, 0),
                        new Point(PolyCutEar.Polygons(i)[1].X, PolyCutEar.Polygons(i)[1].Y, 0),
                        new Point(PolyCutEar.Polygons(i)[2].X, PolyCutEar.Polygons(i)[2].Y, 0)
                        ));
                }
                return ListTriangle;
            }
        }

        /// <summary>
        /// Selects the points of SourcePoints that lie inside the polygon in plan, then either
        /// removes them or keeps only them. The local triangle list shadows the static
        /// TriangleList, so the shared triangulation is left untouched.
        /// </summary>
        public static void RemovePointsOnSelectedArea(ref List<Point> SourcePoints, double[] Coordinates, bool InputIn3D, bool RemoveInternalPoints)
        {
            // The polygon is split into ear triangles, and a point is selected when it lies inside
            // any of them.
            List<Triangle> TriangleList = PolyLineTriangulation(Coordinates, InputIn3D);
            List<Point> RemovePointsList = new List<Point>();
            double[] Pnt = new double[3];
            double[] Pnt1;
            double[] Pnt2;
            double[] Pnt3;
            Point tmpPnt;

            foreach (Point deluancyPoint in SourcePoints)
            {
                Pnt = new double[] { deluancyPoint.X, deluancyPoint.Y, deluancyPoint.Z };
                foreach (Triangle triangle in TriangleList)
                {
                    Pnt1 = new double[] { triangle.Vertex1.X, triangle.Vertex1.Y, triangle.Vertex1.Z };
                    Pnt2 = new double[] { triangle.Vertex2.X, triangle.Vertex2.Y, triangle.Vertex2.Z };
                    Pnt3 = new double[] { triangle.Vertex3.X, triangle.Vertex3.Y, triangle.Vertex3.Z };
                    // When PointInsideTriangle is true for more than one triangle, the point is
                    // listed more than once. The Contains checks in both branches below guard
                    // against those repeats.
                    if (MathFunctions.PointInsideTriangle(Pnt1, Pnt2, Pnt3, Pnt))
                    {
                        RemovePointsList.Add(deluancyPoint);
                    }
                }
            }

            // True removes the selected points from the list. False replaces the caller's list
            // with only the selected points, dropping duplicates.
            if (RemoveInternalPoints)
            {
                foreach (Point deluancyPoint in RemovePointsList)
                {
                    tmpPnt = deluancyPoint;
                    // Remove takes out only the first equal point.
                    if (SourcePoints.Contains(tmpPnt)) SourcePoints.Remove(tmpPnt);
                }
            }
            else
            {
                // A new list is assigned, so the caller's reference now points to it.
                SourcePoints = new List<Point>();
                foreach (Point deluancyPoint in RemovePointsList)
                {
                    tmpPnt = deluancyPoint;
                    if (!SourcePoints.Contains(tmpPnt)) SourcePoints.Add(tmpPnt);
                }
            }
        }
        #endregion
    }
}
