namespace DraveLin
{
    /// <summary>
    /// The elevations from the roof edge of the ridge lines of the roof LevelManager.CurRoofID.
    /// </summary>
    public class EditRidgeLevels : LevelsDialog
    {
        public EditRidgeLevels()
        {
            Name = "EditRidgeLevels";
            Fill("Ridge Levels - " + LevelManager.RName, ProESTMDI.ME.dsbuildingDBase.LINE.Select("Cat='Ridge' and SID=" + LevelManager.CurRoofID), "LN", "D4", "Elevation from roof edge");
        }
    }
}
