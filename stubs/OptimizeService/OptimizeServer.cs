// Stand-in for the optimisation web service, which can't be had here: a small SOAP 1.1 server on
// 127.0.0.1 that keeps per account the orders and stock items it is sent and calculates orders
// with the project's own engine (VelveRen.OptimizeEngine). Its sign-in hands any caller a fresh
// session id. The program's client class is in src/OBNENOR/Service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using ElsaFen.General;
using VelveRen;

namespace OptimizeService
{
    /// <summary>
    /// Serves one request at a time. The store is one XML tree:
    /// store/account[@no]/(orderentry[@no, @calculationdate]/(order, results) | item).
    /// </summary>
    public class OptimizeServer
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tns = "http://tempuri.org/";

        readonly HttpListener listener = new HttpListener();
        readonly string dataFile;
        readonly XElement store;

        public string Url { get; private set; }

        /// <summary>dataFile keeps the store across restarts; null keeps it in memory only.</summary>
        public OptimizeServer(int port, string dataFile)
        {
            this.dataFile = dataFile;
            store = dataFile != null && File.Exists(dataFile) ? XElement.Load(dataFile) : new XElement("store");
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            Url = "http://127.0.0.1:" + port + "/OptimizeService";
        }

        public void Start()
        {
            listener.Start();
            new Thread(Run) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Run()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                Handle(context);
            }
        }

        void Handle(HttpListenerContext context)
        {
            XElement body;
            try
            {
                XElement call = XElement.Load(context.Request.InputStream).Element(Soap + "Body").Elements().First();
                Dictionary<string, string> args = call.Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
                string op = call.Name.LocalName;
                body = new XElement(Tns + (op + "Response"));
                object result = Invoke(op, args);
                if (result != null) body.Add(new XElement(Tns + (op + "Result"), result));
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 500;
                body = new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Server"),
                    new XElement("faultstring", ex.Message));
            }
            XElement envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", body));
            byte[] data = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        object Invoke(string op, Dictionary<string, string> args)
        {
            if (op == "Login") return Guid.NewGuid().ToString();
            XElement account = Account(args["accountno"]);
            switch (op)
            {
                case "GetOrders":
                    return account.Elements("orderentry")
                        .OrderByDescending(o => (string)o.Attribute("calculationdate"))
                        .Select(o => new XElement(Tns + "orderitem",
                            new XElement(Tns + "documentno", (string)o.Attribute("no")),
                            new XElement(Tns + "description", (string)o.Element("order").Element("header").Element("description")),
                            new XElement(Tns + "calculationdate", (string)o.Attribute("calculationdate"))));
                case "GetOrder":
                    return Resp(OrderForClient(Entry(account, args["documentno"], true)));
                case "SaveOrder":
                    SaveOrder(account, args["order"]);
                    return null;
                case "DeleteOrder":
                    return Remove(Entry(account, args["documentno"], false));
                case "Calculate":
                    Calculate(Entry(account, args["documentno"], true));
                    Save();
                    return null;
                case "GetResults":
                    XElement entry = Entry(account, args["documentno"], false);
                    return Resp(entry == null ? null : entry.Element("results").Elements());
                case "GetItems":
                    return Resp(new XElement("items", account.Elements("item")));
                case "SaveItem":
                    XElement item = XElement.Parse(args["item"]);
                    Remove(Item(account, (string)item.Element("entryno")));
                    account.Add(item);
                    Save();
                    return null;
                case "DeleteItem":
                    return Remove(Item(account, args["entryno"]));
            }
            throw new InvalidOperationException("Onbekende bewerking " + op + ".");
        }

        static string Resp(object content)
        {
            return new XElement("resp", content).ToString(SaveOptions.DisableFormatting);
        }

        XElement Account(string accountno)
        {
            XElement account = store.Elements("account").FirstOrDefault(a => (string)a.Attribute("no") == accountno);
            if (account == null)
            {
                account = new XElement("account", new XAttribute("no", accountno));
                store.Add(account);
            }
            return account;
        }

        static XElement Entry(XElement account, string documentno, bool required)
        {
            XElement entry = account.Elements("orderentry").FirstOrDefault(o => (string)o.Attribute("no") == documentno.ToUpper());
            if (entry == null && required) throw new InvalidOperationException("Order " + documentno + " bestaat niet.");
            return entry;
        }

        static XElement Item(XElement account, string entryno)
        {
            return account.Elements("item").FirstOrDefault(i => (string)i.Element("entryno") == entryno);
        }

        bool Remove(XElement element)
        {
            if (element == null) return false;
            element.Remove();
            Save();
            return true;
        }

        void Save()
        {
            if (dataFile != null) store.Save(dataFile);
        }

        static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
        }

        /// <summary>
        /// Keeps the order as OptimizeEngine.SaveOrder wrote it, with the results of its last
        /// calculation. An empty text stores nothing.
        /// </summary>
        void SaveOrder(XElement account, string text)
        {
            if (text.Trim().Length == 0) return;
            XElement order = XElement.Parse(text);
            string no = ((string)order.Element("header").Element("documentno")).ToUpper();
            XElement entry = Entry(account, no, false);
            if (entry == null)
            {
                entry = new XElement("orderentry", new XAttribute("no", no), new XAttribute("calculationdate", Now()), new XElement("results"));
                account.Add(entry);
            }
            entry.Elements("order").Remove();
            entry.AddFirst(order);
            Save();
        }

        /// <summary>
        /// The order in the shape frmOptimizeOrder.OpenFile reads: header fields, the default panel
        /// and length setups, the parts with their structure as Dutch text, and the items.
        /// </summary>
        static XElement OrderForClient(XElement entry)
        {
            XmlNode order = ToXmlNode(entry.Element("order"));
            XmlNode header = order.SelectSingleNode("header");
            XmlNode panel = order.SelectSingleNode("setups/setup[default='True' and type='0']");
            XmlNode length = order.SelectSingleNode("setups/setup[default='True' and type='1']");
            XElement result = new XElement("order",
                new XElement("documentno", (string)entry.Attribute("no")),
                new XElement("calculationdate", (string)entry.Attribute("calculationdate")));
            foreach (string name in new[] { "customerno", "name", "address", "postcode", "city", "email", "description", "refrance" })
                result.Add(new XElement(name, ReadPath.ToString(name, header)));
            result.Add(
                Number("cutwidth", panel, "sawwidth"), Number("marigin", panel, "margin"),
                Number("minwastelength", panel, "minwastelength"), Number("minwastewidth", panel, "minwastewidth"),
                Number("firstcut", panel, "firstcut"), Number("cutdirection", panel, "cutdirection"),
                Number("cutwidthlength", length, "sawwidth"), Number("mariginlength", length, "margin"),
                Number("minwastelengthlength", length, "minwastelength"));
            XElement elements = new XElement("elements");
            foreach (XmlNode e in order.SelectNodes("elements/element"))
            {
                Part part = new Part();
                part.Structure = (Directions)Enum.Parse(typeof(Directions), ReadPath.ToString("structure", e));
                elements.Add(new XElement("element",
                    Number("type", e, "type"), Number("quantity", e, "quantity"), Number("length", e, "length"),
                    Number("width", e, "width"), Number("height", e, "height"),
                    new XElement("material", ReadPath.ToString("material", e)),
                    new XElement("description", ReadPath.ToString("description", e)),
                    new XElement("structure", part.StructureString),
                    new XElement("l1", ReadPath.ToString("l1", e)), new XElement("l2", ReadPath.ToString("l2", e)),
                    new XElement("w1", ReadPath.ToString("w1", e)), new XElement("w2", ReadPath.ToString("w2", e))));
            }
            result.Add(elements, Items(order, "items", "item"), Items(order, "stockitems", "stockitem"));
            return result;
        }

        /// <summary>The saved order carries no price or vendor of an item: it reads 0 and empty.</summary>
        static XElement Items(XmlNode order, string list, string name)
        {
            XElement items = new XElement(list);
            foreach (XmlNode i in order.SelectNodes(list + "/" + name))
            {
                items.Add(new XElement(name,
                    Number("type", i, "type"), Number("quantity", i, "quantity"), Number("length", i, "length"),
                    Number("width", i, "width"), Number("height", i, "height"),
                    new XElement("material", ReadPath.ToString("material", i)),
                    new XElement("description", ReadPath.ToString("description", i)),
                    new XElement("unitprice", 0m),
                    new XElement("itemno", ReadPath.ToString("itemno", i)),
                    new XElement("vendorno", ""),
                    Number("structure", i, "structure")));
            }
            return items;
        }

        static XElement Number(string name, XmlNode node, string path)
        {
            return new XElement(name, ReadPath.ToDecimal(path, node));
        }

        static XmlNode ToXmlNode(XElement element)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(element.ToString());
            return doc.DocumentElement;
        }

        /// <summary>
        /// Calculates the stored order with the engine and keeps one orderresult per cutting plan,
        /// in the shape frmOptimizeOrder.GetResults reads. A calculation the engine refuses stores
        /// nothing and comes back as a fault with a Dutch message.
        /// </summary>
        static void Calculate(XElement entry)
        {
            OptimizeEngine engine = new OptimizeEngine();
            VelveRenException error = null;
            engine.Error += e => { if (error == null) error = e; };
            engine.OpenOrder(ToXmlNode(entry.Element("order")).OwnerDocument);
            engine.LoadMultipleSetups();
            engine.Optimize();
            if (error != null) throw new InvalidOperationException(Message(error));
            entry.Element("results").ReplaceWith(Results(engine));
            entry.SetAttributeValue("calculationdate", Now());
        }

        static XElement Results(OptimizeEngine engine)
        {
            XElement results = new XElement("results");
            foreach (OptimizeBuffer plan in engine.Results.Items)
            {
                OptimizeInfo info = plan.Info;
                WorkSheetItem sheet = plan.MainPart;
                results.Add(new XElement("orderresult",
                    new XElement("quantity", info.Quantity),
                    new XElement("material", sheet.Material),
                    new XElement("sawwidth", info.SawWidth),
                    new XElement("wastesurface", info.WasteSurface),
                    new XElement("wastepercentage", info.WastePercentage),
                    new XElement("cutlength", (decimal)info.CutLength),
                    new XElement("totalsurface", info.TotalSurface),
                    new XElement("cuts", info.Cuts),
                    new XElement("type", (int)sheet.Type),
                    new XElement("length", sheet.Length),
                    new XElement("height", sheet.Heigth),
                    new XElement("width", sheet.Width),
                    new XElement("usage", (int)sheet.Usage),
                    new XElement("structure", (int)sheet.Structure),
                    new XElement("lines", plan.CutMaterial.Items.Select(p => new XElement("orderresultline",
                        new XElement("length", p.Length),
                        new XElement("height", p.Heigth),
                        new XElement("width", p.Width),
                        new XElement("top", p.Top),
                        new XElement("left", p.Left),
                        new XElement("turned", p.Turned))))));
            }
            return results;
        }

        static string Message(VelveRenException error)
        {
            switch (error.ID)
            {
                case 10000: return "Er zijn geen onderdelen om te berekenen.";
                case 20000: return "Er zijn geen artikelen om te berekenen.";
                case 30000:
                    UnKnownMaterialExeption material = error as UnKnownMaterialExeption;
                    if (material != null) return "Materiaal " + material.Material + " kan niet worden berekend: er is geen passend artikel.";
                    break;
            }
            return "De berekening is mislukt (fout " + error.ID + ").";
        }
    }
}
