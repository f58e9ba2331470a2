/*
 * Opens each window through the main window's methods and through menu or button clicks, as the
 * program does. It then checks the captions and collects every visible button that is blank or
 * lies outside its window. Modal dialogs are caught by an Application.Idle handler while the call
 * that shows them blocks; each is checked and closed, which lets the call return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OBNENOR.Properties;
using OptimizeService;
using Xunit;

namespace OBNENOR.Tests
{
    /// <summary>
    /// Every window opens the way the program opens it, so a missing resource or setting fails.
    /// </summary>
    public class WindowsTests : ProgramTests
    {
        static T Child<T>(frmMain main) where T : Form
        {
            // Last is the window of type T opened most recently.
            return main.MdiChildren.OfType<T>().Last();
        }

        // The visible buttons of a window that have no caption or lie outside it.
        static IEnumerable<string> Unusable(Form window)
        {
            // A button counts only if its whole bounds lie inside the client area; ToList
            // evaluates it at once.
            return window.Controls.OfType<Button>().Where(b => b.Visible)
                .Where(b => b.Text == "" || !window.ClientRectangle.Contains(b.Bounds))
                .Select(b => window.GetType().Name + "." + b.Name).ToList();
        }

        // Runs open, which shows a dialog; the dialog is checked and closed once it is up.
        static Form Modal(Action open, List<string> unusable)
        {
            Form shown = null;
            EventHandler idle = null;
            idle = delegate
            {
                // The first modal form found is the dialog; until one is up, the handler waits for
                // the next Idle.
                shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (shown == null) return;
                Application.Idle -= idle;
                unusable.AddRange(Unusable(shown));
                // Closing the dialog ends its modal loop, so open() returns.
                shown.Close();
            };
            Application.Idle += idle;
            open();
            // Removed again in case no dialog came up; shown then stays null.
            Application.Idle -= idle;
            return shown;
        }

        [Fact]
        public void EveryWindowOpensAsTheProgramOpensIt()
        {
            frmMain main = MainWindowTests.Start();
            List<string> unusable = new List<string>();

            main.NewOrder();
            main.OpenItemList();
            Click(main.frmItemList, "cardToolStripMenuItem");
            Click(Child<frmItemCard>(main), "btnLookupMaterial");
            main.OpenVendorList();
            Click(Child<frmVendorList>(main), "cardToolStripMenuItem");
            Click(Child<frmVendorCard>(main), "itmList");
            main.OpenCustomerCard();
            main.OpenProjectList();
            Click(Child<frmProjectList>(main), "itmCard");
            Click(Child<frmProjectCard>(main), "btnCustomerLookup");
            main.OpenSideFinishing();
            frmOptimizeOrder order = Child<frmOptimizeOrder>(main);
            Click(order, "ToolStripMenuItemCuttingPlan");
            Click(order, "ToolStripMenuItemItemProposition");
            Application.DoEvents();

            Dictionary<Type, string> captions = new Dictionary<Type, string>
            {
                { typeof(frmOptimizeOrder), "Order" }, { typeof(frmItemList), "Artikeloverzicht" },
                { typeof(frmItemCard), "Artikel" }, { typeof(frmMaterial), "Materialen" },
                { typeof(frmVendorCard), "Leverancier" }, { typeof(frmCustomerCard), "Klant" },
                { typeof(frmProjectList), "Projectoverzicht" }, { typeof(frmProjectCard), "Project" },
                { typeof(frmSideFinishing), "Kantenband" }, { typeof(frmCuttingPlan), "Zaagplan" },
                { typeof(frmItemProposition), "Artikelvoorstel" },
            };
            foreach (KeyValuePair<Type, string> caption in captions)
                Assert.Contains(caption.Value, Assert.Single(main.MdiChildren, f => f.GetType() == caption.Key).Text);
            // frmVendorList serves three windows: the customer lookup and two vendor lists, one
            // from the menu and one from the vendor card.
            Assert.Equal(new[] { "Klantenoverzicht", "Leveranciersoverzicht", "Leveranciersoverzicht" },
                main.MdiChildren.OfType<frmVendorList>().Select(f => f.Text).OrderBy(t => t));
            foreach (Form child in main.MdiChildren)
                unusable.AddRange(Unusable(child));

            order.Activate();
            Application.DoEvents();
            Assert.IsType<frmOrderItemListPanel>(Modal(() => Click(order, "toolStripMenuItem7"), unusable));
            // The handler is private, so it is invoked by reflection with a null sender.
            Assert.IsType<frmDefaultItems>(Modal(() => typeof(frmOptimizeOrder).GetMethod("tsmiItems_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(order, new object[] { null, EventArgs.Empty }), unusable));
            main.frmItemList.Activate();
            Application.DoEvents();
            Assert.IsType<frmColumnSelect>(Modal(() => MainWindowTests.Click(main.MainMenuStrip, "Kolo&mmen..."), unusable));
            // printing, even its dialog, needs an installed printer
            Assert.Equal("Afdrukken", Modal(() => Click(order, "buttonPrint"), unusable).Text);
            // Holds the buttons found on every child window and on every dialog.
            Assert.Empty(unusable);
        }
    }
}
