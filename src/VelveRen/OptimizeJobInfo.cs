/*
 * Extends Project with a job number and a reference string, serialized as Job_No and Refrance,
 * plus a BlockAutoUpdateItems flag.
 */
namespace VelveRen
{
    using System.Xml.Serialization;
    using VelveRen.General;

    public class OptimizeJobInfo : Project
    {
        private string _JobNo;
        private string _Refrance;
        private bool _BlockAutoUpdateItems;

        [XmlElement("Job_No")]
        public string JobNo
        {
            get
            {
                return this._JobNo;
            }
            set
            {
                this._JobNo = value;
            }
        }

        [XmlElement("Refrance")]
        public string Refrance
        {
            get
            {
                return this._Refrance;
            }
            set
            {
                this._Refrance = value;
            }
        }

        /// <summary>
        /// Has no XmlElement attribute, yet as a public read/write property XmlSerializer still
        /// writes it, under its property name.
        /// </summary>
        public bool BlockAutoUpdateItems
        {
            get
            {
                return _BlockAutoUpdateItems;
            }
            set
            {
                _BlockAutoUpdateItems = value;
            }
        }
    }
}
