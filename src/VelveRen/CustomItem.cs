using System;
using System.Xml.Serialization;

namespace VelveRen
{
    /// <summary>
    /// A part with its own identity; EntryNo links a part to its turned twin.
    /// </summary>
    public class CustomItem : BasePart
    {
        protected Guid _EntryNo;

        [XmlIgnore]
        public Guid EntryNo
        {
            get { return _EntryNo; }
            set { _EntryNo = value; }
        }

        /// <summary>
        /// Copies the item data, not the identity.
        /// </summary>
        public virtual void Copy(CustomItem value)
        {
            ItemNo = value.ItemNo;
            Description = value.Description;
            Type = value.Type;
            Length = value.Length;
            Width = value.Width;
            Heigth = value.Heigth;
            Material = value.Material;
            Structure = value.Structure;
        }

        public CustomItem()
        {
            _EntryNo = Guid.NewGuid();
        }
    }
}
