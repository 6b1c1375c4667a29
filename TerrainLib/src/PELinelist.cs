/*
 * Pairs a list of PELine segments with one level value. The constructor keeps the given list
 * reference, so later changes to that list show through Line.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace TerrainLib
{
    public class PELinelist
    {
        List<PELine> _Line;
        double _Level;
        public PELinelist(List<PELine> Line, double Level)
        {
            _Line = Line;
            _Level = Level;
        }
        public List<PELine> Line
        {
            get { return _Line; }
            set { _Line = value; }
        }
        public double Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
    }
}
