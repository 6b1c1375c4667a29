using System.Drawing;

namespace DraveLin
{
    /// <summary>
    /// Model-to-panel transform of the quantity manager's plan and section views: the origin is
    /// at (OX, OY) in panel pixels, y runs up, and ScaleX/ScaleY zoom. The GS* methods draw model
    /// shapes; a rectangle or arc box is given by its top-left corner in the model.
    /// </summary>
    public class DrawingFunctions
    {
        public float OX;
        public float OY;
        public float ScaleX = 1f;
        public float ScaleY = 1f;

        /// <summary>
        /// Puts the origin in the middle of a panel of the given size.
        /// </summary>
        public void Origin(int width, int height)
        {
            OX = width / 2f;
            OY = height / 2f;
        }

        /// <summary>
        /// Zooms by the given steps; the scale never drops below one step.
        /// </summary>
        public void SetScale(float dx, float dy)
        {
            ScaleX = System.Math.Max(0.05f, ScaleX + dx);
            ScaleY = System.Math.Max(0.05f, ScaleY + dy);
        }

        /// <summary>
        /// The model point under a panel pixel.
        /// </summary>
        public PointF MousePointer(int x, int y)
        {
            return new PointF((x - OX) / ScaleX, (OY - y) / ScaleY);
        }

        private PointF Screen(float x, float y)
        {
            return new PointF(OX + x * ScaleX, OY - y * ScaleY);
        }

        private PointF[] Screen(PointF[] points)
        {
            PointF[] result = new PointF[points.Length];
            for (int i = 0; i < points.Length; i++) result[i] = Screen(points[i].X, points[i].Y);
            return result;
        }

        public void GSLine(Graphics g, Pen pen, float x1, float y1, float x2, float y2)
        {
            g.DrawLine(pen, Screen(x1, y1), Screen(x2, y2));
        }

        public void GSArc(Graphics g, Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
        {
            PointF p = Screen(x, y);
            g.DrawArc(pen, p.X, p.Y, width * ScaleX, height * ScaleY, startAngle, sweepAngle);
        }

        public void GSRectangle(Graphics g, Pen pen, float x, float y, float width, float height)
        {
            PointF p = Screen(x, y);
            g.DrawRectangle(pen, p.X, p.Y, width * ScaleX, height * ScaleY);
        }

        public void GSRectangleFill(Graphics g, Brush brush, float x, float y, float width, float height)
        {
            PointF p = Screen(x, y);
            g.FillRectangle(brush, p.X, p.Y, width * ScaleX, height * ScaleY);
        }

        public void GSPolygon(Graphics g, Pen pen, PointF[] points)
        {
            g.DrawPolygon(pen, Screen(points));
        }

        public void GSPolygonFill(Graphics g, Brush brush, PointF[] points)
        {
            g.FillPolygon(brush, Screen(points));
        }
    }
}
