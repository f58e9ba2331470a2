namespace OBNENOR.Service {
    /// <summary>
    /// One order of the service's order list (GetOrders), the source of an OBNENOR.Model.Order.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="orderitem", Namespace="http://tempuri.org/")]
    public partial class orderitem {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string documentno { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string description { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.DateTime calculationdate { get; set; }
    }
}
