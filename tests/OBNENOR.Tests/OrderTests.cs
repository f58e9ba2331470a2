/*
 * Exercises the order window as the main window opens it: saving and reopening, pasting and
 * importing parts, optimising, blocking stock items, the item proposition, closing, printing and
 * deleting. The constructor seeds the service with a sheet P1 of 2800 × 2070 × 18 MDF and a beam
 * B1 of 5400 × 70 × 44 VUREN, then starts the main window, so each test sees those two items.
 * NewOrder creates and numbers an order and fills its panel or length parts, and OpenFromList
 * opens a saved order from the main window's list. Modal boxes block the call that shows them, so
 * a timer or an Application.Idle handler answers them meanwhile.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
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
using VelveRen.Drawing.Printing;
using VelveRen.General;
using Xunit;

namespace OBNENOR.Tests
{
    /// <summary>
    /// The order window's jobs, opened from the main window as the program does, against the
    /// service replacement with a purchase sheet (MDF 18) and a purchase beam (VUREN 44 x 70).
    /// </summary>
    public class OrderTests : ProgramTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own main window.
        /// </summary>
        readonly frmMain main;

        public OrderTests()
        {
            FreeOptimizeSoapClient client = new FreeOptimizeSoapClient(new BasicHttpBinding(), new EndpointAddress(server.Url));
            string session = client.Login("", "", "");
            client.SaveItem(session, MainWindowTests.Account, Item("P1", 0, 2800, 2070, 18, "MDF"));
            client.SaveItem(session, MainWindowTests.Account, Item("B1", 1, 5400, 70, 44, "VUREN"));
            client.Abort();
            main = MainWindowTests.Start();
        }


        static string Item(string no, int type, int length, int width, int height, string material, bool blocked = false)
        {
            // The XML string that SaveItem takes; blocked is false unless a test asks for a
            // blocked item.
            return new XElement("item", new XElement("entryno", no), new XElement("type", type), new XElement("length", length),
                new XElement("width", width), new XElement("heigth", height), new XElement("material", material),
                new XElement("structure", "0"), new XElement("blocked", blocked)).ToString();
        }

        /// <summary>Saves stock items on the service and loads them as the program does at its start.</summary>
        void AddItems(params string[] items)
        {
            // Saves under the running window's session main.sesionid, then LoadItems refreshes
            // that window's items.
            FreeOptimizeSoapClient client = new FreeOptimizeSoapClient(new BasicHttpBinding(), new EndpointAddress(server.Url));
            foreach (string item in items)
                client.SaveItem(main.sesionid, MainWindowTests.Account, item);
            client.Abort();
            main.LoadItems();
        }


        /// <summary>Answers the next modal box; the timer stops once it has.</summary>
        static Timer Answer(DialogResult result)
        {
            // A Windows Forms timer ticks on the UI thread even while a modal loop runs. It polls
            // every 300 ms until a box is up.
            Timer answer = new Timer { Interval = 300 };
            answer.Tick += delegate
            {
                // The last open modal form is taken as the box to answer; if none is up yet, the
                // next tick tries again.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (box == null)
                    return;
                // Stopped before the answer so only one box is answered. Tests read Enabled ==
                // false as proof that a box appeared.
                answer.Stop();
                // Setting DialogResult closes the modal box and returns that result to the waiting
                // call.
                box.DialogResult = result;
            };
            answer.Start();
            return answer;
        }

        /// <summary>A new order as the user starts it (Ctrl+N) and numbers it.</summary>
        frmOptimizeOrder NewOrder(string no, params Element[] parts)
        {
            main.NewOrder();
            // The order just made is the last of its type among the children.
            frmOptimizeOrder order = main.MdiChildren.OfType<frmOptimizeOrder>().Last();
            TextBox number = Find<TextBox>(order, "textBoxNo");
            number.Text = no;
            // WriteValue pushes the number into the bound order at once instead of waiting for the
            // focus to leave.
            number.DataBindings[0].WriteValue();
            foreach (Element part in parts)
                (part.Type == PartType.Beam ? order.OptimizeCenter.LengthParts : order.OptimizeCenter.PanelParts).Items.Add(part);
            return order;
        }

        static Element Beam(int quantity, int length)
        {
            Element e = new Element();
            e.Type = PartType.Beam;
            e.Quantity = quantity;
            e.Length = length;
            // The reference matches the seeded beam B1, so the beam parts have stock to be cut
            // from.
            e.Refrance = "VUREN 44 X 70";
            return e;
        }

        /// <summary>Opens the order from the main window's list (double-click).</summary>
        frmOptimizeOrder OpenFromList(string no)
        {
            // Reloads the list so an order saved since the window opened appears in the ListView.
            main.LoadOrders();
            ListView list = main.Controls.OfType<ListView>().Single();
            list.Items.Cast<ListViewItem>().Single(i => i.Text == no).Selected = true;
            // The selection made above is what OpenSelectedOrder opens, as a double-click on the
            // row would.
            main.OpenSelectedOrder();
            return main.MdiChildren.OfType<frmOptimizeOrder>().Last();
        }

        [Fact]
        public void SavedOrderOpensAgainWithHeaderPartsSettingsAndItems()
        {
            Element side = EngineTests.Panel(2, 600, 400, "MDF", 18);
            side.Structure = Directions.Horizontal;
            side.Description = "Zijwand";
            frmOptimizeOrder order = NewOrder("ord7", side, EngineTests.Panel(4, 800, 300, "MDF", 18), Beam(3, 1200));
            order.OptimizeCenter.JobInfo.Description = "Kast";
            Find<NumericUpDown>(order, "nudSawWidthPanel").Value = 4;
            Find<NumericUpDown>(order, "nudMarginPanel").Value = 10;
            // Index 2 of the first-cut box is read back as Directions.Vertical below.
            Find<ComboBox>(order, "cmbxFirstCutPanel").SelectedIndex = 2;
            Find<NumericUpDown>(order, "nudSawWidthLength").Value = 3;
            order.Save();
            // opened before the order list holds it, it is added to the list with its description
            main.OpenOrder("ORD7");
            Assert.Equal("Kast", main.vm.Orders.Single().description);

            frmOptimizeOrder opened = OpenFromList("ORD7");

            Assert.Equal("Kast", main.vm.Orders.Single().description);
            OptimizeEngine engine = opened.OptimizeCenter;
            Assert.Equal("Kast", engine.JobInfo.Description);
            // The second panel has no structure, so it reads back as "Geen", and its empty
            // description leaves a trailing space.
            Assert.Equal(new[] { "2 600 400 MDF 18 Horizontaal Zijwand", "4 800 300 MDF 18 Geen " },
                engine.PanelParts.Items.Select(p => p.Quantity + " " + p.Length + " " + p.Width + " " + p.Refrance + " " + p.StructureString + " " + p.Description));
            Assert.Equal("VUREN 44 X 70", engine.LengthParts.Items.Single().Refrance);
            Assert.Equal(new[] { 4, 10, (int)Directions.Vertical, 3 },
                new[] { engine.PanelSetup.SawWidth, engine.PanelSetup.Margin, (int)engine.PanelSetup.FirstCut, engine.LengthSetup.SawWidth });
            // One vendor item for each material of the parts: sheet P1 for MDF 18 and beam B1 for
            // VUREN 44 X 70.
            Assert.Equal(new[] { "MDF 18", "VUREN 44 X 70" }, engine.VendorItems.Items.Select(i => i.MaterialRef()));
        }

        [Fact]
        public void PastedAndImportedPartsAreAdded()
        {
            frmOptimizeOrder order = NewOrder("ORD8");
            string nl = Environment.NewLine;
            // an empty line between the rows is counted in a message; the last row has no line break
            Clipboard.SetText("Aantal\tLengte\tBreedte\tDikte\tMateriaal\tStructuur\tOmschrijving" + nl
                + "2\t600\t400\t18\tMDF\tHorizontaal\tZijwand" + nl + nl + "4\t800\t300\t18\tMDF\t\tPlank");
            order.ActiveControl = Find<DataGridView>(order, "dataGridView");
            // The empty line between the rows raises a message, which the timer confirms; the
            // assertion that follows proves it came up.
            Timer message = Answer(DialogResult.OK);
            order.Past();
            Assert.False(message.Enabled);
            string file = Path.GetTempFileName();
            // Semicolon-separated text whose material column already holds the full reference "MDF
            // 18".
            File.WriteAllText(file, "Aantal;Lengte;Breedte;Structuur;Materiaal;Omschrijving\n3;700;350;;MDF 18;Deur\n");
            order.ImportFile(file, PartType.Panel);
            File.WriteAllText(file, "Aantal;Lengte;Materiaal\n5;1200;VUREN 44 X 70\n");
            order.ImportFile(file, PartType.Beam);
            // The SketchUp columns Length 500 and Width 300 give a 500 × 300 part, and thickness
            // 18 with material MDF gives "MDF 18".
            File.WriteAllText(file, "Part #;Sub-Assembly;Description;Copies;Thickness(T);Width(W);Length(L);Material Type;Material Name;Can Rotate\n"
                + "1;;Bodem;2;18;300;500;Sheet Good;MDF;false\n");
            order.ImportSketchupFile(file, PartType.Panel);
            File.Delete(file);

            Assert.Equal(new[] { "2 600 400 MDF 18 Horizontaal Zijwand", "4 800 300 MDF 18 Geen Plank", "3 700 350 MDF 18 Geen Deur", "2 500 300 MDF 18 Geen Bodem" },
                order.OptimizeCenter.PanelParts.Items.Select(p => p.Quantity + " " + p.Length + " " + p.Width + " " + p.Refrance + " " + p.StructureString + " " + p.Description));
            Element beam = order.OptimizeCenter.LengthParts.Items.Single();
            Assert.Equal("5 1200 VUREN 44 X 70", beam.Quantity + " " + beam.Length + " " + beam.Refrance);
            // The binding source counts the four panels and not the beam.
            Assert.Equal(4, order.partsBindingSource.Count);
        }

        [Fact]
        public void OptimiseFillsTheStatisticsAndOpensTheCuttingPlan()
        {
            frmOptimizeOrder order = NewOrder("", EngineTests.Panel(2, 600, 400, "MDF", 18), Beam(3, 1200));
            // Without an order number, nothing is saved on the service and no cutting plan opens.
            order.OptimizeOrder(false);
            Assert.Empty(main.vm.Client.GetOrders(main.sesionid, MainWindowTests.Account));
            Assert.Empty(main.MdiChildren.OfType<frmCuttingPlan>());

            TextBox number = Find<TextBox>(order, "textBoxNo");
            number.Text = "ORD9";
            number.DataBindings[0].WriteValue();
            order.OptimizeOrder(false);

            OptimizeBuffer[] plans = order.OptimizeCenter.Results.Items.ToArray();
            Assert.Equal(new[] { PartType.Panel, PartType.Beam }, plans.Select(p => p.MainPart.Type).Distinct().ToArray());
            // Parts placed in all plans: plan quantity times cut parts, summed, must equal 2
            // panels plus 3 beams.
            Assert.Equal(5, plans.Sum(p => p.Info.Quantity * p.CutMaterial.Items.Count));
            // panels in square metres, the one bar of 5400 in metres
            string[] stats = Find<ListView>(order, "listView2").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems[1].Text + " " + i.SubItems[3].Text).ToArray();
            // The one sheet, 2800 × 2070 = 5.796 m², shows as 5.80 m2, and the one 5400 bar as
            // 5.40 m. ToString("0.00") uses the current culture's decimal separator, as the window
            // does.
            Assert.Equal(new[] { "2800 X 2070   MDF 18 " + 5.80m.ToString("0.00") + " m2.", "5400   VUREN 70 X 44 " + 5.40m.ToString("0.00") + " m." }, stats);
            frmCuttingPlan plan = main.MdiChildren.OfType<frmCuttingPlan>().Single();
            Assert.Equal(new[] { 5.80m.ToString("0.00") + " m2", 5.40m.ToString("0.00") + " m" },
                Find<ListView>(plan, "listView1").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            plan.Close();
        }

        [Fact]
        public void ItemExcludedInTheAssignDialogStaysExcludedWhenOptimisedAgain()
        {
            // A second MDF sheet gives the optimiser another sheet to choose once the first is
            // blocked.
            AddItems(Item("P2", 0, 2440, 1220, 18, "MDF"));
            frmOptimizeOrder order = NewOrder("ORD12", EngineTests.Panel(2, 600, 400, "MDF", 18));
            order.OptimizeOrder(false);
            main.MdiChildren.OfType<frmCuttingPlan>().Single().Close();
            // The length of the sheet the first run cut, used below to find its row in the dialog.
            int used = order.OptimizeCenter.Results.Items.Single().MainPart.Length;

            // Artikel toewijzen...: Geblokkeerd is ticked on the sheet that was cut, OK
            EventHandler assign = null;
            // The assign dialog is modal and Click blocks until it closes, so an Idle handler
            // works it while it is open. The handler removes itself as soon as the dialog is
            // found.
            assign = delegate
            {
                Form dialog = Application.OpenForms.OfType<frmOrderItemListPanel>().SingleOrDefault();
                if (dialog == null)
                    return;
                Application.Idle -= assign;
                DataGridView grid = Find<DataGridView>(dialog, "workSheetsDataGridView");
                // The current cell is the Geblokkeerd cell of the row whose length matches the
                // sheet that was cut.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((WorkSheetItem)r.DataBoundItem).Length == used)
                    .Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.HeaderText == "Geblokkeerd");
                grid.CurrentCell.Value = true;
                Find<Button>(dialog, "btnOk").PerformClick();
            };
            Application.Idle += assign;
            Click(order, "toolStripMenuItem7");
            order.OptimizeOrder(false);

            // After the second run that sheet is blocked, and the plan uses the other sheet
            // instead.
            Assert.True(order.OptimizeCenter.VendorItems.Items.Single(i => i.Length == used).Bloked);
            Assert.NotEqual(used, order.OptimizeCenter.Results.Items.Single().MainPart.Length);
            main.MdiChildren.OfType<frmCuttingPlan>().Single().Close();
        }

        [Fact]
        public void ItemPropositionListsTheSheetAndBarOfEachPlan()
        {
            frmOptimizeOrder order = NewOrder("ORD14", EngineTests.Panel(2, 600, 400, "MDF", 18), Beam(3, 1200));
            order.OptimizeOrder(false);
            main.MdiChildren.OfType<frmCuttingPlan>().Single().Close();

            Click(order, "ToolStripMenuItemItemProposition");

            frmItemProposition proposition = main.MdiChildren.OfType<frmItemProposition>().Single();
            // Sub-items 2 to 7 and 9 are joined. For sheet P1 they give "1 Plaat 2800 2070 18 MDF
            // Inkoop".
            Assert.Equal(new[] { "1 Plaat 2800 2070 18 MDF Inkoop", "1 Lengte 5400 70 44 VUREN Inkoop" }, Find<ListView>(proposition, "listViewItems")
                .Items.Cast<ListViewItem>().Select(i => string.Join(" ", new[] { 2, 3, 4, 5, 6, 7, 9 }.Select(c => i.SubItems[c].Text))));
            proposition.Close();
        }

        [Fact]
        public void StockItemsAddedToTheCalculationAreTheUnblockedOnesOfItsMaterials()
        {
            // P3 is blocked and P4 is not, both MDF 18.
            AddItems(Item("P3", 0, 2440, 1220, 18, "MDF", true), Item("P4", 0, 2000, 1000, 18, "MDF"));
            frmOptimizeOrder order = NewOrder("ORD15", EngineTests.Panel(1, 1800, 900, "MDF", 18));

            Timer answer = Answer(DialogResult.OK);
            Click(order, "ToolStripMenuItemloadItems");

            Assert.False(answer.Enabled);
            // The stock now holds P1 at 2800 and P4 at 2000; the blocked P3 at 2440 is left out.
            Assert.Equal(new[] { 2800, 2000 }, order.OptimizeCenter.VendorItems.Items.Select(i => i.Length));
            order.OptimizeOrder(false);
            Assert.Contains(order.OptimizeCenter.Results.Items.Single().MainPart.Length, new[] { 2800, 2000 });
            main.MdiChildren.OfType<frmCuttingPlan>().Single().Close();
        }

        [Fact]
        public void OptimisedOrderClosesWithItsCuttingPlanAndKeepsItsHiddenColumn()
        {
            frmOptimizeOrder order = NewOrder("ORD13", EngineTests.Panel(1, 600, 400, "MDF", 18));
            order.OptimizeOrder(false);
            frmCuttingPlan plan = main.MdiChildren.OfType<frmCuttingPlan>().Single();
            // The change to column 1 is to be stored when the order closes.
            Find<DataGridView>(order, "dataGridView").Columns[1].Visible = false;
            // The closing question is answered No.
            Timer answer = Answer(DialogResult.No);
            order.Close();
            // Stops the timer in case no box came up, so it cannot answer a later one.
            answer.Stop();
            Assert.True(plan.IsDisposed);

            main.NewOrder();
            // The new order has already read the saved setup, so the file is deleted before other
            // tests can open an order.
            File.Delete(Application.StartupPath + "\\order_column_setup.xml");
            DataGridView grid = Find<DataGridView>(main.MdiChildren.OfType<frmOptimizeOrder>().Last(), "dataGridView");
            Assert.Equal(new[] { 1 }, grid.Columns.Cast<DataGridViewColumn>().Where(c => !c.Visible).Select(c => c.Index));
        }

        /// <summary>Every text that a report's header and body sections hold.</summary>
        static string[] Texts(PrintEngine report)
        {
            // The sections' controls are in the private field _PrintControls; empty lines are
            // skipped.
            FieldInfo controls = typeof(PrintElement).GetField("_PrintControls", BindingFlags.NonPublic | BindingFlags.Instance);
            return report.Headers.Items.Concat(report.Bodys.Items)
                .SelectMany(s => (PrintControls)controls.GetValue(s)).SelectMany(c => c.Lines.Items).Where(t => t != null).ToArray();
        }

        internal static PreviewPageInfo[] Preview(PrintEngine report)
        {
            // Renders each page to an image instead of a printer; GetPreviewPageInfo returns one
            // entry per page.
            PreviewPrintController controller = new PreviewPrintController();
            report.PrintController = controller;
            report.Print();
            return controller.GetPreviewPageInfo();
        }

        /// <summary>The reports of the print dialog that open shows; the dialog is closed.</summary>
        static PrintEngine[] Reports(Action open)
        {
            PrintEngine[] reports = null;
            Timer dialog = new Timer { Interval = 200 };
            dialog.Tick += delegate
            {
                // Polls until the print dialog is up, then reads each list row's Tag as its
                // report.
                frmPrintDialog print = Application.OpenForms.OfType<frmPrintDialog>().SingleOrDefault();
                if (print == null)
                    return;
                dialog.Stop();
                reports = Find<ListView>(print, "listViewReports").Items.Cast<ListViewItem>().Select(i => (PrintEngine)i.Tag).ToArray();
                // Closing the dialog lets open() return; reports stays null if no dialog appeared.
                print.Close();
            };
            dialog.Start();
            open();
            return reports;
        }

        [Fact]
        public void CuttingPlanPrintsEveryReportWithTheOrdersPlansAndParts()
        {
            // Each of the three panels needs its own 2800 × 2070 sheet. With the beam plan that
            // makes the four "Zaagplan" figures asserted below.
            Element side = EngineTests.Panel(1, 2700, 2000, "MDF", 18);
            side.Description = "Zijwand";
            Element top = EngineTests.Panel(1, 2600, 1900, "MDF", 18);
            top.Description = "Blad";
            Element back = EngineTests.Panel(1, 2500, 1800, "MDF", 18);
            back.Description = "Rug";
            frmOptimizeOrder order = NewOrder("ORD11", side, top, back, Beam(3, 1200));
            order.OptimizeCenter.JobInfo.Name = "Jansen";
            order.OptimizeOrder(false);
            frmCuttingPlan plan = main.MdiChildren.OfType<frmCuttingPlan>().Single();
            // Activated so that &Afdrukken prints the cutting plan.
            plan.Activate();
            PrintEngine[] reports = Reports(() => MainWindowTests.Click(main.MainMenuStrip, "&Afdrukken"));

            Assert.Equal(new[] { "Artikellijst", "Zaagspecificatie", "Zaaglijst", "Onderdelenlijst", "Artikelvoorstel" }, reports.Select(r => r.DocumentName));
            Assert.All(reports, r => Assert.NotEmpty(Preview(r)));
            Assert.Contains("2800", Texts(reports[0]));
            foreach (PrintEngine report in reports.Skip(1))
                Assert.Contains("Jansen", Texts(report));
            Assert.Equal(new[] { "1/Zijwand", "1/Blad", "1/Rug" }, Texts(reports[1]).Where(t => t.StartsWith("1/")));
            string[] figures = Texts(reports[2]).Where(t => t.StartsWith("Zaagplan ")).ToArray();
            Assert.Equal(Enumerable.Range(1, 4).Select(n => "Zaagplan " + n), figures);
            Assert.Equal(new[] { "Zijwand", "Blad", "Rug", "1200" }, Texts(reports[3]).Where(t => t == "Zijwand" || t == "Blad" || t == "Rug" || t == "1200"));
            Assert.Equal(new[] { "MDF", "VUREN" }, Texts(reports[4]).Where(t => t == "MDF" || t == "VUREN"));

            // the cutting list runs over two pages, and each plan is drawn (the parts' fill)
            PreviewPageInfo[] pages = Preview(reports[2]);
            Assert.Equal(2, pages.Length);
            Bitmap first = (Bitmap)pages[0].Image;
            // Samples every fourth pixel in each direction and looks for a clearly blue one (blue
            // more than 40 above red), the fill of a drawn part.
            Assert.Contains(Enumerable.Range(0, first.Height / 4).SelectMany(y => Enumerable.Range(0, first.Width / 4).Select(x => first.GetPixel(x * 4, y * 4))), c => c.B - c.R > 40);
            // printed, each page goes to the printer as one image (Mono's printer graphics misplace text)
            string file = Path.GetTempFileName();
            // StandardPrintController sends the pages to the printer settings, which write them to
            // the file.
            reports[2].PrintController = new StandardPrintController();
            reports[2].PrinterSettings.PrintToFile = true;
            reports[2].PrinterSettings.PrintFileName = file;
            reports[2].Print();
            string printed = File.ReadAllText(file);
            File.Delete(file);
            Assert.Contains("%%Pages: 2", printed);
            // Splitting on the marker yields one more piece than there are markers, so the count
            // is 2 images.
            Assert.Equal(2, printed.Split(new[] { "/ImageType 1" }, StringSplitOptions.None).Length - 1);
            plan.Close();

            // opened from the list and printed from the order window, the parts keep their descriptions
            frmOptimizeOrder opened = OpenFromList("ORD11");
            reports = Reports(() => Find<Button>(opened, "buttonPrint").PerformClick());
            Assert.Equal(new[] { "1/Zijwand", "1/Blad", "1/Rug" }, Texts(reports[1]).Where(t => t.StartsWith("1/")));
        }

        [Fact]
        public void DeleteRemovesTheOrderFromTheServiceAndTheList()
        {
            NewOrder("ORD10", EngineTests.Panel(1, 600, 400, "MDF", 18)).Save();
            frmOptimizeOrder opened = OpenFromList("ORD10");
            opened.ActiveControl = Find<TextBox>(opened, "txtbxDescription");
            // Confirms the delete question.
            Answer(DialogResult.OK);

            opened.Delete();

            // Both the view model and the ListView lose the order, and reloading from the service
            // does not bring it back.
            Assert.Empty(main.vm.Orders);
            Assert.Empty(main.Controls.OfType<ListView>().Single().Items);
            main.LoadOrders();
            Assert.Empty(main.vm.Orders);
            Assert.True(opened.IsDisposed);
        }
    }
}
