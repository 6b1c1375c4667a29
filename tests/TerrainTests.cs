using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using AEC.DelaunayTriangulator;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using TerrainLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class TerrainTests : IDisposable
    {
        readonly string log = Path.GetTempFileName();
        readonly BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
        readonly List<int> progress = new List<int>();

        public TerrainTests()
        {
            Environment.SetEnvironmentVariable("ACAD_LOG", log);
            worker.ProgressChanged += (s, e) => progress.Add(e.ProgressPercentage);
            BL.objACAD = new AcadApplicationClass();
            BL.PointsList = new List<Point>();
            BL.dsTerrainData = new TerrainData();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ACAD_LOG", null);
            File.Delete(log);
        }

        string[] Log(string what) => File.ReadAllLines(log).Where(l => l.StartsWith(what)).ToArray();

        static List<Point> Grid(int n, double step, Func<double, double, double> z) =>
            (from i in Enumerable.Range(0, n) from j in Enumerable.Range(0, n) select new Point(i * step, j * step, z(i * step, j * step))).ToList();

        // A plane z = 100 + 0.05x + 0.02y on a 5 m grid over 0..30 x 0..25 (42 points).
        static List<Point> Plane() => Grid(7, 5, (x, y) => 100 + 0.05 * x + 0.02 * y).Where(p => p.Y <= 25).ToList();

        [Fact]
        public void ImportPoints_reads_the_file_and_the_terrain_is_drawn_as_faces()
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, Grid(4, 10, (x, y) => 100 + 0.1 * x).Select((p, i) => $"P{i},{p.Y},{p.X},{p.Z}"));
            ArrayList groups = null;

            BL.ImportPoints(ref groups, "PNEZ", new[] { file }, worker);
            BL.GenerateTerrain(ref groups, false, BL.GetAcadAcCmColor(162, 190, 0), "Terrain", 1, worker);

            Assert.Equal(new[] { "Points" }, groups.Cast<string>());
            Assert.Equal(16, Log("add POINT").Length);
            Assert.Equal(100, BL.MinLevel);
            Assert.Equal(103, BL.MaxLevel);
            Assert.Equal(18, BL.TriangleList.Count);
            var faces = Log("add 3DFACE");
            Assert.Equal(18, faces.Length);
            Assert.All(faces, f => Assert.Contains("layer=Terrain", f));
            Assert.Equal(100, progress.Last());
            File.Delete(file);
        }

        [Fact]
        public void GenerateTerrain_draws_a_contour_through_data_points_to_the_terrain_edge()
        {
            // The README's calls. Levels 100, 100.75, 101.5: 0.75 does not divide 1 (as 0.3 does not),
            // and 101.5 passes through data points (as 101 does at 0.5, from (20,0) to (10,25)).
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, Plane().Select((p, i) => $"P{i},{p.Y},{p.X},{p.Z}"));
            ArrayList groups = null;

            BL.ImportPoints(ref groups, "PNEZ", new[] { file }, worker);
            BL.GenerateTerrain(ref groups, true, BL.GetAcadAcCmColor(162, 190, 0), "Terrain", 0.75, worker);

            // 0.05x + 0.02y = 1.5 runs from the data point (30,0) to the data point (20,25), in one piece.
            var contour = Assert.Single(Log("layer POLYLINE").Where(l => l.Contains("layer=Contours 101.5 ")));
            var v = contour.Substring(contour.IndexOf('[') + 1).TrimEnd(']').Split(' ');
            Assert.Equal(new[] { "(20,25,101.5)", "(30,0,101.5)" }, new[] { v.First(), v.Last() }.OrderBy(p => p));
            // The levels are drawn from the top down, as the colour ramp runs.
            var levels = Log("layer POLYLINE").Select(l => double.Parse(l.Split(new[] { "layer=Contours " }, StringSplitOptions.None)[1].Split(' ')[0])).Distinct().ToArray();
            Assert.Equal(levels.OrderByDescending(l => l), levels);
            Assert.Equal(101.5, levels[0]);
            File.Delete(file);
        }

        [Fact]
        public void GetProfiles_writes_the_drawn_chainages_and_levels_to_the_coordinates_file()
        {
            string script = Path.GetTempFileName(), file = Path.GetTempFileName();
            File.WriteAllText(script, "at 100,0");   // the profile's draw position
            BL.TriangleList = new DelaunayTriangulation2d().Triangulate(Plane(), "202019042007");
            // The line y = 10 from x = 0 to 30, drawn at the given horizontal scale in a drawing of its own.
            void Profile(double scale)
            {
                Environment.SetEnvironmentVariable("ACAD_SCRIPT", script);
                BL.objACAD = new AcadApplicationClass();
                Environment.SetEnvironmentVariable("ACAD_SCRIPT", null);
                var line = BL.objACAD.ActiveDocument.ModelSpace.AddLightWeightPolyline(new double[] { 0, 10, 30, 10 });
                BL.dsTerrainData.ProfilesBoundary.Clear();
                BL.dsTerrainData.ProfilesBoundary.AddProfilesBoundaryRow(line.Handle, 10, 0, 1, scale, "Interval");
                var player = User.Beside(u => u.Answer("OK"));
                BL.GetProfiles(worker, file);
                player.Join();
            }

            Profile(1);
            // Along y = 10 the ground is 100.2 + 0.05x.
            Assert.Equal(new[] { "0 100.2", "10 100.7", "20 101.2", "30 101.7" },
                File.ReadAllLines(file).Select(l => l.Split(',')).Select(c => c[0] + " " + Math.Round(double.Parse(c[3]), 6)));

            // Drawn twice as long, the chainages are marked under their points: 10 at x = 100 + 2 x 10.
            Profile(2);
            Assert.Contains(Log("add TEXT"), l => l.EndsWith("(120,-10.2,0) \"10.000\""));
            File.Delete(script); File.Delete(file);
        }

        /// <summary>A pad drawn on the plane in a drawing of its own, levelled at 100.3 with cut slope 1 and fill slope 2.</summary>
        static TerrainData.BoundaryRow CutPad(string name, params double[] vertices)
        {
            BL.objACAD = new AcadApplicationClass();
            BL.PointsList = Plane();
            // The terrain as GenerateTerrain leaves it.
            BL.TriangleList = new DelaunayTriangulation2d().Triangulate(Plane(), "202019042007");
            BL.objACAD.ActiveDocument.Layers.Add("CrossSections");
            BL.objACAD.ActiveDocument.Layers.Add("TAEC_Boundary");
            var pad = BL.objACAD.ActiveDocument.ModelSpace.AddLightWeightPolyline(vertices);
            pad.Closed = true;
            pad.Layer = "TAEC_Boundary";
            // As SelectBoundaries fills it (name, handle, low, high, level, cut, fill, area).
            var row = BL.dsTerrainData.Boundary.AddBoundaryRow(name, pad.Handle, 100.35, 100.95, 100.3, 1, 2, pad.Area);
            BL.CutBoundaries(ref pad, row);
            return row;
        }

        static string[] CutAreas(TerrainData.BoundaryRow row, params string[] sections) =>
            row.GetCrossSectionRows().Where(r => sections.Contains(r.Name)).Select(r => r.CutArea).ToArray();

        [Fact]
        public void CutBoundaries_levels_the_pad_at_the_boundary_rows_level()
        {
            // The sections at y = 5, 8, 10 over x = 5..15 cut the integral of 0.05x + 0.02y - 0.3.
            Assert.Equal(new[] { "3.000", "3.600", "4.000" }, CutAreas(CutPad("B1", 5, 5, 15, 5, 15, 10, 5, 10), "CS 0", "CS 1", "CS 2"));

            // A U-shaped pad: the sections at y = 11 and 14 cross both arms, x = 5..8 and 12..15,
            // and take the cut of both.
            Assert.Equal(new[] { "2.520", "2.880" }, CutAreas(CutPad("B2", 5, 5, 15, 5, 15, 15, 12, 15, 12, 9.5, 8, 9.5, 8, 15, 5, 15), "CS 2", "CS 3"));

            // A square turned by 30 degrees, whose first corner turns from a heading of 300 to
            // one of 30: every corner gets its slope line, outward from the pad.
            CutPad("B3", 10, 8, 13.4641, 10, 11.4641, 13.4641, 8, 11.4641);
            Assert.Equal(4, BL.arSlopedLines.Count);

            // A pad reaching past the surveyed ground, x = 30, has no ground to slope to at its
            // far corners, and still stands at its level.
            CutPad("B4", 25, 5, 35, 5, 35, 10, 25, 10);
            var inside = new double[] { 27.5, 7.5, 0 };
            Assert.True(MathFunctions.GetPlaneInnerPoint(ref inside, BL.TriangleList, 50));
            Assert.Equal(100.3, inside[2], 6);
        }

        [Fact]
        public void GetCutFillArea_measures_the_cut_and_the_fill_of_a_crossing_ground_line()
        {
            var space = BL.objACAD.ActiveDocument.ModelSpace;
            int count = 0;
            double cut = 0, fill = 0;

            BL.GetCutFillArea(ref count, space.AddLightWeightPolyline(new double[] { 0, 0, 2, 1, 5, -1, 10, 0 }), space.AddLightWeightPolyline(new double[] { 0, 0, 10, 0 }), ref cut, ref fill);

            // The ground crosses the formation at (3.5,0): 3.5 x 1 / 2 above, 6.5 x 1 / 2 below.
            Assert.Equal(1.75, cut, 9);
            Assert.Equal(3.25, fill, 9);
        }

        [Fact]
        public void FootingExcavation_writes_the_pit_volume_and_redraws_the_ground()
        {
            BL.PointsList = Grid(5, 10, (x, y) => 100);
            var pit = BL.objACAD.ActiveDocument.ModelSpace.AddLightWeightPolyline(new double[] { 15, 15, 25, 15, 25, 25, 15, 25 });
            pit.Closed = true;
            // As ProESTMDI fills it: name, handle, 0, 0, depth (LF), slope (Cut), 0, area.
            BL.dsTerrainData.FoundationBoundary.AddFoundationBoundaryRow("F1", pit.Handle, 0, 0, 1.5, 0.5, 0, pit.Area);
            BL.FoundationsSurface = BL.GetAcadAcCmColor(250, 200, 12);

            BL.FootingExcavation(worker);

            // A 10 x 10 base 1.5 below flat ground with 0.5:1 sides opens to 11.5 x 11.5:
            // 1.5 / 3 x (100 + 132.25 + sqrt(100 x 132.25)) = 173.625.
            // The per-triangle rounding to 3 places leaves it within a few thousandths.
            var text = Assert.Single(Log("add TEXT"));
            Assert.InRange(double.Parse(text.Split('"')[1].Substring("Vol: ".Length)), 173.6, 173.65);
            Assert.NotEmpty(Log("add 3DFACE").Where(f => f.Contains("layer=Foundation")));
            Assert.Equal(100, progress.Last());
        }
    

        [Fact]
        public void GetPlaneInnerPoint_reads_the_height_inside_the_surface_and_leaves_points_outside_it()
        {
            var surface = new DelaunayTriangulation2d().Triangulate(Grid(3, 10, (x, y) => 50 + 0.2 * x + 0.1 * y), "202019042007");
            double[] inside = { 12, 7, 0 }, outside = { 25, 5, -1 };

            Assert.True(MathFunctions.GetPlaneInnerPoint(ref inside, surface, 100));
            Assert.Equal(50 + 2.4 + 0.7, inside[2], 9);
            Assert.False(MathFunctions.GetPlaneInnerPoint(ref outside, surface, 100));
            Assert.Equal(-1, outside[2]);
            // Triangles with a plan side longer than the scan radius are not sampled.
            double[] tooLong = { 12, 7, 0 };
            Assert.False(MathFunctions.GetPlaneInnerPoint(ref tooLong, surface, 5));
        }

        [Fact]
        public void GetVolumebetweenTwoTerrains_splits_cut_and_fill()
        {
            var ground = new DelaunayTriangulation2d().Triangulate(Grid(3, 10, (x, y) => 10), "202019042007");
            var lower = new DelaunayTriangulation2d().Triangulate(Grid(3, 10, (x, y) => 8), "202019042007");
            var higher = new DelaunayTriangulation2d().Triangulate(Grid(3, 10, (x, y) => 11), "202019042007");

            MathFunctions.GetVolumebetweenTwoTerrains(ref ground, ref lower, 100, out double cut, out double fill);
            Assert.Equal(800, cut, 6);
            Assert.Equal(0, fill, 6);
            MathFunctions.GetVolumebetweenTwoTerrains(ref ground, ref higher, 100, out cut, out fill);
            Assert.Equal(0, cut, 6);
            Assert.Equal(400, fill, 6);
            // A surface rising across the flat ground (z = 9.5 + x/10) is cut west of x = 5 and
            // fill east of it: 20 x 1.25 and 20 x 11.25, less what the split triangles' pieces,
            // measured by the mean of their corners, leave out on both sides.
            var crossing = new DelaunayTriangulation2d().Triangulate(Grid(3, 10, (x, y) => 9.5 + x / 10), "202019042007");
            MathFunctions.GetVolumebetweenTwoTerrains(ref ground, ref crossing, 100, out cut, out fill);
            Assert.InRange(cut, 20, 25);
            Assert.Equal(200, fill - cut, 3);
        }

        [Fact]
        public void RemovePointsOnSelectedArea_removes_or_keeps_the_points_inside_a_concave_outline()
        {
            // An L-shaped outline, clockwise, with the closing vertex repeated.
            double[] outline = { 0, 0, 0, 0, 20, 0, 10, 20, 0, 10, 10, 0, 20, 10, 0, 20, 0, 0, 0, 0, 0 };
            var inL = new Point(5, 15, 1); var inNotch = new Point(15, 15, 2); var inFoot = new Point(15, 5, 3);
            var points = new List<Point> { inL, inNotch, inFoot };

            var removed = points.ToList();
            BL.RemovePointsOnSelectedArea(ref removed, outline, true, true);
            Assert.Equal(new[] { inNotch }, removed);

            var kept = points.ToList();
            BL.RemovePointsOnSelectedArea(ref kept, outline, true, false);
            Assert.Equal(new[] { inL, inFoot }, kept);
        }

        [Fact]
        public void Triangulate_takes_points_that_share_a_plan_position_once()
        {
            var points = Grid(3, 10, (x, y) => 5);
            points.Add(new Point(10, 10, 99));   // over the centre point, as a pad point over a survey point

            var triangles = new DelaunayTriangulation2d().Triangulate(points, "202019042007");

            Assert.Equal(8, triangles.Count);
            var vertices = triangles.SelectMany(t => new[] { t.Vertex1, t.Vertex2, t.Vertex3 }).Distinct().ToList();
            Assert.Equal(9, vertices.Count);
            Assert.All(vertices, v => Assert.Equal(5, v.Z));
        }
    }
}
