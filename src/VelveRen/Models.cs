/*
 * Holds XML-serializable material descriptions. MaterialDetail carries a dimensions string, a
 * PartType and a material name under lowercase element names, and MaterialDetails wraps a list of
 * them.
 */
namespace VelveRen
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using VelveRen.General;

    public class MaterialDetail
    {
        private string _Dimentions;
        private PartType _Type;
        private string _Material;

        /// <summary>
        /// The XmlElement names fix the element names XmlSerializer reads and writes. Renaming a
        /// property keeps the XML unchanged, but changing an attribute changes the format.
        /// </summary>
        [XmlElement("dimentions")]
        public string Dimentions
        {
            get
            {
                return this._Dimentions;
            }
            set
            {
                this._Dimentions = value;
            }
        }

        [XmlElement("type")]
        public PartType Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                this._Type = value;
            }
        }

        [XmlElement("material")]
        public string Material
        {
            get
            {
                return this._Material;
            }
            set
            {
                this._Material = value;
            }
        }

        public MaterialDetail()
        {
        }
    }

    public class MaterialDetails
    {
        private List<MaterialDetail> _Items;

        public List<MaterialDetail> Items
        {
            get
            {
                return this._Items;
            }
            set
            {
                this._Items = value;
            }
        }

        public MaterialDetails()
        {
            // The list starts empty rather than null, so items can be added right after
            // construction.
            this._Items = new List<MaterialDetail>();
        }
    }
}
