/*
 * Holds one optimisation setup as a value type that XmlSerializer reads and writes under the
 * element names given by the attributes. The Type, CutDirection and FirstCut setters force
 * vertical cuts for a Beam setup. The direction setters also keep each direction paired with a
 * display label. Many setters raise Changed so callers can tell the setup was edited: some do it
 * on every write, some only when the value differs, and some never. Because it is a struct, a
 * setter called on a copy leaves the stored setup untouched.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace VelveRen
{
    public struct OptimizeSetup
    {
        private Guid _ID;
        private bool _Locked;
        private PartType _Type;
        private bool _Cluster;
        private bool _ReuseWaste;
        private MaterialDetail _MaterialDetail;
        private Directions _CutDirection;
        private string _CutDirectionString;
        private bool _TurnParts;
        private int _SawWidth;
        private bool _SmallPartsFirst;
        private int _Margin;
        private int _WasteLimit;
        private Directions _FirstCut;
        private string _FirstCutString;
        private string _Material;
        private decimal _MinWasteLength;
        private decimal _MinWasteWidth;

        /// <summary>
        /// Not serialised; it is set through the setter or by CreateID.
        /// </summary>
        [XmlIgnore]
        public Guid ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [XmlElement("Locked")]
        public bool Locked
        {
            get { return _Locked; }
            set { _Locked = value; }
        }

        [XmlElement("type")]
        public PartType Type
        {
            get { return _Type; }
            // Switching to Beam sends Vertical through both direction setters, which refreshes
            // their labels and marks Changed. Switching to another type leaves both directions as
            // they were.
            set {
                _Type = value;
                if (_Type == PartType.Beam)
                {
                    this.CutDirection = Directions.Vertical;
                    FirstCut = Directions.Vertical;
                    
                }
            }
        }

        [XmlElement("Cluster")]
        public bool Cluster
        {
            get { return _Cluster; }
            set { _Cluster = value; }
        }

        [XmlElement("ReuseWaste")]
        public bool ReuseWaste
        {
            get { return _ReuseWaste; }
            set { _ReuseWaste = value; }
        }

        [XmlElement("material_detail")]
        public MaterialDetail MaterialDetail
        {
            get { return _MaterialDetail; }
            // _Material is written directly, so this alone does not mark Changed. Going through
            // Type can mark it, but only for a beam.
            set { _MaterialDetail = value;
            _Material = _MaterialDetail.Material;
            Type = _MaterialDetail.Type;
            }
        }

        [XmlElement("cut_direction")]
        public Directions CutDirection
        {
            get 
            { 
                return _CutDirection; 
            }
            set 
            {
                // For a beam the requested value is ignored and both directions become Vertical.
                if (_Type == PartType.Beam)
                {
                    _CutDirection = Directions.Vertical;
                    _FirstCut = Directions.Vertical;
                }
                else
                {
                    _CutDirection = value;
                }
                // Marked on every write, even when the value is unchanged.
                _Changed = true;

                // Stores a mixed-case label, unlike the uppercase one the getter fills in. The
                // string setter compares through ToUpper, so both forms map back to the same
                // direction.
                switch(_CutDirection)
                {
                    case Directions.Horizontal : _CutDirectionString = "Horizontaal"; break;
                    case Directions.Vertical : _CutDirectionString = "Verticaal"; break;
                    case Directions.None : _CutDirectionString = "Geen"; break;
                }
            }
        }

        [XmlIgnore]
        public string CutDirectionString
        {
            get 
            {
                // Fills a label only when none is stored yet, for example on a default struct
                // whose setters never ran.
                if (_CutDirectionString == null)
                { 
                    switch (CutDirection)
                    {
                        case Directions.Horizontal: _CutDirectionString = "HORIZONTAAL"; break;
                        case Directions.Vertical: _CutDirectionString = "VERTICAAL"; break;
                        case Directions.None: _CutDirectionString = "GEEN"; break;
                    }
                }
                return _CutDirectionString; 
            }
            set 
            { 
                _CutDirectionString = value;
                _Changed = true;
                // Matching is case-insensitive. Unknown text is kept as the label while the
                // direction stays unchanged, and a null value throws here. The beam rule of the
                // CutDirection setter does not apply on this path.
                switch (_CutDirectionString.ToUpper())
                {
                    case "HORIZONTAAL": _CutDirection = Directions.Horizontal;  break;
                    case "VERTICAAL": _CutDirection = Directions.Vertical; break;
                    case "GEEN": _CutDirection = Directions.None; break;
                }            
            }
        }

        [XmlElement("turn_parts")]
        public bool TurnParts
        {
            get { return _TurnParts; }
            set { _TurnParts = value;
            _Changed = true;
            }
        }

        [XmlElement("saw_width")]
        public int SawWidth
        {
            get
            {
                return _SawWidth; 
            }
            set 
            { 
                // Only a real change marks the setup; writing the same width leaves Changed as it
                // was.
                if (_SawWidth != value)
                {
                    _Changed = true;
                }
                _SawWidth = value;
            }
        }

        [XmlElement("small_parts_first")]
        public bool SmallPartsFirst
        {
            // Unlike TurnParts, this setter never marks Changed. The same holds for Locked,
            // Cluster, ReuseWaste and WasteLimit.
            get { return _SmallPartsFirst; }
            set { _SmallPartsFirst = value; }
        }

        [XmlElement("margin")]
        public int Margin
        {
            get { return _Margin; }
            set
            {
                // Same compare-first rule as SawWidth.
                if (_Margin != value)
                {
                    _Changed = true;
                }
                _Margin = value;
            }
        }

        [XmlElement("waste_limit")]
        public int WasteLimit
        {
            get { return _WasteLimit; }
            set { _WasteLimit = value; }
        }

        [XmlElement("first_cut")]
        public Directions FirstCut
        {
            get 
            { 
                return _FirstCut; 
            }
            set 
            { 
                // Compared before the field is set; for beams the current value is compared with
                // the requested one, so asking for Horizontal on a beam counts as a change.
                if (_FirstCut != value)
                {
                    _Changed = true;
                }
                if (_Type == PartType.Beam)
                {
                    _CutDirection = Directions.Vertical;
                    _FirstCut = Directions.Vertical;                    
                }
                else
                {
                    _FirstCut = value;
                }
                switch (_FirstCut)
                {
                    case Directions.Horizontal: _FirstCutString = "Horizontaal"; break;
                    case Directions.Vertical: _FirstCutString = "Verticaal"; break;
                    case Directions.None: _FirstCutString = "Geen"; break;
                } 
            }
        }
        [XmlIgnore]
        public string FirstCutString
        {
            get 
            {
                if (_FirstCutString == null)
                {
                    switch (FirstCut)
                    {
                        case Directions.Horizontal: _FirstCutString = "HORIZONTAAL"; break;
                        case Directions.Vertical: _FirstCutString = "VERTICAAL"; break;
                        case Directions.None: _FirstCutString = "GEEN"; break;
                    }
                }
                return _FirstCutString; 
            }
            set 
            { 
                _FirstCutString = value;
                _Changed = true;
                // Same mapping as CutDirectionString: case-insensitive, and unknown text leaves
                // _FirstCut as it was.
                switch (_FirstCutString.ToUpper())
                {
                    case "HORIZONTAAL": _FirstCut = Directions.Horizontal; break;
                    case "VERTICAAL": _FirstCut = Directions.Vertical; break;
                    case "GEEN": _FirstCut = Directions.None; break;
                }
            }
        }

        /// <summary>
        /// Has no XmlElement attribute, so XmlSerializer writes it under the property name. The two
        /// waste minimums below work the same way.
        /// </summary>
        public string Material
        {
            get { return _Material;
            }
            set { _Material = value;
            _Changed = true;
            }
        }

        public decimal MinWasteLength
        {
            get 
            { 
                return _MinWasteLength; 
            }
            set 
            { 
                // Every write marks the setup, even with an equal value.
                _MinWasteLength = value;
                _Changed = true;
            }
        }
        public decimal MinWasteWidth
        {
            get 
            { 
                return _MinWasteWidth; 
            }
            set 
            { 
                _MinWasteWidth = value;
                _Changed = true;
            }
        }

        private bool _Changed;
        /// <summary>
        /// The public setter lets callers clear the flag once they have handled the edits. No
        /// setter in the struct clears it.
        /// </summary>
        public bool Changed
        {
            get
            { 
                return _Changed; 
            }
            set 
            {
                _Changed = value;
            }
        }

        /// <summary>
        /// Gives the setup a fresh random Guid. Call it on the stored variable, because the new ID
        /// is lost when it is called on a copy.
        /// </summary>
        public void CreateID()
        {
            _ID = Guid.NewGuid();
        }
    }
}
