using System.Collections.Generic;
using System.Data;

namespace DraveLin
{
    /// <summary>
    /// The levels of the foundation elements: the excavations, levelling courses (PCC) and
    /// footings.
    /// </summary>
    public class FoundationLevelManager : LevelsDialog
    {
        public FoundationLevelManager()
        {
            Name = "FoundationLevelManager";
            List<DataRow> rows = new List<DataRow>();
            rows.AddRange(ProESTMDI.ME.dsbuildingDBase.Excavation.Select());
            rows.AddRange(ProESTMDI.ME.dsbuildingDBase.PCC.Select());
            rows.AddRange(ProESTMDI.ME.dsbuildingDBase.Footings.Select());
            Fill("Foundation Levels", rows.ToArray(), "CN", "LF", "Level from", "LT", "Level to");
        }
    }
}
