namespace TerrainLib
{
    /// <summary>
    /// A point in space, the end of a PELine such as a piece of a contour.
    /// </summary>
    public class PEPoint
    {
        public PEPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }
}
