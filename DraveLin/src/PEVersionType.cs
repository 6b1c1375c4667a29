namespace DraveLin
{
    /// <summary>
    /// The edition the program runs as (Program.VersionType).
    /// </summary>
    public enum PEVersionType
    {
        Standard,
        Professional,
        Enterprise,
        Acedamic
    }
}
