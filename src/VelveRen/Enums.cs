namespace VelveRen
{
    /// <summary>
    /// Panel is a sheet (plaat), Beam a length (lengte); the values are stored as ints.
    /// </summary>
    public enum PartType
    {
        Panel = 0,
        Beam = 1
    }

    /// <summary>
    /// Grain or cut direction; None means no fixed direction (Geen).
    /// </summary>
    public enum Directions
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2
    }

    public enum CutDirection
    {
        Horizontal,
        Vertical
    }

    /// <summary>
    /// Where a sheet comes from: bought, taken from stock or a remaining offcut.
    /// </summary>
    public enum Usage
    {
        Purchase,
        Stock,
        Remaining
    }

    public enum OptimizeType
    {
        Simpel
    }

    public enum OptimizeOption
    {
    }
}
