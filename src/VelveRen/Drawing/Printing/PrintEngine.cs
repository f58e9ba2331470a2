/*
 * Lays out and prints a document made of header and body sections through the .NET PrintDocument
 * pipeline. PrintEngine owns three PrintElements lists and a column list. Its constructors create
 * these lists and can add a standard header whose text carries tokens that ReplaceTokens fills
 * with page number, document name, company and date. The preview and print dialogs drive the
 * overridden OnBeginPrint, which resets the page counter and body index, and then OnPrintPage once
 * per page. Each page sets pixel units, derives pixels per millimetre from the DPI, draws every
 * header section, then draws body sections from where the previous page stopped until the next one
 * would pass the bottom margin.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;






namespace VelveRen.Drawing.Printing
{
    public class PrintEngine : PrintDocument
    {

        /// <summary>
        /// Holds any caller-supplied object; nothing shown here reads it.
        /// </summary>
        private object _Info;
        public object Info
        {
            get { return _Info; }
            set { _Info = value; }
        }


        /// <summary>
        /// Public field that PrintPrimitiveRule builds its pen from; it defaults to black.
        /// </summary>
        public Brush PrintBrush = Brushes.Black;

        #region Properties
        /// <summary>
        /// Overwritten on every page by DrawPage from the printer's hard margin, so any value set
        /// beforehand is replaced once a page is drawn.
        /// </summary>
        private float _LeftMargin;
        public float LeftMargin
        {
            get { return _LeftMargin; }
            set { _LeftMargin = value; }
        }

        private float _TopMargin;
        public float TopMargin
        {
            get { return _TopMargin; }
            set { _TopMargin = value; }
        }

        private bool _NoBounds;
        public bool NoBounds
        {
            get { return _NoBounds; }
            set { _NoBounds = value; }
        }

        #region hundreds
        private float xPixeloffset;
        public float XPixeloffset
        {
            get { return xPixeloffset; }
            set { xPixeloffset = value; }
        }



        /// <summary>
        /// Device pixels per millimetre horizontally. It stays zero until DrawPage sets it from
        /// DpiX, so the pixel conversions below return 0 before the first page; at 600 dpi it is
        /// 600 / 25.4 ≈ 23.62.
        /// </summary>
        private float _xPixPerMM;
        public float XPixPerMM
        {
            get { return _xPixPerMM; }
            set { _xPixPerMM = value; }
        }


        private float _yPixPerMM;
        public float YPixPerMM
        {
            get { return _yPixPerMM; }
            set { _yPixPerMM = value; }
        }

        private string _Description;
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        /// <summary>
        /// MM to 1/100"
        /// </summary>
        public int MM2HundrethsOfInch(int mm)
        {

            // 3.9370077 hundredths of an inch per millimetre; 10 mm gives 39.37, which the cast
            // truncates to 39.
            float mm2inch = 3.9370077f;
            return (int)(mm * mm2inch);
        }

        /// <summary>
        /// 1/100" to MM
        /// </summary>
        public int HundrethsOfInch2MM(int HundrethsOfInch)
        {
            // Division reverses MM2HundrethsOfInch and truncates: 100 hundredths gives 25.4,
            // returned as 25.
            float mm2inch = 3.9370077f;
            return (int)(HundrethsOfInch / mm2inch);
        }

        /// <summary>
        /// 1/100" to X Pix per MM
        /// </summary>
        public int HundrethsOfInch2xPixPerMM(int HundrethsOfInch)
        {
            // Converts to millimetres, then multiplies by pixels per mm, so the result is device
            // pixels: at 600 dpi, 100 hundredths → 25.4 mm → 600 pixels. Truncation happens only
            // once, at the end.
            float mm2inch = 3.9370077f;
            return (int)(HundrethsOfInch / mm2inch * _xPixPerMM);
        }
        /// <summary>
        /// 1/100" to X Pix per MM
        /// </summary>
        public int HundrethsOfInch2xPixPerMM(float HundrethsOfInch)
        {
            // Same as the int overload, but a fractional input such as a float hard margin is not
            // truncated before the conversion.
            float mm2inch = 3.9370077f;
            return (int)(HundrethsOfInch / mm2inch * _xPixPerMM);
        }
        /// <summary>
        /// 1/100" to Y Pix per MM
        /// </summary>
        public int HundrethsOfInch2yPixPerMM(int HundrethsOfInch)
        {
            // Vertical counterpart using _yPixPerMM, which DrawPage sets from DpiY, so each axis
            // scales by its own resolution.
            float mm2inch = 3.9370077f;
            return (int)(HundrethsOfInch / mm2inch * _yPixPerMM);
        }
        /// <summary>
        /// 1/100" to Y Pix per MM
        /// </summary>
        public int HundrethsOfInch2yPixPerMM(float HundrethsOfInch)
        {
            float mm2inch = 3.9370077f;
            return (int)(HundrethsOfInch / mm2inch * _yPixPerMM);
        }
        #endregion

        private OptimizeEngine _OptimizeEngine;
        public OptimizeEngine OptimizeEngine
        {
            get { return _OptimizeEngine; }
            set { _OptimizeEngine = value; }
        }

        /// <summary>
        /// Set by DrawPage to the graphics of the page being drawn. On the Mono path that graphics
        /// belongs to a bitmap and is disposed when the page ends.
        /// </summary>
        private Graphics _Graph;
        public Graphics Graph
        {
            get { return _Graph; }
            set { _Graph = value; }
        }

        /// <summary>
        /// Base font for header text. The bold document-name line is derived from it, so it must be
        /// set before InitHeaders runs.
        /// </summary>
        private Font _PrintFont;
        public Font PrintFont
        {
            get { return _PrintFont; }
            set { _PrintFont = value; }
        }

        private PrintColls _PrintColls;
        public PrintColls PrintColls
        {
            get { return _PrintColls; }
            set { _PrintColls = value; }
        }

        /// <summary>
        /// Sections drawn one below another at the top of every page, before any body section.
        /// </summary>
        private PrintElements _Headers;
        public PrintElements Headers
        {
            get { return _Headers; }
            set { _Headers = value; }
        }

        private PrintElements _Footers;
        public PrintElements Footers
        {
            get { return _Footers; }
            set { _Footers = value; }
        }

        /// <summary>
        /// Sections printed in order across pages; _printIndex records how far printing has got.
        /// </summary>
        private PrintElements _Bodys;
        public PrintElements Bodys
        {
            get { return _Bodys; }
            set { _Bodys = value; }
        }

        #endregion

        #region Constructors
        public PrintEngine()
        {
            // InitEngine must come first, because InitHeaders adds to _Headers, which is null
            // until then.
            InitEngine();
            _PrintFont = new Font("Arial", 8);

            //Als er van de super-class PrintDocument geprint wordt, is dit altijd de standaard header.
            InitHeaders();

        }

        public PrintEngine(Font font)
        {
            InitEngine();
            _PrintFont = font;
            // A null font falls back to 8-point Arial, so InitHeaders can always derive its bold
            // font.
            if (_PrintFont == null)
                _PrintFont = new Font("Arial", 8);

            //Als er van de super-class PrintDocument geprint wordt, is dit altijd de standaard header.
            InitHeaders();
        }

        public PrintEngine(bool header)
        {
            InitEngine();
            _PrintFont = new Font("Arial", 8);

            // With false, the engine starts with no header sections, and callers add their own
            // through Headers.
            if (header)
            {
                //Als er van de super-class PrintDocument geprint wordt, is dit altijd de standaard header.
                InitHeaders();
            }

        }

        public PrintEngine(bool header, Font font)
        {
            InitEngine();
            _PrintFont = font;
            if (_PrintFont == null)
                _PrintFont = new Font("Arial", 8);

            if (header)
            {
                //Als er van de super-class PrintDocument geprint wordt, is dit altijd de standaard header.
                InitHeaders();
            }
        }
        #endregion

        private void InitHeaders()
        {

            // CreateSection adds the section to Headers and binds it to this engine in one step.
            PrintElement element = _Headers.CreateSection();
            // Height is in millimetres, since DrawPage multiplies it by pixels per mm, so this
            // header reserves 40 mm at the top of each page.
            element.Height = 40;
            // The bracketed tokens are the ones ReplaceTokens substitutes. Only the document-name
            // line uses a bold version of the engine font.
            element.AddControl("[documentname]", new Rectangle(0, 0, 60, 5), StringAlignment.Near, new Font(_PrintFont, FontStyle.Bold));
            element.AddControl("[company]", new Rectangle(0, 5, 70, 5), StringAlignment.Near);
            // "Datum" and "Pagina" are literal label text; only the bracketed parts are replaced.
            element.AddControl("Datum : [date]", new Rectangle(140, 0, 35, 5), StringAlignment.Near);
            element.AddControl("Pagina : [pagecount]", new Rectangle(140, 5, 35, 5), StringAlignment.Near);
        }


        private void InitEngine()
        {
            // Each list receives this engine, so sections made through its CreateSection carry it.
            _Headers = new PrintElements(this);
            _Footers = new PrintElements(this);
            _Bodys = new PrintElements(this);
            _PrintColls = new PrintColls();
        }

        private string _Companyname;
        public string CompanyName
        {
            get { return _Companyname; }
            set { _Companyname = value; }

        }

        public string ReplaceTokens(string buf)
        {

            // A null input yields an empty string rather than null.
            if (buf != null)
            {
                string buffer = buf;
                // DrawPage increments _pageNum before drawing headers, so the first page shows
                // "1".
                string page = _pageNum.ToString();
                string docname = DocumentName.ToString();
                // If CompanyName was never set this is null, and string.Replace with a null
                // replacement removes "[company]" entirely.
                string company = _Companyname;
                DateTime mydate = System.DateTime.Now;
                // "d" is the short date pattern of the current culture, taken at the moment of the
                // call.
                string date = mydate.ToString("d");

                // Each token is replaced wherever it appears in the text, not only at its first
                // occurrence.
                buffer = buffer.Replace("[pagecount]", page);
                buffer = buffer.Replace("[documentname]", docname);
                buffer = buffer.Replace("[company]", company);
                buffer = buffer.Replace("[date]", date);

                return buffer;
            }
            return "";
        }

        private int _pageNum;
        public int PageNum
        {
            get { return _pageNum; }
            set { _pageNum = value; }
        }


        public PrintColl Column(string name)
        {
            // Linear search using ordinal, case-sensitive string equality. The first column with a
            // matching ID wins, and null means no match.
            foreach (PrintColl coll in this.PrintColls.Items)
            {
                if (coll.ID == name)
                {
                    return coll;
                }
            }
            return null;
        }


        #region Commands

        public void ShowPreview()
        {
            // The preview dialog runs the full print cycle on this document, so OnBeginPrint and
            // OnPrintPage run for each page it renders. The using block disposes the dialog
            // afterwards.
            using (System.Windows.Forms.PrintPreviewDialog dialog = new System.Windows.Forms.PrintPreviewDialog())
            {
                dialog.Document = this;
                dialog.ShowDialog();
            }
        }
        public void ShowPageSettings()
        {


            PageSetupDialog dlg = new PageSetupDialog();

            // Shows margins in millimetres on metric systems and converts them back to hundredths
            // of an inch.
            dlg.EnableMetric = true;
            dlg.PageSettings = DefaultPageSettings;
            dlg.PrinterSettings = PrinterSettings;
            // Only an OK result copies the dialog's page settings back.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DefaultPageSettings = dlg.PageSettings;
            }



        }



        public void ShowPrintDialog()
        {

            PageSetupDialog dlg = new PageSetupDialog();

            dlg.EnableMetric = true;
            dlg.PageSettings = DefaultPageSettings;
            dlg.PrinterSettings = PrinterSettings;

            DefaultPageSettings = dlg.PageSettings;


            System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog();
            // Selects the newer style of the Windows print dialog.
            dialog.UseEXDialog = true;
            dialog.Document = this;
            DialogResult dialogResult = dialog.ShowDialog();
            // On OK the chosen printer settings are kept and printing starts; cancelling prints
            // nothing.
            if (dialogResult == DialogResult.OK)
            {
                PrinterSettings = dialog.PrinterSettings;
                this.Print();
            }

        }

        #endregion


        /// <summary>
        /// Index of the next body section to print. It keeps its value between OnPrintPage calls,
        /// which is how a long body continues on the next page.
        /// </summary>
        int _printIndex = 0;



        #region Events overridden

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // Reset here so each new print or preview starts at page 1 with the first body
            // section. Without this, a second preview would continue past the last section and
            // print no body.
            _pageNum = 0;
            _printIndex = 0;
        }

        /// <summary>
        /// Same result as HundrethsOfInch2xPixPerMM, computed as 0.254 mm per hundredth times
        /// pixels per mm: at 600 dpi, 100 → 600.
        /// </summary>
        public int XMarginToPixels(int margin)
        {
            return (int)(margin * 0.254f * XPixPerMM);
        }
        public int YMarginToPixels(int margin)
        {
            return (int)(margin * 0.254f * YPixPerMM);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            // Mono's printer graphics place text in points whatever the page unit, so there a
            // printed page is drawn into a 300 dpi image first; the preview draws directly.
            if (Type.GetType("Mono.Runtime") == null || PrintController.IsPreview)
            {
                DrawPage(e);
                return;
            }
            // PageBounds is in hundredths of an inch, so three times it gives pixels at 300 dpi. A
            // Letter page of 850 × 1100 gives a 2550 × 3300 image.
            using (Bitmap page = new Bitmap(e.PageBounds.Width * 3, e.PageBounds.Height * 3))
            {
                using (Graphics graphics = Graphics.FromImage(page))
                {
                    // laid out at the image graphics' own resolution, then scaled up to 300 dpi
                    graphics.ScaleTransform(300 / graphics.DpiX, 300 / graphics.DpiY);
                    // A new bitmap starts transparent; filling it white keeps unprinted areas
                    // white when the image is drawn onto the page.
                    graphics.Clear(Color.White);
                    // New event args carry the bitmap graphics with the original bounds and
                    // settings, so DrawPage runs the same way on both paths.
                    PrintPageEventArgs pageArgs = new PrintPageEventArgs(graphics, e.MarginBounds, e.PageBounds, e.PageSettings);
                    DrawPage(pageArgs);
                    // HasMorePages must be copied back, or the framework would stop after this
                    // page.
                    e.HasMorePages = pageArgs.HasMorePages;
                }
                // Scales the 300 dpi image into the page bounds of the printer graphics.
                e.Graphics.DrawImage(page, e.PageBounds);
            }
        }

        private void DrawPage(PrintPageEventArgs e)
        {
            // Pixel units make every later coordinate a device pixel, which matches the pixel
            // conversions below.
            e.Graphics.PageUnit = GraphicsUnit.Pixel;
            Graph = e.Graphics;

            // HardMarginX/Y are in hundredths of an inch; times DPI over 100 gives device pixels,
            // and the further division by 25.4 scales that down again.
            _LeftMargin = (float)((PrinterSettings.DefaultPageSettings.HardMarginX * e.Graphics.DpiX / 100.0) / 25.4f);
            _TopMargin = (float)((PrinterSettings.DefaultPageSettings.HardMarginY * e.Graphics.DpiY / 100.0) / 25.4f);

            // Pixels per millimetre on each axis (600 dpi gives about 23.62). These must be set
            // before the conversion calls below, which would otherwise use the previous page's
            // value or zero.
            _xPixPerMM = e.Graphics.DpiX / 25.4f;
            _yPixPerMM = e.Graphics.DpiY / 25.4f;

            //Do body printing
            Rectangle elementBounds = new Rectangle();

            // The margin rectangle is shifted by the hard margin, so coordinates are measured from
            // the printable area's corner. At 600 dpi, a 100-hundredth left margin with a
            // 25-hundredth hard margin gives 600 − 150 = 450 pixels. The hard margin comes from
            // the printer's default page settings, not from e.PageSettings.
            elementBounds.X = HundrethsOfInch2xPixPerMM(e.MarginBounds.Left) - HundrethsOfInch2xPixPerMM(PrinterSettings.DefaultPageSettings.HardMarginX);
            elementBounds.Y = HundrethsOfInch2yPixPerMM(e.MarginBounds.Top) - HundrethsOfInch2yPixPerMM(PrinterSettings.DefaultPageSettings.HardMarginY);
            // Width and height are only converted; the hard margin shifts the rectangle but does
            // not shrink it.
            elementBounds.Width = HundrethsOfInch2xPixPerMM(e.MarginBounds.Width);
            elementBounds.Height = HundrethsOfInch2yPixPerMM(e.MarginBounds.Height);

            // Incremented before headers are drawn, so page tokens show the current page, starting
            // at 1.
            _pageNum++;
            // Headers start at the same top edge as elementBounds.Y.
            int y = HundrethsOfInch2yPixPerMM(e.MarginBounds.Top) - HundrethsOfInch2yPixPerMM(PrinterSettings.DefaultPageSettings.HardMarginY);
            foreach (PrintElement element in Headers.Items)
            {
                // Each header is placed directly below the previous one.
                element.Y = y;
                element.Draw(this, e.Graphics, elementBounds);
                // Header heights are in millimetres and are converted with the Y pixels-per-mm
                // factor, as in the body loop.
                y += (int)(element.Height * _yPixPerMM);
            }

            // The body starts where the headers ended.
            float y2 = y;
            int sectionsOnPage = 0;
            // The bottom limit is the bottom margin (MarginBounds.Bottom), less the hard margin as
            // for the top, so body sections stay within the printable area.
            int pYBottom = HundrethsOfInch2yPixPerMM(e.MarginBounds.Bottom) - HundrethsOfInch2yPixPerMM(PrinterSettings.DefaultPageSettings.HardMarginY);
            bool morePages = false;
            PrintElement section;
            float height;
            // Starts from _printIndex rather than zero, so a page resumes with the section that
            // did not fit on the previous page.
            for (; _printIndex < _Bodys.Items.Count; _printIndex++)
            {
                section = _Bodys.Items[_printIndex];
                // The cast truncates to whole pixels: 10 mm at 600 dpi gives 236 rather than
                // 236.2.
                height = (int)(section.Height * _yPixPerMM);
                // The sectionsOnPage check lets the first body section on a page print even when it
                // is taller than the space left. Without it a section that can never fit would end
                // every page without advancing _printIndex, and printing would never finish.
                if (y2 + height > pYBottom && sectionsOnPage != 0)
                {
                    // Breaking here leaves _printIndex on the section that did not fit. For
                    // example, with pYBottom 6000, y2 5800 and height 300, the total of 6100
                    // exceeds the limit, so that section opens the next page.
                    morePages = true;
                    break;
                }
                // Y is set before Draw, so the section draws at the running position.
                section.Y = (int)y2;
                section.Draw(this, e.Graphics, elementBounds);
                y2 += height;

                sectionsOnPage++;
            }
            // True only when a section was left over. When the loop runs out of sections, printing
            // stops after this page.
            e.HasMorePages = morePages;
        }
        #endregion

    }

    #region Print Elements
    /// <summary>
    /// Wraps a list of columns that Column() searches. The constructor creates an empty list, so
    /// Items is non-null unless it is replaced.
    /// </summary>
    public class PrintColls
    {
        private List<PrintColl> _Items;
        public List<PrintColl> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }
        public PrintColls()
        {
            _Items = new List<PrintColl>();
        }
    }

    /// <summary>
    /// Same wrapper pattern for strings; PrintControl uses it for its Lines.
    /// </summary>
    public class StringList
    {
        private List<string> _Items;
        public List<string> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        public StringList()
        {
            _Items = new List<string>();
        }
    }

    /// <summary>
    /// A list of sections that share one engine.
    /// </summary>
    public class PrintElements
    {
        private PrintEngine _Engine;
        public PrintEngine Engine
        {
            get { return _Engine; }
            set { _Engine = value; }
        }
        private List<PrintElement> _Items;
        public List<PrintElement> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        /// <summary>
        /// Without an engine, sections made by CreateSection get a null Engine.
        /// </summary>
        public PrintElements()
        {

            _Items = new List<PrintElement>();
        }

        public PrintElements(PrintEngine engine)
        {

            _Engine = engine;
            _Items = new List<PrintElement>();
        }

        /// <summary>
        /// Unlike CreateSection, Add leaves the item's Engine as it is.
        /// </summary>
        public void Add(PrintElement item)
        {
            this.Items.Add(item);
        }

        /// <summary>
        /// The new section is appended and also returned, so the caller can fill it in.
        /// </summary>
        public PrintElement CreateSection()
        {
            PrintElement newElement = new PrintElement();
            newElement.Engine = this._Engine;
            _Items.Add(newElement);

            return newElement;

        }
    }


    public class PrintPrimitiveRule : IPrintPrimitive
    {
        public PrintPrimitiveRule()
        {

        }

        /// <summary>
        /// Always reserves 5, whatever the engine or graphics.
        /// </summary>
        public float CalculateHeight(PrintEngine engine, Graphics graphics)
        {
            return 5;
        }


        public void Draw(PrintEngine engine, float yPos, Graphics graphics, Rectangle elementBounds)
        {
            // The pen is built from the engine's PrintBrush, is one unit wide and is disposed at
            // once. The line spans the full width of the bounds, 2 units below yPos.
            using (Pen p = new Pen(engine.PrintBrush, 1))
                graphics.DrawLine(p, elementBounds.Left, yPos + 2, elementBounds.Right, yPos + 2);
        }

    }

    public class ItemlistHeader : IPrintable
    {
        public string itemno;
        public string description;

        #region IPrintable Members

        public void Print(PrintElement element)
        {

        }

        #endregion

    }
    public class ItemlistLine : IPrintable
    {
        public string itemno;
        public string description;

        #region IPrintable Members

        public void Print(PrintElement element)
        {

        }

        #endregion
    }
    #endregion



    #region Print Collums
    /// <summary>
    /// A named column: ID is the key Column() matches, Left and Width place it, and Alignment sets
    /// how its text is aligned.
    /// </summary>
    public class PrintColl
    {
        private string _ID;
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private StringAlignment _Alignment;
        public StringAlignment Alignment
        {
            get { return _Alignment; }
            set { _Alignment = value; }
        }

        private int _Left;
        public int Left
        {
            get { return _Left; }
            set { _Left = value; }
        }

        private int _Width;
        public int Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        public PrintColl(string name, int left, int width, StringAlignment alignment)
        {
            _ID = name;
            _Left = left;
            _Width = width;
            _Alignment = alignment;
        }

        /// <summary>
        /// Copies the name, X position, width and alignment from a reporting column.
        /// </summary>
        public PrintColl(VelveRen.Reporting.Column column)
        {
            _ID = column.Name;
            _Left = column.X;
            _Width = column.Width;
            _Alignment = column.StringAlignment;
        }





    }
    #endregion




    #region PrintControl

    public class PrintControl
    {
        private PrintControlType _Type;
        private StringFormat _DrawFormat;
        private DrawType _DrawType;
        private Font _Font;
        private PrintEngine _Engine;
        private PrintElement _Element;
        private Rectangle _ClientRect;
        private int _Heigth;
        private int _Width;
        private StringList _Lines;
        private string _CollID;

        public PrintControlType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        public StringFormat DrawFormat
        {
            get { return _DrawFormat; }
            set { _DrawFormat = value; }
        }
        public DrawType DrawType
        {
            get { return _DrawType; }
            set { _DrawType = value; }
        }
        public Font Font
        {
            get { return _Font; }
            set { _Font = value; }
        }

        public PrintEngine Engine
        {
            get { return _Engine; }
            set { _Engine = value; }
        }
        public PrintElement Element
        {
            get { return _Element; }
            set { _Element = value; }
        }
        public Rectangle ClientRect
        {
            get { return _ClientRect; }
            set { _ClientRect = value; }
        }
        public int Heigth
        {
            get { return _Heigth; }
            set { _Heigth = value; }
        }
        public int Width
        {
            get { return _Width; }
            set { _Width = value; }
        }
        public StringList Lines
        {
            get { return _Lines; }
            set { _Lines = value; }
        }
        public string CollID
        {
            get { return _CollID; }
            set { _CollID = value; }
        }

        /// <summary>
        /// Defaults to a text control with an empty rectangle, no lines and near alignment. Each
        /// control gets its own StringFormat, so changing one control's alignment leaves the others
        /// alone.
        /// </summary>
        public PrintControl()
        {
            this._Type = PrintControlType.Text;
            this._ClientRect = new Rectangle();
            this._Lines = new StringList();
            this._DrawFormat = new StringFormat();
            _DrawFormat.Alignment = StringAlignment.Near;
        }
    }
    #endregion

    #region PrintControls

    public class PrintControls : System.Collections.Generic.List<PrintControl>
    {
        public PrintControls()
        {
        }

    }
    #endregion
}
