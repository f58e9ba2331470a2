using System.Xml.Serialization;
using VelveRen.DataExchange;

namespace VelveRen.General
{
    /// <summary>
    /// One line of an order's parts list.
    /// </summary>
    public class Element : CustomPart
    {
        private int _Quantity;

        [DataExchange("Quantity")]
        [Reporting("Quantity")]
        [XmlElement("Quantity")]
        public int Quantity
        {
            get { return _Quantity; }
            set
            {
                // Notifies only on a real change: the changing call comes before the field is
                // written and the changed call after it.
                if (_Quantity != value)
                {
                    SendPropertyChanging();
                    _Quantity = value;
                    SendPropertyChanged("Quantity");
                }
            }
        }

        public override bool Empty()
        {
            // A line with no pieces ordered is empty whatever its size.
            return _Quantity <= 0 || base.Empty();
        }
    }
}
