using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelveRen
{
    public class JobResults
    {
        private List<OptimizeBuffer> _Items;

        [XmlElement(ElementName = "item")]   // indicates that the item data is concatenated to the body
        public List<OptimizeBuffer> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        public JobResults()
        {
            // Starting with an empty list means an empty result writes no "item" elements, and
            // deserializing adds items to this list.
            _Items = new List<OptimizeBuffer>();
        }
    }

    public class JobList
    {
        private List<OptimizeJob> _Items;

        public JobList()
        {
            // XmlSerializer needs this parameterless constructor; without it, an empty job list
            // reads back as an empty list.
            _Items = new List<OptimizeJob>();
        }

        [XmlElement(ElementName = "job")]   // indicates that the item data is concatenated to the body
        public List<OptimizeJob> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }
    }
}
