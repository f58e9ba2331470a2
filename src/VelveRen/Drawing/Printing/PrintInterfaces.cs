using System.Drawing;

namespace VelveRen.Drawing.Printing
{
    /// <summary>
    /// What a print control draws in its rectangle.
    /// </summary>
    public enum PrintControlType
    {
        Text,
        Graphic,
        Rect,
        BottomLine,
        Arrow
    }

    /// <summary>
    /// Which edges of a BottomLine control are drawn.
    /// </summary>
    public enum DrawType
    {
        Rect,
        Left,
        Right,
        Both
    }

    /// <summary>
    /// An object that prints itself into a print element.
    /// </summary>
    public interface IPrintable
    {
        void Print(PrintElement element);
    }

    /// <summary>
    /// A drawing primitive of a page: it reports its height and draws itself at a position.
    /// </summary>
    public interface IPrintPrimitive
    {
        float CalculateHeight(PrintEngine engine, Graphics graphics);

        void Draw(PrintEngine engine, float yPos, Graphics graphics, Rectangle elementBounds);
    }
}
