// Stand-in for the third-party ear-cutting classes GeometryUtility.CPoint2D and
// PolygonCuttingEar.CPolygonShape, which can't be had: a small working ear-clipping
// triangulation of a simple polygon, with only the members TerrainLib calls.
using System;
using System.Collections.Generic;

namespace GeometryUtility
{
    public class CPoint2D
    {
        public CPoint2D(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
    }
}

namespace PolygonCuttingEar
{
    using GeometryUtility;

    /// <summary>
    /// Cuts a simple polygon, in either orientation and with or without a closing vertex that
    /// repeats the first, into triangles.
    /// </summary>
    public class CPolygonShape
    {
        readonly List<CPoint2D> vertices = new List<CPoint2D>();
        readonly List<CPoint2D[]> ears = new List<CPoint2D[]>();

        public CPolygonShape(CPoint2D[] polygon)
        {
            foreach (CPoint2D p in polygon)
                if (vertices.Count == 0 || !Same(vertices[vertices.Count - 1], p)) vertices.Add(p);
            if (vertices.Count > 1 && Same(vertices[0], vertices[vertices.Count - 1])) vertices.RemoveAt(vertices.Count - 1);
            if (Area(vertices) < 0) vertices.Reverse();
        }

        public int NumberOfPolygons => ears.Count;

        public CPoint2D[] Polygons(int index) => ears[index];

        public void CutEar()
        {
            List<CPoint2D> left = new List<CPoint2D>(vertices);
            while (left.Count > 3)
            {
                int ear = -1;
                for (int i = 0; i < left.Count && ear < 0; i++)
                    if (IsEar(left, i)) ear = i;
                if (ear < 0) ear = 0;   // not a simple polygon: cut on regardless
                int n = left.Count;
                ears.Add(new[] { left[(ear - 1 + n) % n], left[ear], left[(ear + 1) % n] });
                left.RemoveAt(ear);
            }
            if (left.Count == 3) ears.Add(left.ToArray());
        }

        static bool IsEar(List<CPoint2D> poly, int i)
        {
            int n = poly.Count;
            CPoint2D a = poly[(i - 1 + n) % n], b = poly[i], c = poly[(i + 1) % n];
            if (Cross(a, b, c) <= 0) return false;
            for (int j = 0; j < n; j++)
            {
                CPoint2D p = poly[j];
                if (p == a || p == b || p == c) continue;
                if (Cross(a, b, p) >= 0 && Cross(b, c, p) >= 0 && Cross(c, a, p) >= 0) return false;
            }
            return true;
        }

        static double Cross(CPoint2D a, CPoint2D b, CPoint2D c) => (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);

        static double Area(List<CPoint2D> poly)
        {
            double s = 0;
            for (int i = 0; i < poly.Count; i++)
            {
                CPoint2D p = poly[i], q = poly[(i + 1) % poly.Count];
                s += p.X * q.Y - q.X * p.Y;
            }
            return s / 2;
        }

        static bool Same(CPoint2D a, CPoint2D b) => Math.Abs(a.X - b.X) < 1e-9 && Math.Abs(a.Y - b.Y) < 1e-9;
    }
}
