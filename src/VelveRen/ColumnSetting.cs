/*
 * Holds per-column layout data (position, width, visibility and two names) in a shape
 * XmlSerializer can read and write, with ColumnSettings wrapping the list of columns. The two
 * attributes tag properties with a name and a version number that starts at 1.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml;
using System.Xml.Serialization;

namespace VelveRen
{
    public class ColumnSetting
    {
        private int _Index;
        [XmlElement("Index")]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        private int _Width;
        [XmlElement("Width")]
        public int Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        private bool _Visible;
        [XmlElement("Visible")]
        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }

        private string _ControlName;
        [XmlElement("ControlName")]
        public string ControlName
        {
            get { return _ControlName; }
            set { _ControlName = value; }
        }

        private string _Name;
        [XmlElement("Name")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// XmlSerializer requires a public parameterless constructor to rebuild instances, so this
        /// one must stay even though it does nothing.
        /// </summary>
        public ColumnSetting()
        {

        }

        /// <summary>
        /// Arguments come in a different order from the properties, with index last, so callers
        /// must match this order.
        /// </summary>
        public ColumnSetting(int width, bool visible, string controlname, string name, int index)
        {
            _Width = width;
            _Visible = visible;
            _ControlName = controlname;
            _Name = name;
            _Index = index;
        }
    }

    public class ColumnSettings
    {
        private List<ColumnSetting> _Items;
        public List<ColumnSetting> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        /// <summary>
        /// Items starts as an empty list, so a new instance can be added to or serialized without a
        /// null check unless a caller assigns null through the setter.
        /// </summary>
        public ColumnSettings()
        {
            _Items = new List<ColumnSetting>();
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class FieldNameAttribute : System.Attribute
    {
        public string name;
        public double version;

        public FieldNameAttribute(string name)
        {
            this.name = name;
            // Because version is a public field, a usage can override it with a named argument,
            // such as version = 2.
            this.version = 1;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ReportingAttribute : System.Attribute
    {
        public string name;
        public double version;

        public ReportingAttribute(string name)
        {
            this.name = name;
            this.version = 1;
        }
    }
}
