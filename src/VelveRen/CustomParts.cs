/*
 * Keeps a serializable list of CustomPart entries and finds the entry whose size, type, structure
 * and material match a given Part, allowing for a turned part.
 */
using System;
using System.Collections.Generic;
using VelveRen.General;
using System.Xml.Serialization;

namespace VelveRen
{
    public class CustomParts
    {
        List<CustomPart> _Items;
        public CustomPart this[int Index]
        {
            get { return _Items[Index]; }
        }
        [XmlElement("Items")]
        public List<CustomPart> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }
        public void Sort()
        {

        }
        public CustomParts()
        {
            _Items = new List<CustomPart>( );
        }
        public CustomPart FindPart(Part p)
        {
            // Returns the first match, or null if none. An unturned part must match length to
            // length and width to width. A turned part of length 600 and width 400 matches an
            // entry of length 400 and width 600. Height, structure, type and material must be
            // equal in both cases.
            return _Items.Find(delegate(CustomPart APart)
            {
                return (APart.Length == p.Length && APart.Width == p.Width && APart.Heigth == p.Heigth && APart.Structure == p.Structure && APart.Type == p.Type && APart.Material == p.Material && !p.Turned) ||
                       (APart.Length == p.Width && APart.Width == p.Length && APart.Heigth == p.Heigth && APart.Structure == p.Structure && APart.Type == p.Type && APart.Material == p.Material && p.Turned);
            });
        }
    }
}
