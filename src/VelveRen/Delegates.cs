namespace VelveRen
{
    public delegate void Progress(int progress, string description);

    public delegate void MaterialStart(string description);

    public delegate void MaterialEnd(string description);

    /// <summary>
    /// The engine reports a failed calculation through this and still returns from Optimize.
    /// </summary>
    public delegate void OptimizeError(VelveRenException e);

    public delegate void OptimizeHandler(OptimizeBuffer buffer);
}
