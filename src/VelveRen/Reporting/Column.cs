/*
 * Describes one report column for XML serialization: the table and field it draws from, its name
 * and text, its placement as both a rectangle and separate X, Y, Width and Heigth values, and its
 * text alignment. Each property is a plain get/set over its field, with no checks and no link
 * between ClientRectangle and the four integers. Text has no XmlElement attribute, but as a public
 * read/write property XmlSerializer still writes it as an element named Text.
 */
using System.Xml;
using System.Xml.Serialization;

namespace VelveRen.Reporting
{
    using System.Drawing;

    public class Column
    {
        private string _TableName;
        private string _FieldName;
        private string _Name;
        private string _Text;
        private Rectangle _ClientRectangle;
        /// <summary>
        /// These four values are kept apart from _ClientRectangle; changing one never updates the
        /// other.
        /// </summary>
        private int _X;
        private int _Y;
        private int _Width;
        private int _Heigth;
        private StringAlignment _StringAlignment;

        [XmlElement("TableName")]
        public string TableName
        {
            get
            {
                return this._TableName;
            }
            set
            {
                this._TableName = value;
            }
        }

        [XmlElement("FieldName")]
        public string FieldName
        {
            get
            {
                return this._FieldName;
            }
            set
            {
                this._FieldName = value;
            }
        }

        [XmlElement("Name")]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }
        public string Text
        {
            get
            {
                return this._Text;
            }
            set
            {
                this._Text = value;
            }
        }

        [XmlElement("ClientRectangle")]
        public Rectangle ClientRectangle
        {
            get { return this._ClientRectangle; }
            set
            {
                this._ClientRectangle = value;
            }
        }

        [XmlElement("X")]
        public int X
        {
            get { return this._X; }
            set
            {
                this._X = value;
            }
        }

        [XmlElement("Y")]
        public int Y
        {
            get { return this._Y; }
            set
            {
                this._Y = value;
            }
        }

        [XmlElement("Width")]
        public int Width
        {
            get { return this._Width; }
            set
            {
                this._Width = value;
            }
        }

        /// <summary>
        /// The element name is spelled Heigth, so renaming the attribute changes the XML and stops
        /// existing files from filling this value.
        /// </summary>
        [XmlElement("Heigth")]
        public int Heigth
        {
            get { return this._Heigth; }
            set
            {
                this._Heigth = value;
            }
        }

        [XmlElement("StringAlignment")]
        public StringAlignment StringAlignment
        {
            get { return this._StringAlignment; }
            set
            {
                this._StringAlignment = value;
            }
        }

        /// <summary>
        /// Rectangle is a value type, so this gives the empty rectangle at the origin, which is the
        /// same as the field's default.
        /// </summary>
        public Column()
        {
            this._ClientRectangle = new Rectangle();
        }
    }
}
