/*
 * Shows a grid of production lines and turns them into cutting parts for the optimize engine. A
 * line gets its product either by typing a number in the number column, which is looked up in the
 * main form's product list, or with F6, which opens the product list in lookup mode and hands the
 * choice back through OnLookupOK. The functions menu then rebuilds the engine's panel and length
 * part lists from each line's product elements. Engine is a public field that is never set here,
 * so whoever creates the form must assign it before a lookup or the functions menu is used.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using VelveRen.Utilities;
using VelveRen.General;

namespace OBNENOR
{
    public partial class frmProductionList : frmBase
    {
        public frmProductionList()
        {
            InitializeComponent();
            FormClass = FormClass.Card;
            // The base form works on this binding source as its table, so it must be assigned
            // after InitializeComponent has created it.
            SourceTable = productionItemsBindingSource;

            rm = new ResourceManager("OBNENOR.OBNENORResource", this.GetType().Assembly);
            this.Text = rm.GetString("FRM_NAME_PRODUCTIONLIST", culture);
            // Saved bounds are applied only to a normal window, matching the save in
            // frmProductionList_FormClosed.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                this.Location = OBNENOR.Properties.Settings.Default.frmProductionListLocation;
                this.Size = OBNENOR.Properties.Settings.Default.frmProductionListSize;
            }

            // The helper is given the form and its components container and is not kept in a field
            // here.
            new KeyEventHelper(this, components);

            productionItemsDataGridView.Select();
            //  Reposition controls
            try
            {
                // Layout errors are swallowed here, and layout runs again on Load with the size
                // the form has when it is shown.
                reposControls();
            }
            catch { }
        }

        /// <summary>
        /// Fills the client area with the grid, keeping a 12 pixel margin, and puts the button in
        /// the bottom right corner. For a 712 by 339 client area and a 75 by 23 button, the grid is
        /// 688 wide and 339 - 36 - 23 = 280 high, and the button sits at 625, 304.
        /// </summary>
        public override void reposControls()
        {
            System.Drawing.Point p = new System.Drawing.Point();

            //  productionItemsDataGridView
            p.X = 12;
            p.Y = 12;
            productionItemsDataGridView.Location = p;
            System.Drawing.Size s = productionItemsDataGridView.Size;
            s.Width = this.ClientSize.Width - 24;
            // Three margins are taken off: above the grid, between the grid and the button, and
            // below the button.
            s.Height = this.ClientSize.Height - 12 - 12 - 12 - this.btnFunctions.Height;
            productionItemsDataGridView.Size = s;

            //btnFunctions
            p.X = this.ClientRectangle.Width - 12 - btnFunctions.Width;
            p.Y = this.ClientRectangle.Bottom - 12 - btnFunctions.Height;
            btnFunctions.Location = p;
        }

        private void frmProductionList_Load(object sender, EventArgs e)
        {
            //Reposition controls
            try
            {
                reposControls();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Opens the product list in lookup mode over the main form's shared product list and
        /// registers OnLookupOK, so the choice comes back without blocking this form.
        /// </summary>
        private void LookupItem()
        {
            frmProductList frm = new frmProductList();
            frm.MdiParent = this.MdiParent;
            frm.FormClass = FormClass.Lookup;
            //  Get products
            frmMain frmMain = MainForm;
            VelveRen.General.Products ProductList = frmMain.m_products;

            frm.OwnerForm = this;
            frm.itemsBindingSource.DataSource = ProductList;
            LookupForm = frm;
            frm.OnLookupOK += OnLookupOK;
            frm.Show();
        }

        public void OnLookupOK()
        {
            // Only a product list lookup is handled; any other LookupForm leaves the grid
            // unchanged.
            if (LookupForm != null && LookupForm is frmProductList)
            {
                Product Product;
                Production Production;
                frmProductList frmLookup = (frmProductList)LookupForm;
                if (frmLookup.dataGridView.SelectedRows.Count > 0)
                {
                    // With several rows selected, each product is appended as a new line, even
                    // when it is already listed. Quantity is left at the Production default.
                    foreach (DataGridViewRow oRow in frmLookup.dataGridView.SelectedRows)
                    {
                        Product = (Product)oRow.DataBoundItem;
                        if (Product != null)
                        {
                            Production = new Production();
                            Production.No = Product.No;
                            Production.Description = Product.Description;
                            Engine.ProductionItems.Items.Add(Production);
                        }
                    }
                }
                else
                {
                    Product = (Product)frmLookup.itemsBindingSource.Current;
                    if (Product != null)
                    {
                        // With no rows selected, the current product fills the current grid line,
                        // or a new line when there is none.
                        Production = (Production)productionItemsBindingSource.Current;
                        if (Production == null)
                        {
                            Production = new Production();
                            Production.No = Product.No;
                            Production.Description = Product.Description;
                            Engine.ProductionItems.Items.Add(Production);
                        }
                        else
                        {
                            // A line with an empty number counts as a fresh placeholder row, so it
                            // is added to the engine's list once it is filled. A line that already
                            // has a number is overwritten in place and is not added again.
                            bool bNew = Production.No == "";
                            Production.No = Product.No;
                            Production.Description = Product.Description;
                            if (bNew)
                                Engine.ProductionItems.Items.Add(Production);
                        }
                    }
                }

                // Refreshes the grid so the added or changed lines show.
                productionItemsBindingSource.ResetBindings(true);
            }
        }

        private void btnFunctions_Click(object sender, EventArgs e)
        {
            cmsFunctions.Show(this, btnFunctions.Left, btnFunctions.Bottom);
        }

        private void frmProductionList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Bounds of a maximized or minimized window are not stored, so the last normal bounds
            // stay saved.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                OBNENOR.Properties.Settings.Default.frmProductionListLocation = this.Location;
                OBNENOR.Properties.Settings.Default.frmProductionListSize = this.Size;
            }
        }

        private void insertBOMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string caption = rm.GetString("DLG_CAPTION", culture);
            string Message = rm.GetString("CONFIRM_LOADBOM", culture);
            // Runs only after the user confirms with OK, because it replaces both part lists.
            if (MessageBox.Show(Message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                frmMain frmMain = MainForm;
                // Both lists are cleared first, so running the command again rebuilds them instead
                // of adding to them.
                Engine.PanelParts.Items.Clear();
                Engine.LengthParts.Items.Clear();
                foreach (VelveRen.General.Production Production in this.Engine.ProductionItems.Items)
                {
                    //  Get preproduct element
                    Product product = frmMain.m_products.Find(Production.No);
                    // Find never returns null: a production number with no matching product gives
                    // a new, empty product, which adds no parts.
                    foreach (VelveRen.General.Element Element in product.Items.Items)
                    {
                        VelveRen.General.Element NewElem = new VelveRen.General.Element();
                        NewElem.Type = Element.Type;
                        // The element quantity is per product, so it is scaled by the line
                        // quantity. For example, 2 per product on a line of 5 gives 10.
                        NewElem.Quantity = Element.Quantity * Production.Quantity;
                        NewElem.Length = Element.Length;
                        NewElem.Width = Element.Width;
                        NewElem.Heigth = Element.Heigth;
                        NewElem.Structure = Element.Structure;
                        NewElem.Description = Element.Description;
                        NewElem.Material = Element.Material;
                        NewElem.L1 = Element.L1;
                        NewElem.L2 = Element.L2;
                        NewElem.W1 = Element.W1;
                        NewElem.W2 = Element.W2;


                        // Only Panel and Beam elements are carried over; an element of any other
                        // type is dropped.
                        if (Element.Type == VelveRen.PartType.Panel)
                            Engine.PanelParts.Items.Add(NewElem);
                        if (Element.Type == VelveRen.PartType.Beam)
                            Engine.LengthParts.Items.Add(NewElem);
                    }
                }

                string Message2 = rm.GetString("MESSAGE_LOADBOM", culture);
                MessageBox.Show(Message2, caption);
            }
        }

        private void productionItemsDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            ProductionItem Production = (ProductionItem)productionItemsBindingSource.Current;
            // Only a non-empty value in the number column triggers a lookup; edits in other
            // columns pass through.
            if (e.ColumnIndex == noDataGridViewTextBoxColumn.Index && e.FormattedValue.ToString().ToUpper() != "")
            {
                frmMain frmMain = MainForm;
                // Get product details
                Product Product = frmMain.m_products.Find(e.FormattedValue.ToString().ToUpper());

                Production.No = Product.No;
                // A description the user has already typed is kept. It is filled from the product
                // only when it is empty.
                if (Production.Description == "")
                {
                    Production.Description = Product.Description;
                }
                // Refreshes only the current row so the new number and description show while the
                // cell is still being validated.
                productionItemsBindingSource.ResetCurrentItem();
            }
        }

        /// <summary>
        /// Lookup on F6 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void productionItemsDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F6:
                    LookupItem();
                    break;
            }
        }

        private void productionItemsBindingSource_AddingNew(object sender, AddingNewEventArgs e)
        {
            // New grid rows are created as Production objects, which is the type OnLookupOK casts
            // the current item to.
            e.NewObject = new Production();
        }
    }
}
