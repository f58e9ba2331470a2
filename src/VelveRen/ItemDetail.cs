/*
 * Defines plain XML-serializable data holders: a name/value pair, a list of such pairs, and an
 * item record with code, quantity, description and color. The properties only store and return
 * their fields with no validation, so any value, including null or a negative quantity, is kept as
 * given.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelveRen
{
	public class InfoDetail
	{
        #region Public Properties

        private string _Name;
        private string _Value;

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
            }
        }

        [XmlElement("Value")]
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }

        #endregion Public Properties

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances when
        /// reading.
        /// </summary>
        public InfoDetail()
        {
        }

        public InfoDetail(string name, string value)
        {
            Name = name;
            Value = value;

        }
	}

	public class ExtendedInfo
	{
        #region Public Properties

        private List <InfoDetail> _Items;
        /// <summary>
        /// XmlElement on a list makes each entry its own Items element directly under the parent,
        /// with no wrapping element.
        /// </summary>
        [XmlElement("Items")]
        public List<InfoDetail> Items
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

        #endregion Public Properties

        /// <summary>
        /// Items starts as an empty list rather than null, so entries can be added right after
        /// construction.
        /// </summary>
        public ExtendedInfo()
        {
            _Items = new List<InfoDetail>();
        }

    }

    public  class ItemDetail
	{
        #region Public Properties

        /// <summary>
        /// Fields are protected so derived classes can set them directly, without going through the
        /// properties.
        /// </summary>
        protected string _Code;
		protected int _Quantity;
		protected string _Description;
		protected string _Color;

        [XmlElement("Code")]
        public string Code
        {
            get 
            {
                return _Code;
            }
            set
            {
                _Code = value;
            }
        }

        [XmlElement("Quantity")]
        public int Quantity
        {
            set
            {
                _Quantity = value;
            }
            get
            {
                return _Quantity;
            }
        }

        [XmlElement("Description")]
        public string Description
        {
            set
            {
                _Description = value;
            }
            get
            {
                return _Description;
            }
        }

        [XmlElement("Color")]
        public string Color
        {
            set
            {
                _Color = value;
            }
            get
            {
                return _Color;
            }
        }

        #endregion Public Properties

        public ItemDetail()
        {
        }
    }
}
