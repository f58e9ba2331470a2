namespace OBNENOR.Service {
    public partial class ArrayOfOrderitem : System.Collections.Generic.List<orderitem> {
    }
}
