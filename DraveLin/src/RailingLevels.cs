namespace DraveLin
{
    /// <summary>
    /// The heights of the profiles stacked on the railing LevelManager.CurRailID.
    /// </summary>
    public class RailingLevels : LevelsDialog
    {
        public RailingLevels()
        {
            Name = "RailingLevels";
            Fill("Railing Levels - " + LevelManager.RailName, ProESTMDI.ME.dsbuildingDBase.PLINE.Select("Cat='Railing' and Self=" + LevelManager.CurRailID), "Type", "P", "Height");
        }
    }
}
