/*
 * Builds one printable band of a page and draws it onto a Graphics at the band's Y offset. A
 * PrintElement collects PrintControls, either placed in explicit rectangles or in the engine's
 * named columns, and Draw scales their rectangles by the engine's XPixPerMM and YPixPerMM factors
 * before drawing text, frames, bottom lines or labelled arrows. An element of Type 1 instead asks
 * the engine's OptimizeEngine to draw the result selected by MyIndex. Engine must be set before
 * any AddControl or AddColl call, because both read its font or column table. The three
 * IPrintPrimitive classes are smaller drawables that report a height and draw one item.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;

namespace VelveRen.Drawing.Printing
{
    public class PrintElement
    {
        /// <summary>
        /// Selects the drawing mode in Draw: 0 draws the control list and 1 draws an optimize
        /// result. Any other value draws nothing.
        /// </summary>
        private int _Type;
        /// <summary>
        /// Index handed to OptimizeEngine.DrawResult, both for Type 1 and for Graphic controls.
        /// </summary>
        private int _MyIndex;
        private int _X;
        private int _Y;
        private int _Height;
        /// <summary>
        /// Kept in step with X, Y and Height by their setters.
        /// </summary>
        private Rectangle _Area;
        private PrintControls _PrintControls;
        private IPrintable _printObject;
        private PrintEngine _Engine;

        public int Type
        {
            set { _Type = value; }
            get { return _Type; }
        }
        public int MyIndex
        {
            set { _MyIndex = value; }
            get { return _MyIndex; }
        }
        /// <summary>
        /// Setting X or Y also moves _Area, so Area reflects the new position.
        /// </summary>
        public int X
        {
            set { _X = value; _Area.X = _X; }
            get { return _X; }
        }
        public int Y
        {
            set { _Y = value; _Area.Y = _Y; }
            get { return _Y; }
        }
        public int Height
        {
            set { _Height = value; _Area.Height = _Height; }
            get { return _Height; }
        }
        /// <summary>
        /// Assigning Area copies only its height back into Height. X and Y keep their earlier
        /// values, and Draw positions by Y, not by Area.Y.
        /// </summary>
        public Rectangle Area
        {
            set { _Area = value; _Height = _Area.Height; }
            get { return _Area; }
        }
        public PrintEngine Engine
        {
            set { _Engine = value; }
            get { return _Engine; }
        }
        public IPrintable PrintObject
        {
            set { _printObject = value; }
            get { return _printObject; }
        }

        /// <summary>
        /// Passes the element itself to PrintObject, which must be set first.
        /// </summary>
        public void Print()
        {
            _printObject.Print(this);
        }

        private int height = 20;

        /// <summary>
        /// Every constructor starts at Type 0 with an empty control list. The int overload goes
        /// through the Height property, so _Area.Height matches.
        /// </summary>
        public PrintElement() { _Type = 0; _Area = new Rectangle(); _PrintControls = new PrintControls(); }
        public PrintElement(Rectangle Area) { _Type = 0; _Area = Area; _Height = _Area.Height; _PrintControls = new PrintControls(); }
        public PrintElement(int height) { _Type = 0; Height = height; _PrintControls = new PrintControls(); }

        /// <summary>
        /// The control gets the engine's print font and is appended to the list. List order is the
        /// order Draw paints in.
        /// </summary>
        public PrintControl AddControl()
        {
            PrintControl xPrintControl = new PrintControl();
            xPrintControl.Font = Engine.PrintFont;
            _PrintControls.Add(xPrintControl);
            return xPrintControl;
        }
        /// <summary>
        /// The rectangle uses the same units as every ClientRect; Draw multiplies it by the
        /// pixel-per-millimetre factors.
        /// </summary>
        public PrintControl AddControl(String text, Rectangle rect, StringAlignment alignment)
        {
            PrintControl xPrintControl = AddControl();
            xPrintControl.DrawFormat.Alignment = alignment;
            xPrintControl.Lines.Items.Add(text);
            xPrintControl.ClientRect = rect;
            return xPrintControl;
        }
        public PrintControl AddControl(String text, Rectangle rect, StringAlignment alignment, Font font)
        {
            PrintControl xPrintControl = AddControl();
            xPrintControl.DrawFormat.Alignment = alignment;
            xPrintControl.Lines.Items.Add(text);
            xPrintControl.ClientRect = rect;
            xPrintControl.Font = font;
            return xPrintControl;
        }
        /// <summary>
        /// Left edge and width come from the named column and the top from pos. If the column is
        /// unknown, the control from AddControl stays in the list without text or rectangle
        /// settings.
        /// </summary>
        public PrintControl AddControl(String column, String text, int pos, int heigth)
        {
            PrintControl xPrintControl = AddControl();
            PrintColl xPrintColum = Engine.Column(column);
            if (xPrintColum != null)
            {
                xPrintControl.DrawFormat.Alignment = xPrintColum.Alignment;
                xPrintControl.ClientRect = new Rectangle(xPrintColum.Left, pos, xPrintColum.Width, heigth);
                xPrintControl.Width = xPrintColum.Width;
                xPrintControl.CollID = column;
                xPrintControl.Lines.Items.Add(text);
                xPrintControl.Engine = _Engine;
            }
            return xPrintControl;
        }
        public void AddColl(String column, String text)
        {
            AddColl(column, text, false);
        }
        public void AddLine(Int32 width)
        {
        }
        /// <summary>
        /// Unlike the column overload of AddControl, an unknown column adds nothing here. A known
        /// column yields a control at top 0 with the element's own height, drawn in a copy of the
        /// engine font that is either bold or regular.
        /// </summary>
        public void AddColl(String column, String text, bool bold)
        {

            PrintColl xPrintColum = Engine.Column(column);
            if (xPrintColum != null)
            {
                PrintControl xPrintControlSpec = new PrintControl();
                xPrintControlSpec.DrawFormat.Alignment = xPrintColum.Alignment;
                xPrintControlSpec.ClientRect = new Rectangle(xPrintColum.Left, 0, xPrintColum.Width, _Height);
                xPrintControlSpec.Width = xPrintColum.Width;
                xPrintControlSpec.CollID = column;
                xPrintControlSpec.Lines.Items.Add(text);
                xPrintControlSpec.Engine = _Engine;
                if(bold)
                    xPrintControlSpec.Font = new Font(_Engine.PrintFont, FontStyle.Bold);
                else
                    xPrintControlSpec.Font = new Font(_Engine.PrintFont, FontStyle.Regular);
                _PrintControls.Add(xPrintControlSpec);
            }
        }


        public void AddHeader(String buf)
        {
        }

        public void Draw(PrintEngine engine, Graphics graphics, Rectangle pageBounds)
        {
            // contentArea spans the full page width at Y, one font line high. Only its Left is
            // used, in the Type 1 branch.
            float height = engine.PrintFont.GetHeight(graphics);
            Rectangle contentArea = new Rectangle(pageBounds.Left, Y, (pageBounds.Right - pageBounds.Left), (int)height);

            if (_Type == 1)
            {
                if (engine.OptimizeEngine != null)
                {
                    // A 180-unit-wide box of the element's height is scaled to pixels and moved to
                    // Y and the page's left edge, less the margins. With Y 300, TopMargin 100,
                    // left edge 100, LeftMargin 100 and XPixPerMM 4, it becomes X 0, Y 200 and
                    // width 720.
                    Rectangle r = new Rectangle(0, 0, 180, this.Height);
                    r.Y = (int)(r.Y * Engine.YPixPerMM);
                    r.Y += Y;
                    r.Y -= (int)Engine.TopMargin;
                    r.X += contentArea.Left;
                    r.X -= (int)Engine.LeftMargin;
                    r.Width = (int)(r.Width * Engine.XPixPerMM);
                    r.Height = (int)(r.Height * Engine.YPixPerMM);
                    engine.OptimizeEngine.DrawResult(graphics, r, _MyIndex, engine.OptimizeEngine.DrawSetup);
                }
            }


            if (_Type == 0)
            {
                Rectangle Rect;

                foreach (PrintControl xPrintControl in _PrintControls)
                {
                    // Each control rectangle is scaled and then offset. With factors of 4, Y 200
                    // and page left 50, a ClientRect of (10,5,40,6) becomes (90,220,160,24) in
                    // pixels.
                    Rect = xPrintControl.ClientRect;
                    Rect.Y = (int)(Rect.Y * Engine.YPixPerMM);
                    Rect.Y += Y;
                    Rect.X = (int)(Rect.X * Engine.XPixPerMM);
                    Rect.X += pageBounds.Left;
                    Rect.Height = (int)(Rect.Height * Engine.YPixPerMM);
                    Rect.Width = (int)(Rect.Width * Engine.XPixPerMM);
                    
                    // Every string in Lines is drawn into the same Rect, and kinds that ignore the
                    // text paint once per string.
                    foreach (String str in xPrintControl.Lines.Items)
                    {
                        // A control without a font permanently takes the engine's print font.
                        if (xPrintControl.Font == null)
                            xPrintControl.Font = engine.PrintFont;


                        switch (xPrintControl.Type)
                        {
                            case PrintControlType.Graphic:
                                engine.OptimizeEngine.DrawResult(graphics, Rect, _MyIndex, engine.OptimizeEngine.DrawSetup);
                                break;
                            case PrintControlType.Text:
                                // Tokens are replaced on every draw, so the text shows values
                                // current at print time.
                                graphics.DrawString(engine.ReplaceTokens(str), xPrintControl.Font, engine.PrintBrush, Rect, xPrintControl.DrawFormat);
                                break;
                            case PrintControlType.Rect:
                                graphics.DrawRectangle(new Pen(Color.Black, 1f), Rect);
                                break;
                            // Each listed DrawType draws the same line along the rectangle's
                            // bottom edge; other values draw nothing.
                            case PrintControlType.BottomLine:
                                switch (xPrintControl.DrawType)
                                {
                                    case DrawType.Rect:
                                        graphics.DrawLine(new Pen(Color.Black, 1f), new Point(Rect.Left, Rect.Bottom), new Point(Rect.Right, Rect.Bottom));
                                        break;
                                    case DrawType.Left:
                                        graphics.DrawLine(new Pen(Color.Black, 1f), new Point(Rect.Left, Rect.Bottom), new Point(Rect.Right, Rect.Bottom));
                                        break;
                                    case DrawType.Right:
                                        graphics.DrawLine(new Pen(Color.Black, 1f), new Point(Rect.Left, Rect.Bottom), new Point(Rect.Right, Rect.Bottom));
                                        break;
                                    case DrawType.Both:
                                        graphics.DrawLine(new Pen(Color.Black, 1f), new Point(Rect.Left, Rect.Bottom), new Point(Rect.Right, Rect.Bottom));
                                        break;
                                }
                                break;
                            case PrintControlType.Arrow:
                                // This changes the control's own format, so the Near alignment
                                // persists after the draw.
                                xPrintControl.DrawFormat.Alignment = StringAlignment.Near;
                                if (xPrintControl.DrawFormat.FormatFlags == StringFormatFlags.DirectionVertical)
                                {
                                    SizeF txtsize = graphics.MeasureString(engine.ReplaceTokens(str), xPrintControl.Font, Rect.Width, xPrintControl.DrawFormat);
                                    // Half of the height the text leaves free becomes the length
                                    // of each shaft. With a 200-pixel-high Rect and 40-pixel-high
                                    // text, the offset is 80, so the shafts run 80 pixels in from
                                    // the top and bottom.
                                    int offset = (int)((Rect.Height - txtsize.Height) / 2);
                                    int offset1 = (int)(txtsize.Width) / 2;

                                    // Each arrowhead is a closed outline 30 pixels long and 16
                                    // wide, notched 10 pixels in from the tip, on the rectangle's
                                    // vertical centre line.
                                    Point[] apt1 = { new Point(Rect.Left + (Rect.Right - Rect.Left) / 2, Rect.Top), new Point(Rect.Left - 8 + (Rect.Right - Rect.Left) / 2, Rect.Top + 30), new Point(Rect.Left + (Rect.Right - Rect.Left) / 2, Rect.Top + 10), new Point(Rect.Left + 8 + (Rect.Right - Rect.Left) / 2, Rect.Top + 30), new Point(Rect.Left + (Rect.Right - Rect.Left) / 2, Rect.Top) };
                                    graphics.DrawLines(new Pen(Color.Black, 3.0F), apt1);

                                    Point[] apt2 = { new Point(Rect.Left + (Rect.Right - Rect.Left) / 2, Rect.Bottom), new Point(Rect.Left - 8 + (Rect.Right - Rect.Left) / 2, Rect.Bottom - 30), new Point(Rect.Left + (Rect.Right - Rect.Left) / 2, Rect.Bottom - 10), new Point(Rect.Left + 8 + (Rect.Right - Rect.Left) / 2, Rect.Bottom - 30), new Point(Rect.Left + (Rect.Right - Rect.Left) / 2, Rect.Bottom) };
                                    graphics.DrawLines(new Pen(Color.Black, 3.0F), apt2);

                                    Point[] apt3 = { new Point(Rect.Left + (Rect.Right - Rect.Left) / 2, Rect.Top), new Point(Rect.Left + (Rect.Right - Rect.Left) / 2, Rect.Top + offset) };
                                    graphics.DrawLines(new Pen(Color.Black, 3.0F), apt3);

                                    Point[] apt4 = { new Point(Rect.Left + (Rect.Right - Rect.Left) / 2, Rect.Bottom), new Point(Rect.Left + (Rect.Right - Rect.Left) / 2, Rect.Bottom - offset) };
                                    graphics.DrawLines(new Pen(Color.Black, 3.0F), apt4);

                                    // The text starts at the end of the upper shaft, shifted left
                                    // by half its width to centre it.
                                    graphics.DrawString(engine.ReplaceTokens(str), xPrintControl.Font, engine.PrintBrush, new Point(Rect.Left - offset1 + (Rect.Right - Rect.Left) / 2, Rect.Top + offset), xPrintControl.DrawFormat);
                                }
                                else
                                {
                                    SizeF txtsize = graphics.MeasureString(engine.ReplaceTokens(str), xPrintControl.Font, Rect.Width, xPrintControl.DrawFormat);
                                    // Horizontal twin of the vertical case: the free width sets
                                    // the shaft length, and the text is raised by half its height
                                    // to centre it on the middle line.
                                    int offset = (int)((Rect.Width - txtsize.Width) / 2);
                                    int offset1 = (int)(txtsize.Height) / 2;

                                    Point[] apt1 = { new Point(Rect.Left, Rect.Top + (Rect.Bottom - Rect.Top) / 2), new Point(Rect.Left + 30, Rect.Top - 8 + (Rect.Bottom - Rect.Top) / 2), new Point(Rect.Left + 10, Rect.Top + (Rect.Bottom - Rect.Top) / 2), new Point(Rect.Left + 30, Rect.Top + 8 + (Rect.Bottom - Rect.Top) / 2), new Point(Rect.Left, Rect.Top + (Rect.Bottom - Rect.Top) / 2) };
                                    graphics.DrawLines(new Pen(Color.Black, 3.0F), apt1);

                                    Point[] apt2 = { new Point(Rect.Right, Rect.Top + (Rect.Bottom - Rect.Top) / 2), new Point(Rect.Right - 30, Rect.Top - 8 + (Rect.Bottom - Rect.Top) / 2), new Point(Rect.Right - 10, Rect.Top + (Rect.Bottom - Rect.Top) / 2), new Point(Rect.Right - 30, Rect.Top + 8 + (Rect.Bottom - Rect.Top) / 2), new Point(Rect.Right, Rect.Top + (Rect.Bottom - Rect.Top) / 2) };
                                    graphics.DrawLines(new Pen(Color.Black, 3.0F), apt2);

                                    Point[] apt3 = { new Point(Rect.Left, Rect.Top + (Rect.Bottom - Rect.Top) / 2), new Point(Rect.Left + offset, Rect.Top + (Rect.Bottom - Rect.Top) / 2) };
                                    graphics.DrawLines(new Pen(Color.Black, 3.0F), apt3);

                                    Point[] apt4 = { new Point(Rect.Right, Rect.Top + (Rect.Bottom - Rect.Top) / 2), new Point(Rect.Right - offset, Rect.Top + (Rect.Bottom - Rect.Top) / 2) };
                                    graphics.DrawLines(new Pen(Color.Black, 3.0F), apt4);

                                    graphics.DrawString(engine.ReplaceTokens(str), xPrintControl.Font, engine.PrintBrush, new Point(Rect.Left + offset, Rect.Top + (Rect.Bottom - Rect.Top) / 2 - offset1), xPrintControl.DrawFormat);
                                }
                                break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Occupies exactly one line of the engine font. It draws at the bounds' left edge and at the
    /// given yPos.
    /// </summary>
    public class PrintPrimitiveText : IPrintPrimitive
    {
        public string Text;
        public PrintPrimitiveText(string buf)
        {
            Text = buf;
        }
        public float CalculateHeight(PrintEngine engine, Graphics graphics)
        {
            return engine.PrintFont.GetHeight(graphics);
        }
        public void Draw(PrintEngine engine, float yPos, Graphics graphics, Rectangle elementBounds)
        {
            graphics.DrawString(engine.ReplaceTokens(Text), engine.PrintFont, engine.PrintBrush, elementBounds.Left, yPos, new StringFormat());
        }
    }

    /// <summary>
    /// Its height is that of its own rectangle, and it draws at that rectangle's corner. The yPos
    /// and elementBounds arguments do not affect where it is drawn.
    /// </summary>
    public class PrintPrimitiveField : IPrintPrimitive
    {
        public string Text;
        private Rectangle Rect;
        public PrintPrimitiveField(Rectangle rect, string buf)
        {
            Text = buf;
            Rect = rect;
        }
        public float CalculateHeight(PrintEngine engine, Graphics graphics)
        {
            return Rect.Height;
        }
        public void Draw(PrintEngine engine, float yPos, Graphics graphics, Rectangle elementBounds)
        {
            graphics.DrawString(engine.ReplaceTokens(Text), engine.PrintFont, engine.PrintBrush, Rect.Left, Rect.Top, new StringFormat());
        }
    }

    /// <summary>
    /// Reports a fixed height of 100 regardless of the plan's content.
    /// </summary>
    public class PrintPrimitiveCuttingPlan : IPrintPrimitive
    {
        public OptimizeBuffer CuttingPlan;
        public PrintPrimitiveCuttingPlan(OptimizeBuffer Plan)
        {
            CuttingPlan = Plan;
        }
        public float CalculateHeight(PrintEngine engine, Graphics graphics)
        {
            return 100.0f;
        }
        public void Draw(PrintEngine engine, float yPos, Graphics graphics, Rectangle elementBounds)
        {
            DrawSetup xDrawSetup = new DrawSetup();
            // The engine's DrawSetup is copied onto the plan. The draw call itself receives a new
            // DrawSetup whose GrayScale is set when the page settings are not colour.
            CuttingPlan.DrawSetup = engine.OptimizeEngine.DrawSetup;
            xDrawSetup.GrayScale = !engine.DefaultPageSettings.Color;
            CuttingPlan.DrawOptimizeBuffer(graphics, elementBounds, false, xDrawSetup);
        }
    }
}
