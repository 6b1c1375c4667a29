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
