using System.Xml.Serialization;
using VelveRen.DataExchange;

namespace VelveRen.General
{
    /// <summary>
    /// A part with its edge finishings (L1, L2 on the lengths, W1, W2 on the widths, each
    /// "name|extra") and colour code.
    /// </summary>
    public class CustomPart : CustomItem
    {
        protected decimal _Baselength;
        protected decimal _Basewidth;
        protected decimal _Baseheigth;
        protected string _ColorCode;
        protected string _L1;
        protected string _L2;
        protected string _W1;
        protected string _W2;

        /// <summary>
        /// The base sizes are only written to XML. Unlike the colour code and the edges, they have
        /// no DataExchange attribute.
        /// </summary>
        [XmlElement("Baselength")]
        public decimal Baselength
        {
            get { return _Baselength; }
            set { _Baselength = value; }
        }

        [XmlElement("Basewidth")]
        public decimal Basewidth
        {
            get { return _Basewidth; }
            set { _Basewidth = value; }
        }

        [XmlElement("Baseheigth")]
        public decimal Baseheigth
        {
            get { return _Baseheigth; }
            set { _Baseheigth = value; }
        }

        /// <summary>
        /// These setters raise no change notification, unlike Element.Quantity.
        /// </summary>
        [DataExchange("ColorCode")]
        [XmlElement("ColorCode")]
        public string ColorCode
        {
            get { return _ColorCode; }
            set { _ColorCode = value; }
        }

        [DataExchange("L1")]
        [XmlElement("L1")]
        public string L1
        {
            get { return _L1; }
            set { _L1 = value; }
        }

        [DataExchange("L2")]
        [XmlElement("L2")]
        public string L2
        {
            get { return _L2; }
            set { _L2 = value; }
        }

        [DataExchange("W1")]
        [XmlElement("W1")]
        public string W1
        {
            get { return _W1; }
            set { _W1 = value; }
        }

        [DataExchange("W2")]
        [XmlElement("W2")]
        public string W2
        {
            get { return _W2; }
            set { _W2 = value; }
        }

        /// <summary>
        /// The base fields are always copied. The part fields are copied only when value is a
        /// CustomPart; from any other CustomItem they keep their current values.
        /// </summary>
        public override void Copy(CustomItem value)
        {
            base.Copy(value);
            CustomPart part = value as CustomPart;
            if (part != null)
            {
                _Baselength = part.Baselength;
                _Basewidth = part.Basewidth;
                _Baseheigth = part.Baseheigth;
                _ColorCode = part.ColorCode;
                _L1 = part.L1;
                _L2 = part.L2;
                _W1 = part.W1;
                _W2 = part.W2;
            }
        }

        /// <summary>
        /// A part without a length or a known material reference cannot be cut.
        /// </summary>
        public virtual bool Empty()
        {
            // Only the cut size in _Length and _Width counts here; Baselength and Basewidth are
            // not checked. A zero or negative size or an empty material reference makes the part
            // empty.
            return _Length <= 0 || _Width <= 0 || MaterialRef() == "";
        }
    }
}
