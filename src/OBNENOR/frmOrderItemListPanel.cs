/*
 * A Windows Forms dialog that shows an editable grid of WorkSheetItem rows bound through
 * workSheetsBindingSource; assigning VendorItems rebinds the grid to a new WorkSheets list. The
 * list can be rebuilt from MainItems and _StockItems, filtered by what the Engine's part
 * collections report as available. Rows can also be added by pasting tab-separated clipboard text
 * whose header row is matched against localized ReportingAttribute names. Selected rows can be
 * marked blocked or unblocked. DidChange records edits and selection changes. Engine, MainItems
 * and _StockItems must be set before the reload menu item is used, because that path dereferences
 * all three.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using VelveRen;
using System.Reflection;
using System.Resources;
using VelveRen.Utilities;


namespace OBNENOR
{
    /// <summary>
    /// A Form listing the items available for optimization
    /// </summary>
    public class frmOrderItemListPanel : OBNENOR.frmBase
    {

        /// <summary>
        /// Owns the binding source and both context menus, so Dispose releases them together with
        /// the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public so callers can reach the bound list; the constructor also hands it to the base
        /// form as SourceTable.
        /// </summary>
        public BindingSource workSheetsBindingSource;
        private DataGridView workSheetsDataGridView;
        private Button btnOk;
        private Button btnCancel;
        private Button buttonFunctions;
        private ContextMenuStrip cmsFunctions;
        private ToolStripMenuItem signInForCalculationToolStripMenuItem;
        private ToolStripMenuItem signOutFromCalculationToolStripMenuItem;
        private ToolStripMenuItem loadAvailibleItemsToolStripMenuItem;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        /// <summary>
        /// A row value not in the fixed Items list makes the grid raise DataError, which
        /// workSheetsDataGridView_DataError reports.
        /// </summary>
        private DataGridViewComboBoxColumn TypeString;
        private DataGridViewComboBoxColumn StructureString;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private DataGridViewTextBoxColumn WasteLimit;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;

        /// <summary>
        /// Cleanup
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initalize the componets
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.workSheetsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.workSheetsDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeString = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.StructureString = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.WasteLimit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyPreviousToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.wissenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.buttonFunctions = new System.Windows.Forms.Button();
            this.cmsFunctions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.signInForCalculationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.signOutFromCalculationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadAvailibleItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.workSheetsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workSheetsDataGridView)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.cmsFunctions.SuspendLayout();
            this.SuspendLayout();
            // 
            // workSheetsBindingSource
            // 
            this.workSheetsBindingSource.DataMember = "Items";
            this.workSheetsBindingSource.DataSource = new VelveRen.WorkSheets();
            this.workSheetsBindingSource.CurrentChanged += new System.EventHandler(this.workSheetsBindingSource_CurrentChanged);
            // 
            // workSheetsDataGridView
            // 
            this.workSheetsDataGridView.AutoGenerateColumns = false;
            this.workSheetsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn13,
            this.TypeString,
            this.StructureString,
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewCheckBoxColumn2,
            this.WasteLimit,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn9});
            this.workSheetsDataGridView.ContextMenuStrip = this.contextMenuStrip1;
            this.workSheetsDataGridView.DataSource = this.workSheetsBindingSource;
            this.workSheetsDataGridView.Location = new System.Drawing.Point(12, 12);
            this.workSheetsDataGridView.Name = "workSheetsDataGridView";
            this.workSheetsDataGridView.Size = new System.Drawing.Size(748, 220);
            this.workSheetsDataGridView.TabIndex = 0;
            this.workSheetsDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.workSheetsDataGridView_CellValidating);
            this.workSheetsDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.workSheetsDataGridView_DataError);
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "Quantity";
            this.dataGridViewTextBoxColumn6.HeaderText = "Aantal";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Length";
            this.dataGridViewTextBoxColumn3.HeaderText = "Lengte";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.DataPropertyName = "Width";
            this.dataGridViewTextBoxColumn18.HeaderText = "Breedte";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.DataPropertyName = "Heigth";
            this.dataGridViewTextBoxColumn15.HeaderText = "Dikte";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Material";
            this.dataGridViewTextBoxColumn2.HeaderText = "Materiaal";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "Description";
            this.dataGridViewTextBoxColumn13.HeaderText = "Omschrijving";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            // 
            // TypeString
            // 
            this.TypeString.DataPropertyName = "TypeString";
            this.TypeString.HeaderText = "Soort";
            this.TypeString.Items.AddRange(new object[] {
            "Plaat",
            "Lengte"});
            this.TypeString.Name = "TypeString";
            this.TypeString.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TypeString.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // StructureString
            // 
            this.StructureString.DataPropertyName = "StructureString";
            this.StructureString.HeaderText = "Structuur";
            this.StructureString.Items.AddRange(new object[] {
            "Geen",
            "Horizontaal",
            "Verticaal"});
            this.StructureString.Name = "StructureString";
            this.StructureString.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.StructureString.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "Bloked";
            this.dataGridViewCheckBoxColumn1.HeaderText = "Geblokkeerd";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.DataPropertyName = "Waste";
            this.dataGridViewCheckBoxColumn2.HeaderText = "Restmateriaal";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            // 
            // WasteLimit
            // 
            this.WasteLimit.DataPropertyName = "WasteLimit";
            this.WasteLimit.HeaderText = "Max. Afval %";
            this.WasteLimit.Name = "WasteLimit";
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.DataPropertyName = "ItemNo";
            this.dataGridViewTextBoxColumn17.HeaderText = "Artikelnr.";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "Refrance";
            this.dataGridViewTextBoxColumn9.HeaderText = "Referentie";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.toolStripMenuItem1,
            this.copyPreviousToolStripMenuItem,
            this.toolStripMenuItem3,
            this.toolStripMenuItem2,
            this.wissenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(198, 120);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.copyToolStripMenuItem.Text = "&Kopiëren";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.toolStripMenuItem1.Size = new System.Drawing.Size(197, 22);
            this.toolStripMenuItem1.Text = "&Plakken";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // copyPreviousToolStripMenuItem
            // 
            this.copyPreviousToolStripMenuItem.Name = "copyPreviousToolStripMenuItem";
            this.copyPreviousToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.copyPreviousToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.copyPreviousToolStripMenuItem.Text = "&Vorige Kopiëren";
            this.copyPreviousToolStripMenuItem.Click += new System.EventHandler(this.copyPreviousToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(194, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.toolStripMenuItem2.Size = new System.Drawing.Size(197, 22);
            this.toolStripMenuItem2.Text = "&Alles selecteren";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // wissenToolStripMenuItem
            // 
            this.wissenToolStripMenuItem.Name = "wissenToolStripMenuItem";
            this.wissenToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.wissenToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.wissenToolStripMenuItem.Text = "&Wissen";
            this.wissenToolStripMenuItem.Click += new System.EventHandler(this.wissenToolStripMenuItem_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(508, 282);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(604, 282);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Annuleren";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // buttonFunctions
            // 
            this.buttonFunctions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonFunctions.Location = new System.Drawing.Point(404, 282);
            this.buttonFunctions.Name = "buttonFunctions";
            this.buttonFunctions.Size = new System.Drawing.Size(75, 23);
            this.buttonFunctions.TabIndex = 4;
            this.buttonFunctions.Text = "F&uncties";
            this.buttonFunctions.UseVisualStyleBackColor = true;
            this.buttonFunctions.Visible = false;
            this.buttonFunctions.Click += new System.EventHandler(this.buttonFunctions_Click);
            // 
            // cmsFunctions
            // 
            this.cmsFunctions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.signInForCalculationToolStripMenuItem,
            this.signOutFromCalculationToolStripMenuItem,
            this.loadAvailibleItemsToolStripMenuItem});
            this.cmsFunctions.Name = "cmsFunctions";
            this.cmsFunctions.Size = new System.Drawing.Size(266, 70);
            // 
            // signInForCalculationToolStripMenuItem
            // 
            this.signInForCalculationToolStripMenuItem.Name = "signInForCalculationToolStripMenuItem";
            this.signInForCalculationToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)));
            this.signInForCalculationToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.signInForCalculationToolStripMenuItem.Text = "Insluiten voor optimalisatie";
            this.signInForCalculationToolStripMenuItem.Click += new System.EventHandler(this.signInForCalculationToolStripMenuItem_Click);
            // 
            // signOutFromCalculationToolStripMenuItem
            // 
            this.signOutFromCalculationToolStripMenuItem.Name = "signOutFromCalculationToolStripMenuItem";
            this.signOutFromCalculationToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.signOutFromCalculationToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.signOutFromCalculationToolStripMenuItem.Text = "Uitsluiten voor optimalisatie";
            this.signOutFromCalculationToolStripMenuItem.Click += new System.EventHandler(this.signOutFromCalculationToolStripMenuItem_Click);
            // 
            // loadAvailibleItemsToolStripMenuItem
            // 
            this.loadAvailibleItemsToolStripMenuItem.Name = "loadAvailibleItemsToolStripMenuItem";
            this.loadAvailibleItemsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F11 | System.Windows.Forms.Keys.Control)));
            this.loadAvailibleItemsToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.loadAvailibleItemsToolStripMenuItem.Text = "Toevoegen artikelen";
            this.loadAvailibleItemsToolStripMenuItem.Click += new System.EventHandler(this.loadAvailibleItemsToolStripMenuItem_Click);
            // 
            // frmOrderItemListPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(771, 332);
            this.Controls.Add(this.buttonFunctions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.workSheetsDataGridView);
            this.Name = "frmOrderItemListPanel";
            this.Text = "frmOrderItemList";
            this.Load += new System.EventHandler(this.frmOrderItemList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.workSheetsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workSheetsDataGridView)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.cmsFunctions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Right-click menu of the grid; each item forwards to a base-class clipboard, select or
        /// delete action.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem wissenToolStripMenuItem;
        private ToolStripMenuItem copyPreviousToolStripMenuItem;

        public VelveRen.General.Materials m_materials;
        /// <summary>
        /// Set true by row selection changes, by block and unblock actions and by binding position
        /// changes; cleared only after a reload.
        /// </summary>
        public bool DidChange;
        private OptimizeEngine _Engine;
        /// <summary>
        /// Source of the non-waste copies made by the reload menu item; passed by ref, so it must
        /// be non-null by then.
        /// </summary>
        VelveRen.WorkSheets _MainItems;
        VelveRen.WorkSheets _MainStockItems;
        /// <summary>
        /// Source of the copies flagged Waste during a reload.
        /// </summary>
        public VelveRen.WorkSheets _StockItems;
        VelveRen.WorkSheets _VendorItems;

        /// <summary>
        /// The form listing the items for the optimizing steps
        /// </summary>
        public frmOrderItemListPanel()
        {
            // Must run first, because the lines below use the binding source, the grid and the
            // buttons.
            InitializeComponent();

            //
            // Set Table
            //
            this.DeleteAllowed = true;
            this.InsertAllowed = true;
            this.ModifyAllowed = true;
            this.DidChange = false;
            // language
            rm = new System.Resources.ResourceManager("OBNENOR.OBNENORResource", this.GetType().Assembly);

            this.Text = rm.GetString("TBL_NAME_DEFAULTITEMS", culture);
            this.TableCaption = rm.GetString("TBL_NAME_DEFAULTITEMS", culture);

            // Location and size are restored only in the Normal state, so a maximized or minimized
            // form keeps its default bounds.
            this.WindowState = OBNENOR.Properties.Settings.Default.frmSideFinishingsWinState;
            this.SourceTable = this.workSheetsBindingSource;
            if (this.WindowState == FormWindowState.Normal)
            {
                this.Location = OBNENOR.Properties.Settings.Default.frmSideFinishingsLocation;
                this.Size = OBNENOR.Properties.Settings.Default.frmSideFinishingsSize;
            }
            // Layout errors are swallowed here; reposControls runs again on Load.
            try
            {
                reposControls();
            }
            catch (Exception) { }


            new KeyEventHelper(this, components);
            this.workSheetsDataGridView.Select();
        }

        public OptimizeEngine Engine
        {
            get { return _Engine; }
            set { _Engine = value; }
        }

        public WorkSheets MainItems
        {
            get { return _MainItems; }
            set { _MainItems = value; }
        }


        public WorkSheets MainStockItems
        {
            get { return _MainStockItems; }
            set { _MainStockItems = value; }
        }

        /// <summary>
        /// The setter rebinds the grid, with DataMember still "Items", so the grid shows the Items
        /// list of the new WorkSheets.
        /// </summary>
        public WorkSheets VendorItems
        {
            get { return _VendorItems; }
            set
            {
                _VendorItems = value;
                this.workSheetsBindingSource.DataSource = this.VendorItems;
            }

        }

        /// <summary>
        /// Pastes clipboard text. The first line is a tab-separated header, and each later
        /// non-empty line becomes a new item. For every property carrying a ReportingAttribute, the
        /// resource string for its upper-cased name is compared case-insensitively with each header
        /// cell, and the cell in the same column is converted to the property type. Example: header
        /// "X\tY", where a property's resource text is "y", and row "3\t1200" set that property
        /// from "1200".
        /// </summary>
        public override void PastGridData()
        {
            {
                try
                {
                    // If the active control is not a DataGridView, this cast throws, the outer
                    // catch swallows it and nothing is pasted.
                    DataGridView mydatagridview = (DataGridView)this.ActiveControl;
                    if (mydatagridview.DataSource is BindingSource)
                    {

                        WorkSheets t_vendoritems = null;

                        // Only the item grid has a target list; for any other grid t_vendoritems
                        // stays null and the paste is skipped.
                        if (mydatagridview == this.workSheetsDataGridView)
                        {
                            t_vendoritems = VendorItems;
                        }


                        string text = Clipboard.GetText();
                        int i = text.IndexOf(Environment.NewLine);

                        // Requires a header followed by a line break: single-line text, or text
                        // that starts with a newline, pastes nothing.
                        if (i > 0 & t_vendoritems != null)
                        {
                            string colText = text.Substring(0, i);
                            text = text.Remove(0, i + Environment.NewLine.Length);
                            string[] cols = colText.Split('\t');

                            // A last row without a line break is read too; empty lines are
                            // skipped.
                            if (text.Length > 0 && !text.EndsWith(Environment.NewLine))
                                text += Environment.NewLine;
                            i = text.IndexOf(Environment.NewLine);
                            while (i >= 0)
                            {
                                string rowText = text.Substring(0, i);
                                text = text.Remove(0, i + Environment.NewLine.Length);
                                i = text.IndexOf(Environment.NewLine);
                                if (rowText == "")
                                    continue;

                                WorkSheetItem item = null;

                                // The item is added before any cell is read, so a row with no
                                // matching columns still adds an item holding default values.
                                item = (WorkSheetItem)this.workSheetsBindingSource.AddNew();

                                PropertyInfo[] props = item.GetType().GetProperties();
                                foreach (PropertyInfo prop in props)
                                {

                                    // Cell index i2 follows header index. A row with fewer cells
                                    // than the header throws on cells[i2], and that single property
                                    // is skipped by the inner catch.
                                    string[] cells = rowText.Split('\t');


                                    foreach (object o in prop.GetCustomAttributes(typeof(ReportingAttribute), true))
                                    {
                                        // A missing resource gives null, so that property can
                                        // never match a header cell.
                                        string s = rm.GetString(((ReportingAttribute)o).name.ToUpper(), culture);

                                        int i2 = 0;
                                        foreach (string t_text in cols)
                                        {
                                            if (s != null)
                                            {
                                                try
                                                {
                                                    if (t_text.ToUpper() == s.ToUpper())
                                                    {
                                                        Type propType = prop.PropertyType;
                                                        string cellText = cells[i2];
                                                        // Parsing follows the current culture, so a decimal
                                                        // separator can fail there; the failure is caught
                                                        // and that property keeps its default.
                                                        object o2 = Convert.ChangeType(cellText, propType);
                                                        {
                                                            prop.SetValue(item, o2, null);
                                                        }
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                            // Advances for every header cell, matched or not, so
                                            // i2 stays aligned with the row's cell positions.
                                            i2++;
                                        }
                                    }
                                }

                            }


                        }
                    }
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Lays out the form with 12-pixel margins: the grid fills the top, and the three buttons
        /// sit right-aligned on the bottom row. Example at client size 771x332 with 75x23 buttons:
        /// the grid is 747x273, buttonFunctions is at (684,297), Cancel at x 597 and Ok at x 510.
        /// The hidden buttonFunctions still takes up its slot.
        /// </summary>
        public override void reposControls()
        {
            Point Location = new Point();
            Size Size = new Size();

            Location.X = 12;
            Location.Y = 12;
            this.workSheetsDataGridView.Location = Location;
            Size.Width = this.ClientSize.Width - 2 * 12;
            Size.Height = this.ClientSize.Height - 12 - 12 - 12 - buttonFunctions.Height;
            this.workSheetsDataGridView.Size = Size;

            Location.X = this.ClientRectangle.Width  - 12 - buttonFunctions.Width;
            Location.Y = this.ClientRectangle.Bottom - 12 - buttonFunctions.Height;
            this.buttonFunctions.Location = Location;

            Location.X = buttonFunctions.Left -12 -this.btnCancel.Width;
            this.btnCancel.Location = Location;

            Location.X = btnCancel.Left - 12 - this.btnOk.Width;
            this.btnOk.Location = Location;
        }


        /// <summary>
        /// Copies the localized title into FormCaption and repeats the layout now that the final
        /// client size is known.
        /// </summary>
        void frmOrderItemList_Load(object sender, EventArgs e)
        {
            this.FormCaption = this.Text;
            try
            {
                reposControls();
            }
            catch (Exception) { }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The button's DialogResult of OK gives the result of a modal display; Close also ends
            // a modeless one.
            Close();
        }

        private void buttonFunctions_Click(object sender, EventArgs e)
        {
            cmsFunctions.Show(this, buttonFunctions.Left, buttonFunctions.Bottom);
        }

        private void insluitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void uitsluitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets Bloked on the items behind the selected rows. Only whole selected rows count, so
        /// cell selection changes nothing, yet DidChange is still set and the grid is refreshed in
        /// every case.
        /// </summary>
        public void SetSelection(bool selected)
        {
            if (workSheetsDataGridView.SelectedRows.Count > 0)
            {

                foreach (DataGridViewRow drv in workSheetsDataGridView.SelectedRows)
                {
                    WorkSheetItem _selectedWorkSheetItem = (WorkSheetItem)drv.DataBoundItem;
                    if (_selectedWorkSheetItem != null)
                    {
                        _selectedWorkSheetItem.Bloked = selected;
                    }
                }
            }

            DidChange = true;
            workSheetsBindingSource.ResetBindings(false);
        }

        private void signInForCalculationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing Bloked includes the rows in optimization; signOut sets it to exclude them.
            SetSelection(false);
        }

        private void signOutFromCalculationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetSelection(true);
        }

        /// <summary>
        /// After confirmation, builds a new list that replaces all current rows. Its order is
        /// panels from MainItems, panels from _StockItems flagged Waste, then beams in the same two
        /// steps. Unsaved edits to the old list are lost, and DidChange is reset even though the
        /// list was replaced.
        /// </summary>
        private void loadAvailibleItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // verifieren dat dit gewenst is
            string yousure = rm.GetString("CONFIRM_RELOADITEMS", culture);

            if (MessageBox.Show(yousure, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                WorkSheets t_vendoritems = new WorkSheets();

                LoadItemsToCalculation(PartType.Panel, false, ref _MainItems, ref t_vendoritems);
                LoadItemsToCalculation(PartType.Panel, true, ref _StockItems, ref t_vendoritems);

                LoadItemsToCalculation(PartType.Beam, false, ref _MainItems, ref t_vendoritems);
                LoadItemsToCalculation(PartType.Beam, true, ref _StockItems, ref t_vendoritems);

                VendorItems = t_vendoritems;
                _Engine.JobInfo.BlockAutoUpdateItems = false;

                DidChange = false;
            }
        }
        /// <summary>
        /// Appends to vendoritems a Duplicate of each unblocked item in mainitems whose MaterialRef
        /// is reported available by the Engine collection for the type, with Waste set to the given
        /// flag. A type other than Panel or Beam adds nothing.
        /// </summary>
        private void LoadItemsToCalculation(PartType type, bool waste, ref WorkSheets mainitems, ref WorkSheets vendoritems)
        {
            Elements elements;
            foreach (WorkSheetItem workItem in mainitems.Items)
            {
                elements = null;
                switch (type)
                {
                    case PartType.Panel: elements = _Engine.PanelParts; break;
                    case PartType.Beam: elements = _Engine.LengthParts; break;
                }
                if (elements!=null)
                    if (elements.Availible(workItem.MaterialRef()))
                    if (!workItem.Bloked)
                    {
                        WorkSheetItem t_workitem = workItem.Duplicate();
                        t_workitem.Waste = waste;
                        vendoritems.Add(t_workitem);
                    }
            }


        }

        /// <summary>
        /// CurrentChanged also fires when the user only moves to another row, so DidChange can be
        /// true without any edit.
        /// </summary>
        private void workSheetsBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            DidChange = true;
        }

        private void workSheetsDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            
        }

        /// <summary>
        /// Shows the rejected edited text in a localized warning; setting Cancel keeps the cell in
        /// edit mode so the value can be corrected.
        /// </summary>
        private void workSheetsDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(
                string.Format(rm.GetString("ERROR_Value", culture), workSheetsDataGridView.CurrentCell.EditedFormattedValue),
                rm.GetString("DLG_CAPTION", culture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            e.Cancel = true;
        }

        /// <summary>
        /// These menu handlers only forward to the base form's paste, select-all, copy, delete and
        /// copy-previous actions; the menu items carry the shortcut keys.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            PastGridData();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            SelectAll();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void wissenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void copyPreviousToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyPrevious();
        }

    }
}
