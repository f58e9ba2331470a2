/*
 * Checks the engine's and library's smaller operations one at a time: the XML that SaveOrder
 * writes, DrawResult onto a bitmap, finishing totals from edge values, CSV import through a field
 * mapping, how list classes copy and match records, setup change tracking and part validation, and
 * page breaking and line drawing in PrintEngine. Panel is the helper that CuttingTests and
 * MainWindowTests also use to build ordered elements. Each test builds its data in place, makes
 * one or two calls and asserts on the returned values, the bitmap pixels or the XML.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Xml;
using VelveRen;
using VelveRen.DataExchange;
using VelveRen.Drawing.Printing;
using VelveRen.General;
using Xunit;

namespace OBNENOR.Tests
{
    public class EngineTests
    {
        /// <summary>
        /// Builds an ordered panel; CuttingTests changes Type afterwards to make beams from it.
        /// </summary>
        internal static Element Panel(int quantity, int length, int width, string material, decimal height)
        {
            Element e = new Element();
            e.Type = PartType.Panel;
            e.Quantity = quantity;
            e.Length = length;
            e.Width = width;
            e.Material = material;
            e.Heigth = height;
            return e;
        }

        [Fact]
        public void SaveOrderWritesElementsItemsAndSetups()
        {
            OptimizeEngine engine = new OptimizeEngine();
            engine.JobInfo.No = "ORD1";
            engine.PanelParts.Items.Add(Panel(2, 600, 400, "MDF", 18));
            // Quantity 0: SaveOrder leaves this element out, so only one element is expected
            // below.
            engine.PanelParts.Items.Add(Panel(0, 300, 300, "MDF", 18));
            WorkSheetItem sheet = new WorkSheetItem();
            sheet.ItemNo = "PL1";
            sheet.Material = "MDF";
            sheet.Heigth = 18;
            sheet.Length = 2800;
            sheet.Width = 2070;
            sheet.Quantity = 5;
            engine.VendorItems.Add(sheet);
            // Follows the parts and item, since the setup it adds comes from their material and
            // height.
            engine.LoadMultipleSetups();

            XmlDocument doc = engine.SaveOrder();

            Assert.Equal("ORD1", doc.SelectSingleNode("order/header/documentno").InnerText);
            XmlNodeList elements = doc.SelectNodes("order/elements/element");
            Assert.Equal(1, elements.Count);
            Assert.Equal("600", elements[0].SelectSingleNode("length").InnerText);
            Assert.Equal("MDF", elements[0].SelectSingleNode("material").InnerText);
            Assert.Equal("PL1", doc.SelectSingleNode("order/items/item/itemno").InnerText);
            // two default setups and one for the job of material MDF 18
            XmlNodeList setups = doc.SelectNodes("order/setups/setup");
            // The job's setup comes third, after the two defaults, and names material and height
            // as MDF 18.
            Assert.Equal(3, setups.Count);
            Assert.Equal("MDF 18", setups[2].SelectSingleNode("materialdetail").InnerText);
        }

        [Fact]
        public void DrawResultDrawsThePlanOntoABitmap()
        {
            OptimizeEngine engine = new OptimizeEngine();
            OptimizeBuffer plan = new OptimizeBuffer();
            WorkSheetItem sheet = new WorkSheetItem();
            sheet.Length = 2000;
            sheet.Width = 1000;
            plan.MainPart = sheet;
            Part part = new Part();
            part.Length = 1000;
            part.Width = 500;
            plan.CutMaterial.Add(part);
            // A 2000 by 1000 sheet with one 1000 by 500 part at the origin, drawn into a 400 by
            // 300 bitmap.
            engine.Results.Items.Add(plan);

            using (Bitmap bitmap = new Bitmap(400, 300))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.Gray);
                    // DrawResult returns the plan it drew, here the only one.
                    Assert.Same(plan, engine.DrawResult(g, 400, 300, 0, false, new DrawSetup()));
                }
                // the sheet is drawn white from the origin and the part in translucent blue
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(200, 20).ToArgb());
                Color inPart = bitmap.GetPixel(20, 50);
                // Only the relation of blue to red is tested, since a translucent fill blends with
                // the white sheet under it.
                Assert.True(inPart.B > inPart.R, "the part is filled blue");
                // The bottom-right pixel lies outside the drawn sheet and keeps the gray the
                // bitmap was cleared to.
                Assert.Equal(Color.Gray.ToArgb(), bitmap.GetPixel(399, 299).ToArgb());
            }
            // an offcut drawn in grayscale keeps its label
            Part offcut = new Part();
            offcut.Left = 1000;
            offcut.Length = 1000;
            offcut.Width = 1000;
            // The offcut fills the sheet's right half, beside the part.
            plan.UsableMaterial.Add(offcut);
            DrawSetup gray = new DrawSetup();
            gray.GrayScale = true;
            using (Bitmap bitmap = new Bitmap(400, 300))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    engine.DrawResult(g, 400, 300, 0, false, gray);
                // Scans a band in the offcut's area, and any single pixel with red below 128
                // counts as the label.
                bool label = false;
                for (int x = 210; x < 390; x++)
                    for (int y = 80; y < 120; y++)
                        label |= bitmap.GetPixel(x, y).R < 128;
                Assert.True(label, "the offcut's label is drawn");
            }
        }

        [Fact]
        public void CalcFinishingAddsEdgeLengthsPerName()
        {
            OptimizeEngine engine = new OptimizeEngine();
            Element e = Panel(3, 600, 400, "MDF", 18);
            e.L1 = "ABS|20";
            e.L2 = "abs";
            e.W1 = "PVC";
            e.W2 = "";
            engine.PanelParts.Items.Add(e);

            // Run twice: the totals asserted are those of one run, so a second call has to
            // recalculate rather than add to the first.
            engine.CalcFinishing();
            engine.CalcFinishing();

            // L1 ABS|20 and L2 abs end up in one ABS entry, so names are matched without regard to
            // case and with the part after the bar split off.
            SideFinishing abs = engine.Finishing.Items.Single(f => f.ItemNo == "ABS");
            // Both length edges: 3 pieces x (600 + 600) = 3600.
            Assert.Equal(3 * (600 + 600), abs.Length);
            // The 20 after the bar is added once per piece: 3 x 20 = 60.
            Assert.Equal(3 * 20, abs.ExtraLength);
            // W1 runs along the width: 3 x 400 = 1200.
            Assert.Equal(3 * 400, engine.Finishing.Items.Single(f => f.ItemNo == "PVC").Length);
        }

        [Fact]
        public void LoadFromCsvImportsRowsThroughAMapping()
        {
            string file = Path.GetTempFileName();
            // A header row and three data rows; the last row has no value in the required Aantal
            // column.
            File.WriteAllLines(file, new[]
            {
                "Aantal;Lang;Breed;Dik;Mat;Soort",
                "2;600;400;18;MDF;PLAAT",
                "1;1200;60;40;EIKEN;BALK",
                ";500;300;18;MDF;PLAAT",
            });
            ExchangeMappings mappings = new ExchangeMappings();
            mappings.FieldSeparator = ";";
            mappings.FieldStartDelimiter = "";
            mappings.FieldEndDelimiter = "";
            mappings.Items = new System.Collections.Generic.List<Mapping>
            {
                Map("Aantal", "Quantity", true, ""),
                Map("Lang", "Length", false, ""),
                Map("Breed", "Width", false, ""),
                Map("Dik", "Height", false, ""),
                Map("Mat", "Material", false, ""),
                Map("Soort", "Type", false, "PLAAT,BALK"),
            };

            Elements elements = new Elements();
            elements.LoadFromCSV(mappings, file, new Materials());
            // the file is closed again
            new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
            File.Delete(file);

            // The row with the empty required quantity is dropped, which leaves two elements.
            Assert.Equal(2, elements.Items.Count);
            Assert.Equal(2, elements[0].Quantity);
            Assert.Equal(600, elements[0].Length);
            // For a panel, Refrance joins material and height: MDF and 18 give MDF 18.
            Assert.Equal("MDF 18", elements[0].Refrance);
            // BALK, one of the option values of the Type mapping, becomes PartType.Beam.
            Assert.Equal(PartType.Beam, elements[1].Type);
            // For a beam the width is added: EIKEN, 40 and 60 give EIKEN 40 X 60.
            Assert.Equal("EIKEN 40 X 60", elements[1].Refrance);
        }

        [Fact]
        public void ListsCopyEveryFieldAndMatchOnTheirKey()
        {
            Aliases aliases = new Aliases();
            aliases.Code = "A1";
            aliases.Refrance = "X";
            aliases.Insert();
            aliases.Code = "A2";
            aliases.Refrance = "A1";
            aliases.Insert();
            aliases.Refrance = "Y";
            // A second insert under code A2 updates that record instead of adding one, so only two
            // codes remain.
            aliases.Insert();
            Assert.Equal(new[] { "A1", "A2" }, aliases.Items.Select(a => a.Code));

            Contacts contacts = new Contacts();
            contacts.Init();
            contacts.No = "V01";
            contacts.PhoneNo = "010-1234567";
            contacts.EMail = "info@example.nl";
            contacts.HomePage = "www.example.nl";
            // Insert must carry the phone, e-mail and home page fields into the new list item.
            contacts.Insert();
            Assert.Equal("010-1234567", contacts.Items[0].PhoneNo);
            Assert.Equal("info@example.nl", contacts.Items[0].EMail);
            Assert.Equal("www.example.nl", contacts.Items[0].HomePage);

            WorkSheetItem item = new WorkSheetItem();
            item.UnitPrice = 12.5m;
            item.Vendorno = "V01";
            item.EntryNo = "E1";
            item.UseInCalulation = true;
            item.DetailInfo = new MaterialDetail();
            // Duplicate copies each field checked below, and DetailInfo afterwards refers to the
            // same object, not to a copy.
            WorkSheetItem copy = item.Duplicate();
            Assert.Equal(12.5m, copy.UnitPrice);
            Assert.Equal("V01", copy.Vendorno);
            Assert.Equal("E1", copy.EntryNo);
            Assert.True(copy.UseInCalulation);
            Assert.Same(item.DetailInfo, copy.DetailInfo);

            Part part = new Part();
            part.Length = 600;
            part.Width = 400;
            part.Material = "MDF";
            Part sheet = new Part();
            sheet.Length = 2800;
            sheet.Width = 2070;
            Parts parts = new Parts();
            parts.AddPart(2, part, sheet);
            // Each part that AddPart adds keeps the material MDF of the part passed in.
            Assert.All(parts.Items, p => Assert.Equal("MDF", p.Material));
        }

        [Fact]
        public void SetupNoticesAFirstCutChangeAndAPartFitsAnyStockPart()
        {
            OptimizeSetup setup = new OptimizeSetup();
            setup.Type = PartType.Panel;
            // Changed is cleared first, so the assertion shows that the FirstCut setter alone sets
            // it.
            setup.Changed = false;
            setup.FirstCut = Directions.Horizontal;
            Assert.True(setup.Changed);

            OptimizeJob job = new OptimizeJob();
            MaterialDetail detail = new MaterialDetail();
            detail.Type = PartType.Panel;
            setup.MaterialDetail = detail;
            job.Setup = setup;
            Part big = new Part();
            big.Length = 2000;
            big.Width = 1000;
            Part small = new Part();
            small.Length = 500;
            small.Width = 300;
            job.StockItems.Items.Add(big);
            job.StockItems.Items.Add(small);
            Part piece = new Part();
            piece.Length = 800;
            piece.Width = 600;
            // 800 x 600 is larger than the 500 x 300 stock part but fits the 2000 x 1000 one, and
            // one fitting stock part is enough.
            Assert.True(job.ValidatePart(piece));
        }

        [Fact]
        public void PrintEngineKeepsSectionsAboveTheBottomMarginAndLinesWithinTheirControl()
        {
            PrintEngine report = new PrintEngine(false);
            report.PrintColls.Items.Add(new PrintColl("Aantal", 10, 20, StringAlignment.Far));
            PrintElement first = report.Bodys.CreateSection();
            // A control added with a column name and value gets a client rectangle 4 high.
            Assert.Equal(4, first.AddControl("Aantal", "3", 4, 4).ClientRect.Height);
            foreach (DrawType type in new[] { DrawType.Rect, DrawType.Right })
            {
                PrintControl line = first.AddControl();
                line.Type = PrintControlType.BottomLine;
                line.DrawType = type;
                line.ClientRect = new Rectangle(100, type == DrawType.Rect ? 0 : 20, 50, 10);
                line.Lines.Items.Add("");
            }
            // five sections of 50 mm do not fit between the margins of one page
            first.Height = 50;
            // With the first, five sections of 50 make 250 mm, more than one page holds between
            // its margins, so a second page is expected.
            for (int i = 0; i < 4; i++)
                report.Bodys.CreateSection().Height = 50;
            PreviewPageInfo[] pages = OrderTests.Preview(report);
            Assert.Equal(2, pages.Length);

            // each line runs under its control, from 100 to 150 mm right of the left margin
            Bitmap page = (Bitmap)pages[0].Image;
            Margins margins = report.DefaultPageSettings.Margins;
            foreach (int bottom in new[] { 10, 30 })
            {
                // Margins are in hundredths of an inch; multiplying by 0.254 gives millimetres,
                // and XPixPerMM and YPixPerMM turn those into pixels.
                int y = (int)((margins.Top * 0.254f + bottom) * report.YPixPerMM);
                // A dark pixel in any of the six rows around the line's bottom passes; 140 mm lies
                // between the control's 100 and 150.
                Assert.Contains(Enumerable.Range(y - 3, 6), row => page.GetPixel((int)((margins.Left * 0.254f + 140) * report.XPixPerMM), row).R < 128);
            }
        }

        /// <summary>
        /// Builds one CSV column mapping with an empty default; options is the comma-separated list
        /// passed in.
        /// </summary>
        static Mapping Map(string source, string destination, bool required, string options)
        {
            Mapping m = new Mapping();
            m.SourceField = source;
            m.DestinationField = destination;
            m.RequiredValue = required;
            m.OptionValues = options;
            m.DefaultValue = "";
            return m;
        }
    }
}
