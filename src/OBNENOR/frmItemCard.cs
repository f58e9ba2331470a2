/*
 * Shows and edits one worksheet item at a time through itemsBindingSource, with its text boxes,
 * check box and combo boxes bound to the current item's properties. The constructor restores the
 * saved window bounds, and FormClosed writes them back into the settings. InsertNewRow adds an
 * item through the binding source, which AddingNew fills with defaults, then numbers it from the
 * item number series kept in the settings. The list, material and vendor lookups each open a form,
 * store it in LookupForm and subscribe OnLookupOK, which copies the chosen position, material code
 * or vendor number back into the card.
 */
using System;
using System.Windows.Forms;

namespace OBNENOR
{
	/// <summary>
	/// Summary description for frmItemCard.
	/// </summary>
	public class frmItemCard : frmBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnItem;
		private System.Windows.Forms.TabControl tabControl1;
		/// <summary>
		/// The current item of this source is the item the card edits; its data source is passed on
		/// to the list form when that form is opened.
		/// </summary>
		public System.Windows.Forms.BindingSource itemsBindingSource;
		private System.Windows.Forms.ContextMenuStrip cmsItem;
		private System.Windows.Forms.ToolStripMenuItem listToolStripMenuItem;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TextBox txtbxWidth;
		private System.Windows.Forms.Label lblWidth;
		private System.Windows.Forms.TextBox txtbxHeigth;
		private System.Windows.Forms.Label lblHeigth;
		private System.Windows.Forms.ComboBox cmbxType;
		private System.Windows.Forms.TextBox txtbxLength;
		private System.Windows.Forms.Label lblLength;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.TextBox txtbxDescription;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtbxNo;
		private System.Windows.Forms.Label lblNo;
		private System.Windows.Forms.Label lblMaterial;
		public System.Windows.Forms.BindingSource materialsBindingSource;
		private System.Windows.Forms.ComboBox cmbxStructure;
		private System.Windows.Forms.Label lblStructure;
		private System.Windows.Forms.TextBox txtbxRefrance;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.HelpProvider helpProvider;
		private ToolStripMenuItem listToolStripMenuItem1;
		private TextBox txtbxMaterial;
		private Button btnLookupMaterial;
		private Label label2;
		private CheckBox chckbxBloked;
		private Button btnLookupVendor;
		private TextBox txtbxVendorno;
		private BindingSource workSheetsBindingSource;
		private MaskedTextBox mskdtxtbxUnitPrice;

		#region Form Events
		/// <summary>
		/// Disposing components also disposes the binding sources and context menu that were
		/// created with it in InitializeComponent.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
      #endregion
      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.Label lblUnitprice;
			System.Windows.Forms.Label lblVendorno;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemCard));
			this.btnItem = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.mskdtxtbxUnitPrice = new System.Windows.Forms.MaskedTextBox();
			this.itemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.btnLookupVendor = new System.Windows.Forms.Button();
			this.txtbxVendorno = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.chckbxBloked = new System.Windows.Forms.CheckBox();
			this.btnLookupMaterial = new System.Windows.Forms.Button();
			this.txtbxMaterial = new System.Windows.Forms.TextBox();
			this.txtbxRefrance = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbxStructure = new System.Windows.Forms.ComboBox();
			this.lblStructure = new System.Windows.Forms.Label();
			this.lblMaterial = new System.Windows.Forms.Label();
			this.txtbxWidth = new System.Windows.Forms.TextBox();
			this.lblWidth = new System.Windows.Forms.Label();
			this.txtbxHeigth = new System.Windows.Forms.TextBox();
			this.lblHeigth = new System.Windows.Forms.Label();
			this.cmbxType = new System.Windows.Forms.ComboBox();
			this.txtbxLength = new System.Windows.Forms.TextBox();
			this.lblLength = new System.Windows.Forms.Label();
			this.lblType = new System.Windows.Forms.Label();
			this.txtbxDescription = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtbxNo = new System.Windows.Forms.TextBox();
			this.lblNo = new System.Windows.Forms.Label();
			this.workSheetsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.materialsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.cmsItem = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.listToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.listToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			lblUnitprice = new System.Windows.Forms.Label();
			lblVendorno = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.workSheetsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.materialsBindingSource)).BeginInit();
			this.cmsItem.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblUnitprice
			// 
			lblUnitprice.AutoSize = true;
			lblUnitprice.Location = new System.Drawing.Point(287, 46);
			lblUnitprice.Name = "lblUnitprice";
			lblUnitprice.Size = new System.Drawing.Size(69, 13);
			lblUnitprice.TabIndex = 46;
			lblUnitprice.Text = "Eenheidsprijs";
			// 
			// lblVendorno
			// 
			lblVendorno.AutoSize = true;
			lblVendorno.Location = new System.Drawing.Point(287, 73);
			lblVendorno.Name = "lblVendorno";
			lblVendorno.Size = new System.Drawing.Size(80, 13);
			lblVendorno.TabIndex = 47;
			lblVendorno.Text = "Leveranciersnr.";
			// 
			// btnItem
			// 
			this.btnItem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnItem.Location = new System.Drawing.Point(475, 292);
			this.btnItem.Name = "btnItem";
			this.helpProvider.SetShowHelp(this.btnItem, true);
			this.btnItem.Size = new System.Drawing.Size(75, 23);
			this.btnItem.TabIndex = 2;
			this.btnItem.Text = "&Artikel";
			this.btnItem.UseVisualStyleBackColor = true;
			this.btnItem.Click += new System.EventHandler(this.btnItem_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Location = new System.Drawing.Point(12, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.helpProvider.SetShowHelp(this.tabControl1, true);
			this.tabControl1.Size = new System.Drawing.Size(538, 274);
			this.tabControl1.TabIndex = 1;
			// 
			// tabPage1
			// 
			this.tabPage1.AutoScroll = true;
			this.tabPage1.Controls.Add(this.mskdtxtbxUnitPrice);
			this.tabPage1.Controls.Add(this.btnLookupVendor);
			this.tabPage1.Controls.Add(lblVendorno);
			this.tabPage1.Controls.Add(this.txtbxVendorno);
			this.tabPage1.Controls.Add(lblUnitprice);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.chckbxBloked);
			this.tabPage1.Controls.Add(this.btnLookupMaterial);
			this.tabPage1.Controls.Add(this.txtbxMaterial);
			this.tabPage1.Controls.Add(this.txtbxRefrance);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.cmbxStructure);
			this.tabPage1.Controls.Add(this.lblStructure);
			this.tabPage1.Controls.Add(this.lblMaterial);
			this.tabPage1.Controls.Add(this.txtbxWidth);
			this.tabPage1.Controls.Add(this.lblWidth);
			this.tabPage1.Controls.Add(this.txtbxHeigth);
			this.tabPage1.Controls.Add(this.lblHeigth);
			this.tabPage1.Controls.Add(this.cmbxType);
			this.tabPage1.Controls.Add(this.txtbxLength);
			this.tabPage1.Controls.Add(this.lblLength);
			this.tabPage1.Controls.Add(this.lblType);
			this.tabPage1.Controls.Add(this.txtbxDescription);
			this.tabPage1.Controls.Add(this.lblDescription);
			this.tabPage1.Controls.Add(this.txtbxNo);
			this.tabPage1.Controls.Add(this.lblNo);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.helpProvider.SetShowHelp(this.tabPage1, true);
			this.tabPage1.Size = new System.Drawing.Size(530, 248);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Algemeen";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// mskdtxtbxUnitPrice
			// 
			this.mskdtxtbxUnitPrice.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemsBindingSource, "UnitPrice", true));
			this.mskdtxtbxUnitPrice.Location = new System.Drawing.Point(399, 39);
			this.mskdtxtbxUnitPrice.Name = "mskdtxtbxUnitPrice";
			this.mskdtxtbxUnitPrice.PromptChar = '0';
			this.mskdtxtbxUnitPrice.Size = new System.Drawing.Size(81, 20);
			this.mskdtxtbxUnitPrice.TabIndex = 9;
			// 
			// itemsBindingSource
			// 
			this.itemsBindingSource.DataMember = "Items";
			this.itemsBindingSource.DataSource = new VelveRen.WorkSheets();
			this.itemsBindingSource.CurrentChanged += new System.EventHandler(this.itemsBindingSource_CurrentChanged);
			this.itemsBindingSource.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.itemsBindingSource_AddingNew);
			// 
			// btnLookupVendor
			// 
			this.btnLookupVendor.Location = new System.Drawing.Point(482, 66);
			this.btnLookupVendor.Name = "btnLookupVendor";
			this.helpProvider.SetShowHelp(this.btnLookupVendor, true);
			this.btnLookupVendor.Size = new System.Drawing.Size(29, 20);
			this.btnLookupVendor.TabIndex = 11;
			this.btnLookupVendor.Text = "...";
			this.btnLookupVendor.UseVisualStyleBackColor = true;
			this.btnLookupVendor.Click += new System.EventHandler(this.btnLookupVendor_Click);
			// 
			// txtbxVendorno
			// 
			this.txtbxVendorno.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemsBindingSource, "Vendorno", true));
			this.txtbxVendorno.Location = new System.Drawing.Point(399, 66);
			this.txtbxVendorno.Name = "txtbxVendorno";
			this.txtbxVendorno.Size = new System.Drawing.Size(81, 20);
			this.txtbxVendorno.TabIndex = 10;
			this.txtbxVendorno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbxVendorno_KeyDown);
			this.txtbxVendorno.Validating += new System.ComponentModel.CancelEventHandler(this.txtbxVendorno_Validating);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(287, 147);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(68, 13);
			this.label2.TabIndex = 46;
			this.label2.Text = "Geblokkeerd";
			// 
			// chckbxBloked
			// 
			this.chckbxBloked.AutoSize = true;
			this.chckbxBloked.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.itemsBindingSource, "Bloked", true));
			this.chckbxBloked.Location = new System.Drawing.Point(399, 147);
			this.chckbxBloked.Name = "chckbxBloked";
			this.chckbxBloked.Size = new System.Drawing.Size(15, 14);
			this.chckbxBloked.TabIndex = 14;
			this.chckbxBloked.UseVisualStyleBackColor = true;
			// 
			// btnLookupMaterial
			// 
			this.btnLookupMaterial.Location = new System.Drawing.Point(482, 10);
			this.btnLookupMaterial.Name = "btnLookupMaterial";
			this.helpProvider.SetShowHelp(this.btnLookupMaterial, true);
			this.btnLookupMaterial.Size = new System.Drawing.Size(29, 20);
			this.btnLookupMaterial.TabIndex = 8;
			this.btnLookupMaterial.Text = "...";
			this.btnLookupMaterial.UseVisualStyleBackColor = true;
			this.btnLookupMaterial.Click += new System.EventHandler(this.btnLookupMaterial_Click);
			this.btnLookupMaterial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbxMaterial_KeyDown);
			// 
			// txtbxMaterial
			// 
			this.txtbxMaterial.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemsBindingSource, "Material", true));
			this.txtbxMaterial.Location = new System.Drawing.Point(399, 10);
			this.txtbxMaterial.Name = "txtbxMaterial";
			this.helpProvider.SetShowHelp(this.txtbxMaterial, true);
			this.txtbxMaterial.Size = new System.Drawing.Size(81, 20);
			this.txtbxMaterial.TabIndex = 7;
			this.txtbxMaterial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbxMaterial_KeyDown);
			this.txtbxMaterial.Validating += new System.ComponentModel.CancelEventHandler(this.txtbxMaterial_Validating);
			// 
			// txtbxRefrance
			// 
			this.txtbxRefrance.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemsBindingSource, "Refrance", true));
			this.txtbxRefrance.Location = new System.Drawing.Point(399, 118);
			this.txtbxRefrance.Name = "txtbxRefrance";
			this.helpProvider.SetShowHelp(this.txtbxRefrance, true);
			this.txtbxRefrance.Size = new System.Drawing.Size(81, 20);
			this.txtbxRefrance.TabIndex = 13;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(287, 125);
			this.label1.Name = "label1";
			this.helpProvider.SetShowHelp(this.label1, true);
			this.label1.Size = new System.Drawing.Size(56, 13);
			this.label1.TabIndex = 44;
			this.label1.Text = "Referentie";
			// 
			// cmbxStructure
			// 
			this.cmbxStructure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemsBindingSource, "StructureString", true));
			this.cmbxStructure.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.itemsBindingSource, "StructureString", true));
			this.cmbxStructure.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.itemsBindingSource, "StructureString", true));
			this.cmbxStructure.DisplayMember = "Code";
			this.cmbxStructure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbxStructure.FormattingEnabled = true;
			this.cmbxStructure.ItemHeight = 13;
			this.cmbxStructure.Items.AddRange(new object[] {
            "Geen",
            "Horizontaal",
            "Verticaal"});
			this.cmbxStructure.Location = new System.Drawing.Point(399, 92);
			this.cmbxStructure.Name = "cmbxStructure";
			this.helpProvider.SetShowHelp(this.cmbxStructure, true);
			this.cmbxStructure.Size = new System.Drawing.Size(81, 21);
			this.cmbxStructure.TabIndex = 12;
			this.cmbxStructure.ValueMember = "Code";
			// 
			// lblStructure
			// 
			this.lblStructure.AutoSize = true;
			this.lblStructure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStructure.Location = new System.Drawing.Point(287, 100);
			this.lblStructure.Name = "lblStructure";
			this.helpProvider.SetShowHelp(this.lblStructure, true);
			this.lblStructure.Size = new System.Drawing.Size(50, 13);
			this.lblStructure.TabIndex = 41;
			this.lblStructure.Text = "Structuur";
			// 
			// lblMaterial
			// 
			this.lblMaterial.AutoSize = true;
			this.lblMaterial.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblMaterial.Location = new System.Drawing.Point(287, 18);
			this.lblMaterial.Name = "lblMaterial";
			this.helpProvider.SetShowHelp(this.lblMaterial, true);
			this.lblMaterial.Size = new System.Drawing.Size(50, 13);
			this.lblMaterial.TabIndex = 39;
			this.lblMaterial.Text = "Materiaal";
			// 
			// txtbxWidth
			// 
			this.txtbxWidth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemsBindingSource, "Width", true));
			this.txtbxWidth.Location = new System.Drawing.Point(119, 107);
			this.txtbxWidth.Name = "txtbxWidth";
			this.helpProvider.SetShowHelp(this.txtbxWidth, true);
			this.txtbxWidth.Size = new System.Drawing.Size(81, 20);
			this.txtbxWidth.TabIndex = 5;
			// 
			// lblWidth
			// 
			this.lblWidth.AutoSize = true;
			this.lblWidth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblWidth.Location = new System.Drawing.Point(7, 114);
			this.lblWidth.Name = "lblWidth";
			this.helpProvider.SetShowHelp(this.lblWidth, true);
			this.lblWidth.Size = new System.Drawing.Size(44, 13);
			this.lblWidth.TabIndex = 37;
			this.lblWidth.Text = "Breedte";
			// 
			// txtbxHeigth
			// 
			this.txtbxHeigth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemsBindingSource, "Heigth", true));
			this.txtbxHeigth.Location = new System.Drawing.Point(119, 129);
			this.txtbxHeigth.Name = "txtbxHeigth";
			this.helpProvider.SetShowHelp(this.txtbxHeigth, true);
			this.txtbxHeigth.Size = new System.Drawing.Size(81, 20);
			this.txtbxHeigth.TabIndex = 6;
			// 
			// lblHeigth
			// 
			this.lblHeigth.AutoSize = true;
			this.lblHeigth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblHeigth.Location = new System.Drawing.Point(7, 136);
			this.lblHeigth.Name = "lblHeigth";
			this.helpProvider.SetShowHelp(this.lblHeigth, true);
			this.lblHeigth.Size = new System.Drawing.Size(32, 13);
			this.lblHeigth.TabIndex = 35;
			this.lblHeigth.Text = "Dikte";
			// 
			// cmbxType
			// 
			this.cmbxType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemsBindingSource, "TypeString", true));
			this.cmbxType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.itemsBindingSource, "TypeString", true));
			this.cmbxType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.itemsBindingSource, "TypeString", true));
			this.cmbxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbxType.FormattingEnabled = true;
			this.cmbxType.Items.AddRange(new object[] {
            "Plaat",
            "Lengte"});
			this.cmbxType.Location = new System.Drawing.Point(119, 58);
			this.cmbxType.Name = "cmbxType";
			this.helpProvider.SetShowHelp(this.cmbxType, true);
			this.cmbxType.Size = new System.Drawing.Size(81, 21);
			this.cmbxType.TabIndex = 3;
			// 
			// txtbxLength
			// 
			this.txtbxLength.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemsBindingSource, "Length", true));
			this.txtbxLength.Location = new System.Drawing.Point(119, 85);
			this.txtbxLength.Name = "txtbxLength";
			this.helpProvider.SetShowHelp(this.txtbxLength, true);
			this.txtbxLength.Size = new System.Drawing.Size(81, 20);
			this.txtbxLength.TabIndex = 4;
			// 
			// lblLength
			// 
			this.lblLength.AutoSize = true;
			this.lblLength.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblLength.Location = new System.Drawing.Point(7, 92);
			this.lblLength.Name = "lblLength";
			this.helpProvider.SetShowHelp(this.lblLength, true);
			this.lblLength.Size = new System.Drawing.Size(40, 13);
			this.lblLength.TabIndex = 8;
			this.lblLength.Text = "Lengte";
			// 
			// lblType
			// 
			this.lblType.AutoSize = true;
			this.lblType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblType.Location = new System.Drawing.Point(7, 66);
			this.lblType.Name = "lblType";
			this.helpProvider.SetShowHelp(this.lblType, true);
			this.lblType.Size = new System.Drawing.Size(32, 13);
			this.lblType.TabIndex = 6;
			this.lblType.Text = "Soort";
			// 
			// txtbxDescription
			// 
			this.txtbxDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemsBindingSource, "Description", true));
			this.txtbxDescription.Location = new System.Drawing.Point(119, 32);
			this.txtbxDescription.Name = "txtbxDescription";
			this.helpProvider.SetShowHelp(this.txtbxDescription, true);
			this.txtbxDescription.Size = new System.Drawing.Size(157, 20);
			this.txtbxDescription.TabIndex = 2;
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDescription.Location = new System.Drawing.Point(7, 39);
			this.lblDescription.Name = "lblDescription";
			this.helpProvider.SetShowHelp(this.lblDescription, true);
			this.lblDescription.Size = new System.Drawing.Size(67, 13);
			this.lblDescription.TabIndex = 4;
			this.lblDescription.Text = "Omschrijving";
			// 
			// txtbxNo
			// 
			this.txtbxNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemsBindingSource, "ItemNo", true));
			this.txtbxNo.Location = new System.Drawing.Point(119, 10);
			this.txtbxNo.Name = "txtbxNo";
			this.helpProvider.SetShowHelp(this.txtbxNo, true);
			this.txtbxNo.Size = new System.Drawing.Size(81, 20);
			this.txtbxNo.TabIndex = 1;
			// 
			// lblNo
			// 
			this.lblNo.AutoSize = true;
			this.lblNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblNo.Location = new System.Drawing.Point(8, 17);
			this.lblNo.Name = "lblNo";
			this.helpProvider.SetShowHelp(this.lblNo, true);
			this.lblNo.Size = new System.Drawing.Size(21, 13);
			this.lblNo.TabIndex = 2;
			this.lblNo.Text = "Nr.";
			// 
			// workSheetsBindingSource
			// 
			this.workSheetsBindingSource.DataMember = "Items";
			this.workSheetsBindingSource.DataSource = new VelveRen.WorkSheets();
			// 
			// materialsBindingSource
			// 
			this.materialsBindingSource.DataMember = "Items";
			this.materialsBindingSource.DataSource = new VelveRen.General.Materials();
			// 
			// cmsItem
			// 
			this.cmsItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.listToolStripMenuItem1});
			this.cmsItem.Name = "cmsItem";
			this.helpProvider.SetShowHelp(this.cmsItem, true);
			this.cmsItem.Size = new System.Drawing.Size(140, 26);
			// 
			// listToolStripMenuItem1
			// 
			this.listToolStripMenuItem1.Name = "listToolStripMenuItem1";
			this.listToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.listToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
			this.listToolStripMenuItem1.Text = "&Overzicht";
			this.listToolStripMenuItem1.Click += new System.EventHandler(this.listToolStripMenuItem1_Click);
			// 
			// listToolStripMenuItem
			// 
			this.listToolStripMenuItem.Name = "listToolStripMenuItem";
			this.listToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.listToolStripMenuItem.Text = "&List";
			// 
			// helpProvider
			// 
			this.helpProvider.HelpNamespace = "C:\\Documents and Settings\\user1\\My Documents\\Visual Studio 2005\\Projects\\VS-Op" +
    "timize 2007\\VS-Optimize 2007\\Help\\VelveRen.chm";
			// 
			// frmItemCard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(562, 321);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnItem);
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
			this.helpProvider.SetHelpString(this, "Artikel");
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmItemCard";
			this.helpProvider.SetShowHelp(this, true);
			this.Text = "frmItemCard";
			this.Load += new System.EventHandler(this.frmItemCard_Load);
			this.Activated += new System.EventHandler(this.frmItemCard_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmItemCard_FormClosed);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.workSheetsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.materialsBindingSource)).EndInit();
			this.cmsItem.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Membervariable
		/// <summary>
		/// When true, CurrentChanged leaves FormInfo unchanged; it stays false unless other code
		/// sets it.
		/// </summary>
		public bool m_usedatabase = false;

		#endregion


		#region AdditionalProperties
		#endregion
		#region Constructors
		public frmItemCard()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This must follow InitializeComponent, because itemsBindingSource is created there
			// and is null before that call.
			SourceTable = itemsBindingSource;

			this.rm = new System.Resources.ResourceManager("OBNENOR.OBNENORResource", this.GetType().Assembly);
			this.FormCaption = rm.GetString("FRM_NAME_ITEMCARD", culture);


			// The bounds come from the settings that frmItemCard_FormClosed writes; they are
			// applied only when the form is in the normal state.
			if (this.WindowState == FormWindowState.Normal) // Restore Size and Position
			{
				Location = OBNENOR.Properties.Settings.Default.frmItemCardLocation;
				Size = OBNENOR.Properties.Settings.Default.frmItemCardSize;
			}


			new VelveRen.Utilities.KeyEventHelper(this, components);
			// Any layout exception is swallowed here; frmItemCard_Load runs reposControls again.
			try
			{
				this.reposControls();
			}
			catch
			{
			}
		}
		#endregion

		#region Form Events
		/// <summary>
		/// Keeps a 12-pixel margin on each side and a 12-pixel gap above the button. With a 562x321
		/// client area and a 75x23 button, the tab control is 538x262 and the button is placed at
		/// (475, 286).
		/// </summary>
		public override void reposControls()
		{
			int x = 12;
			int y = 12;

			System.Drawing.Point pt = new System.Drawing.Point(x, y);
			System.Drawing.Size sz = new System.Drawing.Size();

			tabControl1.Location = pt;
			sz.Width = ClientSize.Width - 24;
			sz.Height = ClientSize.Height - 12 - 12 - 12 - btnItem.Height;

			tabControl1.Size = sz;

			// Position second button... 
			x = ClientRectangle.Width - 12 - btnItem.Width;
			y = ClientRectangle.Bottom - 12 - btnItem.Height;
			pt = new System.Drawing.Point(x, y);
			btnItem.Location = pt;
		}
		public override void InsertNewRow()
		{
			// The new item is added to the shared item list through the binding source, which
			// builds it in itemsBindingSource_AddingNew.
			VelveRen.WorkSheetItem ws = (VelveRen.WorkSheetItem)this.itemsBindingSource.AddNew();

			// Update Nosseries
			OBNENOR.Properties.Settings.Default.Reload();
			VelveRen.Utilities.Util util = new VelveRen.Utilities.Util();
			// The settings are reloaded first so that the increment starts from the last stored
			// series value rather than a stale copy held in memory.
			OBNENOR.Properties.Settings.Default.NoSeries_Item = util.IncStr(OBNENOR.Properties.Settings.Default.NoSeries_Item);

			ws.Init();
			ws.EntryNo = System.Guid.NewGuid().ToString();
			ws.ItemNo = OBNENOR.Properties.Settings.Default.NoSeries_Item;
			// Makes the newly added item current and puts the cursor in the description field.
			this.itemsBindingSource.MoveLast();
			this.txtbxDescription.Select();

			// Save only after the item is numbered; if Init throws, the incremented series stays
			// unsaved and the number is reused next time.
			OBNENOR.Properties.Settings.Default.Save();

			// Refresh data
			itemsBindingSource.ResetBindings(true);
		}
		
		/// <summary>
		/// Lookup forms call this when the user confirms a choice. The branch is chosen by the type
		/// of LookupForm. In the material and vendor branches, any exception, such as a null
		/// Current, is swallowed and leaves the item unchanged.
		/// </summary>
		public void OnLookupOK()
		{
			if (this.LookupForm != null)
			{
				if (this.LookupForm is OBNENOR.frmItemList)
				{
					OBNENOR.frmItemList lookupForm = (OBNENOR.frmItemList)this.LookupForm;
					// The list form's position is copied back, so this card moves to the row the
					// user picked.
					this.itemsBindingSource.Position = lookupForm.itemsBindingSource.Position;

				}
				if (this.LookupForm is OBNENOR.frmMaterial)
				{
					try
					{
						OBNENOR.frmMaterial materialForm = (OBNENOR.frmMaterial)this.LookupForm;
						VelveRen.General.Material mt = (VelveRen.General.Material)materialForm.materialsBindingSource.Current;
						VelveRen.WorkSheetItem wi = (VelveRen.WorkSheetItem)this.itemsBindingSource.Current;
						wi.Material = mt.Code;
						// ResetBindings pushes the changed Material into the bound text boxes,
						// which do not see direct property writes (nor, on Mono, ResetCurrentItem).
						itemsBindingSource.ResetBindings(false);
					}
					catch (Exception)
					{
					}
				}
				if (this.LookupForm is OBNENOR.frmVendorList)
				{
					try
					{
						OBNENOR.frmVendorList vendorForm = (OBNENOR.frmVendorList)this.LookupForm;
						VelveRen.General.Contact c = (VelveRen.General.Contact)vendorForm.contactsBindingSource.Current;
						VelveRen.WorkSheetItem wi = (VelveRen.WorkSheetItem)this.itemsBindingSource.Current;
						wi.Vendorno = c.No;
						itemsBindingSource.ResetBindings(false);
					}
					catch (Exception)
					{
					}
				}
			}
		}
		#endregion
		#region Toolbar Event Handlers
		private void btnItem_Click(object sender, EventArgs e)
		{
			// The menu opens just below the button; the coordinates are relative to the form.
			cmsItem.Show(this, btnItem.Left, btnItem.Bottom);
		}

		private void itemsBindingSource_CurrentChanged(object sender, EventArgs e)
		{
			if(!m_usedatabase)
			{
				// Current is null when the list is empty; the caption is then left as it is.
				VelveRen.WorkSheetItem itm = (VelveRen.WorkSheetItem)itemsBindingSource.Current;
				// For example, item number 1001 with the description Plank gives a caption of
				// "1001 - Plank".
				if (itm != null)
					FormInfo = itm.ItemNo+" - "+itm.Description;
			}
		}
		/// <summary>
		/// The list form receives this card's data source object and current position. It is
		/// registered as LookupForm so that its confirmation reaches OnLookupOK.
		/// </summary>
		private void listToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			frmItemList listForm = new frmItemList();
			listForm.MainForm = MainForm;
			listForm.MdiParent = this.MdiParent;
			listForm.FormClass = FormClass.Lookup;
			listForm.itemsBindingSource.DataMember = "";
			listForm.itemsBindingSource.DataSource = this.itemsBindingSource.DataSource;
			listForm.itemsBindingSource.Position = this.itemsBindingSource.Position;

			listForm.OwnerForm = this;
			this.LookupForm = listForm;


			listForm.OnLookupOK += new OBNENOR.frmBase.LookupOK(this.OnLookupOK);
			listForm.Show();

		}
		#endregion
		#region Form event handlers
		private void frmItemCard_FormClosed(object sender, FormClosedEventArgs e)
		{

			// The bounds are stored only in the normal state, so minimized or maximized bounds are
			// never saved. This handler does not call Settings.Save.
			if (this.WindowState == FormWindowState.Normal) //Save size and place
			{

				OBNENOR.Properties.Settings.Default.frmItemCardLocation = Location;
				OBNENOR.Properties.Settings.Default.frmItemCardSize = Size;
			}
			if (this.MdiParent != null)
			{
				// The cast requires the MDI parent to be a frmMain; the reference is cleared only
				// when it points to this instance.
				OBNENOR.frmMain frmMain = (OBNENOR.frmMain)this.MdiParent;
				// Is instance variable for this form closing
				if (frmMain.frmItemCard != null && frmMain.frmItemCard == this)
					frmMain.frmItemCard = null;
			}

		}
		#endregion
		#region Button event handlers
		private void btnHelp_Click(object sender, EventArgs e)
		{
		}
		#endregion

		#region Lookup
		private void LookupMaterial()
		{
			// The fields are validated first: the material field's lookup sorts the materials, which
			// must not happen under the open list (F6 opens it with the field still focused).
			ValidateChildren();
			// The materials come from frmMain.m_materials through the MdiParent cast, so the card
			// must be hosted as an MDI child of frmMain.
			frmMaterial materialForm = new frmMaterial();
			materialForm.MdiParent = MdiParent;
			materialForm.FormClass = FormClass.Lookup;

			frmMain frmMain = (OBNENOR.frmMain)this.MdiParent;
			VelveRen.General.Materials m = frmMain.m_materials;

			materialForm.OwnerForm = this;
			materialForm.materialsBindingSource.DataSource = m;

			this.LookupForm = materialForm;
			// connect a delegate to the LookupOK  to the materialForms and...
			materialForm.OnLookupOK += new OBNENOR.frmBase.LookupOK(this.OnLookupOK);
			materialForm.Show();
		}
		private void LookupVendor()
		{
			// Validated first, as for the material: the vendor field's lookup sorts the vendors.
			ValidateChildren();
			// Unlike LookupMaterial, this method reaches frmMain through MainForm rather than
			// through MdiParent.
			frmVendorList vendorForm = new frmVendorList();
			vendorForm.MdiParent = MdiParent;
			vendorForm.FormClass = FormClass.Lookup;

			frmMain frmMain = this.MainForm;

			VelveRen.General.Contacts c = frmMain.m_vendors;

			vendorForm.OwnerForm = this;
			vendorForm.contactsBindingSource.DataSource = c;

			this.LookupForm = vendorForm;
			vendorForm.OnLookupOK += new OBNENOR.frmBase.LookupOK(this.OnLookupOK);
			vendorForm.Show();
		}
		#endregion

		private void frmItemCard_Load(object sender, EventArgs e)
		{
			try
			{
				this.reposControls();
			}
			catch
			{
			}
		}

		private void btnLookupMaterial_Click(object sender, EventArgs e)
		{
			LookupMaterial();
		}

		/// <summary>
		/// This handler is also attached to btnLookupMaterial.KeyDown, so pressing F6 on either the
		/// text box or the button opens the lookup.
		/// </summary>
		private void txtbxMaterial_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F6)
				LookupMaterial();

		}

		private void itemsBindingSource_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
		{
			// The new item is built with its defaults and handed to the binding source.
			VelveRen.WorkSheetItem wsi = new VelveRen.WorkSheetItem();

			// These defaults are set before InsertNewRow receives the object and calls Init on it.
			wsi.Type = VelveRen.PartType.Panel;
			wsi.Structure = VelveRen.Directions.None;
			e.NewObject = wsi;

		}

		private void txtbxMaterial_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Comparing the upper-cased text with "" is simply a test for empty text; an empty
			// field leaves the item unchanged.
			if (txtbxMaterial.Text.ToUpper() != "")
			{
				VelveRen.WorkSheetItem wi = (VelveRen.WorkSheetItem)itemsBindingSource.Current;
				OBNENOR.frmMain fm = (OBNENOR.frmMain)MdiParent;
				// The lookup key is upper-cased; for an unknown code Find returns a new material
				// with that code.
				VelveRen.General.Material mt = fm.m_materials.Find(txtbxMaterial.Text.ToUpper());
				// The stored value is the code of the found material, so typing "eik" looks up
				// "EIK" and writes that material's Code. e.Cancel is never set, so focus always
				// leaves the field.
				wi.Material = mt.Code;
				itemsBindingSource.ResetBindings(false);
			}

		}

		private void cmbxType_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Validate();
		}

		private void frmItemCard_Activated(object sender, EventArgs e)
		{
		}

		private void txtbxVendorno_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (txtbxVendorno.Text.ToUpper() != "")
			{
				VelveRen.WorkSheetItem wi = (VelveRen.WorkSheetItem)itemsBindingSource.Current;
				// The vendors are taken from MainForm, while the material check reaches frmMain
				// through MdiParent.
				OBNENOR.frmMain fm = MainForm;
				// Same rule as the material field: an unknown vendor number gives a new contact
				// with that number.
				VelveRen.General.Contact mt = fm.m_vendors.Find(txtbxVendorno.Text.ToUpper());
				wi.Vendorno = mt.No;
				itemsBindingSource.ResetBindings(false);
			}

		}

		private void txtbxVendorno_KeyDown(object sender, KeyEventArgs e)
		{
			// F6 opens the vendor list, just as F6 opens the material list in the material field.
			if (e.KeyCode == Keys.F6)
				LookupVendor();
		}

		private void btnLookupVendor_Click(object sender, EventArgs e)
		{
			LookupVendor();
		}

	}
}
