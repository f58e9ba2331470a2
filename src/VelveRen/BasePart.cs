using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using VelveRen.DataExchange;

namespace VelveRen
{
    /// <summary>
    /// Sizes, material and grain shared by items, parts and elements. Refrance is the material
    /// reference the material lists show: "MATERIAL HEIGHT" for a panel and
    /// "MATERIAL HEIGHT X WIDTH" for a beam, upper case.
    /// </summary>
    public class BasePart : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private string _ItemNo;
        private string _Description;
        protected PartType _Type;
        protected int _Length;
        protected int _Width;
        protected decimal _Height;
        protected string _Material;
        protected decimal _Surface;
        protected Directions _Structure;

        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        [Reporting("ItemNo")]
        [XmlElement("ItemNo")]
        public string ItemNo
        {
            get { return _ItemNo; }
            set
            {
                if (_ItemNo != value)
                {
                    SendPropertyChanging();
                    _ItemNo = value;
                    SendPropertyChanged("ItemNo");
                }
            }
        }

        [DataExchange("Description")]
        [Reporting("Description")]
        [XmlElement("Description")]
        public string Description
        {
            get { return _Description; }
            set
            {
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");
                }
            }
        }

        [DataExchange("Type")]
        [Reporting("Type")]
        [XmlElement("Type")]
        public PartType Type
        {
            get { return _Type; }
            set
            {
                if (_Type != value)
                {
                    SendPropertyChanging();
                    _Type = value;
                    SendPropertyChanged("Type");
                }
            }
        }

        [DataExchange("Length")]
        [Reporting("Length")]
        [XmlElement("Length")]
        public int Length
        {
            get { return _Length; }
            set
            {
                if (_Length != value)
                {
                    SendPropertyChanging();
                    _Length = value;
                    _Surface = (decimal)_Length * _Width;
                    SendPropertyChanged("Length");
                }
            }
        }

        [DataExchange("Width")]
        [Reporting("Width")]
        [XmlElement("Width")]
        public int Width
        {
            get { return _Width; }
            set
            {
                if (_Width != value)
                {
                    SendPropertyChanging();
                    _Width = value;
                    _Surface = (decimal)_Length * _Width;
                    SendPropertyChanged("Width");
                }
            }
        }

        [DataExchange("Height")]
        [Reporting("Height")]
        [XmlElement("Heigth")]
        public decimal Heigth
        {
            get { return _Height; }
            set
            {
                if (_Height != value)
                {
                    SendPropertyChanging();
                    _Height = value;
                    SendPropertyChanged("Heigth");
                }
            }
        }

        [DataExchange("Material")]
        [Reporting("Material")]
        [XmlElement("Material")]
        public string Material
        {
            get { return _Material; }
            set
            {
                if (_Material != value)
                {
                    SendPropertyChanging();
                    _Material = value;
                    SendPropertyChanged("Material");
                }
            }
        }

        [DataExchange("Structure")]
        [XmlElement("Structure")]
        public Directions Structure
        {
            get { return _Structure; }
            set
            {
                if (_Structure != value)
                {
                    SendPropertyChanging();
                    _Structure = value;
                    SendPropertyChanged("Structure");
                }
            }
        }

        /// <summary>
        /// Length times width, in square millimetres.
        /// </summary>
        [XmlIgnore]
        public decimal Surface
        {
            get { return _Surface; }
        }

        [XmlIgnore]
        public string TypeString
        {
            get { return _Type == PartType.Beam ? "Lengte" : "Plaat"; }
            set
            {
                if (value == null) return;
                switch (value.ToUpper())
                {
                    case "PLAAT": Type = PartType.Panel; break;
                    case "LENGTE": Type = PartType.Beam; break;
                }
            }
        }

        [XmlIgnore]
        public string StructureString
        {
            get
            {
                switch (_Structure)
                {
                    case Directions.Horizontal: return "Horizontaal";
                    case Directions.Vertical: return "Verticaal";
                    default: return "Geen";
                }
            }
            set
            {
                if (value == null) return;
                switch (value.ToUpper())
                {
                    case "GEEN": Structure = Directions.None; break;
                    case "HORIZONTAAL": Structure = Directions.Horizontal; break;
                    case "VERTICAAL": Structure = Directions.Vertical; break;
                }
            }
        }

        /// <summary>
        /// Setting it splits the reference back into material, height and, for a beam, width; an
        /// empty reference clears the material. The reference it already gives changes nothing, so
        /// a bound text box written back unchanged keeps a material that has no height yet.
        /// </summary>
        [XmlIgnore]
        public string Refrance
        {
            get { return MaterialRef(); }
            set
            {
                if (value == MaterialRef()) return;
                string s = value == null ? "" : value.Trim();
                int pos;
                int width;
                decimal height;
                if (_Type == PartType.Beam)
                {
                    pos = s.ToUpper().LastIndexOf(" X ");
                    if (pos > 0 && int.TryParse(s.Substring(pos + 3), out width))
                    {
                        Width = width;
                        s = s.Substring(0, pos).Trim();
                    }
                }
                pos = s.LastIndexOf(' ');
                if (pos > 0 && decimal.TryParse(s.Substring(pos + 1), NumberStyles.Number, CultureInfo.CurrentCulture, out height))
                {
                    Heigth = height;
                    s = s.Substring(0, pos).Trim();
                }
                Material = s;
            }
        }

        public string MaterialRef()
        {
            if (string.IsNullOrEmpty(_Material) || _Height <= 0 || (_Type == PartType.Beam && _Width <= 0))
                return "";
            string s = _Material + " " + _Height.ToString();
            if (_Type == PartType.Beam)
                s = s + " x " + _Width.ToString();
            return s.ToUpper();
        }

        /// <summary>
        /// The size as shown to the user, e.g. "600 x 400" for a panel and "1200" for a beam.
        /// </summary>
        public string SizeRef()
        {
            if (_Type == PartType.Beam)
                return _Length.ToString();
            return _Length + " x " + _Width;
        }

        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
                PropertyChanging(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
