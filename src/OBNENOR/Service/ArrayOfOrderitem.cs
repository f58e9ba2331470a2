#pragma warning disable 1591

namespace OBNENOR.Service {
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfOrderitem", Namespace="http://tempuri.org/", ItemName="orderitem")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class ArrayOfOrderitem : System.Collections.Generic.List<orderitem> {
    }
}

#pragma warning restore 1591
