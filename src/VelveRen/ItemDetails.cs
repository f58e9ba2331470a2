/*
 * Counts items by code: adding a known code raises its quantity and a new code becomes a new
 * entry; the list serializes as Items elements.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;

namespace VelveRen
{
    public class ItemDetails
    {
        List<ItemDetail> _Items;
        public ItemDetail this[int Index]
        {
            get { return _Items[Index]; }
        }
        [XmlElement("Items")]
        public List<ItemDetail> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }
        public void Sort()
        {

        }
        /// <summary>
        /// Code is matched ordinally and case-sensitively. Description and color are kept from the
        /// first call only: adding X twice and then Y gives X with quantity 2 and Y with 1.
        /// </summary>
        public void Add(string code, string description, string color)
        {
            foreach (ItemDetail I in _Items)
            {
                if (I.Code== code)
                {
                    I.Quantity = I.Quantity + 1;
                    return;
                }
            }
            ItemDetail D = new ItemDetail();
            D.Code = code;
            D.Quantity = 1;
            D.Description = description;
            D.Color = color;
            _Items.Add(D);
        }
        public ItemDetails()
        {
            _Items = new List<ItemDetail>( );
        }
    }
}
