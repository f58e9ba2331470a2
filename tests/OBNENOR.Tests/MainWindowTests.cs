/*
 * Drives the program's windows against an OptimizeServer started in this process. Each test object
 * starts the server on a free port and points Settings.Default at it, and Dispose closes the open
 * windows and then stops the server. Helpers build saved orders, press buttons or menu items by
 * field name or text, and find controls. The one test seeds an item and an order through the SOAP
 * client, starts the main window, checks what it loaded, then sends a record command through the
 * menu to the active MDI child.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Linq;
using OBNENOR.Properties;
using OBNENOR.Service;
using OptimizeService;
using VelveRen;
using Xunit;

namespace OBNENOR.Tests
{
    /// <summary>
    /// The program's windows on the service replacement, started on a free port; the windows
    /// are closed and the service stopped after each test.
    /// </summary>
    public abstract class ProgramTests : IDisposable
    {
        protected readonly OptimizeServer server;

        /// <summary>The service replacement on a free loopback port, keeping its store in memory.</summary>
        internal static OptimizeServer StartServer()
        {
            // Port 0 lets the system pick a free port, which is read back from the endpoint; the
            // listener stops so that OptimizeServer can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            OptimizeServer server = new OptimizeServer(port, null);
            server.Start();
            return server;
        }

        /// <summary>An order as frmOptimizeOrder.Save sends it: OptimizeEngine.SaveOrder's document.</summary>
        internal static string Order(string no, params VelveRen.General.Element[] parts)
        {
            OptimizeEngine engine = new OptimizeEngine();
            // The number becomes documentno in the saved order, which the test later finds among
            // the main window's orders.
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
            // Returns the document as a string, the form the client's SaveOrder call takes.
            return engine.SaveOrder().OuterXml;
        }

        /// <summary>Clicks a window's own button or menu item, found by its field name.</summary>
        internal static void Click(object window, string item)
        {
            // The field is read by reflection whether public or private; one that is neither a
            // Button nor a ToolStripItem fails the cast.
            object control = window.GetType().GetField(item, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
            if (control is Button)
                ((Button)control).PerformClick();
            else
                ((ToolStripItem)control).PerformClick();
            // DoEvents lets the click's effects, such as windows opening, run before the caller
            // checks them.
            Application.DoEvents();
        }

        internal static T Find<T>(Control form, string name) where T : Control
        {
            // Searches all nested controls; Single throws unless exactly one control has the name.
            return (T)form.Controls.Find(name, true).Single();
        }

        protected ProgramTests()
        {
            server = StartServer();
            // Settings.Default is shared by the windows, so it points at this test's server before
            // any window is created.
            Settings.Default.Url = server.Url;
            Settings.Default.AccountNo = MainWindowTests.Account;
        }

        public virtual void Dispose()
        {
            // owned windows first: Mono's MdiClient fails when their owner disposes them
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Owner != null).ToArray())
                f.Dispose();
            // Then each remaining window that has no MDI parent; windows inside an MDI parent are
            // skipped.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.MdiParent == null).ToArray())
                f.Dispose();
            // The server stops only after the windows are gone.
            server.Stop();
        }
    }

    /// <summary>
    /// The program's start path against the service replacement.
    /// </summary>
    public class MainWindowTests : ProgramTests
    {
        /// <summary>
        /// The account the seeding calls use and the windows sign in with.
        /// </summary>
        internal const string Account = "TEST";

        /// <summary>The main window as Program.Main starts it, shown and loaded.</summary>
        internal static frmMain Start()
        {
            frmMain main = new frmMain();
            main.Show();
            // DoEvents after Show lets the window's load run before the caller asserts on what it
            // fetched.
            Application.DoEvents();
            return main;
        }

        internal static void Click(ToolStrip menu, string text)
        {
            // Looks only at second-level menu items; Single throws if no item, or more than one,
            // has the text.
            menu.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                .Single(i => i.Text == text).PerformClick();
        }

        [Fact]
        public void StartSignsInLoadsItemsAndOrdersAndRecordCommandsReachTheActiveChild()
        {
            FreeOptimizeSoapClient client = new FreeOptimizeSoapClient(new BasicHttpBinding(), new EndpointAddress(server.Url));
            // Empty credentials still give a session, which the seeding calls then use.
            string session = client.Login("", "", "");
            client.SaveItem(session, Account, new XElement("item", new XElement("entryno", "E1"), new XElement("length", "2800"),
                new XElement("width", "2070"), new XElement("heigth", "18"), new XElement("material", "MDF"),
                new XElement("structure", "0"), new XElement("type", "0"), new XElement("blocked", "False")).ToString());
            client.SaveOrder(session, Account, Order("ORD1", EngineTests.Panel(1, 600, 400, "MDF", 18)));
            // Abort closes the client's channel before the window opens its own.
            client.Abort();

            frmMain main = Start();

            Assert.False(string.IsNullOrEmpty(main.sesionid));
            Assert.Equal(main.sesionid, main.vm.Sessionid);
            Assert.Equal(2800, main.vm.Items.Single().Length);
            Assert.Equal("MDF 18", main.vm.PanelMaterial.Single());
            Assert.Equal("ORD1", main.vm.Orders.Single().documentno);

            main.NewOrder();
            Assert.Same(main, main.MdiChildren.OfType<frmOptimizeOrder>().Single().MdiParent);

            main.m_vendors.Items.Add(new VelveRen.General.Contact() { No = "L1" });
            main.m_vendors.Items.Add(new VelveRen.General.Contact() { No = "L2" });
            // Two vendors are added first, so the list has a second record to move to.
            main.OpenVendorList();
            Application.DoEvents();
            frmVendorList list = main.MdiChildren.OfType<frmVendorList>().Single();
            list.Activate();
            Application.DoEvents();
            // The activated list must be the child the main window reports as active, since the
            // menu command goes there.
            Assert.Same(list, main.CurrActiveForm);
            list.contactsBindingSource.Position = 0;

            // The menu command V&olgende must move the list's binding source from 0 to 1.
            Click(main.MainMenuStrip, "V&olgende");

            Assert.Equal(1, list.contactsBindingSource.Position);
        }
    }
}
