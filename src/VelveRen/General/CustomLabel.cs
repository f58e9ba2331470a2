/*
 * Holds a name and a set of integer layout values, serialized to and from XML as one element per
 * property. Every setter raises a change flag that is kept out of the XML. The
 * Vertical/LabelHeigth and Horizontal/LabelWidth setters adjust each other, so after any of them
 * runs each label dimension is no larger than its paired value.
 */
using System.Xml.Serialization;

namespace VelveRen.General
{
    public class CustomLabel
    {

        #region Private Members

        private bool _Changed;
        private string _Name;
        private int _TopMargin;
        private int _LeftMargin;
        private int _Vertical;
        private int _Horizontal;
        private int _LabelHeigth;
        private int _LabelWidth;
        private int _QuantityHoriontal;
        private int _QuantityVertical;

        #endregion Private Members

        #region Public Properties

        /// <summary>
        /// Excluded from XML, so it is never restored on read; each setter below sets it to true
        /// even when the new value equals the old one.
        /// </summary>
        [XmlIgnore]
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

        [XmlElement("Name")]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                _Changed = true;
            }
        }

        [XmlElement("TopMargin")]
        public int TopMargin
        {
            get
            {
                return _TopMargin;
            }
            set
            {
                _TopMargin = value;
                _Changed = true;
            }
        }

        [XmlElement("LeftMargin")]
        public int LeftMargin
        {
            get
            {
                return _LeftMargin;
            }

            set
            {
                _LeftMargin = value;
                _Changed = true;
            }
        }

        [XmlElement("Vertical")]
        public int Vertical
        {
            get
            {
                return _Vertical;
            }
            set
            {
                _Vertical = value;
                // Lowering Vertical below the label height pulls the height down with it: height
                // 40 and Vertical set to 30 gives height 30. Raising Vertical leaves the height
                // alone.
                if (_Vertical < _LabelHeigth)
                {
                    _LabelHeigth = _Vertical;
                }
                _Changed = true;
            }
        }

        [XmlElement("Horizontal")]
        public int Horizontal
        {
            get
            {
                return _Horizontal;
            }
            set
            {
                _Horizontal = value;
                // Same rule as Vertical: width 40 and Horizontal set to 25 leaves width 25.
                if (_Horizontal < _LabelWidth)
                {
                    _LabelWidth = _Horizontal;
                }

                _Changed = true;
            }
        }


        /// <summary>
        /// The element name keeps this spelling; changing the string changes the XML element name
        /// written and read.
        /// </summary>
        [XmlElement("LabelHeigth")]
        public int LabelHeigth
        {
            get
            {
                return _LabelHeigth;
            }
            set
            {
                _LabelHeigth = value;
                // Raising the height past Vertical pushes Vertical up: Vertical 50 and height set
                // to 60 gives Vertical 60. When reading XML, whichever of the pair comes later in
                // the document wins.
                if (_LabelHeigth > _Vertical)
                {
                    _Vertical = _LabelHeigth;
                }
                _Changed = true;
            }
        }

        [XmlElement("LabelWidth")]
        public int LabelWidth
        {
            get
            {
                return _LabelWidth;
            }
            set
            {
                _LabelWidth = value;
                if (_LabelWidth > _Horizontal)
                {
                    _Horizontal = _LabelWidth;
                }

                _Changed = true;
            }
        }

        [XmlElement("QuantityHoriontal")]
        public int QuantityHoriontal
        {
            get
            {
                return _QuantityHoriontal;
            }
            set
            {
                _QuantityHoriontal = value;
                _Changed = true;
            }
        }

        [XmlElement("QuantityVertical")]
        public int QuantityVertical
        {
            get
            {
                return _QuantityVertical;
            }
            set
            {
                _QuantityVertical = value;
                _Changed = true;
            }
        }
        #endregion Public Properties

        /// <summary>
        /// Only construction clears Changed; because XmlSerializer assigns through the setters, an
        /// instance read from XML reports Changed as true.
        /// </summary>
        public CustomLabel()
        {
            _Changed = false;
        }
    }

}
