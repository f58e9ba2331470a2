using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using VelveRen;
using VelveRen.DataExchange;
using VelveRen.General;
using Xunit;

namespace OBNENOR.Tests
{
    public class EngineTests
    {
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
            engine.PanelParts.Items.Add(Panel(0, 300, 300, "MDF", 18));
            WorkSheetItem sheet = new WorkSheetItem();
            sheet.ItemNo = "PL1";
            sheet.Material = "MDF";
            sheet.Heigth = 18;
            sheet.Length = 2800;
            sheet.Width = 2070;
            sheet.Quantity = 5;
            engine.VendorItems.Add(sheet);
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
            engine.Results.Items.Add(plan);

            using (Bitmap bitmap = new Bitmap(400, 300))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.Gray);
                    Assert.Same(plan, engine.DrawResult(g, 400, 300, 0, false, new DrawSetup()));
                }
                // the sheet is drawn white from the origin and the part in translucent blue
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(200, 20).ToArgb());
                Color inPart = bitmap.GetPixel(20, 50);
                Assert.True(inPart.B > inPart.R, "the part is filled blue");
                Assert.Equal(Color.Gray.ToArgb(), bitmap.GetPixel(399, 299).ToArgb());
            }
        }

        [Fact]
        public void CalcFinishingAddsEdgeLengthsPerName()
        {
            OptimizeEngine engine = new OptimizeEngine();
            Element e = Panel(3, 600, 400, "MDF", 18);
            e.L1 = "ABS|20";
            e.L2 = "ABS";
            e.W1 = "PVC";
            e.W2 = "";
            engine.PanelParts.Items.Add(e);

            engine.CalcFinishing();
            engine.CalcFinishing();

            SideFinishing abs = engine.Finishing.Items.Single(f => f.ItemNo == "ABS");
            Assert.Equal(3 * (600 + 600), abs.Length);
            Assert.Equal(3 * 20, abs.ExtraLength);
            Assert.Equal(3 * 400, engine.Finishing.Items.Single(f => f.ItemNo == "PVC").Length);
        }

        [Fact]
        public void LoadFromCsvImportsRowsThroughAMapping()
        {
            string file = Path.GetTempFileName();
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
            File.Delete(file);

            Assert.Equal(2, elements.Items.Count);
            Assert.Equal(2, elements[0].Quantity);
            Assert.Equal(600, elements[0].Length);
            Assert.Equal("MDF 18", elements[0].Refrance);
            Assert.Equal(PartType.Beam, elements[1].Type);
            Assert.Equal("EIKEN 40 X 60", elements[1].Refrance);
        }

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
