/*
 * Holds one optimization run for a single stock item, MainPart: the pieces still to place, the cut
 * pieces, the leftover pieces and the setup. Optimize trims the stock by the margin, picks the
 * first cut direction, resets score and waste, and hands the trimmed stock to Cut along with the
 * parts list and the cut list. AddMaxPart works out how many copies of a requested piece could
 * come out of the stock and queues them in Parts. DrawOptimizeBuffer renders the stock, cut pieces
 * and leftovers to a Graphics, treating sizes as millimetres. Compress gathers the cut pieces into
 * CompressedParts. MainPart must be assigned before any of these run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Data.Linq;
using System.Linq;


namespace VelveRen
{
    public class OptimizeBuffer
    {
        /// <summary>
        /// XmlIgnore keeps the XmlSerializer from writing this field. Of the data members, only
        /// MainPart, Info, CutMaterial and UsableMaterial are written under their given element
        /// names, and CompressedParts under its default name.
        /// </summary>
        [XmlIgnore]
        public DrawSetup DrawSetup;
        public event OptimizeHandler OptimizeDone;
        /// <summary>
        /// Pieces produced by a run. Optimize clears its items before each run and passes them to
        /// Cut. Compress and DrawOptimizeBuffer read it afterwards.
        /// </summary>
        private Parts FCutMaterial;
        /// <summary>
        /// Leftover pieces. DrawOptimizeBuffer draws each in red when its Waste flag is set and in
        /// green otherwise.
        /// </summary>
        private List<Part> FUsableMaterial;
        /// <summary>
        /// Built in the constructor with this buffer as owner. Its Setup is set from _Setup only
        /// there.
        /// </summary>
        private Parts _Parts;
        private Parts _UsedMaterial;
        private Parts _CompressedParts;

        /// <summary>
        /// Filled by Compress from the cut pieces.
        /// </summary>
        public Parts CompressedParts
        {
            get { return _CompressedParts; }
            set { _CompressedParts = value; }
        }
        private WorkSheetItem _MainPart;

        [XmlElement("Main_Item")]
        public WorkSheetItem MainPart
        {
            get { return _MainPart; }
            set { _MainPart = value; }
        }
        /// <summary>
        /// Set to 0 at the start of each Optimize call.
        /// </summary>
        private float FScore;
        /// <summary>
        /// Copied from MainPart.Surface when Optimize starts.
        /// </summary>
        private decimal _Surface;
        private int FJobIndex;
        /// <summary>
        /// Set to 100 at the start of each Optimize call.
        /// </summary>
        private decimal _WastePercentage;

        [XmlIgnore]
        public CutDirection CurrCutDirection
        {
            get { return _CurrCutDirection; }
            set { _CurrCutDirection = value; }
        }
        private CutDirection _CurrCutDirection;
        private Part CurrPart;
        private OptimizeInfo _Info;

        [XmlElement("Info")]
        public OptimizeInfo Info
        {
            get { return _Info; }
            set { _Info = value; }
        }
        private OptimizeSetup _Setup;

        [XmlIgnore]
        public OptimizeSetup Setup
        {
            get { return _Setup; }
            set { _Setup = value; }
        }
        [XmlIgnore]
        public Parts Parts
        {
            get { return _Parts; }
            set { _Parts = value; }
        }

        [XmlElement("Cut_Material")]
        public Parts CutMaterial
        {
            get { return FCutMaterial; }
            set { FCutMaterial = value; }
        }

        [XmlElement("Usable_Material")]
        public List<Part> UsableMaterial
        {
            get { return FUsableMaterial; }
            set { FUsableMaterial = value; }
        }

        [XmlIgnore]
        public decimal WastePercentage
        {
            get { return _WastePercentage; }
            set { _WastePercentage = value; }
        }

        [XmlIgnore]
        public float Score
        {
            get { return FScore; }
            set { FScore = value; }
        }

        [XmlIgnore]
        public decimal Surface
        {
            get { return _Surface; }
            set { _Surface = value; }
        }

        [XmlIgnore]
        public int JobIndex
        {
            get { return FJobIndex; }
            set { FJobIndex = value; }
        }

        /// <summary>
        /// Clears the target first, so repeated calls do not add the same pieces twice. Each cut
        /// piece has its own Heigth overwritten with the stock's, in place, before it is passed to
        /// Increment.
        /// </summary>
        public void Compress()
        {
            _CompressedParts.Items.Clear();
            foreach (Part P1 in this.CutMaterial.Items)
            {
                P1.Heigth = _MainPart.Heigth;
                _CompressedParts.Increment(P1);
            }

        }

     /// <summary>
     /// Every collection, the setup and the info object are created here, so the properties are
     /// non-null before deserialization or a run. MainPart stays null until assigned.
     /// </summary>
     public OptimizeBuffer()
        {
            FCutMaterial = new Parts();
            FUsableMaterial = new List<Part>();
            _Setup = new OptimizeSetup();
            _Parts = new Parts(this);
            _CompressedParts = new Parts();
            _Parts.Setup = _Setup;
            _Info = new OptimizeInfo();
            _UsedMaterial = new Parts();
            FJobIndex = 0;
        }
        public void DoWork()
        {
            Optimize();
        }
        public event Progress Progress;
        public event MaterialStart MaterialStart;
        public event MaterialEnd MaterialEnd;
        public event OptimizeError Error;
        /// <summary>
        /// Same drawing without centering.
        /// </summary>
        public void DrawOptimizeBuffer(System.Drawing.Graphics dest, Rectangle bounds, bool clipimage, DrawSetup drawsetup)
        {
            DrawOptimizeBuffer(dest, bounds, false, clipimage, drawsetup);
        }
        /// <summary>
        /// Scales the stock to fit bounds, then draws the stock outline, each cut piece with grain
        /// marks, an orientation arrow and a fitted label, and each leftover piece. With clipimage
        /// the drawing goes to a private bitmap that is copied to dest at the end. Otherwise it is
        /// drawn straight onto dest, offset by bounds.
        /// </summary>
        public void DrawOptimizeBuffer(System.Drawing.Graphics dest, Rectangle bounds, bool Center, bool clipimage, DrawSetup drawsetup)
        {
            System.Drawing.Graphics TargetGraphics;
            // The bitmap is sized to the bounds. For beams it is replaced by a strip maxbeamheigth
            // high, and the graphics are taken anew from that strip.
            Bitmap clipbitmap = new Bitmap(bounds.Width, bounds.Height);
            if (clipimage)
                TargetGraphics = System.Drawing.Graphics.FromImage(clipbitmap); 
            else
                TargetGraphics = dest;
            // Pixels per millimetre. For example, at 96 dpi this is 96 / 25.4, about 3.78.
            decimal dpimmx = (decimal)(TargetGraphics.DpiX / 25.4);
            decimal dpimmy = (decimal)(TargetGraphics.DpiY / 25.4);
            // Beams are drawn as a fixed strip 10 mm high in pixels, whatever their width. At 96
            // dpi, (int)(10 * 3.78) gives 37.
            int maxbeamheigth = (int)(10 * dpimmy);
            // The bounds-sized bitmap and its graphics are disposed before the strip bitmap
            // replaces them. That is why TargetGraphics is taken again here.
            if (this.MainPart.Type == PartType.Beam && clipimage)
            {
                TargetGraphics.Dispose();
                clipbitmap.Dispose();
                clipbitmap = new Bitmap(bounds.Width, maxbeamheigth);
                TargetGraphics = System.Drawing.Graphics.FromImage(clipbitmap);
            }
            int roundy = 0;
            int roundx = 0;
            int maxzoom = 1;
            // Finds the smallest whole divisor that makes both stock dimensions fit the bounds.
            // Example at 3.78 px/mm: a 2800 x 2070 stock is about 10583 x 7824 px. For 800 x 600
            // bounds, 10583/13 is still over 800, while 10583/14 is about 756 and 7824/14 is about
            // 559, so maxzoom is 14.
            for (; (decimal)this.MainPart.Length * dpimmx / maxzoom > bounds.Width || (decimal)this.MainPart.Width * dpimmy / maxzoom > bounds.Height; maxzoom++)
                ;
            StringFormat sf = new System.Drawing.StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Near;
            Rectangle optirect;
            // In clip mode the stock sits at the bitmap origin. Otherwise it starts at the bounds
            // corner.
            if (clipimage)
                optirect = new Rectangle((int)(0 / maxzoom), (int)(0 / maxzoom), (int)((decimal)this.MainPart.Length * dpimmx / maxzoom), (int)((decimal)this.MainPart.Width * dpimmy / maxzoom));
            else
                optirect = new Rectangle(bounds.X, bounds.Y, (int)((decimal)this.MainPart.Length * dpimmx / maxzoom), (int)((decimal)this.MainPart.Width * dpimmy / maxzoom));
            if (this.MainPart.Type == PartType.Beam)
                optirect.Height = maxbeamheigth;
            // roundx and roundy are only used when the clip bitmap is copied to dest, so centering
            // only affects clipped drawing. They are clamped to 0 when the stock is larger than
            // the bounds.
            if (Center)
            {
                roundy = (bounds.Height - optirect.Height) / 2;
                if (roundy < 0)
                    roundy = 0;
                roundx = (bounds.Width - optirect.Width) / 2;
                if (roundx < 0)
                    roundx = 0;
            }
            Pen mainpen = new Pen(Color.Black);
            mainpen.Width = 1;
            SolidBrush mainbrush = new SolidBrush(Color.White);
            TargetGraphics.FillRectangle(mainbrush, optirect);
            TargetGraphics.DrawRectangle(mainpen, optirect);

            // Cut pieces share a blue outline with a translucent blue fill (alpha 60). In
            // grayscale they get a black outline with a white fill.
            int penpixel = 0;
            mainpen.Color = Color.Blue;
            mainbrush.Color = Color.FromArgb(60, mainpen.Color);
            if (drawsetup.GrayScale)
            {
                mainpen.Color = Color.Black;
                mainbrush.Color = Color.White;
            }
            List<string> lines = new List<string>();
            string linedescription = "";
            foreach (Part cutpart in this.CutMaterial.Items)
            {
                // X is scaled in decimal before truncation. Y, width and height are truncated to
                // pixels first and then divided by maxzoom with integer division.
                optirect.X = (int)((decimal)cutpart.Left * dpimmx / maxzoom);
                optirect.Y = (int)((decimal)cutpart.Top * dpimmy) / maxzoom;
                optirect.Width = (int)((decimal)cutpart.Length * dpimmx) / maxzoom;
                optirect.Height = (int)((decimal)cutpart.Width * dpimmy) / maxzoom;
                // The clip bitmap starts at the origin; it is moved by bounds when it is copied.
                if (!clipimage)
                {
                    optirect.X += bounds.X;
                    optirect.Y += bounds.Y;
                }
                if (this.MainPart.Type == PartType.Beam)
                    optirect.Height = maxbeamheigth;
                TargetGraphics.FillRectangle(mainbrush, optirect);
                TargetGraphics.DrawRectangle(mainpen, optirect);

                Color prevcolor = mainpen.Color;
                linedescription = "";
                // penpixel is about 1 mm in pixels and sets every mark offset below. penpixel2 is
                // half of it and gives the arrowhead half-width.
                penpixel = (int)dpimmx;
                int penpixel2 = (int)(dpimmx / 2);
                mainpen.Color = Color.Blue;
                if (drawsetup.GrayScale)
                    mainpen.Color = Color.Black;
                // A turned piece gets six grain strokes (i from 0) and an unturned piece five (i
                // from 1), so the count shows the orientation.
                int from = 0;
                if (!cutpart.Turned)
                    from++;
                // Horizontal grain draws strokes 2 mm long, stacked 1 mm apart, starting 2 mm in
                // from the top-left corner. Vertical grain draws the same strokes standing side by
                // side. A stock with no grain gets no strokes.
                if (this.MainPart.Structure == Directions.Horizontal)
                    for (int i = from; i < 6; i++)
                        TargetGraphics.DrawLine(mainpen, optirect.Left + penpixel * 2, optirect.Top + penpixel * 2 + i * penpixel, optirect.Left + penpixel * 4, optirect.Top + penpixel * 2 + i * penpixel);
                if (this.MainPart.Structure == Directions.Vertical)
                    for (int i = from; i < 6; i++)
                        TargetGraphics.DrawLine(mainpen, optirect.Left + penpixel * 2 + i * penpixel, optirect.Top + penpixel * 2, optirect.Left + penpixel * 2 + i * penpixel, optirect.Top + penpixel * 4);
                mainpen.Color = Color.Black;
                // A turned piece gets a vertical double-headed arrow, scaled by the vertical
                // resolution. It runs from 2 mm below the top to a third of the height minus 1 mm.
                // Each head is a closed triangle, since its first point is repeated as its last.
                if (cutpart.Turned)
                {
                    penpixel = (int)dpimmy;
                    int arrowlength = optirect.Height / 3 - penpixel;
                    TargetGraphics.DrawLine(mainpen, optirect.Left + penpixel * 2, optirect.Top + penpixel * 2, optirect.Left + penpixel * 2, optirect.Top + arrowlength);
                    Point[] pt = new Point[4];
                    pt[0] = new Point(optirect.Left + penpixel * 2, optirect.Top + penpixel);
                    pt[1] = new Point(optirect.Left + penpixel * 2 - penpixel2, optirect.Top + penpixel * 2);
                    pt[2] = new Point(optirect.Left + penpixel * 2 + penpixel2, optirect.Top + penpixel * 2);
                    pt[3] = new Point(optirect.Left + penpixel * 2, optirect.Top + penpixel);
                    TargetGraphics.DrawLines(mainpen, pt);
                    Point[] pt2 = new Point[4];
                    pt2[0] = new Point(optirect.Left + penpixel * 2, optirect.Top + arrowlength + penpixel);
                    pt2[1] = new Point(optirect.Left + penpixel * 2 - penpixel2, optirect.Top + arrowlength);
                    pt2[2] = new Point(optirect.Left + penpixel * 2 + penpixel2, optirect.Top + arrowlength);
                    pt2[3] = new Point(optirect.Left + penpixel * 2, optirect.Top + arrowlength + penpixel);
                    TargetGraphics.DrawLines(mainpen, pt2);
                }
                else
                {
                    // An unturned piece gets the arrow horizontally along its length. For example,
                    // a 300 px wide rectangle with penpixel 3 gives arrowlength 97.
                    int arrowlength = optirect.Width / 3 - penpixel;
                    TargetGraphics.DrawLine(mainpen, optirect.Left + penpixel * 2, optirect.Top + penpixel * 2, optirect.Left + arrowlength, optirect.Top + penpixel * 2);
                    Point[] pt = new Point[4];
                    pt[0] = new Point(optirect.Left + penpixel, optirect.Top + penpixel * 2);
                    pt[1] = new Point(optirect.Left + penpixel * 2, optirect.Top + penpixel * 2 + penpixel2);
                    pt[2] = new Point(optirect.Left + penpixel * 2, optirect.Top + penpixel * 2 - penpixel2);
                    pt[3] = new Point(optirect.Left + penpixel, optirect.Top + penpixel * 2);
                    TargetGraphics.DrawLines(mainpen, pt);
                    Point[] pt2 = new Point[4];
                    pt2[0] = new Point(optirect.Left + arrowlength + penpixel, optirect.Top + penpixel * 2);
                    pt2[1] = new Point(optirect.Left + arrowlength, optirect.Top + penpixel * 2 + penpixel2);
                    pt2[2] = new Point(optirect.Left + arrowlength, optirect.Top + penpixel * 2 - penpixel2);
                    pt2[3] = new Point(optirect.Left + arrowlength + penpixel, optirect.Top + penpixel * 2);
                    TargetGraphics.DrawLines(mainpen, pt2);
                }
                // Restores the piece pen colour so the next rectangle's outline matches the fill.
                mainpen.Color = prevcolor;

                lines.Clear();
                linedescription = "";
                // A turned panel part shows width before length, so the label follows the stock
                // and not the part's own axes; beams show length only.
                if (cutpart.Turned)
                {
                    if (cutpart.Type == PartType.Panel)
                        linedescription = cutpart.Width + " x " + cutpart.Length;
                    else
                        linedescription = (cutpart.Length).ToString();
                }
                else
                {
                    if (cutpart.Type == PartType.Beam)
                        linedescription = (cutpart.Length).ToString();
                    else
                        linedescription = cutpart.Length + " x " + cutpart.Width;
                }
                lines.Add(linedescription);
                // Each detail adds a line of quantity and description under the size line.
                if (!drawsetup.HidePartsDescriptions)
                    foreach (ItemDetail itemdet in cutpart.Details.Items)
                        lines.Add(itemdet.Quantity + "/" + itemdet.Description);
                if (lines.Count > 0)
                {
                    // Joins the lines with CRLF so DrawString breaks them onto separate rows.
                    string multilines = string.Empty;
                    if (lines.Count > 0)
                        foreach (string item in lines)
                        {
                            if (multilines != string.Empty)
                                multilines = multilines + "\r\n";
                            multilines = multilines + item;
                        }
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;

                    // Starts at 10 pt Verdana and shrinks one point at a time until every
                    // character fits the piece rectangle. The first out value of MeasureString is
                    // the count of characters that fit in the layout size. The loop stops at 4 pt
                    // even if the text still does not fit, and DrawString then clips it to the
                    // rectangle.
                    int fontsize = 10;
                    int charactersremaining = 0;
                    int linesfilled = 0;
                    TargetGraphics.MeasureString(multilines, new Font("Verdana", fontsize), optirect.Size, format, out charactersremaining, out linesfilled);
                    bool toosmall = charactersremaining < multilines.Length;
                    while (toosmall)
                    {
                        fontsize = fontsize - 1;
                        TargetGraphics.MeasureString(multilines, new Font("Verdana", fontsize), optirect.Size, format, out charactersremaining, out linesfilled);
                        toosmall = charactersremaining < multilines.Length;
                        if (fontsize == 4)
                            toosmall = false;
                    }
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    TargetGraphics.DrawString(multilines, new Font("Verdana", fontsize), new SolidBrush(Color.Black), optirect, format);
                }
            }
            // Leftover pieces are skipped entirely when HideWaste is set.
            if (!drawsetup.HideWaste)
                for (int j = 0; j < this.UsableMaterial.Count; j++)
                {
                    Part P = this.UsableMaterial[j];
                    if (P.Waste)
                    {
                        mainpen.Color = Color.Red;
                        mainbrush.Color = Color.FromArgb(60, mainpen.Color);
                        if (drawsetup.GrayScale)
                        {
                            mainpen.Color = Color.Black;
                            mainbrush.Color = Color.White;
                        }
                    }
                    else
                    {
                        mainpen.Color = Color.Green;
                        mainbrush.Color = Color.FromArgb(60, mainpen.Color);
                        if (drawsetup.GrayScale)
                        {
                            mainpen.Color = Color.Black;
                            mainbrush.Color = Color.White;
                        }
                    }
                    optirect.X = (int)((decimal)P.Left * dpimmx / maxzoom);
                    optirect.Y = (int)((decimal)P.Top * dpimmy) / maxzoom;
                    optirect.Width = (int)((decimal)P.Length * dpimmx) / maxzoom;
                    optirect.Height = (int)((decimal)P.Width * dpimmy) / maxzoom;
                    if (!clipimage)
                    {
                        optirect.X += bounds.X;
                        optirect.Y += bounds.Y;
                    }
                    // Here the strip height follows the leftover piece's own type, not the
                    // stock's.
                    if (P.Type == PartType.Beam)
                        optirect.Height = maxbeamheigth;
                    // The fill is drawn before the label text, so the label stays readable on it.
                    TargetGraphics.FillRectangle(mainbrush, optirect);
                    TargetGraphics.DrawRectangle(mainpen, optirect);

                    // Waste pieces also get a 60% hatch over the fill, using the fill colour as
                    // foreground and the outline colour as background. In grayscale that is white
                    // on black. HidePartsGraphics suppresses the hatch.
                    if ((P.Waste) & (!drawsetup.HideWaste) && (!drawsetup.HidePartsGraphics))
                    {
                        HatchBrush hb = new HatchBrush(HatchStyle.Percent60, mainbrush.Color, mainpen.Color);
                        TargetGraphics.FillRectangle(hb, optirect);
                        TargetGraphics.DrawRectangle(mainpen, optirect);
                    }

                    // The leftover label follows the same turned-or-not size rule as the cut
                    // pieces. Details are appended unless HidePartsDescriptions is set.
                    if (!drawsetup.HideWasteDescriptions)
                    {
                        lines.Clear();
                        linedescription = "";
                        if (P.Turned)
                        {
                            if (P.Type == PartType.Panel)
                                linedescription = (P.Width).ToString() + " x " + (P.Length).ToString();
                            else
                                linedescription = (P.Length).ToString();
                        }
                        else
                        {
                            if (P.Type == PartType.Beam)
                                linedescription = (P.Length).ToString();
                            else
                                linedescription = (P.Length).ToString() + " x " + (P.Width).ToString();
                        }
                        lines.Add(linedescription);
                        if (!drawsetup.HidePartsDescriptions)
                            foreach (ItemDetail itemdet in P.Details.Items)
                                lines.Add(itemdet.Quantity + "/" + itemdet.Description);
                        if (lines.Count > 0)
                        {
                            string multilines = string.Empty;
                            if (lines.Count > 0)
                                foreach (string item in lines)
                                {
                                    if (multilines != string.Empty)
                                        multilines = multilines + "\r\n";
                                    multilines = multilines + item;
                                }
                            StringFormat format = new StringFormat();
                            format.Alignment = StringAlignment.Center;
                            format.LineAlignment = StringAlignment.Center;

                            // This fit test compares the measured block size with the rectangle.
                            // Text counts as too large when it reaches either dimension, so it
                            // must be strictly smaller to stop shrinking. Shrinking still ends at
                            // 4 pt.
                            int fontsize = 10;
                            SizeF s2 = TargetGraphics.MeasureString(multilines, new Font("Verdana", fontsize), new SizeF(optirect.Width, optirect.Height), format);
                            bool toosmall = (s2.Height >= optirect.Height | s2.Width >= optirect.Width);
                            while (toosmall)
                            {
                                fontsize = fontsize - 1;
                                s2 = TargetGraphics.MeasureString(multilines, new Font("Verdana", fontsize), new SizeF(optirect.Width, optirect.Height), format);
                                toosmall = (s2.Height >= optirect.Height | s2.Width >= optirect.Width);
                                if (fontsize == 4)
                                    toosmall = false;
                            }
                            format.Alignment = StringAlignment.Center;
                            format.LineAlignment = StringAlignment.Center;
                            TargetGraphics.DrawString(multilines, new Font("Verdana", fontsize), new SolidBrush(Color.Black), optirect, format);
                        }
                    }
                }
            if (this.MainPart.Type == PartType.Beam)
                optirect.Height = maxbeamheigth;
            // Only the bitmap's own graphics are disposed here; dest belongs to the caller. The
            // bitmap is disposed in both modes because it is always created.
            if (clipimage)
            {
                dest.DrawImage(clipbitmap, bounds.Left + roundx, bounds.Top + roundy);
                TargetGraphics.Dispose();
            }
            clipbitmap.Dispose();
           
        }

        public void Cut(ref Part P1, Parts Parts, List<Part> CutMaterial)
        { }

        /// <summary>
        /// Cubes value in float and divides by 100000. For example, 50 gives 125000 / 100000 =
        /// 1.25, and 100 gives 10. Working in float keeps a cube such as 2000^3 = 8e9 from
        /// overflowing int, at the cost of float precision.
        /// </summary>
        public float CalcScore(int value)
        {
            float score = value;
            for (int i = 0; i < 2; i++)
                score *= value;
            score /= 100000;
            return score;
        }

        /// <summary>
        /// The stock is reduced by the margin on both ends; a panel also loses it on both sides,
        /// but a beam keeps its width.
        /// </summary>
        public void Optimize()
        {
            // Resets the run information and records the stock surface and saw width before the
            // cut list is cleared.
            _Info.Init();
            this._Surface = _MainPart.Surface;
            _Info.SawWidth = _Setup.SawWidth;
            CutMaterial.Items.Clear();
            CurrPart = this._MainPart.DuplicateAsPart();
            // For example, a 2800 x 2070 panel with a margin of 10 becomes 2780 x 2050. A beam
            // becomes 2780 long and keeps its width.
            CurrPart.Length = CurrPart.Length - 2 * this._Setup.Margin;
            if (CurrPart.Type == PartType.Panel)
                CurrPart.Width = CurrPart.Width - 2 * this._Setup.Margin;
            // A first cut of None takes the horizontal direction only when the cut direction
            // setting is horizontal; otherwise the current direction is left as it was before.
            if (this._Setup.FirstCut == Directions.None && this._Setup.CutDirection == Directions.Horizontal)
                _CurrCutDirection = CutDirection.Horizontal;

            // An explicit first cut direction overrides whatever was set above.
            if (_Setup.FirstCut == Directions.Horizontal)
                _CurrCutDirection = CutDirection.Horizontal;
            if (_Setup.FirstCut == Directions.Vertical)
                _CurrCutDirection = CutDirection.Vertical;

            // Score and waste are reset before Cut, so they start from nothing cut (0 score, 100%
            // waste). CurrPart is passed by ref, so Cut may replace it.
            FScore = 0;
            _WastePercentage = 100;
            Cut(ref CurrPart, _Parts, FCutMaterial.Items);

        }

        /// <summary>
        /// Caps a request for Quantity pieces at the number the stock could hold, then adds that
        /// many copies of a template to Parts. The Parts argument only supplies sub-parts to copy
        /// into the template; the pieces themselves go to this buffer's _Parts.
        /// </summary>
        public void AddMaxPart(int Quantity, int Length, int Width, decimal Heigth, Directions Structure, PartType Type, Parts Parts)
        {
            // A zero quantity adds nothing.
            if (Quantity == 0)
                return;

            int MaxPart = 0;
            if (Type == PartType.Beam)
            {
                // Beams use integer division of the stock length by Length times Width. For
                // example, 6000 / (1000 * 2) gives 3. A result of 0 returns without adding
                // anything.
                MaxPart = _MainPart.Length / (Length * Width);
                if (MaxPart == 0)
                    return;
            }
            else
            {
                // A panel without grain is estimated from area plus one. For example, on a 2800 x
                // 2070 stock (5796000) with 500 x 400 pieces (200000), that is 28 + 1 = 29.
                if (Structure == Directions.None)
                    MaxPart = (int)_MainPart.Surface / (Length * Width) + 1;

                // Grained pieces must line up with the stock grain. With matching grain the count
                // is (2800/500) * (2070/400) = 5 * 5 = 25. With crossed grain the piece is
                // rotated: (2800/400) * (2070/500) = 7 * 4 = 28. If the stock has no grain,
                // MaxPart stays 0 here.
                if (Structure == Directions.Horizontal)
                {
                    if (_MainPart.Structure == Directions.Horizontal)
                        if (_MainPart.Length / Length * (_MainPart.Width / Width) > MaxPart)
                            MaxPart = _MainPart.Length / Length * (_MainPart.Width / Width);
                    if (_MainPart.Structure == Directions.Vertical)
                        if (_MainPart.Length / Width * (_MainPart.Width / Length) > MaxPart)
                            MaxPart = _MainPart.Length / Width * (_MainPart.Width / Length);
                }
                if (Structure == Directions.Vertical)
                {
                    if (_MainPart.Structure == Directions.Vertical)
                        if (_MainPart.Length / Length * (_MainPart.Width / Width) > MaxPart)
                            MaxPart = _MainPart.Length / Length * (_MainPart.Width / Width);
                    if (_MainPart.Structure == Directions.Horizontal)
                        if (_MainPart.Length / Width * (_MainPart.Width / Length) > MaxPart)
                            MaxPart = _MainPart.Length / Width * (_MainPart.Width / Length);
                }
            }

            // Never queues more than was asked for, so MaxPart ends as the smaller of the fit
            // count and Quantity.
            if (MaxPart > Quantity)
                MaxPart = Quantity;

            // The template takes its size, grain, height and type from the arguments and its
            // material from the stock. Each sub-part from the argument is placed into it through a
            // new Part filled by Copy.
            Part P = new Part();
            P.Length = Length;
            P.Width = Width;
            P.Structure = Structure;
            P.Heigth = Heigth;
            P.Type = Type;
            P.Material = _MainPart.Material;
            foreach (Part pa in Parts.Items)
            {
                Part newparti = new Part();
                newparti.Copy(pa);
                P.Parts.Add(newparti);
            }

            // AddPart receives the count, the template and a duplicate of the stock. Sorting after
            // every call keeps the parts list ordered between additions.
            _Parts.AddPart(MaxPart, P, _MainPart.DuplicateAsPart());
            _Parts.SortItems();

        }

    }

}
