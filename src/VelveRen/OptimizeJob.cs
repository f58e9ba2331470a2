/*
 * Plans how to cut a list of parts out of sheets or beams. Optimize copies the input parts and
 * sorts the sheets into three pools: stock flagged as waste, other stock, then purchase sheets. It
 * then runs passes until no part entry is left. Each pass builds trial buffers for every sheet of
 * the current pool and cuts each with the guillotine routine in cutcalculationbuffer. It keeps the
 * trial with the least waste under the limit, repeats that plan as often as the remaining parts
 * and sheets allow, and removes what it used. The pool moves on once a pass takes nothing from it,
 * and a purchase pass that places nothing throws.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using VelveRen;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;



namespace VelveRen
{
    /// <summary>
    /// The Main* collections are the caller's inputs, which Optimize only sorts and duplicates;
    /// Parts and VendorItems are the working copies it reduces as plans are accepted.
    /// </summary>
    public class OptimizeJob
    {
        /// <summary>
        /// Cut method given to every trial buffer when Setup.CutDirection is None: 0 turns the
        /// direction for the rest of a strip, and any other value keeps it (see CutArea).
        /// </summary>
        public int CutOption;
        private MaterialDetail _Material;
        /// <summary>
        /// Plan chosen in the current pass of Optimize, reset to null at the start of every pass;
        /// WorkerComplete also replaces it with a higher-scoring worker result.
        /// </summary>
        private OptimizeBuffer _BestCalculation;
        /// <summary>
        /// Worker objects; WorkerComplete removes each one that reports back.
        /// </summary>
        private List<VelveRenWorkerClass> workerlist;
        /// <summary>
        /// Caller's inputs: parts to cut, purchase sheets and stock sheets. Optimize duplicates
        /// them into the working fields below instead of reducing them.
        /// </summary>
        private Parts _MainParts;
        private WorkSheets _MainVendorItems;
        private WorkSheets _MainStockItems;

        /// <summary>
        /// Working copy of the parts. Optimize deletes each accepted plan's pieces from it and
        /// stops when it has no entries left.
        /// </summary>
        private Parts _Parts;
        /// <summary>
        /// Stock parts that ValidatePart falls back to when no vendor sheet fits.
        /// </summary>
        private Parts _StockItems;
        /// <summary>
        /// Sheet pool of the current pass; Optimize points it at the remnant, stock or purchase
        /// pool in turn.
        /// </summary>
        private WorkSheets _VendorItems;
        /// <summary>
        /// Accepted plans in the order found; each plan's CuttingPlanNo is its position, counting
        /// from 1.
        /// </summary>
        private List<OptimizeBuffer> _OptimizeResult;
        private OptimizeSetup _Setup;
        /// <summary>
        /// Totals across all accepted plans, weighted by how many times each plan is repeated.
        /// </summary>
        private OptimizeInfo _Info;

        /// <summary>
        /// Marked XmlIgnore like the collection properties below, so XmlSerializer skips it; Setup
        /// and Info are written as elements named setup and Info.
        /// </summary>
        [XmlIgnore()]
        public MaterialDetail Material
        {
            get
            {
                return _Material;
            }
            set
            {
                _Material = value;
            }
        }

        public event EventHandler Start;
        /// <summary>
        /// Raised by Optimize after every pass with the share of part entries already placed, as a
        /// whole percent, and an empty text.
        /// </summary>
        public event Progress Progress;
        public event MaterialStart MaterialStart;
        public event MaterialEnd MaterialEnd;
        /// <summary>
        /// Raised with the UnKnownMaterialExeption just before Optimize throws it.
        /// </summary>
        public event OptimizeError Error;
        public event EventHandler Done;

        /// <summary>
        /// Drops every subscriber of Progress and Error, so a reused job stops reporting to earlier
        /// listeners; the other events keep theirs.
        /// </summary>
        public void InitHandlers()
        {
            Progress = null;
            Error = null;
        }

        public int CurrIndex = 0;
        /// <summary>
        /// Trial buffers of the current pass. Optimize clears and refills it every pass, so after
        /// Optimize it holds the last pass's trials.
        /// </summary>
        public List<CalcBuffer> calculationlist = new List<CalcBuffer>();
        public CalcBuffer calculationbuffer ;

        /// <summary>
        /// Cuts the buffer's sheet with guillotine cuts. The margin comes off every side of a panel
        /// and off both ends of a beam. The first piece, in the order of the sort level, that fits
        /// a free area is laid in its top-left corner and parted from the rest by two cuts: first
        /// one across the whole area in the area's direction, then one across the strip that holds
        /// the piece. The area beyond the strip keeps its direction; the rest of the strip is cut
        /// on in the same direction with cut method 1 and in the turned direction with method 0.
        /// A beam is cut across only, along its length. An area that no piece fits is an offcut.
        /// </summary>
        public void cutcalculationbuffer(ref CalcBuffer buffer)
        {
            // The sheet copy is cut from the margin inward; pieces are taken from the sorted list
            // built for this call.
            Part sheet = buffer.CurrentPart;
            int margin = _Setup.Margin;
            Parts pieces = SortedPieces(buffer);
            // The info is copied into a local, passed by ref through every recursive CutArea call
            // to count cuts, and then written back, which keeps the counts whether OptimizeInfo is
            // a value type or a reference type.
            OptimizeInfo info = buffer.Info;
            // Clearing both lists first lets a buffer be cut again without earlier pieces or
            // offcuts staying in it.
            buffer.CutMaterial.Items.Clear();
            buffer.UsableMaterial.Clear();
            // A beam keeps its whole width: the margin comes off its two ends only, top stays 0,
            // and the buffer's start direction is ignored. Example: a beam 6000 long with margin
            // 10 gives an area 5980 long starting at left 10.
            if (sheet.Type == PartType.Beam)
                CutArea(buffer, pieces, margin, 0, sheet.Length - 2 * margin, sheet.Width, CutDirection.Vertical, ref info);
            else
                CutArea(buffer, pieces, margin, margin, sheet.Length - 2 * margin, sheet.Width - 2 * margin, buffer.StartCutDirection, ref info);
            buffer.Info = info;
        }

        /// <summary>
        /// The candidate pieces in cutting order: sort level 0 puts the largest surface first, 1
        /// the longest length, 2 the widest width and 3 the longest side. A piece that would lie
        /// against the sheet's grain is left out.
        /// </summary>
        private Parts SortedPieces(CalcBuffer buffer)
        {
            // Pieces are filtered by grain against this buffer's own sheet, so the same part list
            // can give different candidates on sheets with different structures. OrderBy is
            // stable, so pieces equal on every key keep their list order; sort level 0 has no
            // tie-breaker.
            IEnumerable<Part> pieces = buffer.Parts.Items.FindAll(p => GrainFits(p, buffer.CurrentPart));
            switch (buffer.sortlevel)
            {
                case 1: pieces = pieces.OrderByDescending(p => p.Length).ThenByDescending(p => p.Width); break;
                case 2: pieces = pieces.OrderByDescending(p => p.Width).ThenByDescending(p => p.Length); break;
                case 3: pieces = pieces.OrderByDescending(p => Math.Max(p.Length, p.Width)).ThenByDescending(p => Math.Min(p.Length, p.Width)); break;
                // Any sort level other than 1 to 3 falls back to surface order.
                default: pieces = pieces.OrderByDescending(p => p.Surface); break;
            }
            // A new list is built on each call, so the order chosen here does not rearrange the
            // list in buffer.Parts.
            Parts result = new Parts();
            result.Items = pieces.ToList();
            return result;
        }

        /// <summary>
        /// A piece with a grain lies along the grain of a sheet that has one: unturned when both
        /// run the same way, turned when they cross.
        /// </summary>
        private static bool GrainFits(Part piece, Part sheet)
        {
            // Example: a horizontal piece on a vertical sheet passes only when Turned is set, and
            // on a horizontal sheet only when it is not.
            return piece.Structure == Directions.None || sheet.Structure == Directions.None || (piece.Structure == sheet.Structure) != piece.Turned;
        }

        /// <summary>
        /// Recursive step of cutcalculationbuffer. It places at most one piece in the rectangle
        /// given by its top-left corner and size, then hands the two remaining rectangles back to
        /// itself, so recursion stops at an empty rectangle or one no piece fits. pieces is shared
        /// by every call for one buffer and shrinks as pieces are placed, so an earlier branch can
        /// take a piece a later branch would have used.
        /// </summary>
        private void CutArea(CalcBuffer buffer, Parts pieces, int left, int top, int length, int width, CutDirection direction, ref OptimizeInfo info)
        {
            // Subtracting the saw width can leave a size of zero or less; such a slice holds
            // nothing and is not kept as an offcut.
            if (length <= 0 || width <= 0)
                return;
            // Takes the first piece in sort order that fits as it lies. No turning is tried here,
            // so a piece fits only in the orientation its entry has.
            Part piece = pieces.Items.Find(p => p.Length <= length && p.Width <= width);
            if (piece == null)
            {
                // The offcut copies the sheet's other properties and records its own size and its
                // position on the sheet.
                Part offcut = buffer.CurrentPart.Duplicate();
                offcut.Quantity = 1;
                offcut.Length = length;
                offcut.Width = width;
                offcut.Left = left;
                offcut.Top = top;
                buffer.UsableMaterial.Add(offcut);
                return;
            }

            Part cut = piece.Duplicate();
            cut.Quantity = 1;
            // The placed copy takes the sheet's material and records where it lies on the sheet.
            cut.Material = buffer.CurrentPart.Material;
            cut.Left = left;
            cut.Top = top;
            buffer.CutMaterial.Add(cut);
            // a part and its turned twin share the group, so placing either one uses the part up
            pieces.DeleteByGroupEntryNo(piece.GroupEntryNo);

            int saw = _Setup.SawWidth;
            // Direction for the rest of the piece's own strip: cut method 0 turns it, and any
            // other method keeps it.
            CutDirection inner = direction;
            if (buffer.CutMethode == 0)
                inner = direction == CutDirection.Horizontal ? CutDirection.Vertical : CutDirection.Horizontal;
            // Horizontal: the strip is a row as high as the piece. Example: area 1000×600, piece
            // 400×250, saw 4. Two cuts totalling 1250 are counted, the rest of the row is 596×250
            // at left+404, and the area below is 1000×346 at top+254.
            if (direction == CutDirection.Horizontal)
            {
                // A cut is counted only when the area is larger than the piece on that side. It is
                // counted even when the leftover is thinner than the saw and yields no area.
                if (width > piece.Width)
                    AddCut(ref info, length);
                if (length > piece.Length)
                    AddCut(ref info, piece.Width);
                // The rest of the row is filled before the area below it, so pieces found first
                // run along the row.
                CutArea(buffer, pieces, left + piece.Length + saw, top, length - piece.Length - saw, piece.Width, inner, ref info);
                CutArea(buffer, pieces, left, top + piece.Width + saw, length, width - piece.Width - saw, direction, ref info);
            }
            else
            {
                // Vertical: the strip is a column as wide as the piece's length. The first cut
                // runs the area's full width, and the second runs the piece's length across the
                // column.
                if (length > piece.Length)
                    AddCut(ref info, width);
                if (width > piece.Width)
                    AddCut(ref info, piece.Length);
                // The column below the piece is filled before the area to its right, so pieces
                // found first run down the column.
                CutArea(buffer, pieces, left, top + piece.Width + saw, piece.Length, width - piece.Width - saw, inner, ref info);
                CutArea(buffer, pieces, left + piece.Length + saw, top, length - piece.Length - saw, width, direction, ref info);
            }
        }

        /// <summary>
        /// Counts one saw cut and adds its run to the total cut length.
        /// </summary>
        private static void AddCut(ref OptimizeInfo info, int length)
        {
            info.Cuts += 1;
            info.CutLength += length;
        }

    


        [XmlIgnore()]
        public Parts MainParts
        {
            get
            {
                return _MainParts;
            }
            set
            {
                _MainParts = value;
            }
        }

        [XmlIgnore()]
        public WorkSheets MainVendorItems
        {
            get
            {
                return _MainVendorItems;
            }
            set
            {
                _MainVendorItems = value;
            }
        }

        [XmlIgnore()]
        public WorkSheets MainStockItems
        {
            get
            {
                return _MainStockItems;
            }
            set
            {
                _MainStockItems = value;
            }
        }

        [XmlIgnore()]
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

        [XmlIgnore()]
        public Parts StockItems
        {
            get
            {
                return _StockItems;
            }
            set
            {
                _StockItems = value;
            }
        }

        [XmlIgnore()]
        public WorkSheets VendorItems
        {
            get
            {
                return _VendorItems;
            }
            set
            {
                _VendorItems = value;
            }
        }




        [XmlIgnore()]
        public List<OptimizeBuffer> OptimizeResult
        {
            get
            {
                return _OptimizeResult;
            }
            set
            {
                _OptimizeResult = value;
            }
        }

        [XmlElement("setup")]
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


        /// <summary>
        /// Every collection, the setup and the info start non-null, so the properties can be read
        /// and Optimize can run on a fresh job.
        /// </summary>
        public OptimizeJob()
        {
            workerlist = new List<VelveRenWorkerClass>();
            _MainParts = new Parts();
            _MainVendorItems = new WorkSheets();
            _MainStockItems = new WorkSheets();
            _Parts = new Parts();
            _StockItems = new Parts();
            _VendorItems = new WorkSheets();
            _OptimizeResult = new List<OptimizeBuffer>();
            _Setup = new OptimizeSetup();
            _Info = new OptimizeInfo();
        }

        int ThreadCount = 0;
        /// <summary>
        /// Filled by Init through LoadJobs; Optimize calls Init on every pass, and Init clears the
        /// list first.
        /// </summary>
        List<OptimizeBuffer> _Jobs = new List<OptimizeBuffer>();


        [XmlIgnore()]
        public List<OptimizeBuffer> Jobs
        {
            get
            {
                return _Jobs;
            }
            set
            {
                _Jobs = value;
            }
        }


        /// <summary>
        /// Returns whether the part fits at least one purchase sheet, taking the margin on each
        /// side into account, or failing that a stock part. For panels with no fixed
        /// structure, both orientations are tried. Once a sheet fits, the result stays true.
        /// </summary>
        public bool ValidatePart(Part APart)
        {
            bool bresult;
            bool valid = false;

            bresult = false;
            foreach (WorkSheetItem it in VendorItems.Items)
            {
                // Once a sheet fits, later sheets are skipped, and valid repeats that true value
                // for each remaining sheet.
                if (!bresult)
                {
                    // For a part with a structure, a sheet without one matches none of the
                    // branches below and does not count as fitting; on a non-panel job none of
                    // those branches runs at all.
                    if (APart.Structure == Directions.None)
                    {
                        // && binds tighter than ||, so this accepts the part either as given or
                        // turned. Example, margin 10 on a 2800×2070 sheet: a 600×2700 part fails
                        // as given (2050 < 2700) but fits turned (2050 ≥ 600 and 2780 ≥ 2700).
                        if(Setup.MaterialDetail.Type == PartType.Panel) 
                            bresult = it.Length - (2 * Setup.Margin) >= APart.Length && it.Width - (2 * Setup.Margin) >= APart.Width || it.Width - (2 * Setup.Margin) >= APart.Length && it.Length - (2 * Setup.Margin) >= APart.Width;                       
                        else
                            bresult = it.Length - (2 * Setup.Margin) >= APart.Length && it.Width >= APart.Width;
                        
                    }
                    //of horizontal
                    if (APart.Structure == Directions.Horizontal && Setup.MaterialDetail.Type == PartType.Panel)
                    {
                        // Along the same grain the margin comes off the sheet's length only, and
                        // the full sheet width must hold the part's width.
                        if (it.Structure == Directions.Horizontal)
                        {
                            bresult = it.Length - (2 * Setup.Margin) >= APart.Length && it.Width >= APart.Width;
                        }
                        // Across the grain the part is checked turned: sheet width less margins
                        // against part length, and full sheet length against part width.
                        if (it.Structure == Directions.Vertical)
                        {
                            bresult = it.Width - (2 * Setup.Margin) >= APart.Length && it.Length >= APart.Width;
                        }
                    }
                    //of vertical
                    if (APart.Structure == Directions.Vertical && Setup.MaterialDetail.Type == PartType.Panel)
                    {
                        // A vertical part takes the margin off both sides of the sheet, unlike the
                        // horizontal case.
                        if (it.Structure == Directions.Vertical)
                        {
                            bresult = it.Length - (2 * Setup.Margin) >= APart.Length && it.Width - (2 * Setup.Margin) >= APart.Width;
                        }
                        if (it.Structure == Directions.Horizontal)
                        {
                            // Crossing grain, the part is checked turned, with margins on both
                            // sides.
                            bresult = it.Width - (2 * Setup.Margin) >= APart.Length && it.Length - (2 * Setup.Margin) >= APart.Width;
                        }
                    }
                }
                valid = bresult;
            }

            if (!valid)
            {
                // Stock parts are checked only for parts without a structure, so a structured part
                // that fits no vendor sheet is never valid.
                foreach (Part it in StockItems.Items)
                {
                    bresult = false;
                    if (APart.Structure == Directions.None)
                    {
                        if (Setup.MaterialDetail.Type == PartType.Panel)
                            bresult = it.Length - (2 * Setup.Margin) >= APart.Length && it.Width - (2 * Setup.Margin) >= APart.Width  ||  it.Width - (2 * Setup.Margin) >= APart.Length && it.Length - (2 * Setup.Margin) >= APart.Width;
                        else
                            bresult = it.Length - (2 * Setup.Margin) >= APart.Length && it.Width >= APart.Width;   
                    }
                    // Once a stock part fits, the result stays true.
                    valid = valid || bresult;
                }
            }

            return valid;
        }




        /// <summary>
        /// True only when every working part validates. It stops at the first part that fails and
        /// returns true for an empty list.
        /// </summary>
        public bool CanOptimizeWithParts()
        {
            bool bresult = true;
            foreach (Part APart in _Parts.Items)
            {
                if (!ValidatePart(APart))
                {
                    bresult = false;
                    break;
                }
            }
            return bresult;
        }


        // input validation
        public UnKnownMaterialExeption validateParts()
        {
            // Returns an error for the first working part that fits no sheet, with ID 30000 and
            // the part's SizeRef as Material. It returns null when all parts fit or there are
            // none. Optimize calls it on each purchase pass and throws what it returns.
            UnKnownMaterialExeption err=null;
            foreach (Part APart in _Parts.Items)
            {
                if (!ValidatePart(APart))
                {
                    if (err == null)
                    {
                        err = new UnKnownMaterialExeption()
                        {
                            ID = 30000,
                            Material = APart.SizeRef()
                        };
                        return err;
                    }

                }
            }
            return null;
        }





        /// <summary>
        /// True as soon as any one working part validates, though the loop still runs through the
        /// rest; false for an empty list.
        /// </summary>
        public bool  CheckParts( )
        {
            bool valid = false;
            foreach (Part APart in this._Parts.Items)
            {
                if (ValidatePart(APart))
                {
                    valid = true;
                }
            }
            return valid;
        }

        /// <summary>
        /// For every sheet of the current pool, adds one buffer with JobIndex 0 and one more for
        /// each further entry in its part list, with JobIndex counting up from 1. A sheet therefore
        /// gets as many jobs as item.Parts has entries, and at least one. Each buffer holds all
        /// working parts and forwards this job's Progress and Error.
        /// </summary>
        public void LoadJobs(Directions cutdirection, Directions firstcut)
        {
            OptimizeBuffer newitem;
            OptimizeBuffer item;
            for (int i = 0; i <= _VendorItems.Items.Count - 1; i++)
            {
                item = new OptimizeBuffer();
                item.MainPart = _VendorItems[i];
                // Only the JobIndex 0 buffer is given the requested cut direction and first cut,
                // with turning allowed; the buffers in the inner loop are given _Setup as it
                // stands.
                OptimizeSetup itemsetup = this._Setup;
                itemsetup.TurnParts = true;
                itemsetup.CutDirection = cutdirection;
                itemsetup.FirstCut = firstcut;
                item.Setup = itemsetup;

                foreach (Part aPart in _Parts.Items)
                {
                    item.AddMaxPart(aPart.Quantity, aPart.Length, aPart.Width, aPart.Heigth, aPart.Structure, aPart.Type, aPart.Parts);
                }
                item.JobIndex = 0;
                item.Parts.SortParts();
                // += adds the handlers subscribed at this moment; a handler added to this job
                // later does not reach these buffers.
                item.Progress += Progress;
                item.Error += Error;
                _Jobs.Add(item);

                for (int j = 1; j <= item.Parts.Items.Count - 1; j++)
                {
                    newitem = new OptimizeBuffer();
                    newitem.MainPart = _VendorItems[i];                    
                    newitem.Setup = this._Setup;
                    foreach (Part aPart in _Parts.Items)
                    {
                        newitem.AddMaxPart(aPart.Quantity, aPart.Length, aPart.Width, aPart.Heigth, aPart.Structure, aPart.Type, aPart.Parts);
                    }
                    newitem.JobIndex = j;
                    newitem.Parts.SortParts();
                    newitem.Progress += Progress;
                    newitem.Error += Error;
                    _Jobs.Add(newitem);
                }



            }
        }

        // FirstCut,cutdirection
        public void Init()
        {
            // Clears the job list, then loads it once for each open combination of cut direction
            // and first cut. A setting that is fixed is used as it is, and each one left at None
            // is tried as both Horizontal and Vertical. The four conditions exclude one another,
            // so exactly one branch runs.
            _Jobs.Clear();
            // both directions and first cut structure calculation
            if (_Setup.CutDirection == Directions.None && _Setup.FirstCut != Directions.None)
            {
                LoadJobs(Directions.Horizontal, _Setup.FirstCut);
                LoadJobs(Directions.Vertical, _Setup.FirstCut);
            }

            if (_Setup.CutDirection != Directions.None && _Setup.FirstCut == Directions.None)
            {
                LoadJobs(_Setup.CutDirection, Directions.Horizontal);
                LoadJobs(_Setup.CutDirection, Directions.Vertical);
            }


            // full calculation
            if (_Setup.CutDirection == Directions.None && _Setup.FirstCut == Directions.None)
            {
                // Both settings open: four LoadJobs calls, so each sheet's jobs are built four
                // times.
                LoadJobs(Directions.Horizontal, Directions.Horizontal);
                LoadJobs(Directions.Horizontal, Directions.Vertical);
                LoadJobs(Directions.Vertical, Directions.Horizontal);
                LoadJobs(Directions.Vertical, Directions.Vertical);
            }

            // with no options just do it..
            if (_Setup.CutDirection != Directions.None & _Setup.FirstCut != Directions.None)
            {
                LoadJobs(_Setup.CutDirection, _Setup.FirstCut);
            }
        }




        /// <summary>
        /// Adds this job to the list only after Optimize returns; if Optimize throws, the list is
        /// left unchanged.
        /// </summary>
        public void Optimize(ref JobList resultlist)
        {
            Optimize();
            resultlist.Items.Add(this);
        }
        

        /// <summary>
        /// Places parts pass by pass. vwsYirmilikOncelik picks the sheet pool (0 remnants, 1 stock,
        /// 2 purchase), and hecikme counts passes at the current level. Each pass cuts every sheet
        /// of the pool in up to eight ways and keeps the lowest-waste plan within the limit. It
        /// repeats that plan as often as the remaining parts allow, and for the first two pools the
        /// sheets too, then deletes what it used.
        /// </summary>
        public void  Optimize()
        {
            int vwsYirmilikOncelik = 0;
            bool HasErrors = false;
            _BestCalculation = null;

            // currqty is the pool's total sheet quantity at the start of the previous pass;
            // tempqty is how many times the chosen plan is repeated.
            int currqty = 0;
            int tempqty = 0;

            Parts fpCutMaterial = new Parts();


            // Results, totals and the working part list start empty; the parts are then duplicated
            // from MainParts.
            _OptimizeResult.Clear();
            _Info.Init();
            _Parts.Items.Clear();
            foreach (Part part in _MainParts.Items)
            {
                Part newpart = part.Duplicate();
                this._Parts.Add(newpart);
            }

            // The pool is emptied here; the first pass sets it to the remnant pool.
            _VendorItems.Items.Clear();           

            // parçalari kopyala
            WorkSheets vwsTemp = new WorkSheets();              
            vwsTemp.Items.Clear();
            _MainVendorItems.SortParts();
            // Every purchase sheet is copied, whatever its quantity, and marked as a purchase.
            foreach (WorkSheetItem aitem in _MainVendorItems.Items)
            {                
                WorkSheetItem desitem = aitem.Duplicate();
                desitem.Usage = Usage.Purchase;
                vwsTemp.Add(desitem);                
            }           

            WorkSheets vwsKalan = new WorkSheets();
            vwsKalan.Items.Clear();
            _MainStockItems.SortParts();
            foreach (WorkSheetItem aitem in _MainStockItems.Items)
            {
                // Stock sheets with Waste set and a quantity above zero form the remnant pool,
                // which is tried first.
                if (aitem.Waste & aitem.Quantity > 0)
                {
                    WorkSheetItem desitem = aitem.Duplicate();
                    desitem.Usage = Usage.Remaining;
                    vwsKalan.Add(desitem);
                }
            }

            WorkSheets workshetsStock = new WorkSheets();
            workshetsStock.Items.Clear();
            _MainStockItems.SortParts();
            foreach (WorkSheetItem aitem in _MainStockItems.Items)
            {
                // Stock sheets without Waste and with a quantity above zero form the second pool.
                if (!aitem.Waste & aitem.Quantity > 0)
                {
                    WorkSheetItem desitem = aitem.Duplicate();
                    desitem.Usage = Usage.Stock;
                    workshetsStock.Add(desitem);
                }
            }
            



            // start calculation for parts
            decimal parCountFull = _Parts.Items.Count;
            // Progress counts part entries, not piece quantities, kept as decimals so the
            // percentage below is not cut off by integer division.
            decimal partCount = parCountFull;
            int hecikme = 0;

            UnKnownMaterialExeption ex;
            while (partCount > 0)
            {
                ThreadCount = 0;
                _BestCalculation = null;

                // Init reloads the job list from whatever pool _VendorItems points to at this
                // moment, before this pass chooses its pool.
                this.Init();

                // If the last pass left the pool's total quantity unchanged, nothing was taken
                // from it, so the next pool is used, up to purchase (2), and the pass count
                // restarts. Example: remnants totalling 5 sheets still total 5 after a pass, so
                // stock is tried next.
                if (hecikme > 0 & currqty == _VendorItems.TotalQuantity())
                {
                    if (vwsYirmilikOncelik < 2)
                    {
                        vwsYirmilikOncelik += 1;
                    }
                    hecikme = 0;
                }

                // yirmilik ve parçalı parça bekleme süreleri
                if (vwsYirmilikOncelik == 0 & hecikme == 0)
                {
                    // The remnant and stock pools are assigned only on the first pass at their
                    // level, so later passes keep working on the same pool object, reduced by
                    // earlier deletions.
                    this._VendorItems = vwsKalan;
                }

                if (vwsYirmilikOncelik == 1 & hecikme == 0)
                {
                    this._VendorItems = workshetsStock;
                }

                if (vwsYirmilikOncelik == 2)
                {
                    // The purchase pool is assigned again on every pass, and every working part is
                    // checked against it each time.
                    this._VendorItems = vwsTemp;
                    // input validaition for first time
                    ex = validateParts();
                    if (ex!=null && !HasErrors)
                    {
                        if(Error!=null)
                            Error(ex);
                        throw ex;
                    }
                }
                // The pool total is kept so the next pass can tell whether this pass used any
                // sheet.
                currqty = _VendorItems.TotalQuantity();
                hecikme += 1;
                calculationlist.Clear();
                
                // Trials are made for each sheet of the pool, one per sort level and start
                // direction, all built from the same current part list.
                foreach (WorkSheetItem vwsItem in _VendorItems.Items)
                {

                    switch (_Setup.CutDirection)
                    {
                        // No fixed direction: eight trials, using CutOption as the cut method.
                        case Directions.None:
                            calculationlist.Add(CreateBuffer(CutDirection.Horizontal, CutOption, vwsItem, ref _Parts, 0));
                            calculationlist.Add(CreateBuffer(CutDirection.Vertical, CutOption, vwsItem, ref _Parts, 0));
                            calculationlist.Add(CreateBuffer(CutDirection.Horizontal, CutOption, vwsItem, ref _Parts, 1));
                            calculationlist.Add(CreateBuffer(CutDirection.Vertical, CutOption, vwsItem, ref _Parts, 1));
                            calculationlist.Add(CreateBuffer(CutDirection.Horizontal, CutOption, vwsItem,ref _Parts, 2));
                            calculationlist.Add(CreateBuffer(CutDirection.Vertical, CutOption, vwsItem, ref _Parts, 2));
                            calculationlist.Add(CreateBuffer(CutDirection.Horizontal, CutOption, vwsItem,ref _Parts, 3));
                            calculationlist.Add(CreateBuffer(CutDirection.Vertical, CutOption, vwsItem, ref _Parts, 3));
                            break;

                        // Horizontal: eight trials with cut method 1, so each strip keeps its
                        // direction.
                        case Directions.Horizontal:
                            calculationlist.Add(CreateBuffer(CutDirection.Horizontal, 1, vwsItem,ref _Parts, 0));
                            calculationlist.Add(CreateBuffer(CutDirection.Vertical, 1, vwsItem, ref _Parts, 0));
                            calculationlist.Add(CreateBuffer(CutDirection.Horizontal, 1, vwsItem,ref _Parts, 1));
                            calculationlist.Add(CreateBuffer(CutDirection.Vertical, 1, vwsItem, ref _Parts, 1));
                            calculationlist.Add(CreateBuffer(CutDirection.Horizontal, 1, vwsItem,ref _Parts, 2));
                            calculationlist.Add(CreateBuffer(CutDirection.Vertical, 1, vwsItem, ref _Parts, 2));
                            calculationlist.Add(CreateBuffer(CutDirection.Horizontal, 1, vwsItem,ref _Parts, 3));
                            calculationlist.Add(CreateBuffer(CutDirection.Vertical, 1, vwsItem, ref _Parts, 3));
                            break;

                        case Directions.Vertical:

                            // Vertical: cut method 0. Panels also get the four horizontal-start
                            // trials; other types get only the four vertical ones, and
                            // cutcalculationbuffer cuts a beam vertically whatever the start
                            // direction.
                            if (vwsItem.Type == PartType.Panel)
                            {
                                calculationlist.Add(CreateBuffer(CutDirection.Horizontal, 0, vwsItem,ref _Parts, 0));
                                calculationlist.Add(CreateBuffer(CutDirection.Horizontal, 0, vwsItem,ref _Parts, 1));
                                calculationlist.Add(CreateBuffer(CutDirection.Horizontal, 0, vwsItem,ref _Parts, 2));
                                calculationlist.Add(CreateBuffer(CutDirection.Horizontal, 0, vwsItem,ref _Parts, 3));
                            }
                            calculationlist.Add(CreateBuffer(CutDirection.Vertical, 0, vwsItem, ref _Parts, 0));
                            calculationlist.Add(CreateBuffer(CutDirection.Vertical, 0, vwsItem, ref _Parts, 1));
                            calculationlist.Add(CreateBuffer(CutDirection.Vertical, 0, vwsItem, ref _Parts, 2));
                            calculationlist.Add(CreateBuffer(CutDirection.Vertical, 0, vwsItem, ref _Parts, 3));
                            break;
                    }                    
                }
                CalcBuffer calcBufferLocal = null;
                // Every trial is cut before any is compared, each from its own buffer.
                for (int i = 0; i < calculationlist.Count; i++ )
                {
                    CalcBuffer currentbuffer = calculationlist[i];
                    cutcalculationbuffer(ref currentbuffer);
                }

                bool _hasbig = false;
                // büyük parçayımı yoksa küçük mü olcak ? ! küçüklük Large real plate ilgili
                // küçük parça önce
                if (Setup.SmallPartsFirst)
                {
                    // _hasbig records whether any trial of this pass holds a big item; it stays
                    // false when SmallPartsFirst is off.
                    foreach (CalcBuffer calcbuffer in calculationlist)
                    {
                        if (calcbuffer.HasBigItem())
                        {
                            _hasbig = true;
                        }
                    }
                }
                
                foreach (CalcBuffer calcbuffer in calculationlist)
                {  
                    // Waste limit in percent. At the purchase level it is 100, so any plan whose
                    // pieces cover some surface qualifies; otherwise it is the sheet's own limit
                    // when set, else the setup's limit.
                    int workinglimit = Setup.WasteLimit;
                    if(vwsYirmilikOncelik == 2)
                        workinglimit = 100; // zorunlu yirmilik yoksa
                    else
                        if(calcbuffer.MainItem.WasteLimit != 0)
                            workinglimit = calcbuffer.MainItem.WasteLimit;

                    // Waste is the sheet surface minus the surfaces of the placed pieces. Example:
                    // a sheet of 5,000,000 with pieces totalling 4,000,000 leaves 1,000,000, which
                    // is 20 percent and is stored as 1 after dividing by 1,000,000.
                    calcbuffer.Surface = calcbuffer.MainPart.Surface;
                    OptimizeInfo loinfo = calcbuffer.Info;
                    loinfo.WasteSurface = calcbuffer.Surface;

                    foreach (Part pt in calcbuffer.CutMaterial.Items)
                    {
                        loinfo.WasteSurface -= pt.Surface;
                    }
                    // A trial with no piece gets -1, which the range check below rejects.
                    if (calcbuffer.CutMaterial.Items.Count <= 0)
                    {
                        calcbuffer._WastePercentage = -1;
                    }
                    else
                    {
                        calcbuffer._WastePercentage = loinfo.WasteSurface / (calcbuffer.MainPart.Surface / 100);
                    }
                    loinfo.WasteSurface = loinfo.WasteSurface / 1000000;
                    calcbuffer.Info = loinfo;
                    // Only trials whose waste is at least 0 and below the limit compete.
                    if (calcbuffer._WastePercentage < workinglimit & calcbuffer._WastePercentage >= 0)
                    {
                        // if small parts first is on you have to cut unsorted items first for big items 
                        if (calcbuffer.HasBigItem() == _hasbig & Setup.SmallPartsFirst)
                        {
                            // Under SmallPartsFirst, a trial whose big-item state matches _hasbig
                            // competes on waste alone, and an equal waste keeps the earlier trial.
                            if (calcBufferLocal == null)
                            {
                                calcBufferLocal = calcbuffer;
                            }
                            else if (calcbuffer._WastePercentage < calcBufferLocal._WastePercentage && calcbuffer._WastePercentage >= 0)
                            {
                                calcBufferLocal = calcbuffer;
                            }
                        }
                        else
                        {
                            // In the other case the lower waste wins, and on equal waste the trial
                            // with fewer cuts wins.
                            if (calcBufferLocal == null)
                            {
                                calcBufferLocal = calcbuffer;
                            }
                            else if (calcbuffer._WastePercentage < calcBufferLocal._WastePercentage && calcbuffer._WastePercentage >= 0)
                            {
                                calcBufferLocal = calcbuffer;
                            }
                            else if (calcbuffer._WastePercentage == calcBufferLocal._WastePercentage)
                            {
                                // if waste percentages are same ,use the one whi dosent use more cuts
                                if (calcbuffer.Info.Cuts < calcBufferLocal.Info.Cuts)
                                {
                                    calcBufferLocal = calcbuffer;
                                }
                            }
                        }
                    }

                }
                // The winner is turned into a new OptimizeBuffer that carries the setup's material
                // and saw width in its info.
                if (  calcBufferLocal != null)
                {
                    OptimizeBuffer bestBuffer = new OptimizeBuffer();
                    bestBuffer.Setup = this._Setup;                  
                    OptimizeInfo currinfo = calcBufferLocal.Info;
                    currinfo.Material = _Setup.Material;
                    currinfo.SawWidth = _Setup.SawWidth;
                    calcBufferLocal.Info = currinfo;
                    bestBuffer.Info = calcBufferLocal.Info;
                    bestBuffer.CutMaterial = calcBufferLocal.CutMaterial;
                    bestBuffer.Surface = calcBufferLocal.Surface;
                    bestBuffer.UsableMaterial = calcBufferLocal.UsableMaterial;

 
                    // detect waste parts by sirg values.
                    foreach (Part part in bestBuffer.UsableMaterial)
                    {
                        // An offcut is marked as waste when it is shorter than MinWasteLength or
                        // narrower than MinWasteWidth; for a turned offcut, width and length swap
                        // roles.
                        if (part.Turned)
                        {
                            part.Waste = (decimal)part.Width < _Setup.MinWasteLength | (decimal)part.Length < _Setup.MinWasteWidth;
                        }
                        else
                        {
                            part.Waste = (decimal)part.Length < _Setup.MinWasteLength | (decimal)part.Width < _Setup.MinWasteWidth;
                        }
                    }
                    // MainPart becomes the pool's sheet item, so the quantity check below works on
                    // that item.
                    bestBuffer.MainPart = calcBufferLocal.MainItem;
                    this._BestCalculation = bestBuffer;
                }
                if (_BestCalculation != null)
                {
                    // fpCutMaterial lists each placed piece once, with quantity 1 and in its
                    // unturned orientation, so it can be matched against the entries of _Parts.
                    fpCutMaterial.Items.Clear();
                    int count = _BestCalculation.CutMaterial.Items.Count;
                    for (int cti = 0; cti < count; cti++)
                    {
                        Part item = _BestCalculation.CutMaterial.Items[cti];
                        if (item.Turned)
                        {
                            fpCutMaterial.Add(1, item.Width, item.Length, item.Heigth, item.Structure, item.Type, item.Material);
                        }
                        else
                        {
                            fpCutMaterial.Add(1, item.Length, item.Width, item.Heigth, item.Structure, item.Type, item.Material);
                        }
                    }
                    // tempqty starts at -1 and ends as the smallest value _Parts.Max gives over
                    // the placed pieces. A chosen plan always holds a piece, so the loop runs at
                    // least once.
                    tempqty = -1;
                    int fpQty = 0;
                    count = fpCutMaterial.Items.Count;
                    for (int cti = 0; cti < count; cti++)
                    {
                        Part cutpart = fpCutMaterial.Items[cti];
                        fpQty = _Parts.Max(cutpart);

                        if ((tempqty == -1 | tempqty > fpQty))
                        {
                            tempqty = fpQty;
                        }
                    }

                }
                
                // part quantity check
                if (_BestCalculation != null)
                {
                    // For remnants or stock, the repeat count is also capped by what
                    // VendorItems.Max reports for the sheet, and that many sheets are deleted from
                    // the pool; purchase sheets are not counted down. Example: the pieces allow 4
                    // repeats but the pool reports 3, so tempqty becomes 3.
                    if (vwsYirmilikOncelik == 0 | vwsYirmilikOncelik == 1)
                    {
                        WorkSheetItem currItem = _BestCalculation.MainPart.Duplicate();
                        currItem.Quantity = tempqty;

                        int aviableqty = VendorItems.Max(currItem);
                        if (tempqty > aviableqty)
                        {
                            tempqty = aviableqty;
                        }
                        currItem.Quantity=tempqty;
                        VendorItems.Delete(currItem);
                    }

                    // With tempqty at 0, nothing is recorded and no pieces are removed.
                    if (tempqty > 0)
                    {
                        foreach (Part aPart in fpCutMaterial.Items)
                        {
                            // Each piece's quantity is multiplied by the repeat count before
                            // deletion, so the deletion asks for tempqty of each placed piece.
                            aPart.Quantity *= tempqty;
                            this._Parts.Delete(aPart);
                        }
                        OptimizeInfo currinfo = _BestCalculation.Info;
                        currinfo.Quantity = tempqty;
                        currinfo.Material = _BestCalculation.MainPart.Refrance;
                        // The sheet surface is added in the same scaled unit as WasteSurface, so
                        // the waste percentage compares like with like. Example: waste 1 over
                        // total 5 gives 20.
                        currinfo.TotalSurface += _BestCalculation.MainPart.Surface / 1000000;
                        currinfo.WastePercentage = currinfo.WasteSurface / (currinfo.TotalSurface / 100);
                        // Plans are numbered from 1 in the order they are accepted.
                        currinfo.CuttingPlanNo = _OptimizeResult.Count + 1;
                        _BestCalculation.Info = currinfo;
                        _OptimizeResult.Add(_BestCalculation);

                        // total calculations
                        _Info.Material = _BestCalculation.MainPart.Refrance;
                        // Job totals count each plan's surfaces once per repeat.
                        _Info.Quantity += _BestCalculation.Info.Quantity;
                        _Info.TotalSurface += _BestCalculation.Info.TotalSurface * _BestCalculation.Info.Quantity;
                        _Info.WasteSurface += _BestCalculation.Info.WasteSurface * _BestCalculation.Info.Quantity;
                        _Info.WastePercentage = _Info.WasteSurface / (_Info.TotalSurface / 100);
                    }
                }

                // A purchase pass that cuts nothing would repeat for ever: the parts left fit on
                // no purchase sheet.
                if (vwsYirmilikOncelik == 2 && (_BestCalculation == null || tempqty <= 0))
                {
                    // The error names the first part still left.
                    ex = new UnKnownMaterialExeption() { ID = 30000, Material = _Parts[0].SizeRef() };
                    if (Error != null)
                        Error(ex);
                    throw ex;
                }
                
                // partCount is refreshed from the entries left, and the loop ends when it reaches
                // 0.
                partCount = _Parts.Items.Count;
                if ((Progress != null))
                {
                    if ((partCount != 0))
                    {
                        // Example: 8 entries at the start and 6 left gives 2 / 8 × 100 = 25
                        // percent.
                        decimal gecenParca = parCountFull - partCount;
                        decimal yeniParca = gecenParca / parCountFull * 100;
                        Progress((int)yeniParca, "");
                    }
                    else
                        Progress(100, "");
                }


                
            }
        }

        /// <summary>
        /// Builds one trial. A part copy of the sheet serves as both CurrentPart and MainPart, the
        /// sheet item itself is MainItem, and every working part is added through AddMaxPart. The
        /// loop reads the field _Parts; each call in Optimize passes that same field as parts.
        /// </summary>
        public CalcBuffer CreateBuffer(CutDirection cutdirection, int cutmethode, WorkSheetItem item, ref Parts parts, int sortlevel)
        {
            CalcBuffer buff = new CalcBuffer() ;
            
            buff.StartCutDirection = cutdirection;
            buff.CutMethode = cutmethode;
            buff.sortlevel = sortlevel;
            // Cutting starts from StartCutDirection; cutcalculationbuffer does not read
            // CurrCutDirection.
            buff.CurrCutDirection = CutDirection.Horizontal;// default :-)
            buff.CurrentPart = item.DuplicateAsPart();
            buff.MainItem = item;
            buff.MainPart = buff.CurrentPart;
            buff.Surface = buff.MainPart.Surface;
            for (int i = 0; i < _Parts.Items.Count; i++)
            {                
                Part aPart = _Parts[i];            
                buff.AddMaxPart(aPart.Quantity, aPart.Length, aPart.Width, aPart.Heigth, aPart.Structure, aPart.Type, aPart.Parts);
            }            
            return buff;
        }        

        /// <summary>
        /// Keeps the finished worker's buffer as best when its Score is positive and above the
        /// current best; on a tie the earlier buffer stays. The worker is removed from workerlist
        /// either way.
        /// </summary>
        public void WorkerComplete(VelveRenWorkerClass worker)
        {
            if (worker.buffer.Score > 0f)
            {
                if (_BestCalculation == null)
                {
                    _BestCalculation = worker.buffer;
                }
                else
                {
                    if (worker.buffer.Score > _BestCalculation.Score)
                    {
                        _BestCalculation = worker.buffer;
                    }
                }
            }
            workerlist.Remove(worker);
        }
        public event EventHandler OnAfterCurrent;
        public event EventHandler OnBeforeInit;
        public event EventHandler OnAfterInit;
        public event EventHandler OnBeforeCurrent;
        public event EventHandler OnStatus;
    }
}
