/*
 * Describes one import or export layout that XmlSerializer reads and writes: a name, a target
 * table, field start and end delimiters, a field separator, a file-dialog filter and a list of
 * Mapping entries. The constructor supplies defaults of no delimiters, a semicolon separator and a
 * CSV filter, and an empty list. GetMapping and MappingExists look entries up by their Name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelveRen.DataExchange
{
    public class ExchangeMappings
    {
        private string _Name;
        private string _TableName;
        private string _FieldStartDelimiter;
        private string _FieldEndDelimiter;
        private string _FieldSeparator;
        private string _FileFilter;
        private List<Mapping> _Items;
        [XmlElement("Name")]
        public string Name
        {
            set { _Name = value; }
            get { return _Name; }
        }
        [XmlElement("TableName")]
        public string TableName
        {
            set { _TableName = value; }
            get { return _TableName; }
        }
        [XmlElement("FieldStartDelimiter")]
        public string FieldStartDelimiter
        {
            set
            {
                _FieldStartDelimiter = value;
            }
            get { return _FieldStartDelimiter; }
        }
        [XmlElement("FieldEndDelimiter")]
        public string FieldEndDelimiter
        {
            set
            {
                _FieldEndDelimiter = value;
            }
            get { return _FieldEndDelimiter; }
        }
        [XmlElement("FieldSeparator")]
        public string FieldSeparator
        {
            set
            {
                _FieldSeparator = value;
            }
            get { return _FieldSeparator; }
        }
        [XmlElement("FileFilter")]
        public string FileFilter
        {
            set
            {
                _FileFilter = value;
            }
            get { return _FileFilter; }
        }
        /// <summary>
        /// Items has no XmlElement attribute, so XmlSerializer writes the list wrapped in an Items
        /// element, with one Mapping element for each entry.
        /// </summary>
        public List<Mapping> Items
        {
            set { _Items = value; }
            get { return _Items; }
        }

        /// <summary>
        /// Returns the first entry whose Name equals name exactly, or null if there is none; it
        /// throws if Items has been set to null.
        /// </summary>
        public Mapping GetMapping(string name)
        {
            return
                _Items.Find(new Predicate<Mapping>(
                    (Mapping map) =>
                    {
                        return (map.Name == name);
                    }));
        }
        public bool MappingExists(string name)
        {
            return (GetMapping(name) != null);
        }
        public ExchangeMappings()
        {
            _Items = new List<Mapping>();
            _FieldEndDelimiter = "";
            _FieldStartDelimiter = "";
            _FieldSeparator = ";";
            // The filter uses the file-dialog format of a display text, a bar, then a pattern.
            _FileFilter = "CSV|*.csv";
        }
    }
}
