/*
 * Serialisable holder whose only data, Name, is written as a Name element.
 */
using System.Xml.Serialization;

namespace VelveRen.General
{
    public class Report
    {
        private string _Name;

        [XmlElement("Name")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
    }   
}
