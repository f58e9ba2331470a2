namespace OBNENOR.Service {
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    /// <summary>
    /// The optimisation service's operations (SOAP 1.1, document/literal, wrapped). Every call
    /// after Login names the session and the account; orders, results and items are XML text.
    /// </summary>
    [ServiceContract(Namespace="http://tempuri.org/", Name="OptimizeServiceSoap")]
    public interface IOptimizeServiceSoap {
        /// <summary>Signs in and returns the session id.</summary>
        [OperationContract(Action="http://tempuri.org/Login", ReplyAction="*")]
        string Login(string username, string password, string appid);

        [OperationContract(Action="http://tempuri.org/GetOrders", ReplyAction="*")]
        ArrayOfOrderitem GetOrders(string sessionid, string accountno);

        /// <summary>Returns &lt;resp&gt;&lt;order&gt;...&lt;/order&gt;&lt;/resp&gt;.</summary>
        [OperationContract(Action="http://tempuri.org/GetOrder", ReplyAction="*")]
        string GetOrder(string sessionid, string accountno, string documentno);

        /// <summary>Stores the order as OptimizeEngine.SaveOrder writes it.</summary>
        [OperationContract(Action="http://tempuri.org/SaveOrder", ReplyAction="*")]
        void SaveOrder(string sessionid, string accountno, string order);

        [OperationContract(Action="http://tempuri.org/DeleteOrder", ReplyAction="*")]
        bool DeleteOrder(string sessionid, string accountno, string documentno);

        /// <summary>Calculates the stored order; a refused calculation comes back as a fault.</summary>
        [OperationContract(Action="http://tempuri.org/Calculate", ReplyAction="*")]
        void Calculate(string sessionid, string accountno, string documentno);

        /// <summary>Returns &lt;resp&gt; with one &lt;orderresult&gt; per cutting plan.</summary>
        [OperationContract(Action="http://tempuri.org/GetResults", ReplyAction="*")]
        string GetResults(string sessionid, string accountno, string documentno);

        /// <summary>Returns &lt;resp&gt;&lt;items&gt;&lt;item&gt;...&lt;/items&gt;&lt;/resp&gt;, the items as SaveItem got them.</summary>
        [OperationContract(Action="http://tempuri.org/GetItems", ReplyAction="*")]
        string GetItems(string sessionid, string accountno);

        /// <summary>Stores an &lt;item&gt; under its entryno, replacing an earlier one.</summary>
        [OperationContract(Action="http://tempuri.org/SaveItem", ReplyAction="*")]
        void SaveItem(string sessionid, string accountno, string item);

        [OperationContract(Action="http://tempuri.org/DeleteItem", ReplyAction="*")]
        bool DeleteItem(string sessionid, string accountno, string entryno);
    }

    public partial class FreeOptimizeSoapClient : ClientBase<IOptimizeServiceSoap>, IOptimizeServiceSoap {

        public FreeOptimizeSoapClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Makes the call without the caller's SynchronizationContext: Mono's channel waits for the
        /// reply through it, and on a window's thread that wait never ends.
        /// </summary>
        static T Call<T>(System.Func<T> call) {
            System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            try {
                return call();
            }
            finally {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        public string Login(string username, string password, string appid) {
            return Call(() => Channel.Login(username, password, appid));
        }

        public ArrayOfOrderitem GetOrders(string sessionid, string accountno) {
            return Call(() => Channel.GetOrders(sessionid, accountno));
        }

        public string GetOrder(string sessionid, string accountno, string documentno) {
            return Call(() => Channel.GetOrder(sessionid, accountno, documentno));
        }

        public void SaveOrder(string sessionid, string accountno, string order) {
            Call(() => { Channel.SaveOrder(sessionid, accountno, order); return true; });
        }

        public bool DeleteOrder(string sessionid, string accountno, string documentno) {
            return Call(() => Channel.DeleteOrder(sessionid, accountno, documentno));
        }

        public void Calculate(string sessionid, string accountno, string documentno) {
            Call(() => { Channel.Calculate(sessionid, accountno, documentno); return true; });
        }

        public string GetResults(string sessionid, string accountno, string documentno) {
            return Call(() => Channel.GetResults(sessionid, accountno, documentno));
        }

        public string GetItems(string sessionid, string accountno) {
            return Call(() => Channel.GetItems(sessionid, accountno));
        }

        public void SaveItem(string sessionid, string accountno, string item) {
            Call(() => { Channel.SaveItem(sessionid, accountno, item); return true; });
        }

        public bool DeleteItem(string sessionid, string accountno, string entryno) {
            return Call(() => Channel.DeleteItem(sessionid, accountno, entryno));
        }
    }
}
