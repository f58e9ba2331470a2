/*
 * Holds finishing items as XML-serializable records and looks them up by item code. SideFinishing
 * carries one item's attributes and upper-cases item codes and materials when they are assigned,
 * so stored codes share one case. SideFinishingList derives from SideFinishing and keeps the
 * entries in Items. It uses its own inherited fields as the current selection: Get copies the
 * first match's code and description into them, while GetFinishing returns the matching entry
 * itself or creates one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace VelveRen
{
    public class SideFinishing
    {
        private string _ItemNo;
        private string _Description;
        protected decimal _Length;
        protected string _Range;
        protected decimal _Width;
        protected decimal _Heigth;
        protected string _Material;
        protected string _UnitPrice;
        protected decimal _ExtraLength;
        private int _Margin;

        [XmlElement("ItemNo")]
        public string ItemNo
        {
            get { return _ItemNo; }
            set
            {
                // A null assignment is ignored, so the previous value stays; any other value is
                // stored upper-cased.
                if (value != null)
                    _ItemNo = value.ToUpper();
            }
        }

        [XmlElement("Description")]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        [XmlElement("Length")]
        public decimal Length
        {
            get { return _Length; }
            set { _Length = value; }
        }

        [XmlElement("Range")]
        public string Range
        {
            get { return _Range; }
            set { _Range = value; }
        }

        [XmlElement("Width")]
        public decimal Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        [XmlElement("Heigth")]
        public decimal Heigth
        {
            get { return _Heigth; }
            set { _Heigth = value; }
        }

        [XmlElement("Material")]
        public string Material
        {
            get { return _Material; }
            set
            {
                // Same rule as ItemNo: null keeps the old value, and anything else is stored
                // upper-cased.
                if (value != null)
                    _Material = value.ToUpper();
            }
        }

        [XmlElement("UnitPrice")]
        public string UnitPrice
        {
            get { return _UnitPrice; }
            set { _UnitPrice = value; }
        }

        [XmlElement("ExtraLength")]
        public decimal ExtraLength
        {
            get { return _ExtraLength; }
            set { _ExtraLength = value; }
        }

        [XmlElement("Margin")]
        public int Margin
        {
            get { return _Margin; }
            set { _Margin = value; }
        }

        public SideFinishing()
        {
        }
    }

    public class SideFinishingList : SideFinishing
    {
        private List<SideFinishing> _Items;

        [XmlElement("Items")]
        public List<SideFinishing> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        public SideFinishingList()
        {
            // Starting with an empty list lets lookups run before any items are loaded; Get then
            // returns false and GetFinishing appends.
            _Items = new List<SideFinishing>();
        }

        /// <summary>
        /// Returns true on the first match; on false the selection fields keep whatever they held
        /// before.
        /// </summary>
        public bool Get(string Code)
        {
            foreach (SideFinishing T in _Items)
            {
                // Codes are compared without regard to case, as the setter upper-cases the
                // stored ItemNo values.
                if (string.Compare(T.ItemNo, Code, true) == 0)
                {
                    // Only the code and description are copied; the other inherited fields, such
                    // as Length or Material, are left as they were.
                    ItemNo = T.ItemNo;
                    Description = T.Description;
                    return true;
                }
            }
            return false;
        }

        public SideFinishing GetFinishing(string Code)
        {
            foreach (SideFinishing T in _Items)
            {
                // A null Code matches an entry whose ItemNo is null, since string.Compare treats
                // two nulls as equal.
                if (string.Compare(T.ItemNo, Code, true) == 0)
                    return T;
            }
            // When the code is missing, a new entry holding only the code is appended to the list
            // and returned. Repeated lookups of an absent code therefore add it only once, whatever
            // its case.
            SideFinishing F = new SideFinishing();
            // The setter upper-cases the code, so "ab12" is stored as "AB12"; a null code leaves
            // ItemNo null.
            F.ItemNo = Code;
            Items.Add(F);
            return F;
        }
    }
}
