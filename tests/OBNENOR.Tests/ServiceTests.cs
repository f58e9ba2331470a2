using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Xml.Linq;
using ElsaFen.WebService;
using OBNENOR.Service;
using OptimizeService;
using VelveRen;
using Xunit;

namespace OBNENOR.Tests
{
    /// <summary>
    /// The program's client class against the service replacement (stubs/OptimizeService),
    /// started on a free loopback port.
    /// </summary>
    public class ServiceTests : IDisposable
    {
        const string Account = "K100";
        readonly OptimizeServer server;
        readonly FreeOptimizeSoapClient client;
        readonly string session;

        /// <summary>The service replacement on a free loopback port, keeping its store in memory.</summary>
        internal static OptimizeServer StartServer()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            OptimizeServer server = new OptimizeServer(port, null);
            server.Start();
            return server;
        }

        public ServiceTests()
        {
            server = StartServer();
            client = new FreeOptimizeSoapClient(new BasicHttpBinding { MaxReceivedMessageSize = 20000000 }, new EndpointAddress(server.Url));
            session = client.Login("gebruiker", "wachtwoord", "");
        }

        public void Dispose()
        {
            client.Abort();
            server.Stop();
        }

        /// <summary>An order as frmOptimizeOrder.Save sends it: OptimizeEngine.SaveOrder's document.</summary>
        internal static string Order(string no, params VelveRen.General.Element[] parts)
        {
            OptimizeEngine engine = new OptimizeEngine();
            engine.JobInfo.No = no;
            engine.JobInfo.Description = "Kast";
            engine.JobInfo.Refrance = "REF7";
            OptimizeSetup setup = engine.PanelSetup;
            setup.SawWidth = 4;
            setup.Margin = 10;
            engine.PanelSetup = setup;
            engine.PanelParts.Items.AddRange(parts);
            WorkSheetItem sheet = new WorkSheetItem();
            sheet.Type = PartType.Panel;
            sheet.ItemNo = "PL1";
            sheet.Material = "MDF";
            sheet.Heigth = 18;
            sheet.Length = 2800;
            sheet.Width = 2070;
            engine.VendorItems.Add(sheet);
            return engine.SaveOrder().OuterXml;
        }

        [Fact]
        public void SavedOrderReadsBackInTheShapeOpenFileParsesAndIsDeleted()
        {
            VelveRen.General.Element part = EngineTests.Panel(2, 600, 400, "MDF", 18);
            part.Structure = Directions.Horizontal;
            client.SaveOrder(session, Account, Order("ord1", part));

            Assert.Equal("ORD1", client.GetOrders(session, Account).Single().documentno);
            XElement order = XDocument.Parse(client.GetOrder(session, Account, "ORD1")).Element("resp").Element("order");
            Assert.Equal("ORD1", order.Element("documentno").Value);
            Assert.Equal("Kast", order.Element("description").Value);
            DateTime.Parse(order.Element("calculationdate").Value);
            Assert.Equal("4", order.Element("cutwidth").Value);
            Assert.Equal("10", order.Element("marigin").Value);
            Assert.Equal("REF7", order.Element("refrance").Value);
            XElement element = order.Element("elements").Element("element");
            Assert.Equal("600", element.Element("length").Value);
            Assert.Equal("18", element.Element("height").Value);
            Assert.Equal("Horizontaal", element.Element("structure").Value);
            XElement item = order.Element("items").Element("item");
            Assert.Equal("2800", item.Element("length").Value);
            Assert.Equal("0", item.Element("unitprice").Value);

            Assert.True(client.DeleteOrder(session, Account, "ORD1"));
            Assert.False(client.DeleteOrder(session, Account, "ORD1"));
            Assert.Empty(client.GetOrders(session, Account));
        }

        [Fact]
        public void CalculateAndGetResultsGivePlansForTheParts()
        {
            client.SaveOrder(session, Account, Order("ORD2", EngineTests.Panel(2, 600, 400, "MDF", 18)));
            client.Calculate(session, Account, "ORD2");

            XElement[] plans = XDocument.Parse(client.GetResults(session, Account, "ORD2")).Element("resp").Elements("orderresult").ToArray();
            Assert.NotEmpty(plans);
            Assert.Equal("2800", plans[0].Element("length").Value);
            XElement[] lines = plans.SelectMany(p => p.Element("lines").Elements("orderresultline")).ToArray();
            Assert.Equal(2, lines.Length);
            Assert.All(lines, l => Assert.Equal(240000, int.Parse(l.Element("length").Value) * int.Parse(l.Element("width").Value)));
        }

        [Fact]
        public void OrderWithoutPartsGivesAFault()
        {
            client.SaveOrder(session, Account, Order("ORD3"));
            FaultException fault = Assert.ThrowsAny<FaultException>(() => client.Calculate(session, Account, "ORD3"));
            Assert.Equal("Er zijn geen onderdelen om te berekenen.", WSException.GetErrorMsg(fault.Message));
        }

        [Fact]
        public void PartFittingNoSheetGivesAFaultNamingItsMaterial()
        {
            client.SaveOrder(session, Account, Order("ORD4", EngineTests.Panel(1, 3000, 2500, "MDF", 18)));
            FaultException fault = Assert.ThrowsAny<FaultException>(() => client.Calculate(session, Account, "ORD4"));
            Assert.StartsWith("Materiaal 3000 x 2500 ", WSException.GetErrorMsg(fault.Message));
            Assert.Empty(XDocument.Parse(client.GetResults(session, Account, "ORD4")).Element("resp").Elements());
        }

        [Fact]
        public void ItemsAreSavedListedAndDeleted()
        {
            // the item as frmItemList.itm_PropertyChanged sends it
            XElement item = new XElement("item",
                new XElement("entryno", "3f2b8c1e-0d7a-4c55-9a57-2b1f7c0e9d11"), new XElement("length", "2800"),
                new XElement("width", "2070"), new XElement("heigth", "18"), new XElement("length", "2800"),
                new XElement("material", "MDF"), new XElement("description", "Plaat"), new XElement("unitprice", "12.5"),
                new XElement("vendorno", "LEV1"), new XElement("structure", "0"), new XElement("type", "0"),
                new XElement("blocked", "False"));
            client.SaveItem(session, Account, item.ToString());
            item.Element("description").Value = "Plaat MDF";
            client.SaveItem(session, Account, item.ToString());

            XElement listed = XDocument.Parse(client.GetItems(session, Account)).Element("resp").Element("items").Elements("item").Single();
            Assert.Equal(item.Elements().Select(e => e.Name.LocalName), listed.Elements().Select(e => e.Name.LocalName));
            Assert.Equal("Plaat MDF", listed.Element("description").Value);

            Assert.True(client.DeleteItem(session, Account, "3f2b8c1e-0d7a-4c55-9a57-2b1f7c0e9d11"));
            Assert.False(client.DeleteItem(session, Account, "3f2b8c1e-0d7a-4c55-9a57-2b1f7c0e9d11"));
            Assert.Empty(XDocument.Parse(client.GetItems(session, Account)).Element("resp").Element("items").Elements());
        }
    }
}
