/*
 * Models a work sheet as a list of WorkSheetItem lines, each a BasePart with quantity, waste,
 * usage, price and vendor data. WorkSheets inherits WorkSheetItem, so its own item properties act
 * as a record buffer: Get loads a line's description into it, Modify writes it back and Insert
 * adds a copy of the buffer. Other methods merge quantities into matching lines, remove
 * quantities, sort, total, copy the sheet and save it as XML. An attached OptimizeEngine is asked
 * to check materials when lines are added through the size-based Add.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace VelveRen
{
    /// <summary>
    /// All types and elements have the same interrface
    /// </summary>
    public class WorkSheetItem : BasePart
    {
        private int _Quantity;
        private bool _Waste;
        private Usage _Usage;
        private bool _Bloked;
        private MaterialDetail _DetailInfo;
        private decimal _UnitPrice;
        private int _WasteLimit;
        private string _Vendorno;
        private bool _UseInCalulation;
        private string _EntryNo;

        /// <summary>
        /// Quantity, Bloked, UnitPrice and Vendorno call SendPropertyChanging and
        /// SendPropertyChanged only when the value actually changes; the other properties set their
        /// fields without notification.
        /// </summary>
        [Reporting("Quantity")]
        [XmlElement("Quantity")]
        public int Quantity
        {
            get { return _Quantity; }
            set 
            { 
                if (_Quantity!=value)
                {
                    SendPropertyChanging();
                    _Quantity = value;
                    SendPropertyChanged("Quantity");
                }
            }
        }
        [Reporting("Waste")]
        [XmlElement("Waste")]
        public bool Waste
        {
            get { return _Waste; }
            set { _Waste = value; }
        }
        [Reporting("Usage")]
        [XmlElement("usage")]
        public Usage Usage
        {
            get { return _Usage; }
            set { _Usage = value; }
        }
        [XmlElement("Bloked")]
        [Reporting("Blocked")]
        public bool Bloked
        {
            get { return _Bloked; }
            set 
            {
                if (value != _Bloked)
                {
                    SendPropertyChanging();
                    _Bloked = value;
                    SendPropertyChanged("Bloked");
                }
            }
        }
        public MaterialDetail DetailInfo
        {
            get { return _DetailInfo; }
            set { _DetailInfo = value; }
        }
        [XmlElement("Unitprice")]
        [Reporting("Price")]
        public decimal UnitPrice
        {
            get { return _UnitPrice; }
            set 
            {
                if (value != _UnitPrice)
                {
                    SendPropertyChanging();
                    _UnitPrice = value;
                    SendPropertyChanged("UnitPrice");
                }
            }
        }
        [XmlElement("WasteLimit")]
        [Reporting("WasteLimit")]
        public int WasteLimit
        {
            get { return _WasteLimit; }
            set { _WasteLimit = value; }
        }
        [XmlElement("Vendorno")]
        public string Vendorno
        {
            get { return _Vendorno; }
            set 
            {
                if (value != _Vendorno)
                {
                    SendPropertyChanging();
                    _Vendorno = value;
                    SendPropertyChanged("Vendorno");
                }
            }
        }

        public bool UseInCalulation
        {
            get { return _UseInCalulation; }
            set { _UseInCalulation = value; }
        }
        [XmlElement("EntryNo")]
        public string EntryNo
        {
            get { return _EntryNo; }
            set { _EntryNo = value; }
        }
        /// <summary>
        /// Resets the line to a blank panel with no structure, empty entry number and vendor and
        /// zero price. Quantity, dimensions, material and waste settings stay as they were.
        /// </summary>
        public void Init()
        {
            Type = PartType.Panel;
            Description = "";
            Structure = Directions.None;
            EntryNo = "";
            Vendorno = "";
            UnitPrice = 0;
        }
        /// <summary>
        /// Only Vendorno is preset, to an empty string, without notification.
        /// </summary>
        public WorkSheetItem( )
        {
            _Vendorno = "";
        }
        /// <summary>
        /// Returns a new item carrying every field of this one, including price, vendor, entry
        /// number, DetailInfo and UseInCalulation.
        /// </summary>
        public WorkSheetItem Duplicate()
        {
            WorkSheetItem I = new WorkSheetItem();
            I.Waste = _Waste;
            I.Quantity = _Quantity;
            I.ItemNo = ItemNo;
            I.Description = Description;
            I.Type = _Type;
            I.Length = _Length;
            I.Width = _Width;
            I.Heigth = _Height;
            I.Material = _Material;
            I.Bloked = _Bloked;
            I.Structure = _Structure;
            I.WasteLimit = _WasteLimit;
            I.Usage= _Usage;
            I.UnitPrice = _UnitPrice;
            I.Vendorno = _Vendorno;
            I.EntryNo = _EntryNo;
            I.DetailInfo = _DetailInfo;
            I.UseInCalulation = _UseInCalulation;
            return I;
        }
        /// <summary>
        /// Carries over only the shape, meaning type, dimensions, material and structure. Item
        /// number and description are blanked, and quantity, waste, price and vendor data are
        /// dropped.
        /// </summary>
        public Part DuplicateAsPart()
        {
            Part P = new Part();
            P.ItemNo = "";
            P.Description = "";
            P.Type = Type;
            P.Length = Length;
            P.Width = Width;
            P.Heigth = Heigth;
            P.Material = Material;
            P.Structure = Structure;
            return P;
        }
    }

    public class WorkSheets : WorkSheetItem
    {
        /// <summary>
        /// Set only by a successful Get and never cleared, so Modify writes to the last line found,
        /// or throws NullReferenceException if Get has never succeeded.
        /// </summary>
        WorkSheetItem CurrRec;
        string _FileName;
        OptimizeEngine _OptimizeCentre; // not serialized
        List<string> _Materials;
        string _Rootname;
        List<WorkSheetItem> _Items;
        [XmlIgnore]
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }
        [XmlIgnore]
        public OptimizeEngine OptimizeCentre
        {
            get { return _OptimizeCentre; }
            set { _OptimizeCentre = value; }
        }
        public WorkSheetItem this[int Index]
        {
            get { return _Items[Index]; }
        }
        [XmlIgnore]
        public List<string> Materials
        {
            get { return _Materials; }
            set { _Materials = value; }
        }
        [XmlIgnore]
        public string Rootname
        {
            get { return _Rootname; }
            set 
            {
                // An empty string restores the default name "items"; null is stored as given.
                _Rootname = value;
                if (_Rootname == "")
                    _Rootname = "items";
            }
        }

        /// <summary>
        /// Each line is written as its own item element directly under the root, with no wrapping
        /// list element.
        /// </summary>
        [XmlElement("item")]
        public List<WorkSheetItem> Items
        {
            get { return _Items; }
            set {
                _Items = value; }
        }
        public WorkSheets()
        {
            _Rootname = "items";
            _Items = new List<WorkSheetItem>( );
        }
        public int TotalQuantity()
        {
            int total = 0;
            foreach (WorkSheetItem P in _Items)
            {
                total = total + P.Quantity;
            }
            return total;
        }
        /// <summary>
        /// The cast picks the item-level Duplicate, because WorkSheets hides it with a version that
        /// copies the whole sheet. If a line with this ItemNo already exists, nothing is added and
        /// Get overwrites this sheet's Description with the stored one.
        /// </summary>
        public void Insert()
        {
            if (!Get(ItemNo))
                Items.Add(((WorkSheetItem)this).Duplicate());
        }
        /// <summary>
        /// Copies only Description back into the line chosen by the last successful Get and always
        /// reports success.
        /// </summary>
        public bool Modify()
        {
            CurrRec.Description = Description;
            return true;
        }
        /// <summary>
        /// Finds the first line whose ItemNo equals Code exactly, remembers it for Modify and loads
        /// its Description; returns false and changes nothing when there is no such line.
        /// </summary>
        public bool Get(string Code)
        {
            foreach (WorkSheetItem E in _Items)
            {
                if (E.ItemNo== Code)
                {
                    CurrRec = E;
                    Description =E.Description;
                    return true;
                }
            }
            return false;
        }
        // Materialen toevoegen
        public void IncrementMe(WorkSheetItem part, int quantity)
        {
            // A line counts as the same only when ItemNo, every shape field, Waste and Usage all
            // agree. Otherwise a copy of part is appended with the given quantity, so one item
            // number can appear on several lines, for example once as waste and once not.
            foreach (WorkSheetItem E in _Items)
            {
                if (E.ItemNo == part.ItemNo)
                if (E.Type == part.Type && E.Length == part.Length && E.Width == part.Width && E.Heigth == part.Heigth  && E.Material == part.Material && E.Structure == part.Structure && E.Waste == part.Waste && E.Usage == part.Usage)
                {
                    E.Quantity = E.Quantity + quantity;
                    return;
                }
            }
            WorkSheetItem N = part.Duplicate();
            N.Quantity = quantity;
            _Items.Add(N);
            return;
        }
        // Elementen toevoegen
        public void Increment(WorkSheetItem part, int quantity)
        {
            // positie op basis van itemno
            foreach (WorkSheetItem E in _Items)
            {
                // Unlike IncrementMe, only ItemNo is compared, so a part of another size under the
                // same number adds to the existing line; adding 3 and then 2 of item A gives one
                // line of 5.
                if (E.ItemNo == part.ItemNo)
                {
                    E.Quantity = E.Quantity + quantity;
                    return;
                }
            }
            WorkSheetItem N = part.Duplicate();
            N.Quantity = quantity;
            _Items.Add(N);
            return;
        }
        /// <summary>
        /// Add a Element to the Worksheet
        /// </summary>
        /// <param name="Quantity">How many should the order contain</param>
        /// <param name="Length">The length of the element</param>
        /// <param name="Width">The width of the element</param>
        /// <param name="Structure">The structure direction of the element</param>
        /// <param name="Type">Panel or Beam</param>
        public void Add(int Quantity,int Length,int Width, Directions Structure, PartType Type)
        {
            Add(Type, Quantity, Length, Width, 0, "", Structure);
        }
        public void SortParts()
        {
            // Orders lines by ascending Surface; List.Sort is not stable, so lines with equal
            // surface may swap places.
            _Items.Sort(delegate(WorkSheetItem e1, WorkSheetItem e2)
            {
                return e1.Surface.CompareTo(e2.Surface);
            });

        }
        /// <summary>
        /// Compares a part to an other part for sorting only 
        /// </summary>
        /// <param name="P1"></param>
        /// <param name="P2"></param>
        /// <returns></returns>
        private static int CompareParts(WorkSheetItem P1, WorkSheetItem P2)
        {
            // Nulls sort first. Otherwise lines order by Length and then by Width, with equal
            // length and width giving 0, so 600 by 400 sorts after 600 by 300 and before 700 by
            // 100.
            if (P1 == null)
            {
                if (P2 == null)
                {
                    // Both x and y are null.
                    return 0;
                }
                else
                    return -1;
            }
            else if (P2 == null)
            {
                return 1;
            }
            else
            {
                if (P1.Length > P2.Length)
                    return 1;
                if (P1.Length == P2.Length)
                {
                    if (P1.Width > P2.Width)
                        return 1;
                    else if (P1.Width == P2.Width)
                        return 0;
                    else
                        return -1;
                }
                else
                    return -1;
            }
        }
        /// <summary>
        /// Decimal sizes are cast to int, which drops the fraction toward zero (599.9 becomes 599),
        /// and a size outside the int range throws OverflowException. ItemNo and Description stay
        /// unset.
        /// </summary>
        public void Add(PartType Type, int Quantity,decimal Length, decimal Width, decimal Heigth, string Material, Directions Structure)
        {
            WorkSheetItem P = new WorkSheetItem();
            P.Type = Type;
            P.Quantity = Quantity;
            P.Length = (int)Length;
            P.Width = (int)Width;
            P.Heigth = (int)Heigth;
            P.Material = Material;
            P.Structure = Structure;
            _Items.Add(P);
            if (_OptimizeCentre != null)
            {
                OptimizeCentre.CheckMaterials();
            }
        }
        /// <summary>
        /// Copies the item into a new line but leaves out UnitPrice, Vendorno, DetailInfo and
        /// UseInCalulation, which keep a new item's values, so Vendorno is empty.
        /// </summary>
        public void Add(WorkSheetItem Item)
        {
            WorkSheetItem P = new WorkSheetItem();
            P.Waste = Item.Waste;
            P.Quantity = Item.Quantity;
            P.ItemNo = Item.ItemNo;
            P.Description = Item.Description;
            P.Type = Item.Type;
            P.Length = Item.Length;
            P.Width = Item.Width;
            P.Heigth = Item.Heigth;
            P.Material = Item.Material;
            P.Bloked = Item.Bloked;
            P.Structure = Item.Structure;
            P.WasteLimit = Item.WasteLimit;
            P.Usage = Item.Usage;
            P.EntryNo = Item.EntryNo;
            _Items.Add(P);
        }
        /// <summary>
        /// Adds a zero-quantity line with the item's number, description and shape only when some
        /// non-empty element in parts uses the item's material reference.
        /// </summary>
        public void Add(WorkSheetItem Item, Elements parts)
        {
            if (parts.NeededMaterial(Item.MaterialRef()))
            {
                WorkSheetItem P = new WorkSheetItem();
                P.ItemNo= Item.ItemNo;
                P.Description = Item.Description;
                P.Type = Item.Type;
                P.Quantity = 0;
                P.Length = Item.Length;
                P.Width = Item.Width;
                P.Heigth = Item.Heigth;
                P.Material = Item.Material;
                P.Structure = Item.Structure;
                _Items.Add(P);
            }
        }

        /// <summary>
        /// Returns the quantity of the first line equal in length, width, structure and type,
        /// ignoring height and material, or 0 if there is none.
        /// </summary>
        public int Max(WorkSheetItem p)
        { 
                foreach (WorkSheetItem M in _Items)
                {
                    if (M.Length == p.Length & M.Width == p.Width & M.Structure == p.Structure & M.Type == p.Type)
                    {
                        return M.Quantity;
                    }
                }
            return 0;
        }
        /// <summary>
        /// Deletes items from the work sheet
        /// </summary>
        /// <param name="p">Part wich needs to be removed</param>
        public void Delete(WorkSheetItem p)
        {
            // Only the first line with the same length, width, structure and type that holds at
            // least p.Quantity is reduced. A line of 5 minus 3 leaves 2 and minus 5 is removed,
            // while a request for 6 passes it by and may hit a later line. If no line qualifies,
            // nothing changes.
            foreach (WorkSheetItem M in _Items)
            {
                if (M.Length == p.Length & M.Width == p.Width & M.Structure == p.Structure & M.Type == p.Type && M.Quantity >= p.Quantity)
                {
                    M.Quantity = M.Quantity - p.Quantity;
                    if (M.Quantity <= 0)
                    {
                        // Returning right after Remove matters, because continuing the foreach
                        // over the changed list would throw InvalidOperationException.
                        _Items.Remove(M);
                        return;
                    }
                    else
                    {
                        return;
                    }
                }
            }

        }
        /// <summary>
        /// Delete all alle parts in the Work sheet
        /// </summary>
        public void DeleteAll()
        {
            _Items.Clear();
        }

        /// <summary>
        /// Writes the whole sheet as XML to FileName, creating or overwriting the file, so FileName
        /// must be set first, as SaveToFile does. Properties marked XmlIgnore, such as FileName and
        /// the optimizer, are not written.
        /// </summary>
        public void Save()
        {
            System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer((typeof(WorkSheets)));
            TextWriter w = new StreamWriter(_FileName);
            s.Serialize(w,this);
            w.Close();
        }
        public void SaveToFile(string FileName)
        {
            this.FileName = FileName;
            Save();
        }
        /// <summary>
        /// Copies the sheet line by line. Each line passes through Duplicate and then
        /// Add(WorkSheetItem), so the new lines lose UnitPrice, Vendorno, DetailInfo and
        /// UseInCalulation. FileName, Materials and the optimizer are not carried over.
        /// </summary>
        public new WorkSheets Duplicate()
        {
            WorkSheets R = new WorkSheets();
            foreach (WorkSheetItem P in _Items)
            {
                WorkSheetItem N = P.Duplicate();
                R.Add(N);
            }
            return R;
        }

    }
}
