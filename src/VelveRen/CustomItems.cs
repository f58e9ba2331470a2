/*
 * Holds a list of CustomItem objects that XmlSerializer writes as repeated Items elements, with
 * read access by position.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelveRen
{
    public class CustomItems
    {
        List<CustomItem> _Items;
        /// <summary>
        /// Reads by zero-based position; an index outside the list throws from the list.
        /// </summary>
        public CustomItem this[int Index]
        {
            get { return _Items[Index]; }
        }
        [XmlElement("Items")]
        public List<CustomItem> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }
        public void Sort()
        {

        }
        public CustomItems()
        {
            _Items = new List<CustomItem>( );
        }
    }
}
