using System;

namespace DraveLin
{
    /// <summary>
    /// An edge of a roof triangle, from (spX, spY, spZ) to (epX, epY, epZ).
    /// </summary>
    public class peLine
    {
        public double spX, spY, spZ, epX, epY, epZ;

        public peLine(double spX, double spY, double spZ, double epX, double epY, double epZ)
        {
            this.spX = spX;
            this.spY = spY;
            this.spZ = spZ;
            this.epX = epX;
            this.epY = epY;
            this.epZ = epZ;
        }

        /// <summary>
        /// The edge's true length in space.
        /// </summary>
        public double Length
        {
            get { return Math.Sqrt((epX - spX) * (epX - spX) + (epY - spY) * (epY - spY) + (epZ - spZ) * (epZ - spZ)); }
        }
    }
}
