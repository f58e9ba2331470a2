/*
 * Keeps the list of parts given to the optimizer and the operations on it. Parts can be merged by
 * size into grouped entries that count a quantity, or expanded into one entry per unit, with turn
 * rules against a reference part. The list can be sorted largest first and searched for the first
 * part that fits a space. Entries can be deleted by id, group or size. Add and AddPart(Part) raise
 * the Quantity of a matching entry. AddPart(Quantity, ...) and AddPart(Part, Part) add separate
 * entries and may add a turned twin linked through Mirror and Link. An optional OptimizeBuffer
 * supplies the JobIndex used to rotate the list after sorting.
 */
namespace VelveRen
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Xml.Serialization;
    using VelveRen.General;

    public class Parts
    {
        /// <summary>
        /// Set only by the second constructor or the Buffer property. While it is null,
        /// SortItemsByIndex does nothing.
        /// </summary>
        private OptimizeBuffer _Buffer;
        private List<Part> _Items;
        private OptimizeSetup _Setup;

        public OptimizeBuffer Buffer
        {
            get
            {
                return _Buffer;
            }
            set
            {
                _Buffer = value;
            }
        }

        /// <summary>
        /// Read-only access by position; an index outside the list throws
        /// ArgumentOutOfRangeException from List.
        /// </summary>
        public Part this[int Index]
        {
            get
            {
                return _Items[Index];
            }
        }

        [XmlElement("items")]
        public List<Part> Items
        {
            get
            {
                return _Items;
            }
            set
            {
                _Items = value;
            }
        }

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
        /// Wraps a + b around max once: a = 3, b = 4, max = 5 gives 7 &gt; 4, so 7 - 5 = 2, while 3
        /// + 1 gives 4. A sum of 2 * max or more still returns a value of max or more.
        /// </summary>
        public int GetNext(int a, int b, int max)
        {
            return ((a + b) > (max - 1)) ? ((a + b) - max) : (a + b);
        }

        public Parts()
        {
            _Items = new List<Part>();
        }

        public Parts(OptimizeBuffer buffer)
        {
            _Buffer = buffer;
            _Items = new List<Part>();
        }

        /// <summary>
        /// A zero Quantity is ignored. A match needs equal Length, Width, Structure, Type and
        /// Material, but Heigth is not compared, so the existing entry keeps its own Heigth. A
        /// negative Quantity lowers a match, or creates an entry with that negative count.
        /// </summary>
        public void Add(int Quantity, int Length, int Width, decimal Heigth, Directions Structure, PartType Type, string material)
        {
            if (Quantity == 0)
            {
                return;
            }
            Part item = _Items.Find(delegate(Part APart)
            {
                return (((APart.Length == Length) && (APart.Width == Width)) && ((APart.Structure == Structure) && (APart.Type == Type)) && (APart.Material == material));
            });
            if (item != null)
            {
                item.Quantity += Quantity;
            }
            else
            {
                Part entry = new Part();
                // Each new entry gets its own group id, which DeleteByGroupEntryNo later uses.
                entry.GroupEntryNo = Guid.NewGuid();
                entry.Quantity = Quantity;
                entry.Length = Length;
                entry.Width = Width;
                entry.Heigth = Heigth;
                entry.Structure = Structure;
                entry.Type = Type;
                entry.Material = material;
                _Items.Add(entry);
            }
        }
        /// <summary>
        /// Matches on the same fields as Add, with no zero check. On a merge only the quantity is
        /// added and the incoming sub-parts are dropped; only a new entry receives copies of them.
        /// </summary>
        public void AddPart(Part part)
        {
            Part item = _Items.Find(delegate(Part APart)
            {
                return (((APart.Length == part.Length) && (APart.Width == part.Width)) && ((APart.Structure == part.Structure) && (APart.Type == part.Type)) && (APart.Material == part.Material));
            });
            if (item != null)
            {
                item.Quantity += part.Quantity;
            }
            else
            {
                Part entry = new Part();
                entry.GroupEntryNo = Guid.NewGuid();
                entry.Quantity = part.Quantity;
                entry.Length = part.Length;
                entry.Width = part.Width;
                entry.Heigth = part.Heigth;
                entry.Structure = part.Structure;
                entry.Type = part.Type;
                entry.Material = part.Material;
                foreach (Part subPart in part.Parts.Items)
                {
                    Part newPart = new Part();
                    newPart.Copy(subPart);
                    entry.Parts.Items.Add(newPart);
                }
                _Items.Add(entry);
            }
        }
        /// <summary>
        /// Counts one unit of a placed piece under its unturned size. A part that was 800x300 and
        /// was turned to Length 300, Width 800 is swapped back to 800x300 before the search. Unlike
        /// Add, the match also compares Heigth, and a new entry gets no sub-parts.
        /// </summary>
        public void Increment(Part part)
        {
            int width;
            Part temppart = new Part();
            temppart.Copy(part);
            if (part.Turned)
            {
                width = temppart.Width;
                temppart.Width = temppart.Length;
                temppart.Length = width;
            }
            Part item = _Items.Find(delegate(Part APart)
            {
                return ((((APart.Length == temppart.Length) && (APart.Width == temppart.Width)) && (((APart.Heigth == temppart.Heigth) && (APart.Structure == temppart.Structure)) && ((APart.Type == temppart.Type) && (APart.Material == temppart.Material)))));
            });
            if (item != null)
            {
                item.Quantity++;
            }
            else
            {
                Part entry = new Part();
                entry.GroupEntryNo = Guid.NewGuid();
                entry.Quantity = 1;
                entry.Length = temppart.Length;
                entry.Width = temppart.Width;
                entry.Heigth = temppart.Heigth;
                entry.Structure = temppart.Structure;
                entry.Type = temppart.Type;
                entry.Material = temppart.Material;
                _Items.Add(entry);
            }
        }

        /// <summary>
        /// Appends the given object as is, with no merging, group id or turn rules.
        /// </summary>
        public void Add(Part APart)
        {
            _Items.Add(APart);
        }

        /// <summary>
        /// Synchronized locks this instance for the call, so two SortItems calls do not sort the
        /// list at the same time. SortParts runs the same sort without the lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SortItems()
        {
            _Items.Sort(new Comparison<Part>(Parts.CompareParts));
        }
        /// <summary>
        /// Sorts the list in place, then returns the first part whose Length and Width both fit
        /// within the given part. In that order this is the longest one, and ties go to the widest.
        /// Returns null when none fits. Turned sizes are not tried.
        /// </summary>
        public Part GetNext(Part part)
        {
            SortItems();
            return _Items.Find(delegate(Part APart)
            {
                return ((APart.Length <= part.Length) && (APart.Width <= part.Width));
            });
        }
        /// <summary>
        /// Keeps the current list order and does not sort. Returns an empty list when nothing fits.
        /// </summary>
        public List<Part> SelectParts(Part part)
        {
            return _Items.FindAll(delegate(Part APart)
            {
                return ((APart.Length <= part.Length) && (APart.Width <= part.Width));
            });
        }
        /// <summary>
        /// Compares by Surface only, so a part longer or wider than the given one stays in the list
        /// when its surface is not larger.
        /// </summary>
        public void RemoveGroterParts(Part part)
        {
            _Items.RemoveAll(delegate(Part APart)
            {
                return APart.Surface > part.Surface;
            });
        }
        /// <summary>
        /// Rotates the list by JobIndex. With 5 items and JobIndex 2 the order becomes items 2, 3,
        /// 4, 0, 1. A JobIndex larger than Count makes GetRange throw ArgumentException.
        /// </summary>
        public void SortItemsByIndex()
        {
            if (_Buffer == null)
            {
                return;
            }
            Part[] array = Items.GetRange(0, _Buffer.JobIndex).ToArray();
            Items.RemoveRange(0, _Buffer.JobIndex);
            Items.AddRange(array);
        }
        /// <summary>
        /// Runs SortItems and then SortItemsByIndex, each on a background thread, and spins until
        /// each thread ends, so the caller blocks and the steps happen in order. Rotating first and
        /// sorting afterwards would undo the rotation.
        /// </summary>
        public void ReIndexParts(int index)
        {
            Thread thread = new Thread(new ThreadStart(this.SortItems));
            thread.IsBackground = true;
            thread.Start();
            while (thread.IsAlive)
            {
            }
            Thread thread2 = new Thread(new ThreadStart(this.SortItemsByIndex));
            thread2.IsBackground = true;
            thread2.Start();
            while (thread2.IsAlive)
            {
            }
        }
        /// <summary>
        /// Turns Quantity into that many entries, each with quantity 1 and its own sub-part copies,
        /// and passes each through the turn rules. Zero or a negative Quantity adds nothing.
        /// Cluster, InCluster, ClusterLink and Turned are not carried onto the new parts.
        /// </summary>
        public void AddPart(int Quantity, Part CurrPart, Part RefPart)
        {
            for (int i = 0; i < Quantity; i++)
            {
                Part newPart = new Part();
                newPart.Quantity = 1;
                newPart.Length = CurrPart.Length;
                newPart.Width = CurrPart.Width;
                newPart.Heigth = CurrPart.Heigth;
                newPart.Structure = CurrPart.Structure;
                newPart.Type = CurrPart.Type;
                newPart.Material = CurrPart.Material;
                foreach (Part APart in CurrPart.Parts.Items)
                {
                    Part subPart = new Part();
                    subPart.Copy(APart);
                    newPart.Parts.Items.Add(subPart);
                }
                this.AddPart(newPart, RefPart);
            }
        }
        /// <summary>
        /// Turn rules, applied only to panel parts that are not clusters. Grain opposite to
        /// RefPart (Vertical against Horizontal or the reverse) turns the part in place. A part
        /// with no grain gets a turned twin added next to it. Turning is allowed only when the
        /// swapped size fits RefPart: part width &lt;= RefPart.Length and part length &lt;=
        /// RefPart.Width. Example: 800x300 against 2800x2070 needs 300 &lt;= 2800 and 800 &lt;=
        /// 2070.
        /// </summary>
        public void AddPart(Part APart, Part RefPart)
        {
            bool turnInPlace = false;
            bool addTurnedTwin = false;
            // Only panels can turn. Equal grain on both parts, or a grained part against a
            // reference with no grain, leaves both flags false.
            if (APart.Type == PartType.Panel)
            {
                if ((APart.Structure == Directions.Vertical) && (RefPart.Structure == Directions.Horizontal))
                {
                    turnInPlace = true;
                    addTurnedTwin = false;
                }
                if ((APart.Structure == Directions.Horizontal) && (RefPart.Structure == Directions.Vertical))
                {
                    turnInPlace = true;
                    addTurnedTwin = false;
                }
                if ((APart.Structure == Directions.None) && (RefPart.Structure == Directions.None))
                {
                    turnInPlace = false;
                    addTurnedTwin = true;
                }
                if ((APart.Structure == Directions.None) && (RefPart.Structure == Directions.Horizontal))
                {
                    turnInPlace = false;
                    addTurnedTwin = true;
                }
                if ((APart.Structure == Directions.None) && (RefPart.Structure == Directions.Vertical))
                {
                    turnInPlace = false;
                    addTurnedTwin = true;
                }
            }
            // A cluster overrides every rule above and is added exactly as it is.
            if (APart.Cluster)
            {
                turnInPlace = false;
                addTurnedTwin = false;
            }
            // Any earlier group id is replaced. The twin below takes the same id, so
            // DeleteByGroupEntryNo removes both entries together.
            APart.GroupEntryNo = Guid.NewGuid();
            if ((addTurnedTwin && (APart.Width <= RefPart.Length)) && (APart.Length <= RefPart.Width))
            {
                // The twin's Structure is not set here, so it keeps the value a new Part starts
                // with.
                Part part = new Part();
                part.Width = APart.Length;
                part.Length = APart.Width;
                part.Type = APart.Type;
                part.Turned = true;
                part.InCluster = APart.InCluster;
                part.ClusterLink = APart.ClusterLink;
                part.Material = APart.Material;
                part.Heigth = APart.Heigth;
                part.GroupEntryNo = APart.GroupEntryNo;
                foreach (Part subPart in APart.Parts.Items)
                {
                    Part newPart = new Part();
                    newPart.Copy(subPart);
                    part.Parts.Items.Add(newPart);
                }
                // The two parts hold each other's EntryNo in Link and each other's object in
                // Mirror, so either can find its twin by id or by reference. The twin enters the
                // list before APart.
                part.Link = APart.EntryNo;
                APart.Link = part.EntryNo;
                part.Mirror = APart;
                APart.Mirror = part;
                _Items.Add(part);
                turnInPlace = false;
            }
            // When the swapped size does not fit, the part is added unturned with its sizes
            // unchanged.
            if ((turnInPlace && (APart.Width <= RefPart.Length)) && (APart.Length <= RefPart.Width))
            {
                int width = APart.Width;
                APart.Width = APart.Length;
                APart.Length = width;
                APart.Turned = true;
            }
            _Items.Add(APart);
        }
        /// <summary>
        /// Counts how many times p's quantity fits into the matching entry: 7 against 2 gives 3 by
        /// integer division. Returns 0 when there is no match, and throws DivideByZeroException
        /// when p.Quantity is 0. Material and Heigth are not compared.
        /// </summary>
        public int Max(Part p)
        {
            Part item = _Items.Find(delegate(Part APart)
            {
                return (((APart.Length == p.Length) && (APart.Width == p.Width)) && ((APart.Structure == p.Structure) && (APart.Type == p.Type)));
            });
            if (item != null)
            {
                return (item.Quantity / p.Quantity);
            }
            return 0;
        }

        public void SortParts()
        {
            _Items.Sort(new Comparison<Part>(Parts.CompareParts));
        }

        /// <summary>
        /// Uses the comparison with Up set to true; CompareParts shows the order that results.
        /// </summary>
        public void SortPartsUp()
        {
            _Items.Sort(new Comparison<Part>(Parts.ComparePartsUp));
        }

        private static int CompareParts(Part P1, Part P2)
        {
            return CompareParts(P1, P2, false);
        }

        private static int ComparePartsUp(Part P1, Part P2)
        {
            return CompareParts(P1, P2, true);
        }

        /// <summary>
        /// Both branches order by Length and then Width, largest first. For 2000x600 against
        /// 2000x400 the lengths are equal, and 600 is neither less than nor equal to 400, so -1
        /// puts 2000x600 first. A null item sorts before any part.
        /// </summary>
        private static int CompareParts(CustomItem P1, CustomItem P2, bool Up)
        {
            if (P1 == null)
            {
                return ((P2 == null) ? 0 : -1);
            }
            if (P2 == null)
            {
                return 1;
            }
            if (Up)
            {
                if (P1.Length < P2.Length)
                {
                    return 1;
                }
                if (P1.Length == P2.Length)
                {
                    if (P1.Width < P2.Width)
                    {
                        return 1;
                    }
                    if (P1.Width == P2.Width)
                    {
                        return 0;
                    }
                    return -1;
                }
                return -1;
            }
            if (P1.Length < P2.Length)
            {
                return 1;
            }
            if (P1.Length == P2.Length)
            {
                if (P1.Width < P2.Width)
                {
                    return 1;
                }
                if (P1.Width == P2.Width)
                {
                    return 0;
                }
                return -1;
            }
            return -1;
        }
        /// <summary>
        /// Orders a higher Index first and puts a null item before any part.
        /// </summary>
        private static int ComparePartsByIndex(Part P1, Part P2)
        {
            if (P1 == null)
            {
                return ((P2 == null) ? 0 : -1);
            }
            if (P2 == null)
            {
                return 1;
            }
            if (P1.Index == P2.Index)
            {
                return 0;
            }
            return ((P1.Index > P2.Index) ? -1 : 1);
        }
        /// <summary>
        /// Removes only the first entry with that EntryNo; a duplicate sharing the id stays.
        /// </summary>
        public void DeleteByEntryNo(Guid EntryNo)
        {
            Part item = _Items.Find(delegate(Part APart)
            {
                return (APart.EntryNo == EntryNo);
            });
            if (item != null)
            {
                _Items.Remove(item);
            }
        }
        /// <summary>
        /// Removes every entry in the group, including a turned twin added by AddPart.
        /// </summary>
        public void DeleteByGroupEntryNo(Guid GroupEntryNo)
        {
            _Items.RemoveAll(delegate(Part APart)
            {
                return APart.GroupEntryNo == GroupEntryNo;
            });
        }
        public void DeleteByEntry(Part APart)
        {
            if (APart != null)
            {
                _Items.Remove(APart);
            }
        }
        /// <summary>
        /// Lowers the first matching entry that holds at least p.Quantity and drops it at zero.
        /// Entries with too little quantity are skipped, and nothing changes when no entry
        /// qualifies. Material is not compared.
        /// </summary>
        public void Delete(Part p)
        {
            foreach (Part part in _Items)
            {
                if ((((part.Length == p.Length) && (part.Width == p.Width)) && ((part.Structure == p.Structure) && (part.Type == p.Type))) && (part.Quantity >= p.Quantity))
                {
                    part.Quantity -= p.Quantity;
                    if (part.Quantity <= 0)
                    {
                        _Items.Remove(part);
                    }
                    // Leaving the loop straight after a removal stops the enumerator from throwing
                    // InvalidOperationException on the changed list.
                    break;
                }
            }
        }
    }
}
