/*
 * Holds one field rule of an exchange layout: the source and destination fields, the rule's name,
 * and the options for trimming, option values, alias use, a default value, copying the prior value
 * and a required value. The Category and Description attributes supply the groups and help text
 * that a property grid shows, and XmlElement names the serialized elements. The constructor sets
 * the booleans to false and the option and default values to empty strings. SourceField,
 * DestinationField, Name and TrimValues stay null until they are set.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace VelveRen.DataExchange
{
    /// <summary>
    /// A property grid selects Name first when it shows a Mapping.
    /// </summary>
    [DefaultProperty("Name")]
    public class Mapping
    {
        private string _SourceField;
        private string _DestinationField;
        private string _Name;
        private string _TrimValues;
        private string _OptionValues;
        private bool _UseAlias;
        private string _DefaultValue;
        private bool _CopyPriorValue;
        private bool _RequiredValue;

        [Category("Bronveld"), XmlElement("SourceField"),
         Description("Bronveld")]
        public string SourceField
        {
            set
            {
                _SourceField = value;
            }
            get { return _SourceField; }
        }
        [XmlElement("DestinationField"),
         Description("Doelveld"), Category("Doelveld")]
        public string DestinationField
        {
            set
            {
                _DestinationField = value;
            }
            get { return _DestinationField; }
        }
        [Description("Veldnaam"), Category("Naam"),
         XmlElement("Name")]
        public string Name
        {
            set
            {
                _Name = value;
            }
            get { return _Name; }
        }
        [XmlElement("TrimValues")]
        public string TrimValues
        {
            set
            {
                _TrimValues = value;
            }
            get { return _TrimValues; }
        }
        [XmlElement("OptionValues")]
        public string OptionValues
        {
            set
            {
                _OptionValues = value;
            }
            get { return _OptionValues; }
        }
        [XmlElement("UseAlias")]
        public bool UseAlias
        {
            set
            {
                _UseAlias = value;
            }
            get { return _UseAlias; }
        }
        [XmlElement("DefaultValue")]
        public string DefaultValue
        {
            set
            {
                _DefaultValue = value;
            }
            get { return _DefaultValue; }
        }
        [XmlElement("CopyPriorValue")]
        public bool CopyPriorValue
        {
            set
            {
                _CopyPriorValue = value;
            }
            get { return _CopyPriorValue; }
        }
        [XmlElement("RequiredValue")]
        public bool RequiredValue
        {
            set
            {
                _RequiredValue = value;
            }
            get { return _RequiredValue; }
        }
        /// <summary>
        /// Strings left null here are not written by XmlSerializer, so a stored mapping without
        /// them reads back as null.
        /// </summary>
        public Mapping()
        {
            _RequiredValue = false;
            _CopyPriorValue = false;
            _OptionValues = "";
            _DefaultValue = "";
            _UseAlias = false;

        }
    }
}
