namespace VelveRen
{
    /// <summary>
    /// Options for drawing a cutting plan. A struct, so default(DrawSetup) draws everything in
    /// colour.
    /// </summary>
    public struct DrawSetup
    {
        public bool GrayScale;
        public bool HideWaste;
        public bool HideWasteDescriptions;
        public bool HidePartsDescriptions;
        public bool HidePartsGraphics;
    }
}
