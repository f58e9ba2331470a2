/*
 * Holds the working state for one cutting optimization: the parts to cut (Parts), the pieces
 * produced so far including leftovers (CutMaterial), reusable material, and scoring values such as
 * WastePercentage, Score and Surface. AddMaxPart works out how many copies of a piece fit in
 * CurrentPart and hands that count to Parts. HasBigItem checks CutMaterial against MainPart.
 * Compress rebuilds CompressedParts from CutMaterial. Duplicate copies the part lists piece by
 * piece so a branch can change its copy without touching the original. MainPart and CurrentPart
 * are not set by the constructor and must be assigned before HasBigItem or AddMaxPart is called.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace VelveRen
{
    /// <summary>
    /// Verzamelklasse met gegevens voor optimalisatie van 1 zagerij paar.
    /// </summary>
    public class CalcBuffer
    {
        /// <summary>
        /// Sorteerlijk. (Hoe lager hoo hoger de voorrang.)
        /// </summary>
        public int sortlevel;

        /// <summary>
        /// recursiviteitsniveau
        /// </summary>
        public int Level;

        public int CutMethode;

        private Parts FCutMaterial;
        private List<Part> FUsableMaterial;

        private Parts _Parts;
        private Parts _ToCut;
        private Parts _UsedMaterial;
        private Parts _CompressedParts;
        private float FScore;
        private decimal _Surface;
        private int FJobIndex;
        public WorkSheetItem MainItem;

        /// <summary>
        /// Bevat de info van het onderdeel waarmee gestart wordt met
        /// optimaliseren.
        /// </summary>
        public Part MainPart;

        /// <summary>
        /// Percentage van afval.
        /// </summary>
        public decimal _WastePercentage;

        private CutDirection _CurrCutDirection;
        private CutDirection _StartCutDirection;
        public Part CurrentPart;
        /// <summary>
        /// True when any piece in CutMaterial is more than half of MainPart: by area when
        /// CurrentPart is a panel, by length otherwise. The test is strictly greater, so with a
        /// MainPart length of 3000 a piece of 1600 counts as big and one of 1500 does not.
        /// </summary>
        public bool HasBigItem()
        {
            if (CurrentPart.Type == PartType.Panel)
            {
                foreach (Part p in CutMaterial.Items)
                {
                    // Panels are compared by area. A piece of 1000 x 600 is big when
                    // MainPart.Surface is below 1200000.
                    if ((decimal)(p.Length * p.Width) > MainPart.Surface / 2)
                    {
                        return true;
                    }
                }
                return false;
            }

            // Beams and other non-panel types compare length only, so width plays no part here.
            foreach (Part p in CutMaterial.Items)
            {
                if (p.Length > MainPart.Length / 2)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// bevat het te zagen materiaal
        /// </summary>
        public Parts ToCut
        {
            get
            {
                return _ToCut;
            }
            set
            {
                _ToCut = value;
            }
        }

        public Parts CompressedParts
        {
            get
            {
                return _CompressedParts;
            }
            set
            {
                _CompressedParts = value;
            }
        }

        /// <summary>
        /// Geeft aan in welke richting de zagen zijn geplaatst.
        /// </summary>
        [XmlIgnore]
        public CutDirection CurrCutDirection
        {
            get
            {
                return _CurrCutDirection;
            }
            set
            {
                _CurrCutDirection = value;
            }
        }

        /// <summary>
        /// Geeft aan in welke richting begonnen moet worden met zagen
        /// na positionering van het blad.
        /// </summary>
        [XmlIgnore]
        public CutDirection StartCutDirection
        {
            get
            {
                return _StartCutDirection;
            }
            set
            {
                _StartCutDirection = value;
            }
        }

        private OptimizeInfo _Info;
        /// <summary>
        /// Informatie van de optimalisatie tbv de logging.
        /// </summary>
        [XmlElement("Info")]
        public OptimizeInfo Info
        {
            get
            {
                return _Info;
            }
            set
            {
                _Info = value;
            }
        }

        private OptimizeSetup _Setup;
        /// <summary>
        /// Setup van de optimalisatie tbv import en export.
        /// </summary>
        [XmlIgnore]
        public OptimizeSetup Setup
        {
            get
            {
                return _Setup;
            }
            set
            {
                _Setup = value;
            }
        }

        /// <summary>
        /// 1. alle te zagen onderdelen 
        /// maar kan inkomend ook het beginmateriaal zijn dat optimaal gezaagd moet worden)
        /// </summary>
        [XmlIgnore]
        public Parts Parts
        {
            get
            {
                return _Parts;
            }
            set
            {
                _Parts = value;
            }
        }

        /// <summary>
        /// 2. Bevat alle te zagen onderdelen inclusief restmateriaal (na 1 zaagslag)
        /// </summary>
        [XmlElement("Cut_Material")]
        public Parts CutMaterial
        {
            get
            {
                return FCutMaterial;
            }
            set
            {
                FCutMaterial = value;
            }
        }

        /// <summary>
        /// Only CutMaterial, UsableMaterial and Info carry XmlElement names; members marked
        /// XmlIgnore are left out when this buffer is serialized.
        /// </summary>
        [XmlElement("Usable_Material")]
        public List<Part> UsableMaterial
        {
            get
            {
                return FUsableMaterial;
            }
            set
            {
                FUsableMaterial = value;
            }
        }

        [XmlIgnore]
        public decimal WastePercentage
        {
            get
            {
                return _WastePercentage;
            }
            set
            {
                _WastePercentage = value;
            }
        }

        [XmlIgnore]
        public float Score
        {
            get
            {
                return FScore;
            }
            set
            {
                FScore = value;
            }
        }

        [XmlIgnore]
        public decimal Surface
        {
            get
            {
                return _Surface;
            }
            set
            {
                _Surface = value;
            }
        }


        [XmlIgnore]
        public int JobIndex
        {
            get
            {
                return FJobIndex;
            }
            set
            {
                FJobIndex = value;
            }
        }

        /// <summary>
        /// Compresseer de artikelen volgens het zaagplan (zodat er artikelnummers worden
        /// verwijderd als het zaagplan overneemt.
        /// </summary>
        public void Compress()
        {
            // Clearing first makes each call a full rebuild, so calling Compress twice does not
            // count the pieces twice.
            _CompressedParts.Items.Clear();
            for (int I = 0; I < CutMaterial.Items.Count; I++)
            {
                Part p = CutMaterial.Items[I];
                _CompressedParts.Increment(p);
            }
        }


        /// <summary>
        /// bevat de calback voor progress meldingen
        /// </summary>
        public event Progress Progress;

        /// <summary>
        /// bevat de callback voor foutmeldingen
        /// </summary>
        public event OptimizeError Error;


        /// <summary>
        /// Every list starts empty and WastePercentage starts at 100 until a calculation sets a
        /// lower value.
        /// </summary>
        public CalcBuffer()
        {
            FCutMaterial = new Parts();
            FUsableMaterial = new List<Part>();
            _Setup = new OptimizeSetup();
            _Parts = new Parts();
            _CompressedParts = new Parts();
            // Parts gets the Setup object created here; assigning a new Setup later through the
            // property does not update Parts.Setup.
            _Parts.Setup = _Setup;
            _ToCut = new Parts();
            _Info = new OptimizeInfo();
            _UsedMaterial = new Parts();
            FJobIndex = 0;
            _WastePercentage = 100;
            Level = 0;
        }
        /// <summary>
        /// deze routine dubliceert de hele buffer (om een schone aftakking te kunnen
        /// maken.
        /// </summary>
        public CalcBuffer Duplicate()
        {
            // The result comes from the constructor, so it gets a new Setup, Info, ToCut and
            // CompressedParts, Level and JobIndex of 0, and no CurrentPart; a caller that needs
            // these on the branch must set them itself.
            CalcBuffer Result = new CalcBuffer();


            Result.WastePercentage = _WastePercentage;
            // MainPart is assigned directly rather than passed through Part.Duplicate, unlike the
            // items of the three lists below.
            Result.MainPart = this.MainPart;
            Result.Surface = this.Surface;
            // Each item of Parts, CutMaterial and UsableMaterial is copied with Part.Duplicate so
            // the branch gets its own list entries.
            for (int I = 0; I < this.Parts.Items.Count; I++)
            {
                Part p = this.Parts.Items[I];
                Part p2 = p.Duplicate();
                Result.Parts.Add(p2);
            }

            for (int I = 0; I < FCutMaterial.Items.Count; I++)
            {
                Part p = FCutMaterial.Items[I];
                Part p2 = p.Duplicate();
                Result.FCutMaterial.Add(p2);
            }

            for (int i = 0; i < this.UsableMaterial.Count; i++)
            {
                Part p = this.UsableMaterial[i];
                Part p2 = p.Duplicate();
                Result.UsableMaterial.Add(p2);
            }


            return Result;
        }

        /// <summary>
        /// Adds to Parts one template piece of the given size, with copies of the given sub-parts,
        /// together with the number of such pieces that CurrentPart can hold, capped at Quantity.
        /// </summary>
        public void AddMaxPart(int Quantity, int Length, int Width, decimal Heigth, Directions Structure, PartType Type, Parts parts)
        {
            // A zero quantity adds nothing at all.
            if (Quantity == 0)
                return;

            // berekenen aantal passende onderdelen..
            int N = 0;
            if (Type == PartType.Beam)
            {
                // Beams fit end to end, so the count is integer division of lengths: CurrentPart
                // length 2500 and piece length 800 give 3, which Quantity 5 leaves at 3 and
                // Quantity 2 caps to 2. If no piece fits, nothing is added.
                N = CurrentPart.Length / Length;
                if (N > Quantity)
                    N = Quantity;
                if (N == 0)
                    return;
            }
            else
            {
                // For panels with more than one piece wanted, N starts at 0 and is raised by
                // whichever of the checks below applies.
                if (Quantity > 1)
                {
                    if (Structure == Directions.None)
                    {
                        // The cast applies to Surface before the division. Surface 2000000 with a
                        // 600 x 400 piece gives 2000000 / 240000 = 8, plus 1, so 9.
                        N = (int)CurrentPart.Surface / (Length * Width) + 1;
                    }


                    // A piece with a grain direction is laid out in a grid. When the grain matches
                    // CurrentPart, lengths divide by lengths: 2440 x 1220 with 600 x 400 gives 4 x
                    // 3 = 12. When the grain is crossed, the piece is turned: 2440 / 400 x 1220 /
                    // 600 = 6 x 2 = 12.
                    if (Structure == Directions.Horizontal)
                    {
                        if (CurrentPart.Structure == Directions.Horizontal && (CurrentPart.Length / Length) *
                        (CurrentPart.Width / Width) > N)
                        {
                            N = (CurrentPart.Length / (Length)) *
                    (CurrentPart.Width / (Width));
                        }

                        if (CurrentPart.Structure == Directions.Vertical && (CurrentPart.Length / Width) *
                        (CurrentPart.Width / Length) > N)
                        {
                            N = (CurrentPart.Length / (Width)) *
                            (CurrentPart.Width / (Length));
                        }
                    }

                    // Same grid count as for horizontal pieces, with the roles of the two grain
                    // directions swapped.
                    if (Structure == Directions.Vertical)
                    {
                        if (CurrentPart.Structure == Directions.Vertical && (CurrentPart.Length / Length) *
                        (CurrentPart.Width / Width) > N)
                        {
                            N = (CurrentPart.Length / (Length)) *
                            (CurrentPart.Width / (Width));
                        }

                        if (CurrentPart.Structure == Directions.Horizontal && (CurrentPart.Length / Width) *
                        (CurrentPart.Width / Length) > N)
                        {
                            N = (CurrentPart.Length / (Width)) *
                            (CurrentPart.Width / (Length));
                        }
                    }

                    // If CurrentPart has no grain that matches either case, N stays 0 and, unlike
                    // the beam branch, a count of 0 is still passed on to AddPart.
                    if (N > Quantity)
                        N = Quantity;
                }

                else
                {
                    // A single wanted piece is taken as is, without checking whether it fits.
                    N = Quantity;
                }
            }


            // The template takes its sizes from the arguments and its material from CurrentPart.
            Part p2 = new Part();
            p2.Length = Length;
            p2.Width = Width;
            p2.Structure = Structure;
            p2.Heigth = Heigth;
            p2.Type = Type;
            p2.Material = CurrentPart.Material;

            // Each sub-part is copied into a new Part through Copy, so the template holds its own
            // entries rather than those in the caller's list.
            foreach (Part p in parts.Items)
            {
                Part tmp = new Part();
                tmp.Copy(p);
                p2.Parts.Items.Add(tmp);
            }

            // CurrentPart is passed along with the count and the template; how they are stored is
            // decided by Parts.AddPart.
            _Parts.AddPart(N, p2, CurrentPart);
        }
    }
}
