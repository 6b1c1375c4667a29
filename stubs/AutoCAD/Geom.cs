// Part of the AutoCAD stand-in (see Interop.cs): the plane and space geometry that the stand-in's
// entities compute their read-back values from.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.Interop.Common
{
    /// <summary>A curve piece in plan: a straight piece (possibly a ray or an infinite line) or a circular arc.</summary>
    internal class Piece
    {
        public bool IsArc;
        public double[] A, B;                      // straight: end points (3D; z is interpolated)
        public bool ExtendA, ExtendB;              // straight: unbounded beyond A / beyond B
        public double[] C; public double R, Start, Sweep; // arc: centre, radius, start angle, CCW sweep

        public static Piece Line(double[] a, double[] b, bool extA = false, bool extB = false) =>
            new Piece { A = a, B = b, ExtendA = extA, ExtendB = extB };
        public static Piece Arc(double[] c, double r, double start, double sweep) =>
            new Piece { IsArc = true, C = c, R = r, Start = start, Sweep = sweep };
    }

    internal static class Geom
    {
        public const double Eps = 1e-9;

        public static double[] Pt(object o)
        {
            if (o is double[] d) return new[] { d[0], d[1], d.Length > 2 ? d[2] : 0 };
            if (o is object[] a) return new[] { Convert.ToDouble(a[0]), Convert.ToDouble(a[1]), a.Length > 2 ? Convert.ToDouble(a[2]) : 0 };
            throw new ArgumentException("a point is a double[3]");
        }

        public static double[] Flat(object o)
        {
            if (o is double[] d) return (double[])d.Clone();
            if (o is IEnumerable<double> e) return e.ToArray();
            if (o is object[] a) return a.Select(Convert.ToDouble).ToArray();
            throw new ArgumentException("a coordinate list is a double[]");
        }

        public static double NormAngle(double a)
        {
            a %= 2 * Math.PI;
            return a < 0 ? a + 2 * Math.PI : a;
        }

        public static double Dist2D(double[] a, double[] b) => Math.Sqrt((a[0] - b[0]) * (a[0] - b[0]) + (a[1] - b[1]) * (a[1] - b[1]));
        public static double Dist(double[] a, double[] b) => Math.Sqrt((a[0] - b[0]) * (a[0] - b[0]) + (a[1] - b[1]) * (a[1] - b[1]) + (a[2] - b[2]) * (a[2] - b[2]));
        public static bool Same(double[] a, double[] b) => Dist2D(a, b) < 1e-6;

        // ---- affine transforms, 3x4 row-major ----
        public static double[] Translate(double[] from, double[] to) =>
            new double[] { 1, 0, 0, to[0] - from[0], 0, 1, 0, to[1] - from[1], 0, 0, 1, to[2] - from[2] };

        public static double[] RotateAbout(double[] p, double[] axis, double angle)
        {
            double len = Math.Sqrt(axis[0] * axis[0] + axis[1] * axis[1] + axis[2] * axis[2]);
            double x = axis[0] / len, y = axis[1] / len, z = axis[2] / len, c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            double[] r = { t * x * x + c, t * x * y - s * z, t * x * z + s * y,
                           t * x * y + s * z, t * y * y + c, t * y * z - s * x,
                           t * x * z - s * y, t * y * z + s * x, t * z * z + c };
            var m = new double[12];
            for (int i = 0; i < 3; i++)
            {
                m[i * 4] = r[i * 3]; m[i * 4 + 1] = r[i * 3 + 1]; m[i * 4 + 2] = r[i * 3 + 2];
                m[i * 4 + 3] = p[i] - (r[i * 3] * p[0] + r[i * 3 + 1] * p[1] + r[i * 3 + 2] * p[2]);
            }
            return m;
        }

        public static double[] Apply(double[] m, double[] p) => new[] {
            m[0] * p[0] + m[1] * p[1] + m[2] * p[2] + m[3],
            m[4] * p[0] + m[5] * p[1] + m[6] * p[2] + m[7],
            m[8] * p[0] + m[9] * p[1] + m[10] * p[2] + m[11] };

        /// <summary>a after b: the transform that applies b first.</summary>
        public static double[] Compose(double[] a, double[] b)
        {
            var m = new double[12];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 4; j++)
                    m[i * 4 + j] = a[i * 4] * b[j] + a[i * 4 + 1] * b[4 + j] + a[i * 4 + 2] * b[8 + j] + (j == 3 ? a[i * 4 + 3] : 0);
            return m;
        }

        /// <summary>The turn a transform gives about Z, for plan curves.</summary>
        public static double ZTurn(double[] m) => Math.Atan2(m[4], m[0]);

        // ---- polylines with bulges ----
        /// <summary>Centre, radius, start angle and CCW sweep of the arc between a and b with bulge b.</summary>
        public static Piece BulgeArc(double[] a, double[] b, double bulge)
        {
            double theta = 4 * Math.Atan(bulge);            // signed included angle
            double chord = Dist2D(a, b);
            double r = chord / (2 * Math.Sin(Math.Abs(theta) / 2));
            double mx = (a[0] + b[0]) / 2, my = (a[1] + b[1]) / 2;
            double h = r * Math.Cos(Math.Abs(theta) / 2) * Math.Sign(bulge); // centre lies left of a→b for CCW arcs under a half turn
            double dx = (b[0] - a[0]) / chord, dy = (b[1] - a[1]) / chord;
            double[] c = { mx - dy * h, my + dx * h, a[2] };
            double sa = Math.Atan2(a[1] - c[1], a[0] - c[0]), ea = Math.Atan2(b[1] - c[1], b[0] - c[0]);
            return bulge > 0 ? Piece.Arc(c, r, NormAngle(sa), NormAngle(ea - sa)) : Piece.Arc(c, r, NormAngle(ea), NormAngle(sa - ea));
        }

        /// <summary>Signed area of a closed loop of vertices with bulges (positive when counter-clockwise).</summary>
        public static double SignedArea(IList<double[]> v, IList<double> bulge)
        {
            double a = 0;
            for (int i = 0; i < v.Count; i++)
            {
                var p = v[i]; var q = v[(i + 1) % v.Count];
                a += (p[0] * q[1] - q[0] * p[1]) / 2;
                double b = bulge[i];
                if (Math.Abs(b) > Eps && !Same(p, q))
                {
                    double th = 4 * Math.Atan(Math.Abs(b)), r = Dist2D(p, q) / (2 * Math.Sin(th / 2));
                    a += Math.Sign(b) * r * r * (th - Math.Sin(th)) / 2;
                }
            }
            return a;
        }

        public static double SegmentLength(double[] p, double[] q, double b)
        {
            if (Math.Abs(b) < Eps) return Dist2D(p, q);
            double th = 4 * Math.Atan(Math.Abs(b));
            return Dist2D(p, q) / (2 * Math.Sin(th / 2)) * th;
        }

        /// <summary>Points along the segment p→q with bulge b, p included and q left out.</summary>
        public static IEnumerable<double[]> Sample(double[] p, double[] q, double b)
        {
            yield return p;
            if (Math.Abs(b) < Eps) yield break;
            var arc = BulgeArc(p, q, b);
            int n = 32;
            for (int i = 1; i < n; i++)
            {
                double t = b > 0 ? arc.Start + arc.Sweep * i / n : arc.Start + arc.Sweep * (n - i) / n;
                yield return new[] { arc.C[0] + arc.R * Math.Cos(t), arc.C[1] + arc.R * Math.Sin(t), p[2] };
            }
        }

        public static IEnumerable<double[]> SampleArc(double[] c, double r, double start, double sweep, int n = 32)
        {
            for (int i = 0; i <= n; i++)
            {
                double t = start + sweep * i / n;
                yield return new[] { c[0] + r * Math.Cos(t), c[1] + r * Math.Sin(t), c[2] };
            }
        }

        /// <summary>Area-weighted centroid of a planar polygon in space, and its unit normal.</summary>
        public static double[] Centroid(IList<double[]> pts, out double[] normal)
        {
            normal = Newell(pts);
            double nl = Math.Sqrt(normal[0] * normal[0] + normal[1] * normal[1] + normal[2] * normal[2]);
            if (nl < Eps) { normal = new double[] { 0, 0, 1 }; return Mean(pts); }
            for (int k = 0; k < 3; k++) normal[k] /= nl;
            double[] c = new double[3]; double tot = 0; var o = pts[0];
            for (int i = 1; i < pts.Count - 1; i++)
            {
                var p = pts[i]; var q = pts[i + 1];
                double[] u = { p[0] - o[0], p[1] - o[1], p[2] - o[2] }, w = { q[0] - o[0], q[1] - o[1], q[2] - o[2] };
                double a = ((u[1] * w[2] - u[2] * w[1]) * normal[0] + (u[2] * w[0] - u[0] * w[2]) * normal[1] + (u[0] * w[1] - u[1] * w[0]) * normal[2]) / 2;
                for (int k = 0; k < 3; k++) c[k] += a * (o[k] + p[k] + q[k]) / 3;
                tot += a;
            }
            if (Math.Abs(tot) < Eps) return Mean(pts);
            for (int k = 0; k < 3; k++) c[k] /= tot;
            return c;
        }

        /// <summary>Newell's normal of a polygon in space: its length is twice the polygon's area.</summary>
        public static double[] Newell(IList<double[]> pts)
        {
            var normal = new double[3];
            for (int i = 0; i < pts.Count; i++)
            {
                var p = pts[i]; var q = pts[(i + 1) % pts.Count];
                normal[0] += (p[1] - q[1]) * (p[2] + q[2]);
                normal[1] += (p[2] - q[2]) * (p[0] + q[0]);
                normal[2] += (p[0] - q[0]) * (p[1] + q[1]);
            }
            return normal;
        }

        public static double[] Mean(IList<double[]> pts) =>
            new[] { pts.Average(p => p[0]), pts.Average(p => p[1]), pts.Average(p => p[2]) };

        public static void Box(IEnumerable<double[]> pts, out double[] min, out double[] max)
        {
            min = new[] { double.MaxValue, double.MaxValue, double.MaxValue };
            max = new[] { double.MinValue, double.MinValue, double.MinValue };
            foreach (var p in pts)
                for (int k = 0; k < 3; k++) { min[k] = Math.Min(min[k], p[k]); max[k] = Math.Max(max[k], p[k]); }
        }

        /// <summary>Plan area of the polygon offset by d to the right of its travel (outward when counter-clockwise).</summary>
        public static double OffsetArea(IList<double[]> v, double d)
        {
            var o = OffsetVertices(v, Enumerable.Repeat(0.0, v.Count).ToList(), d, true);
            return Math.Abs(SignedArea(o, Enumerable.Repeat(0.0, o.Count).ToList()));
        }

        /// <summary>Vertices of a polyline offset by d to the right of its travel; corners between straight pieces are mitred.</summary>
        public static List<double[]> OffsetVertices(IList<double[]> v, IList<double> bulge, double d, bool closed)
        {
            int n = v.Count;
            var res = new List<double[]>();
            for (int i = 0; i < n; i++)
            {
                bool hasPrev = closed || i > 0, hasNext = closed || i < n - 1;
                // The sides before and after the vertex, past zero-length sides (a last vertex that repeats the first).
                int ip = (i - 1 + n) % n, iq = (i + 1) % n;
                while (ip != i && (closed || ip > 0) && Dist2D(v[ip], v[i]) < Eps) ip = (ip - 1 + n) % n;
                while (iq != i && (closed || iq < n - 1) && Dist2D(v[iq], v[i]) < Eps) iq = (iq + 1) % n;
                int bq = (iq - 1 + n) % n;
                double[] nPrev = hasPrev ? RightNormalAt(v[ip], v[i], bulge[ip], false) : null;
                double[] nNext = hasNext ? RightNormalAt(v[i], v[iq], bulge[bq], true) : null;
                double[] p;
                if (nPrev != null && nNext != null && Math.Abs(bulge[ip]) < Eps && Math.Abs(bulge[bq]) < Eps)
                {
                    double[] a1 = { v[ip][0] + nPrev[0] * d, v[ip][1] + nPrev[1] * d, 0 }, a2 = { v[i][0] + nPrev[0] * d, v[i][1] + nPrev[1] * d, 0 };
                    double[] b1 = { v[i][0] + nNext[0] * d, v[i][1] + nNext[1] * d, 0 }, b2 = { v[iq][0] + nNext[0] * d, v[iq][1] + nNext[1] * d, 0 };
                    p = LineLine(a1, a2, b1, b2) ?? a2;
                }
                else
                {
                    var nn = nNext ?? nPrev;
                    p = new[] { v[i][0] + nn[0] * d, v[i][1] + nn[1] * d, 0 };
                }
                res.Add(new[] { p[0], p[1], v[i][2] });
            }
            return res;
        }

        static double[] RightNormalAt(double[] p, double[] q, double bulge, bool atStart)
        {
            if (Math.Abs(bulge) < Eps)
            {
                double l = Dist2D(p, q);
                return l < Eps ? new double[] { 0, 0 } : new[] { (q[1] - p[1]) / l, -(q[0] - p[0]) / l };
            }
            var arc = BulgeArc(p, q, bulge);
            var at = atStart ? p : q;
            double[] radial = { (at[0] - arc.C[0]) / arc.R, (at[1] - arc.C[1]) / arc.R };
            return bulge > 0 ? radial : new[] { -radial[0], -radial[1] };
        }

        /// <summary>Intersection of the infinite lines a1a2 and b1b2 in plan, or null when parallel.</summary>
        public static double[] LineLine(double[] a1, double[] a2, double[] b1, double[] b2)
        {
            double d = (a2[0] - a1[0]) * (b2[1] - b1[1]) - (a2[1] - a1[1]) * (b2[0] - b1[0]);
            if (Math.Abs(d) < Eps) return null;
            double t = ((b1[0] - a1[0]) * (b2[1] - b1[1]) - (b1[1] - a1[1]) * (b2[0] - b1[0])) / d;
            return new[] { a1[0] + t * (a2[0] - a1[0]), a1[1] + t * (a2[1] - a1[1]), 0 };
        }

        /// <summary>Two straights on one line in plan meet where their heights do, as in the upright plane that holds both.</summary>
        static double[] Upright(Piece p, Piece q)
        {
            double dx = p.B[0] - p.A[0], dy = p.B[1] - p.A[1], len2 = dx * dx + dy * dy;
            if (len2 < Eps || Math.Abs(dx * (q.A[1] - p.A[1]) - dy * (q.A[0] - p.A[0])) > Eps * Math.Sqrt(len2)) return null;
            double S(double[] x) => ((x[0] - p.A[0]) * dx + (x[1] - p.A[1]) * dy) / len2;
            double qa = S(q.A), qb = S(q.B);
            if (Math.Abs(qb - qa) < Eps) return null;
            double k = (q.B[2] - q.A[2]) / (qb - qa), rise = (p.B[2] - p.A[2]) - k;
            if (Math.Abs(rise) < Eps) return null;
            double t = (q.A[2] - qa * k - p.A[2]) / rise;
            return new[] { p.A[0] + t * dx, p.A[1] + t * dy, 0 };
        }

        // ---- intersections of curve pieces in plan ----
        public static List<double[]> Intersect(List<Piece> mine, List<Piece> other, bool extend)
        {
            var res = new List<double[]>();
            foreach (var p in mine)
                foreach (var q in other)
                    foreach (var x in Cross(p, q, extend))
                        if (!res.Any(r => Same(r, x))) res.Add(x);
            return res;
        }

        static IEnumerable<double[]> Cross(Piece p, Piece q, bool extend)
        {
            var cands = new List<double[]>();
            if (!p.IsArc && !q.IsArc)
            {
                var x = LineLine(p.A, p.B, q.A, q.B) ?? Upright(p, q);
                if (x != null) cands.Add(x);
            }
            else if (p.IsArc && q.IsArc) cands.AddRange(CircleCircle(p, q));
            else cands.AddRange(p.IsArc ? LineCircle(q, p) : LineCircle(p, q));
            foreach (var x in cands)
                if (On(p, x, extend) && On(q, x, extend))
                    yield return new[] { x[0], x[1], ZOn(p, x) };
        }

        static IEnumerable<double[]> LineCircle(Piece l, Piece c)
        {
            double dx = l.B[0] - l.A[0], dy = l.B[1] - l.A[1], fx = l.A[0] - c.C[0], fy = l.A[1] - c.C[1];
            double a = dx * dx + dy * dy, b = 2 * (fx * dx + fy * dy), cc = fx * fx + fy * fy - c.R * c.R, disc = b * b - 4 * a * cc;
            if (a < Eps || disc < -Eps) yield break;
            disc = Math.Sqrt(Math.Max(0, disc));
            foreach (var t in disc < Eps ? new[] { -b / (2 * a) } : new[] { (-b - disc) / (2 * a), (-b + disc) / (2 * a) })
                yield return new[] { l.A[0] + t * dx, l.A[1] + t * dy, 0 };
        }

        static IEnumerable<double[]> CircleCircle(Piece p, Piece q)
        {
            double d = Dist2D(p.C, q.C);
            if (d < Eps || d > p.R + q.R + Eps || d < Math.Abs(p.R - q.R) - Eps) yield break;
            double a = (p.R * p.R - q.R * q.R + d * d) / (2 * d), h = Math.Sqrt(Math.Max(0, p.R * p.R - a * a));
            double mx = p.C[0] + a * (q.C[0] - p.C[0]) / d, my = p.C[1] + a * (q.C[1] - p.C[1]) / d;
            yield return new[] { mx + h * (q.C[1] - p.C[1]) / d, my - h * (q.C[0] - p.C[0]) / d, 0 };
            if (h > Eps) yield return new[] { mx - h * (q.C[1] - p.C[1]) / d, my + h * (q.C[0] - p.C[0]) / d, 0 };
        }

        static bool On(Piece p, double[] x, bool extend)
        {
            if (p.IsArc)
            {
                if (extend || p.Sweep >= 2 * Math.PI - Eps) return true;
                double t = NormAngle(Math.Atan2(x[1] - p.C[1], x[0] - p.C[0]) - p.Start);
                return t <= p.Sweep + 1e-9 || t >= 2 * Math.PI - 1e-9;
            }
            double len2 = (p.B[0] - p.A[0]) * (p.B[0] - p.A[0]) + (p.B[1] - p.A[1]) * (p.B[1] - p.A[1]);
            double s = ((x[0] - p.A[0]) * (p.B[0] - p.A[0]) + (x[1] - p.A[1]) * (p.B[1] - p.A[1])) / len2;
            double tol = 1e-9 / Math.Sqrt(len2);
            return (extend || p.ExtendA || s >= -tol) && (extend || p.ExtendB || s <= 1 + tol);
        }

        static double ZOn(Piece p, double[] x)
        {
            if (p.IsArc) return p.C[2];
            double len2 = (p.B[0] - p.A[0]) * (p.B[0] - p.A[0]) + (p.B[1] - p.A[1]) * (p.B[1] - p.A[1]);
            double s = len2 < Eps ? 0 : ((x[0] - p.A[0]) * (p.B[0] - p.A[0]) + (x[1] - p.A[1]) * (p.B[1] - p.A[1])) / len2;
            return p.A[2] + s * (p.B[2] - p.A[2]);
        }

        // ---- plan tests used by window, crossing and fence selection ----
        public static bool Inside(double[] p, IList<double[]> poly)
        {
            bool c = false;
            for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i++)
                if ((poly[i][1] > p[1]) != (poly[j][1] > p[1]) &&
                    p[0] < (poly[j][0] - poly[i][0]) * (p[1] - poly[i][1]) / (poly[j][1] - poly[i][1]) + poly[i][0]) c = !c;
            return c;
        }

        public static bool SegmentsCross(double[] a1, double[] a2, double[] b1, double[] b2)
        {
            double d1 = Orient(b1, b2, a1), d2 = Orient(b1, b2, a2), d3 = Orient(a1, a2, b1), d4 = Orient(a1, a2, b2);
            return ((d1 > 0) != (d2 > 0)) && ((d3 > 0) != (d4 > 0));
        }

        static double Orient(double[] a, double[] b, double[] c) => (b[0] - a[0]) * (c[1] - a[1]) - (b[1] - a[1]) * (c[0] - a[0]);
    }
}
