/*
 * Drives the main window's master-data windows through menu clicks, context-menu items and typed
 * text, then checks the result on the service through a SOAP client, or by saving and loading the
 * master data again. These windows are the item list and card, the material lookup, the
 * side-finishing catalogue, and the vendor, customer and project cards. Tests that read the
 * service seed an item before MainWindowTests.Start, so the main window loads it when it opens.
 * After each step that opens or closes a window, Application.DoEvents runs the queued window
 * messages before anything is asserted.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Linq;
using OBNENOR.Properties;
using OBNENOR.Service;
using OptimizeService;
using VelveRen;
using VelveRen.General;
using Xunit;

namespace OBNENOR.Tests
{
    /// <summary>
    /// The master-data windows as the main window opens them, on the service replacement.
    /// </summary>
    public class MasterDataTests : ProgramTests
    {
        public override void Dispose()
        {
            base.Dispose();
            // The cards save the number series and SaveMasterData writes beside the test host:
            // both are put back as they were.
            Settings.Default.Reset();
            // File.Delete does nothing for a name that has no file, so the loop runs whether or
            // not the test saved master data.
            foreach (string name in new[] { "materials", "vendors", "customers", "projects", "products", "sidefinishings", "reusablematerial" })
                File.Delete(Path.Combine(Application.StartupPath, name + ".xml"));
        }

        /// <summary>Runs a command of the main window's menus on the child that is made active.</summary>
        static void Command(frmMain main, Form child, string text)
        {
            // The menu command acts on the active child, so the child is activated and its message
            // handled first.
            child.Activate();
            Application.DoEvents();
            MainWindowTests.Click(main.MainMenuStrip, text);
        }

        /// <summary>Types into the focused field and the ones after it, as Tab moves on.</summary>
        static void Type(Form card, params string[] texts)
        {
            foreach (string text in texts)
            {
                // Writes through ActiveControl, so the caller must have focused the first field
                // before the first text.
                card.ActiveControl.Text = text;
                // Forward, tab stops only, nested controls included and wrapping: the same move as
                // Tab, so the next text lands in the next field.
                card.SelectNextControl(card.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>Clicks an item of a window's own context menu, as its button or shortcut does.</summary>
        static T OpenFrom<T>(frmMain main, Form list, string menuItem) where T : Form
        {
            ((ToolStripMenuItem)list.GetType().GetField(menuItem, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list)).PerformClick();
            // Lets the window that the click opened join MdiChildren; Single fails if none or more
            // than one window of type T is open.
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Single();
        }

        [Fact]
        public void ItemEditedInTheListIsStoredOnTheServiceAndLoadsAgain()
        {
            // The client reaches the test server at server.Url and logs in with empty credentials
            // to seed one item: entry E1, width 2070.
            FreeOptimizeSoapClient client = new FreeOptimizeSoapClient(new BasicHttpBinding(), new EndpointAddress(server.Url));
            client.SaveItem(client.Login("", "", ""), MainWindowTests.Account, new XElement("item", new XElement("entryno", "E1"),
                new XElement("description", "Plaat"), new XElement("width", "2070")).ToString());
            // Abort drops the channel at once; the client is not needed once the item is stored.
            client.Abort();
            frmMain main = MainWindowTests.Start();
            MainWindowTests.Click(main.MainMenuStrip, "Artikeloverzicht");
            // The list's current row is the seeded item, and the edits go to the bound object.
            WorkSheetItem item = (WorkSheetItem)main.frmItemList.itemsBindingSource.Current;
            item.Description = "Spaanplaat";
            item.ItemNo = "A100";

            // LoadItems replaces the view model's items with the service's. The changed
            // description and item number must come back, and the untouched width 2070 must
            // survive.
            main.LoadItems();

            WorkSheetItem loaded = main.vm.Items.Single();
            Assert.Equal("E1", loaded.EntryNo);
            Assert.Equal("Spaanplaat", loaded.Description);
            Assert.Equal("A100", loaded.ItemNo);
            Assert.Equal(2070, loaded.Width);
        }

        /// <summary>Double-clicks the current row of a lookup list and lets it return.</summary>
        static void DoubleClick(DataGridView grid)
        {
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        [Fact]
        public void ItemCardShowsAndKeepsTheMaterialTypedOrChosenInTheLookup()
        {
            FreeOptimizeSoapClient client = new FreeOptimizeSoapClient(new BasicHttpBinding(), new EndpointAddress(server.Url));
            // The session is kept so the items can be read back from the service at the end.
            string session = client.Login("", "", "");
            client.SaveItem(session, MainWindowTests.Account, new XElement("item", new XElement("entryno", "E1"),
                new XElement("description", "Plaat"), new XElement("heigth", "18"), new XElement("vendorno", "")).ToString());
            frmMain main = MainWindowTests.Start();
            // Known codes make the lookup's outcome certain, whatever the loaded material list
            // held.
            main.m_materials.Items.Clear();
            main.m_materials.Items.AddRange(new[] { new Material { Code = "SPAANPLAAT" }, new Material { Code = "MDF" }, new Material { Code = "EIKEN" } });
            MainWindowTests.Click(main.MainMenuStrip, "Artikeloverzicht");
            Application.DoEvents();
            // opening the list changes nothing
            Assert.Equal("Plaat", XDocument.Parse(client.GetItems(session, MainWindowTests.Account)).Descendants("description").Single().Value);

            frmItemCard card = OpenFrom<frmItemCard>(main, main.frmItemList, "cardToolStripMenuItem");
            TextBox material = Find<TextBox>(card, "txtbxMaterial");
            card.ActiveControl = material;
            // The typed "spaan" is completed to SPAANPLAAT, the only code that matches it
            // regardless of case. The button also opens the frmMaterial lookup that is found next.
            material.Text = "spaan";
            Find<Button>(card, "btnLookupMaterial").PerformClick();
            Application.DoEvents();
            Assert.Equal("SPAANPLAAT", material.Text);
            frmMaterial lookup = main.MdiChildren.OfType<frmMaterial>().Single();
            // Makes the MDF row current by its first cell, so the double-click chooses MDF.
            lookup.dataGridView.CurrentCell = lookup.dataGridView.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "MDF").Cells[0];
            DoubleClick(lookup.dataGridView);

            // Choosing closes the lookup. The reference is rebuilt from the material and the
            // item's height: MDF and 18 give "MDF 18".
            Assert.True(lookup.IsDisposed);
            Assert.Equal(new[] { "MDF", "MDF 18" }, new[] { material.Text, Find<TextBox>(card, "txtbxRefrance").Text });
            // Closing the card stores the material both in the view model and on the service.
            card.Close();
            Application.DoEvents();
            Assert.Equal("MDF", main.vm.Items.Single().Material);
            Assert.Equal("MDF", XDocument.Parse(client.GetItems(session, MainWindowTests.Account)).Descendants("material").Single().Value);
            client.Abort();
        }

        [Fact]
        public void EmptyRowInsertedInTheMaterialsLeavesTheMaterialFound()
        {
            frmMain main = MainWindowTests.Start();
            main.m_materials.Items.Clear();
            main.m_materials.Items.Add(new Material { Code = "MDF" });
            // The list must hold only MDF before Insert adds an empty row, which makes the count
            // 2. Find("MD") must still yield MDF, not the empty row.
            main.OpenMaterials();
            Command(main, main.MdiChildren.OfType<frmMaterial>().Single(), "&Invoegen");

            Assert.Equal(2, main.m_materials.Items.Count);
            Assert.Equal("MDF", main.m_materials.Find("MD").Code);
        }

        [Fact]
        public void SideFinishingAddedInTheCatalogueComesBackWithTheMasterData()
        {
            frmMain main = MainWindowTests.Start();
            // Emptied so that Single afterwards sees only the inserted row.
            main.m_sidefinishings.Items.Clear();
            MainWindowTests.Click(main.MainMenuStrip, "Kantenband");
            frmSideFinishing catalogue = main.MdiChildren.OfType<frmSideFinishing>().Single();
            Command(main, catalogue, "&Invoegen");
            DataGridViewRow row = Find<DataGridView>(catalogue, "dataGridView").Rows[0];
            // Cells are addressed by column name, so a reordered grid still gets the right values.
            row.Cells["itemNoDataGridViewTextBoxColumn"].Value = "KB22";
            row.Cells["descriptionDataGridViewTextBoxColumn"].Value = "ABS wit 22 mm";

            // Saving and then loading replaces the in-memory list with what was written, so Single
            // proves the row survived that round trip.
            main.SaveMasterData();
            main.LoadMasterData();

            SideFinishing finishing = main.m_sidefinishings.Items.Single();
            Assert.Equal("KB22 ABS wit 22 mm", finishing.ItemNo + " " + finishing.Description);
        }

        [Fact]
        public void VendorCustomerAndProjectAddedOnTheirCardsAreKeptAndTheCustomerLookupFillsTheProject()
        {
            frmMain main = MainWindowTests.Start();
            main.m_vendors.Items.Clear();
            main.m_customers.Items.Clear();
            main.m_projects.Items.Clear();
            // Zeroed series make the first numbers certain: L00000, K00000 and P00000 give L00001,
            // K00001 and P00001.
            Settings.Default.NoSeries_Vendor = "L00000";
            Settings.Default.NoSeries_Customer = "K00000";
            Settings.Default.NoSeries_Project = "P00000";
            Settings.Default.Save();

            MainWindowTests.Click(main.MainMenuStrip, "Leveranciersoverzicht");
            frmVendorCard vendorCard = OpenFrom<frmVendorCard>(main, main.MdiChildren.OfType<frmVendorList>().Single(), "cardToolStripMenuItem");
            Command(main, vendorCard, "&Invoegen");
            // Insert leaves the focus on the first field, which takes the name.
            Type(vendorCard, "Houthandel Jansen");

            MainWindowTests.Click(main.MainMenuStrip, "Klant");
            Command(main, main.frmCustomerCard, "&Invoegen");
            Type(main.frmCustomerCard, "Keukens Bakker", "Havenweg 12");

            MainWindowTests.Click(main.MainMenuStrip, "Projectoverzicht");
            frmProjectCard projectCard = OpenFrom<frmProjectCard>(main, main.MdiChildren.OfType<frmProjectList>().Single(), "itmCard");
            Command(main, projectCard, "&Invoegen");
            // The customer lookup is a frmVendorList. Position 0 is the only customer, K00001, and
            // the double-click hands it to the project card.
            projectCard.LookupCustomer();
            frmVendorList lookup = (frmVendorList)projectCard.LookupForm;
            lookup.contactsBindingSource.Position = 0;
            DoubleClick(Find<DataGridView>(lookup, "dataGridView"));
            Assert.Equal("K00001", Find<TextBox>(projectCard, "txtbxCustomerNo").Text);
            // Closing the card commits the new project before the master data is saved.
            projectCard.Close();
            Application.DoEvents();

            main.SaveMasterData();
            main.LoadMasterData();

            Assert.Equal("Houthandel Jansen", main.m_vendors.Items.Single(c => c.No == "L00001").Name);
            Assert.Equal("Keukens Bakker", main.m_customers.Items.Single(c => c.No == "K00001").Name);
            Project project = main.m_projects.Items.Single(p => p.No == "P00001");
            Assert.Equal("K00001", project.CustomerNo);
            // The customer's address reached the project only through the lookup.
            Assert.Equal("Havenweg 12", project.Address);
        }
    }
}
