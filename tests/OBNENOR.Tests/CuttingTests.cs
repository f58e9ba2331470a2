/*
 * Runs the cutting engine end to end on panels and beams and checks every plan it produces with
 * one shared routine. Each test fills an OptimizeEngine with ordered pieces, sheets and setups,
 * and calls LoadMultipleSetups once those are in place. It then runs Optimize and reads Results
 * and Info. AssertPlans compares placement, counts and waste figures against the order and setup,
 * and further tests cover drawing, saving and reloading the results, the Error and Done events of
 * runs that cannot cut, and an order that goes through an XML round trip before it is calculated.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using VelveRen;
using VelveRen.General;
using Xunit;

namespace OBNENOR.Tests
{
    public class CuttingTests
    {
        /// <summary>
        /// Builds an ordered piece through EngineTests.Panel, always of material EIKEN and height
        /// 40, then overrides its type, so beams come from the same helper.
        /// </summary>
        static Element Piece(PartType type, int quantity, int length, int width, Directions structure)
        {
            Element e = EngineTests.Panel(quantity, length, width, "EIKEN", 40);
            e.Type = type;
            e.Structure = structure;
            return e;
        }

        /// <summary>
        /// Builds a sheet with the same fixed material and height as Piece; its item number is S
        /// plus the length, e.g. S3000.
        /// </summary>
        static WorkSheetItem Sheet(PartType type, int quantity, int length, int width, Directions structure)
        {
            WorkSheetItem sheet = new WorkSheetItem();
            sheet.ItemNo = "S" + length;
            sheet.Type = type;
            sheet.Quantity = quantity;
            sheet.Length = length;
            sheet.Width = width;
            sheet.Heigth = 40;
            sheet.Material = "EIKEN";
            sheet.Structure = structure;
            return sheet;
        }

        static string Size(int length, int width)
        {
            return length + "x" + width;
        }

        // Every ordered piece is placed once, inside its sheet less the margin and at least the
        // saw width from every other piece; the waste figures follow from the surfaces.
        static void AssertPlans(OptimizeEngine engine, Elements order, OptimizeSetup setup)
        {
            Dictionary<string, int> placed = new Dictionary<string, int>();
            decimal total = 0, waste = 0;
            Assert.NotEmpty(engine.Results.Items);
            foreach (OptimizeBuffer plan in engine.Results.Items)
            {
                WorkSheetItem sheet = plan.MainPart;
                // m is the margin at both ends of the length; mw is the margin across the width
                // and applies to panels only. For a beam with Margin 15, pieces must lie between
                // Left 15 and Length - 15, but may run from Top 0 to the full width.
                int m = setup.Margin, s = setup.SawWidth, mw = sheet.Type == PartType.Panel ? m : 0;
                List<Part> pieces = plan.CutMaterial.Items;
                foreach (Part p in pieces)
                {
                    Assert.True(p.Left >= m && p.Left + p.Length <= sheet.Length - m && p.Top >= mw && p.Top + p.Width <= sheet.Width - mw, "inside the sheet");
                    // Turned pieces are placed with length and width swapped, so the key swaps
                    // them back to the ordered size: a 700x300 piece placed turned as 300 by 700
                    // still counts as 700x300.
                    string key = p.Turned ? Size(p.Width, p.Length) : Size(p.Length, p.Width);
                    // A plan stands for Info.Quantity identical sheets, so each piece on it counts
                    // that many times; a plan used for two sheets with one 600x400 piece on it
                    // adds 2.
                    placed[key] = (placed.TryGetValue(key, out int n) ? n : 0) + plan.Info.Quantity;
                    // Each pair of distinct pieces must be separated along at least one axis by at
                    // least the saw width; each pair is checked from both sides.
                    foreach (Part q in pieces)
                        Assert.True(p == q || p.Left + p.Length + s <= q.Left || q.Left + q.Length + s <= p.Left
                            || p.Top + p.Width + s <= q.Top || q.Top + q.Width + s <= p.Top, "apart by the saw width");
                }
                // Plan surfaces are the sheet and piece surfaces divided by 1,000,000, and waste
                // is the sheet surface less the sum of the placed pieces' surfaces.
                Assert.Equal(sheet.Surface / 1000000, plan.Info.TotalSurface);
                Assert.Equal((sheet.Surface - pieces.Sum(p => p.Surface)) / 1000000, plan.Info.WasteSurface);
                // Compared to six decimal places; waste 0.5 of a total 2 gives 25.
                Assert.Equal(plan.Info.WasteSurface / plan.Info.TotalSurface * 100, plan.Info.WastePercentage, 6);
                total += plan.Info.TotalSurface * plan.Info.Quantity;
                waste += plan.Info.WasteSurface * plan.Info.Quantity;
            }
            // Ordered quantities summed per size, so the same size on two order lines adds up,
            // just as it does in placed.
            Dictionary<string, int> ordered = order.Items.GroupBy(e => Size(e.Length, e.Width)).ToDictionary(g => g.Key, g => g.Sum(e => e.Quantity));
            // Both sides are sorted by key first, so insertion order does not matter, and any
            // missing, extra or miscounted size fails.
            Assert.Equal(ordered.OrderBy(x => x.Key), placed.OrderBy(x => x.Key));
            // The engine-wide percentage weights each plan by its sheet count, so a plan used
            // three times counts three times.
            Assert.Equal(waste / total * 100, engine.Info.WastePercentage, 6);
        }

        [Fact]
        public void PanelsAreCutFromStockSheetsAlongTheGrain()
        {
            OptimizeEngine engine = new OptimizeEngine();
            OptimizeSetup setup = engine.PanelSetup;
            setup.SawWidth = 4;
            setup.Margin = 10;
            engine.PanelSetup = setup;
            engine.PanelParts.Items.Add(Piece(PartType.Panel, 3, 1200, 800, Directions.None));
            engine.PanelParts.Items.Add(Piece(PartType.Panel, 7, 600, 400, Directions.None));
            // Vertical grain crosses the sheet's horizontal grain, which the last assertion relies
            // on.
            engine.PanelParts.Items.Add(Piece(PartType.Panel, 3, 700, 300, Directions.Vertical));
            // With quantity 3 the plans are expected to use stock; the beam test's sheet of
            // quantity 0 is expected as Usage.Purchase.
            WorkSheetItem stock = Sheet(PartType.Panel, 3, 2800, 2070, Directions.Horizontal);
            stock.WasteLimit = 100;
            engine.VendorItems.Add(stock);
            // Called after the parts and sheets are added; the setup count in EngineTests shows it
            // adds a setup per job material.
            engine.LoadMultipleSetups();

            engine.Optimize();

            AssertPlans(engine, engine.PanelParts, setup);
            // All plans together may use no more sheets than the three in stock.
            Assert.True(engine.Results.Items.Sum(r => r.Info.Quantity) <= 3);
            Assert.All(engine.Results.Items, r => Assert.Equal(Usage.Stock, r.MainPart.Usage));
            // the vertical grain crosses the sheet's, so those pieces are all turned
            Assert.All(engine.Results.Items.SelectMany(r => r.CutMaterial.Items).Where(p => p.Structure == Directions.Vertical), p => Assert.True(p.Turned));
        }

        [Fact]
        public void BeamsAreCutAlongTheirLengthDrawnAndSaved()
        {
            OptimizeEngine engine = new OptimizeEngine();
            OptimizeSetup setup = engine.LengthSetup;
            setup.SawWidth = 5;
            setup.Margin = 15;
            engine.LengthSetup = setup;
            engine.LengthParts.Items.Add(Piece(PartType.Beam, 4, 1200, 60, Directions.None));
            engine.LengthParts.Items.Add(Piece(PartType.Beam, 3, 700, 60, Directions.None));
            engine.LengthParts.Items.Add(Piece(PartType.Beam, 5, 450, 60, Directions.None));
            // The 12 pieces total 4 x 1200 + 3 x 700 + 5 x 450 = 9150 mm, more than three lengths
            // of 3000 - 2 x 15 = 2970 can hold.
            engine.VendorItems.Add(Sheet(PartType.Beam, 0, 3000, 60, Directions.None));
            engine.LoadMultipleSetups();

            engine.Optimize();

            AssertPlans(engine, engine.LengthParts, setup);
            Assert.All(engine.Results.Items, r => Assert.Equal(Usage.Purchase, r.MainPart.Usage));
            // drawn through a clip bitmap, the beam strip still shows its first piece in blue
            using (Bitmap bitmap = new Bitmap(400, 100))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    engine.DrawResult(g, 400, 100, 0, true, new DrawSetup());
                Color inPiece = bitmap.GetPixel(20, 10);
                Assert.True(inPiece.B > inPiece.R, "the piece is filled blue");
            }
            // the calculated engine is saved to a file and loaded back
            string file = System.IO.Path.GetTempFileName();
            Assert.True(engine.SaveToFile(file));
            OptimizeEngine loaded = new OptimizeEngine();
            loaded.LoadFromFile(file);
            System.IO.File.Delete(file);
            // Results are compared by the piece count of each plan, in order, so a reload that
            // drops, reorders or merges plans fails.
            Assert.Equal(engine.Results.Items.Select(r => r.CutMaterial.Items.Count), loaded.Results.Items.Select(r => r.CutMaterial.Items.Count));
            // Three order lines come back as three elements, not as the twelve pieces they stand
            // for.
            Assert.Equal(3, loaded.LengthParts.Items.Count);
        }

        [Fact]
        public void OptimizeReportsWhatCannotBeCutAndReturns()
        {
            OptimizeEngine engine = new OptimizeEngine();
            List<int> errors = new List<int>();
            int done = 0;
            // The IDs are collected in the order the errors are raised.
            engine.Error += e => errors.Add(e.ID);
            // Each of the three Optimize calls below must raise Done once, even when it reports an
            // error.
            engine.Done += (s, e) => done++;
            OptimizeSetup setup = engine.PanelSetup;
            setup.Margin = 10;
            engine.PanelSetup = setup;
            engine.VendorItems.Add(Sheet(PartType.Panel, 0, 2800, 2070, Directions.Horizontal));

            // No parts yet: this run is expected to raise error 10000.
            engine.Optimize();
            // larger than every sheet
            engine.PanelParts.Items.Add(Piece(PartType.Panel, 1, 3000, 500, Directions.Horizontal));
            engine.Optimize();
            // fits the sheet, but not inside its margin
            engine.PanelParts.Items[0].Length = 1000;
            engine.PanelParts.Items[0].Width = 2070;
            engine.Optimize();

            // Exactly one error per run, in run order: 10000, then 30000 twice.
            Assert.Equal(new[] { 10000, 30000, 30000 }, errors);
            Assert.Equal(3, done);
        }

        [Fact]
        public void ASavedOrderOpensInAFreshEngineAndCanBeCalculated()
        {
            OptimizeEngine engine = new OptimizeEngine();
            engine.JobInfo.No = "ORD7";
            engine.JobInfo.Name = "Keuken";
            OptimizeSetup setup = engine.PanelSetup;
            setup.SawWidth = 4;
            setup.Margin = 10;
            setup.CutDirection = Directions.Horizontal;
            setup.FirstCut = Directions.Vertical;
            setup.WasteLimit = 30;
            setup.MinWasteLength = 12.5m;
            engine.PanelSetup = setup;
            Element panel = Piece(PartType.Panel, 2, 600, 400, Directions.Vertical);
            // The edge uses the name|extra form that CalcFinishing splits into ABS and 20.
            panel.L1 = "ABS|20";
            panel.Description = "Zijwand";
            engine.PanelParts.Items.Add(panel);
            engine.LengthParts.Items.Add(Piece(PartType.Beam, 2, 900, 60, Directions.None));
            engine.VendorItems.Add(Sheet(PartType.Panel, 0, 2800, 2070, Directions.Vertical));
            // A waste item of two 2400 beams with its own WasteLimit, saved beside the purchase
            // sheet.
            WorkSheetItem rest = Sheet(PartType.Beam, 2, 2400, 60, Directions.None);
            rest.Waste = true;
            rest.WasteLimit = 40;
            engine.VendorItems.Add(rest);
            engine.LoadMultipleSetups();
            // Saved after LoadMultipleSetups, so the per-material setups are written as well.
            XmlDocument saved = engine.SaveOrder();

            OptimizeEngine opened = new OptimizeEngine();
            opened.OpenOrder(saved);

            // Opening and saving again must give identical XML, so every field SaveOrder writes
            // has to be read back by OpenOrder.
            Assert.Equal(saved.OuterXml, opened.SaveOrder().OuterXml);
            opened.LoadMultipleSetups();
            opened.Optimize();
            // Two plans are expected from the two panels and two beams.
            Assert.Equal(2, opened.Results.Items.Count);
        }
    }
}
