/*
 * Holds the result figures of one cutting plan in a value type that XmlSerializer writes under the
 * given element names. Setting TotalSurface or WasteSurface recomputes WastePercentage, so the
 * percentage follows whichever of the two surfaces was set last. ClusterParts is marked XmlIgnore
 * and never reaches the XML. Init resets every field to zero, false or an empty string.
 */
namespace VelveRen
{
    using System.Xml.Serialization;

    /// <summary>
    /// As a struct, every assignment or pass by value copies all fields, so setting a property on a
    /// copy leaves the original unchanged.
    /// </summary>
    public struct OptimizeInfo
    {
        private int _CuttingPlanNo;
        private string _Material;
        private int _Quantity;
        private int _Cuts;
        private float _CutLength;
        private decimal _WastePercentage;
        private decimal _TotalSurface;
        private decimal _WasteSurface;
        private bool _ClusterParts;
        private int _SawWidth;

        [XmlElement("Cutting_Plan_No")]
        public int CuttingPlanNo
        {
            get
            {
                return _CuttingPlanNo;
            }
            set
            {
                _CuttingPlanNo = value;
            }
        }

        [XmlElement("Material")]
        public string Material
        {
            get
            {
                return _Material;
            }
            set
            {
                _Material = value;
            }
        }

        [XmlElement("Quantity")]
        public int Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                _Quantity = value;
            }
        }

        [XmlElement("Cuts")]
        public int Cuts
        {
            get
            {
                return _Cuts;
            }
            set
            {
                _Cuts = value;
            }
        }

        [XmlElement("Cut_Length")]
        public float CutLength
        {
            get
            {
                return _CutLength;
            }
            set
            {
                _CutLength = value;
            }
        }

        /// <summary>
        /// A value set here directly lasts only until TotalSurface or WasteSurface is next set,
        /// because both setters recompute it.
        /// </summary>
        [XmlElement("waste_percentage")]
        public decimal WastePercentage
        {
            get
            {
                return _WastePercentage;
            }
            set
            {
                _WastePercentage = value;
            }
        }

        [XmlElement("total_surface")]
        public decimal TotalSurface
        {
            get
            {
                return _TotalSurface;
            }
            set
            {
                _TotalSurface = value;
                // Recomputing here means the order of the two surface setters does not matter. If
                // WasteSurface is set first, no percentage is taken until a non-zero total
                // arrives.
                CalcWastePercentage();
            }
        }

        [XmlElement("Waste_Surface")]
        public decimal WasteSurface
        {
            get
            {
                return _WasteSurface;
            }
            set
            {
                _WasteSurface = value;
                // Recomputes against the current total, which may still be zero; in that case the
                // percentage is left as it was.
                CalcWastePercentage();
            }
        }
        [XmlIgnore]
        public bool ClusterParts
        {
            get
            {
                return _ClusterParts;
            }
            set
            {
                _ClusterParts = value;
            }
        }

        [XmlElement]
        public int SawWidth
        {
            get
            {
                return _SawWidth;
            }
            set
            {
                _SawWidth = value;
            }
        }

        public void Init()
        {
            _Quantity = 0;
            _WastePercentage = 0;
            _TotalSurface = 0;
            _WasteSurface = 0;
            _Cuts = 0;
            _CutLength = 0;
            _SawWidth = 0;
            // Material becomes an empty string here, whereas a default-constructed struct holds
            // null.
            _Material = string.Empty;
            _CuttingPlanNo = 0;
            _ClusterParts = false;
        }

        /// <summary>
        /// Divides the waste by one percent of the total. For example, waste 15 against total 300
        /// gives 300 / 100 = 3, and 15 / 3 = 5 percent. With a zero total the previous percentage
        /// is kept.
        /// </summary>
        public void CalcWastePercentage()
        {
            // Without a total surface there is no percentage to take yet.
            if (_TotalSurface != 0)
                _WastePercentage = _WasteSurface / (_TotalSurface / 100);
        }
    }
}
