/*
 * Holds alias records with a reference, code and description, serialized as XML elements. Aliases
 * inherits those fields as a working buffer: Get copies a matching item's reference and code into
 * the buffer and remembers that item, Modify writes the buffer back to it, and Insert adds a copy
 * of the buffer when its code is new.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelveRen.General
{
    public class Alias
    {
        string _Refrance;
        string _Code;
        string _Description;

        [XmlElement("Refrance")]
        public string Refrance
        {
            get { return _Refrance; }
            // Null becomes an empty string and anything else is uppercased, so "ab" is stored as
            // "AB".
            set { if (value != null) _Refrance = value.ToUpper(); else _Refrance = ""; }
        }
        [XmlElement("Code")]
        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
        [XmlElement("Description")]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public void Init()
        {
            // Refrance keeps its value.
            _Code = "";
            _Description = "";
 
        }

        public Alias Duplicate()
        {
            return new Alias
            {
                Refrance = Refrance,
                Code = Code,
                Description = Description
            };
        }
    }

    public class Aliases : Alias
    {
        Alias CurrRec;

        List<Alias> _Items;
        [XmlElement("Item")]
        public List<Alias> Items  
        {
            get { return _Items; }
            set { _Items = value; }
        }

        public Aliases()
        {
            _Items = new List<Alias>();
        }

        public void Insert()
        {
            // Get also loads the matching item into the buffer, so an existing code is skipped
            // without adding anything.
            if (!Get(Code))
                Items.Add(Duplicate());
        }

        /// <summary>
        /// Relies on CurrRec from an earlier successful Get; Code is not copied, so the item keeps
        /// its key.
        /// </summary>
        public bool Modify()
        {
            CurrRec.Refrance = Refrance;
            CurrRec.Description = Description;

            return true;
        }

        public bool Get(string Code)
        {
            // The first item with an equal code wins; the buffer's Description is left unchanged.
            foreach (Alias alias in _Items)
            {
                if (alias.Code == Code)
                {
                    CurrRec = alias;

                    Refrance = alias.Refrance;
                    this.Code = alias.Code;

                    return true;
                }
            }

            return false;
        }
    }
}
