/*
 * Shows a read-only table of worksheet items and keeps the window's state, position and size
 * across runs in application settings. Assigning CompressedParts rebuilds every row of the
 * details-view ListView from that collection's items. reposControls stretches the list to fill the
 * client area with a 12-pixel margin, and it runs at construction, on Load and on every Resize.
 * Saved placement is applied in the constructor and again on Load, and is written back and saved
 * when the form closes.
 */
namespace OBNENOR
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using VelveRen;
    using System.Resources;
    using OBNENOR.Properties;
    using VelveRen.Utilities;

    public class frmItemProposition : frmBase
    {
        private System.ComponentModel.IContainer components;
        private ListView listViewItems;
        private ColumnHeader columnHeaderItemNo;
        private ColumnHeader columnHeaderDescription;
        private ColumnHeader columnHeaderQuantity;
        private ColumnHeader columnHeaderType;
        private ColumnHeader columnHeaderLength;
        private ColumnHeader columnHeaderWidth;
        private ColumnHeader columnHeaderHeigth;
        private ColumnHeader columnHeaderMaterial;
        private ColumnHeader columnHeaderStructure;
        private ColumnHeader columnHeaderUsage;
        /// <summary>
        /// Backing field for CompressedParts; no code here assigns it except that property's
        /// setter, which also fills the list.
        /// </summary>
        private WorkSheets _CompressedParts;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemProposition));
            this.listViewItems = new System.Windows.Forms.ListView();
            this.columnHeaderItemNo = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderQuantity = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLength = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderWidth = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHeigth = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMaterial = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStructure = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUsage = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listViewItems
            // 
            resources.ApplyResources(this.listViewItems, "listViewItems");
            this.listViewItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderItemNo,
            this.columnHeaderDescription,
            this.columnHeaderQuantity,
            this.columnHeaderType,
            this.columnHeaderLength,
            this.columnHeaderWidth,
            this.columnHeaderHeigth,
            this.columnHeaderMaterial,
            this.columnHeaderStructure,
            this.columnHeaderUsage});
            this.listViewItems.FullRowSelect = true;
            this.listViewItems.Name = "listViewItems";
            this.listViewItems.UseCompatibleStateImageBehavior = false;
            this.listViewItems.View = System.Windows.Forms.View.Details;
            this.listViewItems.SelectedIndexChanged += new System.EventHandler(this.listViewItems_SelectedIndexChanged);
            // 
            // columnHeaderItemNo
            // 
            resources.ApplyResources(this.columnHeaderItemNo, "columnHeaderItemNo");
            // 
            // columnHeaderDescription
            // 
            resources.ApplyResources(this.columnHeaderDescription, "columnHeaderDescription");
            // 
            // columnHeaderQuantity
            // 
            resources.ApplyResources(this.columnHeaderQuantity, "columnHeaderQuantity");
            // 
            // columnHeaderType
            // 
            resources.ApplyResources(this.columnHeaderType, "columnHeaderType");
            // 
            // columnHeaderLength
            // 
            resources.ApplyResources(this.columnHeaderLength, "columnHeaderLength");
            // 
            // columnHeaderWidth
            // 
            resources.ApplyResources(this.columnHeaderWidth, "columnHeaderWidth");
            // 
            // columnHeaderHeigth
            // 
            resources.ApplyResources(this.columnHeaderHeigth, "columnHeaderHeigth");
            // 
            // columnHeaderMaterial
            // 
            resources.ApplyResources(this.columnHeaderMaterial, "columnHeaderMaterial");
            // 
            // columnHeaderStructure
            // 
            resources.ApplyResources(this.columnHeaderStructure, "columnHeaderStructure");
            // 
            // columnHeaderUsage
            // 
            resources.ApplyResources(this.columnHeaderUsage, "columnHeaderUsage");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewItems);
            this.Name = "frmItemProposition";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmItemProposition_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmItemProposition_FormClosed);
            this.Load += new System.EventHandler(this.frmItemProposition_Load);
            this.Shown += new System.EventHandler(this.frmItemProposition_Shown);
            this.Resize += new System.EventHandler(this.frmItemProposition_Resize);
            this.ResumeLayout(false);
        }
        public frmItemProposition()
        {
            this.InitializeComponent();
            // All three edit flags are false and no source table is set, so the rows in
            // listViewItems come only from the CompressedParts setter.
            this.InsertAllowed = false;
            this.DeleteAllowed = false;
            this.ModifyAllowed = false;

            this.SourceTable = null;
            // The caption is read by key from the OBNENOR resource set, using the culture value
            // inherited from the base form.
            this.rm = new ResourceManager("OBNENOR.OBNENORResource", this.GetType().Assembly);
            this.FormCaption = rm.GetString("FRM_NAME_ITEMPROPOSITION", culture);

            // Location and size are restored only for the Normal state, so a maximized window
            // keeps its default normal bounds.
            this.WindowState = Settings.Default.ItemPropositionWinState;
            if (WindowState == FormWindowState.Normal)
            {
                Location = Settings.Default.ItemPropositionLocation;
                Size = Settings.Default.ItemPropositionClientSize;
            }
            new KeyEventHelper(this, components);
            try
            {
                // Any layout exception is swallowed so that it cannot stop the form from being
                // built.
                this.reposControls();
            }
            catch (System.Exception oException)
            {
            }
        }

        /// <summary>
        /// The setter stores the value, clears the list and adds one row per item; passing null
        /// clears the list and then throws when Items is read.
        /// </summary>
        public WorkSheets CompressedParts
        {
            get
            {
                return this._CompressedParts;
            }
            set
            {
                _CompressedParts = value;

                this.listViewItems.Items.Clear();
                ListViewItem oListViewItem;
                foreach (WorkSheetItem oWorkSheetItem in _CompressedParts.Items)
                {
                    oListViewItem = new ListViewItem();
                    // Sub-items are added in the same order as the column headers: item number as
                    // the row text, then description, quantity, type, length, width, height,
                    // material, structure and usage.
                    oListViewItem.Text = oWorkSheetItem.ItemNo;
                    oListViewItem.SubItems.Add(oWorkSheetItem.Description);
                    oListViewItem.SubItems.Add(oWorkSheetItem.Quantity.ToString());
                    oListViewItem.SubItems.Add(oWorkSheetItem.TypeString);
                    oListViewItem.SubItems.Add(oWorkSheetItem.Length.ToString());
                    oListViewItem.SubItems.Add(oWorkSheetItem.Width.ToString());
                    oListViewItem.SubItems.Add(oWorkSheetItem.Heigth.ToString());
                    oListViewItem.SubItems.Add(oWorkSheetItem.Material.ToString());
                    oListViewItem.SubItems.Add(oWorkSheetItem.StructureString);
                    // Usage is shown with a Dutch label; a value other than these three adds no
                    // usage sub-item, so that row's last column stays blank.
                    if (oWorkSheetItem.Usage == Usage.Purchase) { oListViewItem.SubItems.Add("Inkoop"); }
                    if (oWorkSheetItem.Usage == Usage.Remaining) { oListViewItem.SubItems.Add("Restmateriaal"); }
                    if (oWorkSheetItem.Usage == Usage.Stock) { oListViewItem.SubItems.Add("Voorraad"); }
                    this.listViewItems.Items.Add(oListViewItem);
                }
            }
        }

        public override void reposControls()
        {
            Point oPoint = new Point();
            Size oSize = new Size();
            // With a client area of 800 by 600, the list is placed at (12, 12) and sized 776 by
            // 576.
            oPoint.X = 12;
            oPoint.Y = 12;
            this.listViewItems.Location = oPoint;
            oSize.Width = this.ClientSize.Width - oPoint.X - oPoint.X;
            oSize.Height = this.ClientSize.Height - oPoint.Y - oPoint.Y;
            this.listViewItems.Size = oSize;
        }

        private void frmItemProposition_Load(object sender, EventArgs e)
        {
            // The saved placement is applied again here, using the same rule as the constructor.
            this.WindowState = Settings.Default.ItemPropositionWinState;
            if (this.WindowState == FormWindowState.Normal)
            {
                this.Location = Settings.Default.ItemPropositionLocation;
                this.Size = Settings.Default.ItemPropositionClientSize;
            }

            try
            {
                this.reposControls();
            }
            catch (System.Exception oException)
            {
            }
        }
        private void frmItemProposition_Resize(object sender, EventArgs e)
        {
            this.reposControls();
        }
        private void frmItemProposition_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        private void frmItemProposition_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A maximized window stores only its state, and a normal one also stores its location
            // and size. A minimized window is saved as Normal without new bounds, so the next open
            // reuses the previously saved location and size. Save then persists all of these.
            if (this.WindowState == FormWindowState.Maximized)
            {
                Settings.Default.ItemPropositionWinState = FormWindowState.Maximized;
            }
            if (this.WindowState == FormWindowState.Normal)
            {
                Settings.Default.ItemPropositionWinState = FormWindowState.Normal;
                Settings.Default.ItemPropositionLocation = this.Location;
                Settings.Default.ItemPropositionClientSize = this.Size;

            }
            if (this.WindowState == FormWindowState.Minimized)
            {
                Settings.Default.ItemPropositionWinState = FormWindowState.Normal;
            }
            Settings.Default.Save();
        }

        private void frmItemProposition_Shown(object sender, EventArgs e)
        {
        }

        private void listViewItems_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
