using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelveRen.General
{
    /// <summary>
    /// A product number with a description and a quantity.
    /// </summary>
    public class ProductionItem
    {
        private string _No;
        private string _Description;
        private int _Quantity;

        [XmlElement("No")]
        public string No
        {
            get { return _No; }
            set { _No = value; }
        }

        [XmlElement("Description")]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        [XmlElement("Quantity")]
        public int Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }

        /// <summary>
        /// Both start as empty strings rather than null, so the serializer still writes their
        /// elements.
        /// </summary>
        public ProductionItem()
        {
            _No = "";
            _Description = "";
        }
    }

    /// <summary>
    /// One product to make in an order.
    /// </summary>
    public class Production : ProductionItem
    {
    }

    public class ProductionItems
    {
        private List<Production> _Items;

        /// <summary>
        /// XmlElement on a list drops the wrapper, so each Production is written as its own Items
        /// element.
        /// </summary>
        [XmlElement("Items")]
        public List<Production> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        public ProductionItems()
        {
            // Starts empty so callers can add items without creating the list.
            _Items = new List<Production>();
        }
    }
}
