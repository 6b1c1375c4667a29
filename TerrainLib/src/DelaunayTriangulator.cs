using System;
using System.Collections.Generic;

namespace AEC.DelaunayTriangulator
{
    /// <summary>
    /// A survey or terrain point. Two points are equal when X, Y and Z are equal, so lists of
    /// points can be kept free of repeats with Contains.
    /// </summary>
    public class Point
    {
        public Point(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        /// <summary>
        /// Orders points by the sum of X and Y, lowest first.
        /// </summary>
        public static readonly Comparison<Point> XplusYComparison = (a, b) => (a.X + a.Y).CompareTo(b.X + b.Y);

        public override bool Equals(object obj)
        {
            Point p = obj as Point;
            return p != null && p.X == X && p.Y == Y && p.Z == Z;
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
        }
    }

    public class Triangle
    {
        public Triangle(Point vertex1, Point vertex2, Point vertex3)
        {
            Vertex1 = vertex1;
            Vertex2 = vertex2;
            Vertex3 = vertex3;
        }

        public Point Vertex1 { get; }
        public Point Vertex2 { get; }
        public Point Vertex3 { get; }
    }

    /// <summary>
    /// Delaunay triangulation in plan (X and Y); each vertex keeps its point's Z, so the triangles
    /// are the faces of the terrain surface.
    /// </summary>
    public class DelaunayTriangulation2d
    {
        /// <summary>
        /// Triangulates the points by inserting them one by one into a triangle that encloses all
        /// of them (Bowyer-Watson); that enclosing triangle's corners are left out of the result.
        /// Of points that share X and Y only the first is used. The key is accepted as given.
        /// </summary>
        public List<Triangle> Triangulate(List<Point> points, string key)
        {
            List<Point> pts = new List<Point>();
            HashSet<Tuple<double, double>> seen = new HashSet<Tuple<double, double>>();
            foreach (Point p in points)
                if (seen.Add(Tuple.Create(p.X, p.Y))) pts.Add(p);

            List<Triangle> result = new List<Triangle>();
            if (pts.Count < 3) return result;

            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            foreach (Point p in pts)
            {
                minX = Math.Min(minX, p.X); maxX = Math.Max(maxX, p.X);
                minY = Math.Min(minY, p.Y); maxY = Math.Max(maxY, p.Y);
            }
            double size = Math.Max(Math.Max(maxX - minX, maxY - minY), 1), midX = (minX + maxX) / 2, midY = (minY + maxY) / 2;
            int n = pts.Count;
            List<double[]> xy = new List<double[]>();
            foreach (Point p in pts) xy.Add(new[] { p.X - midX, p.Y - midY });
            xy.Add(new[] { -20 * size, -size });
            xy.Add(new[] { 0, 20 * size });
            xy.Add(new[] { 20 * size, -size });

            List<int[]> tris = new List<int[]> { new[] { n, n + 1, n + 2 } };
            List<double[]> circles = new List<double[]> { Circle(xy, tris[0]) };
            for (int i = 0; i < n; i++)
            {
                double[] p = xy[i];
                Dictionary<long, int> edges = new Dictionary<long, int>();
                for (int t = tris.Count - 1; t >= 0; t--)
                {
                    double[] c = circles[t];
                    double dx = p[0] - c[0], dy = p[1] - c[1];
                    if (dx * dx + dy * dy > c[2] * (1 + 1e-12)) continue;
                    int[] tri = tris[t];
                    for (int k = 0; k < 3; k++)
                    {
                        int a = Math.Min(tri[k], tri[(k + 1) % 3]), b = Math.Max(tri[k], tri[(k + 1) % 3]);
                        long edge = (long)a * (n + 3) + b;
                        edges[edge] = edges.ContainsKey(edge) ? edges[edge] + 1 : 1;
                    }
                    tris.RemoveAt(t);
                    circles.RemoveAt(t);
                }
                foreach (KeyValuePair<long, int> edge in edges)
                {
                    if (edge.Value != 1) continue;
                    int[] tri = { (int)(edge.Key / (n + 3)), (int)(edge.Key % (n + 3)), i };
                    double[] c = Circle(xy, tri);
                    if (c == null) continue;
                    tris.Add(tri);
                    circles.Add(c);
                }
            }

            foreach (int[] tri in tris)
                if (tri[0] < n && tri[1] < n && tri[2] < n)
                    result.Add(new Triangle(pts[tri[0]], pts[tri[1]], pts[tri[2]]));
            return result;
        }

        /// <summary>
        /// Centre and squared radius of the circle through the triangle's corners, or null when
        /// the corners lie on one line.
        /// </summary>
        static double[] Circle(List<double[]> xy, int[] tri)
        {
            double[] a = xy[tri[0]], b = xy[tri[1]], c = xy[tri[2]];
            double d = 2 * (a[0] * (b[1] - c[1]) + b[0] * (c[1] - a[1]) + c[0] * (a[1] - b[1]));
            if (Math.Abs(d) < 1e-12) return null;
            double a2 = a[0] * a[0] + a[1] * a[1], b2 = b[0] * b[0] + b[1] * b[1], c2 = c[0] * c[0] + c[1] * c[1];
            double x = (a2 * (b[1] - c[1]) + b2 * (c[1] - a[1]) + c2 * (a[1] - b[1])) / d;
            double y = (a2 * (c[0] - b[0]) + b2 * (a[0] - c[0]) + c2 * (b[0] - a[0])) / d;
            return new[] { x, y, (a[0] - x) * (a[0] - x) + (a[1] - y) * (a[1] - y) };
        }
    }
}
