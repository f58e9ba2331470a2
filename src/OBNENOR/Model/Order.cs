using System;

namespace OBNENOR.Model
{
    /// <summary>
    /// An order in the order list (vm.Orders): its number, description and the date of its last
    /// calculation on the service.
    /// </summary>
    public class Order
    {
        public string documentno { get; set; }
        public string description { get; set; }
        public DateTime calculationdate { get; set; }
    }
}
