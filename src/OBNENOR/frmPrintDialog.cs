/*
 * Builds a list of printable reports from optimizer job data and lets the user preview, print or
 * set up the page for the one selected. A caller fills the list through one of the
 * LoadDefaultReports overloads: the parameterless one adds a single item-list report from the main
 * form, while the other stores the given engine in velveren and builds the cutting specification,
 * cutting list, parts list and item proposition. Each builder returns a PrintEngine that holds
 * column definitions plus header and body sections, and the list row keeps that engine in its Tag.
 * Selecting a row makes its engine m_activeengine, which the buttons act on. GetSettings must run
 * before any builder, because the culture, company name and print font it stores feed every
 * report.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VelveRen;
using VelveRen.Reporting;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Resources;
using System.Reflection;
using System.Globalization;

namespace OBNENOR
{
	public class frmPrintDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owns imageListReports, so disposing this container also releases the image list.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonPreview;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ListView listViewReports;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.ImageList imageListReports;
		private System.Windows.Forms.ColumnHeader columnHeaderDescription;
		private System.Windows.Forms.Button btnPageSetup;

		/// <summary>
		/// The caller must set this before calling the parameterless LoadDefaultReports, because
		/// its vm.Items become the rows of the item list report; while it is null that overload
		/// adds nothing.
		/// </summary>
		public frmMain m_main;
		/// <summary>
		/// Assigned in GetSettings and passed to every resource lookup for report titles and column
		/// labels, so the texts follow the culture that was current when the reports were built.
		/// </summary>
		private System.Globalization.CultureInfo culture;
		/// <summary>
		/// Printed by each engine as its company name; GetSettings replaces a null setting with an
		/// empty string.
		/// </summary>
		private string m_CompanyName;

		/// <summary>
		/// Handed to most PrintEngine constructors; GetSettings falls back to 8-point Arial when
		/// the stored setting is null.
		/// </summary>
		private Font m_PrintFont;
		

		#region "Defalut report allocations constructors destructors"
		
		/// <summary>
		/// Managed components are released only on an explicit dispose; on the finalizer path just
		/// the base form is cleaned up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (((components != null))) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Sizes, positions and texts come from the form's resource file through ApplyResources, so
		/// layout changes belong there. KeyPreview lets the form see Escape before the focused
		/// control does, and image key index 0 is the icon that every report row uses.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OBNENOR.frmPrintDialog));
            this.buttonPreview = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.listViewReports = new System.Windows.Forms.ListView();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.imageListReports = new System.Windows.Forms.ImageList(this.components);
            this.buttonPrint = new System.Windows.Forms.Button();
            this.btnPageSetup = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            //buttonPreview
            //
            resources.ApplyResources(this.buttonPreview, "buttonPreview");
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.UseVisualStyleBackColor = true;
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            //
            //buttonCancel
            //
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            //
            //listViewReports
            //
            resources.ApplyResources(this.listViewReports, "listViewReports");
            this.listViewReports.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeaderDescription });
            this.listViewReports.Name = "listViewReports";
            this.listViewReports.UseCompatibleStateImageBehavior = false;
            this.listViewReports.View = System.Windows.Forms.View.Details;
            this.listViewReports.SelectedIndexChanged += new System.EventHandler(this.listViewReports_SelectedIndexChanged);
            //
            //columnHeaderDescription
            //
            resources.ApplyResources(this.columnHeaderDescription, "columnHeaderDescription");
            //
            //imageListReports
            //
            this.imageListReports.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListReports.ImageStream");
            this.imageListReports.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListReports.Images.SetKeyName(0, "propertiesORoptions.ico");
            //
            //buttonPrint
            //
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            //
            //btnPageSetup
            //
            resources.ApplyResources(this.btnPageSetup, "btnPageSetup");
            this.btnPageSetup.Name = "btnPageSetup";
            this.btnPageSetup.UseVisualStyleBackColor = true;
            this.btnPageSetup.Click += new System.EventHandler(this.btnPageSetup_Click);
            //
            //frmPrintDialog
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPageSetup);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.listViewReports);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonPreview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintDialog";
            this.Load += new System.EventHandler(this.frmPrintDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPrintDialog_KeyDown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only creates the controls; the report list stays empty until a LoadDefaultReports
        /// overload runs.
        /// </summary>
        public frmPrintDialog()
        {
            InitializeComponent();
			
		}

		
		#endregion

		#region "Constructors and destructors"

		public void LoadDefaultReports()
		{
			// Without the main form there is no item source, so the method leaves the list empty
			// and skips UpdateControls.
			if (m_main == null) {
				return;
			}
			//Load the internal reports
			GetSettings();			
			VelveRen.Drawing.Printing.PrintEngine p1;
			System.Windows.Forms.ListViewItem theItem = new System.Windows.Forms.ListViewItem();

			// The single report here is built from the main form's worksheet items, and it has no
			// job header because no optimizer engine is involved.
			p1 = PrintItemList(m_main.vm.Items);
			// Page margins in System.Drawing.Printing are in hundredths of an inch while the
			// settings hold millimetres, hence the conversion; only the left and top margins are
			// set, and the others keep the engine's defaults.
			p1.DefaultPageSettings.Margins.Left = MM2HundrethsOfInch(Properties.Settings.Default.PrintLeftMargin);
			p1.DefaultPageSettings.Margins.Top = MM2HundrethsOfInch(Properties.Settings.Default.PrintTopMargin);
			// The engine itself rides in Tag; listViewReports_SelectedIndexChanged casts it back
			// to make it the active report.
			theItem.Tag = p1;
			theItem.Text = p1.DocumentName;
			theItem.ImageIndex = 0;
			listViewReports.Items.Add(theItem);
			
			// Buttons follow m_activeengine, which stays as it was until the user selects a row,
			// so a freshly loaded list leaves them disabled.
			UpdateControls();
			return;
			
		}


		/// <summary>
		/// Multiplies by 1/0.254 (about 3.937) and truncates toward zero when casting: 10 mm gives
		/// 39.37, which returns 39, and -10 mm returns -39.
		/// </summary>
		public int MM2HundrethsOfInch(float mm)
		{
			//1mm = 0,0393700787401575 inch
			float scaller = 1 / 0.254f;
			return (int)(mm * scaller);
		}

		private void GetSettings()
		{
			// This is the formatting culture, not the UI culture, and it is what every GetString
			// call below receives.
			culture = System.Globalization.CultureInfo.CurrentCulture;

			m_CompanyName = Properties.Settings.Default.CompanyName;
			if (m_CompanyName == null) {
				m_CompanyName = "";
			}
			
			m_PrintFont = Properties.Settings.Default.PrintFont;
			if (m_PrintFont == null) {
				m_PrintFont = new System.Drawing.Font("Arial", 8);
			}


		}


		#region "Specific constructor"

		/// <summary>
		/// Adds four rows in a fixed order: cutting specification, cutting list, parts list and
		/// item proposition. The list is never cleared here, so a second call appends another four
		/// rows.
		/// </summary>
		public void LoadDefaultReports(VelveRen.OptimizeEngine optimizeengine)
		{
			GetSettings();
			
			// velveren must be set before the builders run, since they read the job header and
			// parts from it rather than from their parameter.
			velveren = optimizeengine;
			
			System.Windows.Forms.ListViewItem theItem = new System.Windows.Forms.ListViewItem();
			VelveRen.Drawing.Printing.PrintEngine p1;
			p1 = PrintCutlistSpec();
			// The drawing options are read from velveren, overwritten from the print settings and
			// written back as a whole through the property before the engine is attached to the
			// report.
			VelveRen.DrawSetup ds = velveren.DrawSetup;
			ds.GrayScale = Properties.Settings.Default.PrintMonoChrome;
			ds.HideWaste = Properties.Settings.Default.PrintNoWasteMaterial;
			ds.HideWasteDescriptions = Properties.Settings.Default.PrintNoWasteMaterialDescription;
			ds.HidePartsDescriptions = Properties.Settings.Default.PrintNoPartsDescriptions;
			ds.HidePartsGraphics = Properties.Settings.Default.PrintNoWasteGraphics;
			velveren.DrawSetup = ds;
			p1.OptimizeEngine = velveren;
			p1.DefaultPageSettings.Margins.Left = MM2HundrethsOfInch(Properties.Settings.Default.PrintLeftMargin);
			p1.DefaultPageSettings.Margins.Top = MM2HundrethsOfInch(Properties.Settings.Default.PrintTopMargin);
			theItem.Tag = p1;
			theItem.Text = p1.DocumentName;
			theItem.ImageIndex = 0;
			listViewReports.Items.Add(theItem);

			theItem = new System.Windows.Forms.ListViewItem();
			// The cutting list repeats the same DrawSetup steps after it is built, so both
			// figure-based reports print with the options currently held in the settings.
			p1 = PrintCutlist();
			p1.DefaultPageSettings.Margins.Left = MM2HundrethsOfInch(Properties.Settings.Default.PrintLeftMargin);
			p1.DefaultPageSettings.Margins.Top = MM2HundrethsOfInch(Properties.Settings.Default.PrintTopMargin);
			ds = velveren.DrawSetup;
			ds.GrayScale = Properties.Settings.Default.PrintMonoChrome;
			ds.HideWaste = Properties.Settings.Default.PrintNoWasteMaterial;
			ds.HideWasteDescriptions = Properties.Settings.Default.PrintNoWasteMaterialDescription;
			ds.HidePartsDescriptions = Properties.Settings.Default.PrintNoPartsDescriptions;
			ds.HidePartsGraphics = Properties.Settings.Default.PrintNoWasteGraphics;
			velveren.DrawSetup = ds;
			p1.OptimizeEngine = velveren;
			theItem.Tag = p1;
			theItem.Text = p1.DocumentName;
			theItem.ImageIndex = 0;
			listViewReports.Items.Add(theItem);

			theItem = new System.Windows.Forms.ListViewItem();
			// PartsList already attaches the engine itself; the later assignment sets the same
			// value again.
			p1 = PartsList(velveren);
			p1.DefaultPageSettings.Margins.Left = MM2HundrethsOfInch(Properties.Settings.Default.PrintLeftMargin);
			p1.DefaultPageSettings.Margins.Top = MM2HundrethsOfInch(Properties.Settings.Default.PrintTopMargin);
			p1.OptimizeEngine = velveren;
			theItem.Tag = p1;
			theItem.Text = p1.DocumentName;
			theItem.ImageIndex = 0;
			listViewReports.Items.Add(theItem);

			theItem = new System.Windows.Forms.ListViewItem();
			// ItemProposition attaches the engine itself, and no DrawSetup change is made for this
			// report.
			p1 = ItemProposition(velveren);
			p1.DefaultPageSettings.Margins.Left = MM2HundrethsOfInch(Properties.Settings.Default.PrintLeftMargin);
			p1.DefaultPageSettings.Margins.Top = MM2HundrethsOfInch(Properties.Settings.Default.PrintTopMargin);
			theItem.Tag = p1;
			theItem.Text = p1.DocumentName;
			theItem.ImageIndex = 0;
			listViewReports.Items.Add(theItem);

			UpdateControls();

		}

		//This is a function whereby we print the item proposition of the items
		public VelveRen.Drawing.Printing.PrintEngine ItemProposition(VelveRen.OptimizeEngine optimizeengine)
		{

			// Each optimizer result feeds a copy of its main part into the worksheet, counted by
			// the result's quantity, so the proposition lists the material each result is cut from
			// rather than the input parts.
			VelveRen.WorkSheets ws = new VelveRen.WorkSheets();
			
			foreach (VelveRen.OptimizeBuffer obi in optimizeengine.Results.Items) {
				ws.IncrementMe(obi.MainPart.Duplicate(), obi.Info.Quantity);
			}
			
			// Unlike the other builders, this one does not pass m_PrintFont to the engine.
			VelveRen.Drawing.Printing.PrintEngine proposition = new VelveRen.Drawing.Printing.PrintEngine();

			//The job headers
			if (proposition.Headers.Items.Count > 0) {
				VelveRen.Drawing.Printing.PrintElement jobHeader = proposition.Headers.Items[0];
				jobHeader.AddControl(velveren.JobInfo.JobNo, new Rectangle(0, 15, 60, 5), StringAlignment.Near);
				jobHeader.AddControl(velveren.JobInfo.Description, new System.Drawing.Rectangle(0, 19, 60, 5), StringAlignment.Near);
				jobHeader.AddControl(velveren.JobInfo.Name, new System.Drawing.Rectangle(0, 23, 60, 5), StringAlignment.Near);
				jobHeader.AddControl(velveren.JobInfo.Address, new System.Drawing.Rectangle(0, 27, 60, 5), StringAlignment.Near);
				jobHeader.AddControl(velveren.JobInfo.PostCode + " " + velveren.JobInfo.City, new System.Drawing.Rectangle(0, 31, 60, 5), StringAlignment.Near);

			}

			proposition.OptimizeEngine = optimizeengine;
	
			proposition.CompanyName = m_CompanyName;
			// Titles and labels are looked up by key in the assembly's resources for the chosen
			// culture; GetString returns null for a key that is not found.
			ResourceManager rm = new ResourceManager("OBNENOR.OBNENORResource", this.GetType().Assembly);
			proposition.DocumentName = rm.GetString("REP0004", culture);
			PropertyInfo[] pis;

			Columns cols = new Columns();
			//The Column layout
			Column newCol1 = new Column();
			newCol1.Name = "ItemNo";
			newCol1.Text = rm.GetString("REPORT_LABEL_ITEMNO", culture);
			newCol1.X = 0;
			newCol1.Width = 16;
			newCol1.StringAlignment = StringAlignment.Near;
			cols.Items.Add(newCol1);

			newCol1 = new Column();
			newCol1.Name = "Description";
			newCol1.Text = rm.GetString("REPORT_LABEL_DESCRIPTION", culture);
			newCol1.X = 18;
			newCol1.Width = 46;
			newCol1.StringAlignment = StringAlignment.Near;
			cols.Items.Add(newCol1);
			
			newCol1 = new Column();
			newCol1.Name = "Type";
			newCol1.Text = rm.GetString("REPORT_LABEL_TYPE", culture);
			newCol1.X = 66;
			newCol1.Width = 15;
			newCol1.StringAlignment = StringAlignment.Near;
			cols.Items.Add(newCol1);

			newCol1 = new Column();
			newCol1.Name = "Quantity";
			newCol1.Text = rm.GetString("REPORT_LABEL_QUANTITY", culture);
			newCol1.X = 72;
			newCol1.Width = 15;
			newCol1.StringAlignment = StringAlignment.Far;
			cols.Items.Add(newCol1);

			newCol1 = new Column();
			newCol1.Name = "Length";
			newCol1.Text = rm.GetString("REPORT_LABEL_LENGTH", culture);
			newCol1.X = 90;
			newCol1.Width = 15;
			newCol1.StringAlignment = StringAlignment.Far;
			cols.Items.Add(newCol1);

			newCol1 = new Column();
			newCol1.Name = "Width";
			newCol1.Text = rm.GetString("REPORT_LABEL_WIDTH", culture);
			newCol1.X = 108;
			newCol1.Width = 15;
			newCol1.StringAlignment = StringAlignment.Far;
			cols.Items.Add(newCol1);

			newCol1 = new Column();
			newCol1.Name = "Height";
			newCol1.Text = rm.GetString("REPORT_LABEL_HEIGHT", culture);
			newCol1.X = 125;
			newCol1.Width = 15;
			newCol1.StringAlignment = StringAlignment.Far;
			cols.Items.Add(newCol1);
			
			newCol1 = new Column();
			newCol1.Name = "Material";
			// This label is literal text rather than a resource lookup, so it stays the same in
			// every culture.
			newCol1.Text = "Materiaal";
			newCol1.X = 142;
			newCol1.Width = 15;
			newCol1.StringAlignment = StringAlignment.Far;
			cols.Items.Add(newCol1);

			newCol1 = new Column();
			newCol1.Name = "Usage";
			newCol1.Text = rm.GetString("REPORT_LABEL_USAGE", culture);
			newCol1.X = 157;
			newCol1.Width = 15;
			newCol1.StringAlignment = StringAlignment.Far;
			cols.Items.Add(newCol1);

			newCol1 = new Column();
			newCol1.Name = "Price";
			newCol1.Text = rm.GetString("REPORT_LABEL_PRICE", culture);
			newCol1.X = 172;
			newCol1.Width = 15;
			newCol1.StringAlignment = StringAlignment.Far;
			cols.Items.Add(newCol1);
			//the colls
			VelveRen.Drawing.Printing.PrintElement headerSection;
			// A single header section carries every column title, and each Column is also
			// registered as a PrintColl, which gives AddColl calls with that name a position and
			// alignment.
			headerSection = proposition.Headers.CreateSection();
			headerSection.Height = 4;
			//fill the headers
			foreach (Column col in cols.Items) {
				proposition.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl(col));
				headerSection.AddColl(col.Name, col.Text , true);
			}

			//a mini reflection in the parts as workheetitems
			foreach (WorkSheetItem ws1 in ws.Items) {
				
				// One body section per worksheet row; a property without a ReportingAttribute, or
				// one whose attribute name matches no column, adds no cell.
				headerSection = proposition.Bodys.CreateSection();
				headerSection.Height = 4;

				// Reflection uses the runtime type of the row, and the true argument makes
				// inherited ReportingAttributes count too.
				pis = ws1.GetType().GetProperties();
				foreach (PropertyInfo prop in pis) {
					foreach (ReportingAttribute ra in prop.GetCustomAttributes(typeof(ReportingAttribute), true)) {
						foreach (Column col in cols.Items) {
							if (col.Name == ra.name) {
								object o = prop.GetValue(ws1, null);
								//translate booleans to readable text 
								if (o is System.Boolean) {
									System.Boolean b = (System.Boolean)o;
									if (b == true) {
										headerSection.AddColl(col.Name, "Ja", false);
									} else {
										headerSection.AddColl(col.Name, "Nee", false);
									}
								} else {
									if (o != null) {
										if (o is System.Enum) {
											// An enum value that has no resource key passes a null
											// text to AddColl.
											headerSection.AddColl(col.Name, rm.GetString(o.ToString(), culture), false);
										} else {
											headerSection.AddColl(col.Name, o.ToString(), false);
										}

									}
								}
							}
						}

					}
				}
			}
		
			return proposition;
		}

		/// <summary>
		/// Edge finishing report, one row per finishing entry. The job header reads velveren, so
		/// LoadDefaultReports must have set it.
		/// </summary>
		public VelveRen.Drawing.Printing.PrintEngine SideFinising(VelveRen.OptimizeEngine optimizeengine) {

			// Columns here are fixed PrintColl entries, and their English names are the keys
			// AddColl uses; only the header texts shown on paper are localized.
			VelveRen.Drawing.Printing.PrintEngine sidefinishing;
			sidefinishing = new VelveRen.Drawing.Printing.PrintEngine(m_PrintFont);

			//The job headers
			if (sidefinishing.Headers.Items.Count > 0) {
				VelveRen.Drawing.Printing.PrintElement jobHeader = sidefinishing.Headers.Items[0];
				jobHeader.AddControl(velveren.JobInfo.JobNo, new Rectangle(0, 15, 60, 5), StringAlignment.Near);
				jobHeader.AddControl(velveren.JobInfo.Description, new System.Drawing.Rectangle(0, 19, 60, 5), StringAlignment.Near);
				jobHeader.AddControl(velveren.JobInfo.Name, new System.Drawing.Rectangle(0, 23, 60, 5), StringAlignment.Near);
				jobHeader.AddControl(velveren.JobInfo.Address, new System.Drawing.Rectangle(0, 27, 60, 5), StringAlignment.Near);
				jobHeader.AddControl(velveren.JobInfo.PostCode + " " + velveren.JobInfo.City, new System.Drawing.Rectangle(0, 31, 60, 5), StringAlignment.Near);

			}

			sidefinishing.OptimizeEngine = optimizeengine;
			sidefinishing.CompanyName = m_CompanyName;
			ResourceManager rm = new ResourceManager("OBNENOR.OBNENORResource", this.GetType().Assembly);
			sidefinishing.DocumentName = rm.GetString("REP0006", culture);
			sidefinishing.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Item No.", 0, 20, StringAlignment.Far));			
			sidefinishing.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Description", 22, 60, StringAlignment.Near));
			sidefinishing.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Length", 62, 30, StringAlignment.Far));
            sidefinishing.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Extra Length", 94, 30, StringAlignment.Far));
            sidefinishing.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Total Length", 126, 30, StringAlignment.Far));
			

			string s;
			VelveRen.Drawing.Printing.PrintElement headersection;
			headersection = sidefinishing.Headers.CreateSection();
			headersection.Height = 5;
			s = rm.GetString("REPORT_LABEL_ITEMNO", culture);
			headersection.AddColl("Item No.", s, true);
			s = rm.GetString("REPORT_LABEL_DESCRIPTION", culture);
			headersection.AddColl("Description", s, true);
            s = rm.GetString("REPORT_LABEL_LENGTH", culture);
            headersection.AddColl("Length", s, true);
			s = rm.GetString("REPORT_LABEL_EXTRALENGTH", culture);
			headersection.AddColl("Extra Length", s, true);
			s = rm.GetString("REPORT_LABEL_TOTALLENGTH", culture);
			headersection.AddColl("Total Length", s, true);


			// One body row per finishing entry; with no entries the report holds only the job
			// block and the column titles.
			foreach (VelveRen.SideFinishing sf in optimizeengine.Finishing.Items) {
				VelveRen.Drawing.Printing.PrintElement ip;
				ip = sidefinishing.Bodys.CreateSection();
				ip.Height = 5;
				ip.AddColl("Item No.", sf.ItemNo, false);
				ip.AddColl("Description", sf.Description, false);
				decimal d;
				// The value is cast to decimal before dividing by 1000, so the fraction is kept:
				// Length 2450 with ExtraLength 50 prints 2.45, 0.05 and 2.50, using the current
				// culture's decimal separator.
				d = (decimal)sf.Length / 1000;
				ip.AddColl("Length", d.ToString("0.00"), false);
				d = (decimal)sf.ExtraLength / 1000;
				ip.AddColl("Extra Length", d.ToString("0.00"), false);
				d = (decimal)(sf.Length + sf.ExtraLength) / 1000;
				ip.AddColl("Total Length", d.ToString("0.00"), false);

			}
			return sidefinishing;
		}
		//This is the report for the parts list
		public VelveRen.Drawing.Printing.PrintEngine PartsList(VelveRen.OptimizeEngine optimizeengine)
		{
			VelveRen.Drawing.Printing.PrintEngine itemListing;
			// Lists the input parts, panel parts first and then length parts, one row each. It
			// uses the same attribute matching as ItemProposition, but prints every non-null value
			// through ToString, including booleans and enums.
			itemListing = new VelveRen.Drawing.Printing.PrintEngine(m_PrintFont);

			//The job headers
			if (itemListing.Headers.Items.Count > 0) {
				VelveRen.Drawing.Printing.PrintElement jobHeader = itemListing.Headers.Items[0];

				// The job block is 70 units wide here, against 60 in the other reports.
				jobHeader.AddControl(velveren.JobInfo.JobNo, new Rectangle(0, 15, 70, 5), StringAlignment.Near);

				jobHeader.AddControl(velveren.JobInfo.Description, new System.Drawing.Rectangle(0, 19, 70, 5), StringAlignment.Near);
				jobHeader.AddControl(velveren.JobInfo.Name, new System.Drawing.Rectangle(0, 23, 70, 5), StringAlignment.Near);
				jobHeader.AddControl(velveren.JobInfo.Address, new System.Drawing.Rectangle(0, 27, 70, 5), StringAlignment.Near);
				jobHeader.AddControl(velveren.JobInfo.PostCode + " " + velveren.JobInfo.City, new System.Drawing.Rectangle(0, 31, 70, 5), StringAlignment.Near);

			}

			itemListing.OptimizeEngine = optimizeengine;
			itemListing.CompanyName = m_CompanyName;
			ResourceManager rm = new ResourceManager("OBNENOR.OBNENORResource", this.GetType().Assembly);
			itemListing.DocumentName = rm.GetString("REPORT_Parts", culture);
			PropertyInfo[] pis;
			{
				{
					VelveRen.Drawing.Printing.PrintElement headerSection;
					// Column names must match ReportingAttribute names on the element properties
					// for a cell to be filled.
					Columns cols = new Columns();
					Column newCol1 = new Column();
					newCol1.Name = "Type";
					newCol1.Text = rm.GetString("REPORT_LABEL_TYPE", culture);
					newCol1.X = 0;
					newCol1.Width = 20;
					newCol1.StringAlignment = StringAlignment.Near;
					cols.Items.Add(newCol1);

					newCol1 = new Column();
					newCol1.Name = "Quantity";
					newCol1.Text = rm.GetString("REPORT_LABEL_QUANTITY", culture);
					newCol1.X = 22;
					newCol1.Width = 20;
					newCol1.StringAlignment = StringAlignment.Far;
					cols.Items.Add(newCol1);

					newCol1 = new Column();
					newCol1.Name = "Length";
					newCol1.Text = rm.GetString("REPORT_LABEL_LENGTH", culture);
					newCol1.X = 44;
					newCol1.Width = 20;
					newCol1.StringAlignment = StringAlignment.Far;
					cols.Items.Add(newCol1);

					newCol1 = new Column();
					newCol1.Name = "Width";
					newCol1.Text = rm.GetString("REPORT_LABEL_WIDTH", culture);
					newCol1.X = 66;
					newCol1.Width = 20;
					newCol1.StringAlignment = StringAlignment.Far;
					cols.Items.Add(newCol1);

					newCol1 = new Column();
					newCol1.Name = "Height";
					newCol1.Text = rm.GetString("REPORT_LABEL_HEIGHT", culture);
					newCol1.X = 88;
					newCol1.Width = 20;
					newCol1.StringAlignment = StringAlignment.Far;
					cols.Items.Add(newCol1);

					newCol1 = new Column();
					newCol1.Name = "Description";
					newCol1.Text = rm.GetString("REPORT_LABEL_DESCRIPTION", culture);
					newCol1.X = 110;
					newCol1.Width = 40;
					newCol1.StringAlignment = StringAlignment.Near;
					cols.Items.Add(newCol1);
					//the colls
					headerSection = itemListing.Headers.CreateSection();
					headerSection.Height = 4;
					foreach (Column col in cols.Items) {
						itemListing.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl(col));
						headerSection.AddColl(col.Name, col.Text, true);
					}

					//This is the items list part
					foreach (VelveRen.General.Element item in optimizeengine.PanelParts.Items) {
						
						// Each panel part gets its own four-high body section, even when none of
						// its properties match a column.
						headerSection = itemListing.Bodys.CreateSection();
						headerSection.Height = 4;

						pis = item.GetType().GetProperties();
						foreach (PropertyInfo prop in pis) {
							foreach (ReportingAttribute ra in prop.GetCustomAttributes(typeof(ReportingAttribute), true)) {
								foreach (Column col in cols.Items) {
									if (col.Name == ra.name) {
										object o = prop.GetValue(item, null);
										if (o != null) {
											headerSection.AddColl(col.Name, o.ToString(), false);
										}
									}
								}
							}
						}

					}
					// Length parts use a loop identical to the panel loop, so a change to how
					// cells are filled must be made in both.
					foreach (VelveRen.General.Element item in optimizeengine.LengthParts.Items) {
						
						headerSection = itemListing.Bodys.CreateSection();
						headerSection.Height = 4;

						pis = item.GetType().GetProperties();
						foreach (PropertyInfo prop in pis) {
							foreach (ReportingAttribute ra in prop.GetCustomAttributes(typeof(ReportingAttribute), true)) {
								foreach (Column col in cols.Items) {
									if (col.Name == ra.name) {
										object o = prop.GetValue(item, null);
										if (o != null) {
											headerSection.AddColl(col.Name, o.ToString(), false);
										}
									}
								}
							}
						}
					}
				}
			}
			return itemListing;
		}


		public VelveRen.Drawing.Printing.PrintEngine PrintItemList(ObservableCollection<WorkSheetItem> Items)
		{
			VelveRen.Drawing.Printing.PrintEngine itemListing;
			// Fills rows straight from the given collection with fixed columns, without reflection
			// or a job header; an empty collection yields the column titles only.
			itemListing = new VelveRen.Drawing.Printing.PrintEngine(m_PrintFont);
			itemListing.CompanyName = m_CompanyName;
			ResourceManager rm = new ResourceManager("OBNENOR.OBNENORResource", this.GetType().Assembly);
			itemListing.DocumentName = rm.GetString("REPORT_ItemList", culture);

			// The names given here are the keys the header and body rows use with AddColl, so both
			// places must spell them the same way.
			itemListing.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Item No.", 0, 20, StringAlignment.Far));

			itemListing.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Description", 22, 60, StringAlignment.Near));
			itemListing.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Type", 62, 20, StringAlignment.Near));
			itemListing.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Length", 84, 20, StringAlignment.Far));
			itemListing.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Width", 106, 20, StringAlignment.Far));
			itemListing.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Height", 128, 20, StringAlignment.Far));

			//Headers
			string s;
			
			VelveRen.Drawing.Printing.PrintElement headersection;
			headersection = itemListing.Headers.CreateSection();
			headersection.Height = 4;
			s = rm.GetString("REPORT_LABEL_ITEMNO", culture);
			headersection.AddColl("Item No.", s, true);
			s = rm.GetString("REPORT_LABEL_DESCRIPTION", culture);
			headersection.AddColl("Description", s, true);
			s = rm.GetString("REPORT_LABEL_TYPE", culture);
			headersection.AddColl("Type", s, true);
			s = rm.GetString("REPORT_LABEL_LENGTH", culture);
			headersection.AddColl("Length", s, true);
			s = rm.GetString("REPORT_LABEL_WIDTH", culture);
			headersection.AddColl("Width", s, true);
			s = rm.GetString("REPORT_LABEL_HEIGHT", culture);
			headersection.AddColl("Height", s, true);

			//printing the input
			foreach (VelveRen.WorkSheetItem item in Items) {						
				headersection = itemListing.Bodys.CreateSection();
				headersection.Height = 4;
				headersection.AddColl("Item No.", item.ItemNo, false);
				headersection.AddColl("Description", item.Description, false);
				headersection.AddColl("Type", item.TypeString, false);
				// Dimensions print through plain ToString with no fixed format, unlike the
				// two-decimal lengths in the other reports.
				headersection.AddColl("Length", item.Length.ToString(), false);
				headersection.AddColl("Width", item.Width.ToString(), false);
				headersection.AddColl("Height", item.Heigth.ToString(), false);					
			}
			
			return itemListing;
		}

		public VelveRen.Drawing.Printing.PrintEngine PrintCutlistSpec()
		{

			// For every optimizer result it writes one block: a figure number, material titles and
			// values, part titles, one or more rows per compressed part, and a two-high spacer
			// section. It reads velveren directly, so LoadDefaultReports must have set that field
			// first.
			VelveRen.Drawing.Printing.PrintEngine cuttingspeclist = new VelveRen.Drawing.Printing.PrintEngine(m_PrintFont);
			//The job headers
			if (cuttingspeclist.Headers.Items.Count > 0) {
				VelveRen.Drawing.Printing.PrintElement specHeader = cuttingspeclist.Headers.Items[0];
				specHeader.AddControl(velveren.JobInfo.JobNo, new Rectangle(0, 15, 60, 5), StringAlignment.Near);
				specHeader.AddControl(velveren.JobInfo.Description, new System.Drawing.Rectangle(0, 19, 60, 5), StringAlignment.Near);
				specHeader.AddControl(velveren.JobInfo.Name, new System.Drawing.Rectangle(0, 23, 60, 5), StringAlignment.Near);
				specHeader.AddControl(velveren.JobInfo.Address, new System.Drawing.Rectangle(0, 27, 60, 5), StringAlignment.Near);
				specHeader.AddControl(velveren.JobInfo.PostCode + " " + velveren.JobInfo.City, new System.Drawing.Rectangle(0, 31, 60, 5), StringAlignment.Near);
			}

			cuttingspeclist.CompanyName = m_CompanyName;
			ResourceManager rm = new ResourceManager("OBNENOR.OBNENORResource", this.GetType().Assembly);
			cuttingspeclist.DocumentName = rm.GetString("REPORT_CutlistSpecification", culture);

			// The engine also gets velveren as its Info.
			cuttingspeclist.Info = velveren;
			// Two column sets share the page: material columns for the result line, and part
			// columns starting at 22 for the rows under it. Their X ranges overlap because each
			// set fills different sections.
			cuttingspeclist.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Quantity", 0, 20, StringAlignment.Far));

			cuttingspeclist.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Material", 22, 60, StringAlignment.Near));
			cuttingspeclist.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Saw Width", 84, 20, StringAlignment.Far));
			cuttingspeclist.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Waste", 106, 20, StringAlignment.Far));
			cuttingspeclist.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Cuts", 128, 20, StringAlignment.Far));
			cuttingspeclist.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Cut Length", 150, 20, StringAlignment.Far));

			cuttingspeclist.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Part quantity", 22, 15, StringAlignment.Far));
			cuttingspeclist.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Part length", 39, 20, StringAlignment.Far));
			cuttingspeclist.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Part width", 61, 20, StringAlignment.Far));
			cuttingspeclist.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Part description", 85, 60, StringAlignment.Near));
			cuttingspeclist.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Part color", 138, 50, StringAlignment.Near));

			string s;
			//This is a small preparation for finding the part details
			VelveRen.CustomParts ProcessBuffer = new VelveRen.CustomParts();
			ProcessBuffer.Items.Clear();
			LoadToProcessBuffer(ref ProcessBuffer, velveren.PanelParts);
			LoadToProcessBuffer(ref ProcessBuffer, velveren.LengthParts);

			
			//foreach order in the result
			foreach (VelveRen.OptimizeBuffer result in velveren.Results.Items) {
				//Do the order specifications section ( figure number )
				VelveRen.Drawing.Printing.PrintElement specbodysection;
				VelveRen.Drawing.Printing.PrintControl specbodycontrol;
				//FigureNumber
				specbodysection = cuttingspeclist.Bodys.CreateSection();
				specbodysection.Height = 4;
				
				specbodycontrol = specbodysection.AddControl();
				specbodycontrol.Type = VelveRen.Drawing.Printing.PrintControlType.Text;
				specbodycontrol.Heigth = 4;
				specbodycontrol.Width = 30;
				specbodycontrol.ClientRect = new Rectangle(0, 0, 30, 4);
				s = rm.GetString("REPORT_LABEL_FIGURE", culture);
				// The figure label is the resource text followed directly by the result's cutting
				// plan number, with no separator added.
				specbodycontrol.Lines.Items.Add(s + result.Info.CuttingPlanNo.ToString());

				//Now do the header for the material section
				specbodysection = cuttingspeclist.Bodys.CreateSection();
				specbodysection.Height = 4;
				s = rm.GetString("REPORT_LABEL_QUANTITY", culture);
				specbodysection.AddColl("Quantity", s, true);
				s = rm.GetString("REPORT_LABEL_MATERIAL", culture);
				specbodysection.AddColl("Material", s, true);
				s = rm.GetString("REPORT_LABEL_SAWWIDTH", culture);
				specbodysection.AddColl("Saw Width", s, true);
				s = rm.GetString("REPORT_LABEL_WASTE", culture);
				specbodysection.AddColl("Waste", s, true);
				s = rm.GetString("REPORT_LABEL_CUTS", culture);
				specbodysection.AddColl("Cuts", s, true);
				s = rm.GetString("REPORT_LABEL_CUTLENGTH", culture);
				specbodysection.AddColl("Cut Length", s, true);

				//now do the data for the material
				specbodysection = cuttingspeclist.Bodys.CreateSection();
				specbodysection.Height = 4;
				specbodysection.AddColl("Quantity", result.Info.Quantity.ToString());
				//Main Part
				if (result.MainPart.Type == PartType.Panel) {
					specbodysection.AddColl("Material", result.MainPart.Length.ToString() + " x " + result.MainPart.Width.ToString() + "  " + result.MainPart.Refrance);
				} else {
					specbodysection.AddColl("Material", result.MainPart.Length.ToString() + "  " + result.MainPart.Refrance);
				}
				specbodysection.AddColl("Saw Width", result.Info.SawWidth.ToString());
				specbodysection.AddColl("Waste", result.Info.WastePercentage.ToString("0.00"));
				specbodysection.AddColl("Cuts", result.Info.Cuts.ToString());
				float valtemp;
				// The cut length is divided by 1000 and printed with two decimals only for panels;
				// for other types that cell stays empty.
				valtemp = result.Info.CutLength / 1000;
				if (result.MainPart.Type == PartType.Panel) {
					specbodysection.AddColl("Cut Length", valtemp.ToString("0.00"));
				}
				specbodycontrol = specbodysection.AddControl();
				specbodycontrol.Type = VelveRen.Drawing.Printing.PrintControlType.BottomLine;
				specbodycontrol.Heigth = 1;
				specbodycontrol.Width = 200;
				specbodycontrol.ClientRect = new Rectangle(0, 0, 190, 4);
				specbodycontrol.Lines.Items.Add("s");

				specbodysection = cuttingspeclist.Bodys.CreateSection();
				specbodysection.Height = 4;
				s = rm.GetString("REPORT_LABEL_QUANTITY", culture);
				specbodysection.AddColl("Part quantity", s, true);
				s = rm.GetString("REPORT_LABEL_LENGTH", culture);
				specbodysection.AddColl("Part length", s, true);
				// The width title appears only above panel parts, matching the width cell that
				// only panel rows fill.
				if (result.MainPart.Type == PartType.Panel) {
					s = rm.GetString("REPORT_LABEL_WIDTH", culture);
					specbodysection.AddColl("Part width", s, true);
				}
				s = rm.GetString("REPORT_LABEL_DESCRIPTION", culture);
				specbodysection.AddColl("Part description", s, true);
				s = rm.GetString("REPORT_LABEL_COLOR", culture);
				specbodysection.AddColl("Part color", s, true);

				specbodycontrol = specbodysection.AddControl();
				specbodycontrol.Type = VelveRen.Drawing.Printing.PrintControlType.BottomLine;
				specbodycontrol.Heigth = 1;
				specbodycontrol.Width = 200;
				specbodycontrol.ClientRect = new Rectangle(20, 0, 170, 4);
				specbodycontrol.Lines.Items.Add("s");



				// Compress runs before both loops below, which read CompressedParts.
				result.Compress();
				foreach (VelveRen.Part p in result.CompressedParts.Items) {
					int i;

					// Each compressed part is looked up Info.Quantity times p.Quantity times: a
					// part with quantity 3 in a result run twice tries six lookups, and each
					// success consumes one buffered input copy.
					for (i = 0; i < result.Info.Quantity; i++) {
						int j;
						for (j = 0; j < p.Quantity; j++) {
							VelveRen.General.CustomPart z = ProcessBuffer.FindPart(p);
							if (z != null) {
								// A null color becomes an empty string before it is used in the
								// detail key and in the empty check further down.
								if (z.ColorCode == null) {
									z.ColorCode = "";
								}
								// The detail key joins description and color with a bar, and the
								// two values are also passed separately.
								p.Details.Add(z.Description + "|" + z.ColorCode, z.Description, z.ColorCode);
			
								ProcessBuffer.Items.Remove(z);
							}
						}
					}
				}
				

				
				foreach (VelveRen.Part p in result.CompressedParts.Items) {
					bool qtyflag = true;
					specbodysection = cuttingspeclist.Bodys.CreateSection();
					specbodysection.Height = 4;
					specbodysection.AddColl("Part quantity", p.Quantity.ToString());
					specbodysection.AddColl("Part length", p.Length.ToString());
					if (result.MainPart.Type == PartType.Panel) {
						specbodysection.AddColl("Part width", p.Width.ToString());
					}
					
					// Each detail adds exactly one entry to des and one to col, using an empty
					// string when the text is empty, so both lists keep the same length and line
					// up by index.
					List<String> des = new List<string>();
					List<String> col = new List<string>();
					
					int i;
					i = 0;
					foreach (VelveRen.ItemDetail itemdetail in p.Details.Items) {
						if ( itemdetail.Description != "" ) {
							// An entry prints as quantity/text, so a detail with quantity 2 and
							// description Door prints 2/Door.
							des.Add(itemdetail.Quantity.ToString() + "/" + itemdetail.Description);
						} else {
							des.Add("");
						}
						if (itemdetail.Color != "") {
							col.Add(itemdetail.Quantity.ToString() + "/" + itemdetail.Color);
						} else {
							col.Add("");
						}
					}

					//standard
					i = col.Count;
					if (des.Count > i) {
						i = des.Count;
					}
					int ix;
					// The first detail shares the row with quantity and dimensions, and every
					// further detail opens its own section that holds only description and color.
					// Two details give two rows; with no details only the dimension row is
					// printed.
					for (ix = 0 ; ix < i ; ix++) {
						if (qtyflag == true) {
							if (ix < des.Count){
								specbodysection.AddColl("Part description", des[ix] );
							}
							if (ix < col.Count) {
								specbodysection.AddColl("Part color", col[ix] );
							}
							qtyflag = false;
						} else {
							specbodysection = cuttingspeclist.Bodys.CreateSection();
							specbodysection.Height = 4;
							if (ix < des.Count) {
								specbodysection.AddColl("Part description", des[ix]);
							}
							if (ix < col.Count) {
								specbodysection.AddColl("Part color", col[ix]);
							}
						}
					}
					

					qtyflag = false;
					
				}

				//add a seperator to distinct the lines
				specbodysection = cuttingspeclist.Bodys.CreateSection();
				specbodysection.Height = 2;
			}
			return cuttingspeclist;
		}

		private void LoadToProcessBuffer(ref VelveRen.CustomParts buffer, VelveRen.Elements elements) {

			
			// Expands each element into Quantity separate copies, so an element with quantity 4
			// adds four and a quantity of zero or less adds none. Every copy is a new CustomPart,
			// so removing it from the buffer leaves the element collections as they were.
			foreach (VelveRen.General.Element i in elements.Items) {
				for (int j=0 ; j < i.Quantity ; j ++ ) {
					VelveRen.General.CustomPart templabel = new VelveRen.General.CustomPart();
					templabel.Copy(i);
					buffer.Items.Add(templabel);
				}
			}
		}
		//the cuttinglist
		public VelveRen.Drawing.Printing.PrintEngine PrintCutlist()
		{
			// Writes one body section per result, holding the material line, a figure label and a
			// drawn figure. Before that, it attaches description and color details to the parts of
			// each result's CutMaterial, using the same consume-once buffer as the specification.
			VelveRen.Drawing.Printing.PrintEngine cuttinglist = new VelveRen.Drawing.Printing.PrintEngine(m_PrintFont);
			//The job headers
			if (cuttinglist.Headers.Items.Count > 0) {
				VelveRen.Drawing.Printing.PrintElement cuttinglistHeader = cuttinglist.Headers.Items[0];
				cuttinglistHeader.AddControl(velveren.JobInfo.JobNo, new Rectangle(0, 15, 60, 5), StringAlignment.Near);
				cuttinglistHeader.AddControl(velveren.JobInfo.Description, new System.Drawing.Rectangle(0, 19, 60, 5), StringAlignment.Near);
				cuttinglistHeader.AddControl(velveren.JobInfo.Name, new System.Drawing.Rectangle(0, 23, 60, 5), StringAlignment.Near);
				cuttinglistHeader.AddControl(velveren.JobInfo.Address, new System.Drawing.Rectangle(0, 27, 60, 5), StringAlignment.Near);
				cuttinglistHeader.AddControl(velveren.JobInfo.PostCode + " " + velveren.JobInfo.City, new System.Drawing.Rectangle(0, 31, 60, 5), StringAlignment.Near);
			}
			// The cutting list is set to print without color, both here and on the printer
			// settings just before the method returns.
			cuttinglist.DefaultPageSettings.Color = false;
			cuttinglist.CompanyName = m_CompanyName;
			ResourceManager rm = new ResourceManager("OBNENOR.OBNENORResource", this.GetType().Assembly);
			cuttinglist.DocumentName = rm.GetString("REPORT_Cutlist", culture);
			VelveRen.Drawing.Printing.PrintElement body;
			VelveRen.CustomParts tempbuffer = new VelveRen.CustomParts();
			tempbuffer.Items.Clear();
			LoadToProcessBuffer(ref tempbuffer, velveren.PanelParts);
			LoadToProcessBuffer(ref tempbuffer, velveren.LengthParts);
			
			//this is an assignment of the colorcodes
			foreach (VelveRen.OptimizeBuffer prociter in velveren.Results.Items) {
				foreach (VelveRen.Part p in prociter.CutMaterial.Items) {
					// Details are cleared first, so building the report again does not add a
					// second set to the same parts.
					p.Details.Items.Clear();
					int i;
					// Lookups here run Info.Quantity times per part; unlike PrintCutlistSpec, they
					// are not multiplied by the part's own quantity.
					for (i = 0; i < prociter.Info.Quantity; i++) {						
						VelveRen.General.CustomPart z = tempbuffer.FindPart(p);
						if (z != null) {
							if ( z.ColorCode == null ) {
								z.ColorCode = "";
							}
							p.Details.Add(z.Description + "|" + z.ColorCode , z.Description, z.ColorCode );
							tempbuffer.Items.Remove(z);
						}
					}
				}
			}

			cuttinglist.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Quantity", 0, 20, StringAlignment.Far));
			cuttinglist.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Material", 22, 60, StringAlignment.Near));
			cuttinglist.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Saw Width", 84, 20, StringAlignment.Far));
			cuttinglist.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Waste", 106, 20, StringAlignment.Far));
			cuttinglist.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Cuts", 128, 20, StringAlignment.Far));
			cuttinglist.PrintColls.Items.Add(new VelveRen.Drawing.Printing.PrintColl("Cut Length", 150, 20, StringAlignment.Far));
			
			int iter = 0;
			foreach (VelveRen.OptimizeBuffer prociter in velveren.Results.Items) {
				// Titles and values go into the same section, one section per result.
				body = cuttinglist.Bodys.CreateSection();
				{
					string s;
					s = rm.GetString("REPORT_LABEL_QUANTITY", culture);
					body.AddColl("Quantity", s, true);
					s = rm.GetString("REPORT_LABEL_MATERIAL", culture);
					body.AddColl("Material", s, true);
					s = rm.GetString("REPORT_LABEL_SAWWIDTH", culture);
					body.AddColl("Saw Width", s, true);
					s = rm.GetString("REPORT_LABEL_WASTE", culture);
					body.AddColl("Waste", s, true);
					s = rm.GetString("REPORT_LABEL_CUTS", culture);
					body.AddColl("Cuts", s, true);
					s = rm.GetString("REPORT_LABEL_CUTLENGTH", culture);
					body.AddColl("Cut Length", s, true);
				}
					
				body.AddControl("Quantity", prociter.Info.Quantity.ToString(), 4, 4);
				if (prociter.MainPart.Type == PartType.Panel) {
					body.AddControl("Material", prociter.MainPart.Length.ToString() + " x " + prociter.MainPart.Width.ToString() + "  " + prociter.MainPart.Refrance, 4, 4);
				} else {
					body.AddControl("Material", prociter.MainPart.Length.ToString() + "  " + prociter.MainPart.Refrance, 4, 4);
				}
				body.AddControl("Saw Width", prociter.Info.SawWidth.ToString(), 4, 4);
				body.AddControl("Waste", prociter.Info.WastePercentage.ToString("0.00"), 4, 4);
				body.AddControl("Cuts", prociter.Info.Cuts.ToString(), 4, 4);
				float value;
				value = prociter.Info.CutLength / 1000;
				if (prociter.MainPart.Type == PartType.Panel) {
					body.AddControl("Cut Length", value.ToString("0.00"), 4, 4);
				}

				// Panels get a 100-high section and beams a 40-high one to fit their figures.
				// MyIndex numbers only these sections, from 0 in result order; results of any
				// other type keep the default height and get neither a figure label nor a graphic.
				if (prociter.MainPart.Type == PartType.Panel) {
					body.Height = 100;				
					body.Type = 0;
					body.MyIndex = iter;
					iter++;
				} else if (prociter.MainPart.Type == PartType.Beam) {
					body.Height = 40;
					body.Type = 0;
					body.MyIndex = iter;
					iter++;
					
				}

				VelveRen.Drawing.Printing.PrintControl control1;
				if (prociter.MainPart.Type == PartType.Panel || prociter.MainPart.Type == PartType.Beam) {
					control1 = body.AddControl();
					control1.Type = VelveRen.Drawing.Printing.PrintControlType.Text;
					control1.Heigth = 4;
					control1.Width = 30;
					control1.ClientRect = new Rectangle(0, 12, 30, 4);
					{
						string s;
						s = rm.GetString("REPORT_LABEL_FIGURE", culture);
						control1.Lines.Items.Add(s + prociter.Info.CuttingPlanNo.ToString());
					}
				}
				// The panel figure sits 16 units down, under the figure label at 12, and is 180 by
				// 80.
				if (prociter.MainPart.Type == PartType.Panel) {
					control1 = body.AddControl();
					control1.Type = VelveRen.Drawing.Printing.PrintControlType.Graphic;
					control1.Heigth = 80;
					control1.Width = 180;
					control1.ClientRect = new Rectangle(0, 16, 180, 80);
					control1.Lines.Items.Add("s");
				}
				// Beam figures use the same position but are only 30 high.
				if (prociter.MainPart.Type == PartType.Beam) {
					
					control1 = body.AddControl();
					control1.Type = VelveRen.Drawing.Printing.PrintControlType.Graphic;
					control1.Heigth = 30;
					control1.Width = 180;
					control1.ClientRect = new Rectangle(0, 16, 180, 30);
					control1.Lines.Items.Add("s");
				}
			}
			cuttinglist.PrinterSettings.DefaultPageSettings.Color = false;
			return cuttinglist;
		}
		
		public VelveRen.Drawing.Printing.PrintEngine PrintLabels()
		{
			// Makes one label per unit of each compressed part in each result run, laid out in a
			// grid described by labels.xml. It returns null when that file is missing, so callers
			// must check the result before using it.
			VelveRen.Drawing.Printing.PrintEngine labelingDoc = new VelveRen.Drawing.Printing.PrintEngine(false, m_PrintFont);
			VelveRen.CustomParts ProcessBuffer = new VelveRen.CustomParts();
			VelveRen.CustomParts tempbuffer = new VelveRen.CustomParts();
			LoadToProcessBuffer(ref tempbuffer, velveren.PanelParts);
			LoadToProcessBuffer(ref tempbuffer, velveren.LengthParts);
			//foreach order in the result
			foreach (VelveRen.OptimizeBuffer prociter in velveren.Results.Items) {
				// Compress fills CompressedParts before the loop reads it.
				prociter.Compress();

				foreach (VelveRen.Part p in prociter.CompressedParts.Items) {
					int n;
					// A match builds a new label from the cut part's own data, then overwrites its
					// description, the four edge texts and its color from the matched input copy;
					// units without a match get no label.
					for (n = 0; n < p.Quantity; n++) {
						int m;
						for (m = 0; m < prociter.Info.Quantity; m++) {
							VelveRen.General.CustomPart z = tempbuffer.FindPart(p);
							if (z != null) {
								VelveRen.General.CustomPart zNew = new VelveRen.General.CustomPart();
								zNew.Copy(p);
								ProcessBuffer.Items.Add(zNew);
								zNew.Description = z.Description;
								zNew.L1 = z.L1;
								zNew.L2 = z.L2;
								zNew.W1 = z.W1;
								zNew.W2 = z.W2;
								zNew.ColorCode = z.ColorCode;

								tempbuffer.Items.Remove(z);
							}
						}
					}
				}
			}
			labelingDoc.NoBounds = true;
			ResourceManager rm = new ResourceManager("OBNENOR.OBNENORResource", this.GetType().Assembly);
			labelingDoc.DocumentName = rm.GetString("REP0005", culture);
			labelingDoc.CompanyName = m_CompanyName;
			VelveRen.Drawing.Printing.PrintElement body = null;

			VelveRen.General.CustomLabel cl = null;
			XmlSerializer deserializer;
			TextReader textReader;
			string filename;
			// The label layout file is labels.xml in the folder named by the ProjectLabels
			// setting.
			filename = Properties.Settings.Default.ProjectLabels + @"\" + "labels.xml";
			if (File.Exists(filename)) {
				deserializer = new XmlSerializer(typeof(VelveRen.General.CustomLabel));
				textReader = new StreamReader(filename);
				// DTDs are refused and no resolver is set, so the reader does not fetch external
				// resources; the using block closes the XML reader and, because CloseInput is set,
				// the text reader as well.
				XmlReaderSettings readerSettings = new XmlReaderSettings();
				readerSettings.DtdProcessing = DtdProcessing.Prohibit;
				readerSettings.XmlResolver = null;
				readerSettings.CloseInput = true;
				using (XmlReader xmlReader = XmlReader.Create(textReader, readerSettings)) {
					cl = (VelveRen.General.CustomLabel)deserializer.Deserialize(xmlReader);
				}
				textReader.Close();
			} else {
				return null;
			}
			// Label margins come from the label file in millimetres rather than from the print
			// settings.
			labelingDoc.DefaultPageSettings.Margins.Left = MM2HundrethsOfInch(cl.LeftMargin);
			labelingDoc.DefaultPageSettings.Margins.Top = MM2HundrethsOfInch(cl.TopMargin);


			int horizontal;
			int maxHoriz;
			maxHoriz = cl.QuantityHoriontal;
			String sTemp = "";
			int i = 0;
			int j = 0;
			// i walks through the labels and j through the column within the current row; j
			// returns to 0 after maxHoriz labels, and a new body section of height Vertical starts
			// whenever j is 0. With 3 across and 7 labels, the rows hold 3, 3 and 1. i only
			// advances inside the inner loop, so QuantityHoriontal must be at least 1.
			while (i < ProcessBuffer.Items.Count) {
				if (j >= maxHoriz) {
					j = 0;
				}
				while (j < maxHoriz) {
					if (i >= ProcessBuffer.Items.Count) {
						break;
					}
					//fill all the labels one by one
					VelveRen.General.CustomPart item = ProcessBuffer[i];
					if (j == 0) {
						body = labelingDoc.Bodys.CreateSection();
						body.Height = cl.Vertical;
					}
					//must add the labels
					if (body != null) {
						VelveRen.Drawing.Printing.PrintControl control1;
						//add the description
						int MMDelay = 5;
						// Every text on a label uses a bold variant of the engine's print font.
						Font fnt = new Font(labelingDoc.PrintFont, FontStyle.Bold);
						
						
						// Column j starts at j times Horizontal, so with Horizontal 70 the third
						// label starts at 140; texts inside are inset by MMDelay.
						horizontal = (j * cl.Horizontal);
						sTemp = rm.GetString("REPORT_LABEL_JOB", culture);
						// Job, description, size and color lines sit at heights 4, 8, 12 and 16,
						// inside the top and bottom edge strips.
						body.AddControl(sTemp + " : " + velveren.JobInfo.Description, new System.Drawing.Rectangle(horizontal + MMDelay, 4,  cl.LabelWidth-10 , 4), StringAlignment.Near, fnt);
						sTemp = rm.GetString("REPORT_LABEL_DESCRIPTION", culture);
						body.AddControl(sTemp + " : " + item.Description, new System.Drawing.Rectangle(horizontal + MMDelay, 8, cl.LabelWidth - 2*MMDelay, 4), StringAlignment.Near,fnt);
						sTemp = rm.GetString("REPORT_LABEL_SIZE", culture);
						body.AddControl(sTemp + " : " + item.SizeRef(), new System.Drawing.Rectangle(horizontal + MMDelay, 12, cl.LabelWidth - 2 * MMDelay, 4), StringAlignment.Near,fnt);
						sTemp = rm.GetString("REPORT_LABEL_COLOR", culture);
						body.AddControl(sTemp + " : " + item.ColorCode, new System.Drawing.Rectangle(horizontal + MMDelay, 16, cl.LabelWidth - 2 * MMDelay, 4), StringAlignment.Near,fnt);

						//add the one for the	firstline
						string str;
						int pos;
						string strtemp;
						int mydelay;
						
						// An edge text may have the form text|number: only the part before the
						// first bar is printed, and the number is parsed into mydelay, which stays
						// 0 if parsing fails. For Edge|3 the label prints Edge, while a bar at the
						// very start is not treated as a separator, so the whole string prints.
						str = item.L1;
						if (str == null) {
							str = "";
						}
						pos = str.IndexOf("|");
						mydelay = 0;
						if (pos > 0) {
							strtemp = str.Substring(0, pos);
							str = str.Remove(0, pos + 1);
							int.TryParse(str, out mydelay);
						} else {
							strtemp = str;
						}
						// The top edge arrow fills the first MMDelay strip across the label,
						// excluding the insets on both sides.
						control1 = body.AddControl(strtemp, new System.Drawing.Rectangle(horizontal + MMDelay, 0, cl.LabelWidth - 2 * MMDelay, MMDelay), StringAlignment.Center,fnt);
						control1.Type = VelveRen.Drawing.Printing.PrintControlType.Arrow;

						//add the last line
						str = item.L2;
						if (str == null) {
							str = "";
						}
						pos = str.IndexOf("|");
						mydelay = 0;
						if (pos > 0) {
							strtemp = str.Substring(0, pos);
							str = str.Remove(0, pos + 1);
							int.TryParse(str, out mydelay);
						} else {
							strtemp = str;
						}
						// The bottom edge arrow sits in the last MMDelay strip, starting at
						// LabelHeigth minus 5.
						control1 = body.AddControl(strtemp, new System.Drawing.Rectangle(horizontal + MMDelay, (cl.LabelHeigth - MMDelay), cl.LabelWidth - 2 * MMDelay, MMDelay), StringAlignment.Center, fnt);
						control1.Type = VelveRen.Drawing.Printing.PrintControlType.Arrow;


						//vertical lines
						str = item.W1;
						if (str == null) {
							str = "";
						}
						pos = str.IndexOf("|");
						mydelay = 0;
						if (pos > 0) {
							strtemp = str.Substring(0, pos);
							str = str.Remove(0, pos + 1);
							int.TryParse(str, out mydelay);
						} else {
							strtemp = str;
						}
						// The left edge arrow fills a strip MMDelay wide at the label's left
						// border, between the top and bottom strips, with vertical text.
						control1 = body.AddControl(strtemp, new System.Drawing.Rectangle(horizontal, (MMDelay), MMDelay, cl.LabelHeigth - (2 * MMDelay)), StringAlignment.Center, fnt);
						control1.Type = VelveRen.Drawing.Printing.PrintControlType.Arrow;
						control1.DrawFormat.FormatFlags = StringFormatFlags.DirectionVertical;

						str = item.W2;
						if (str == null) {
							str = "";
						}
						pos = str.IndexOf("|");
						mydelay = 0;
						if (pos > 0) {
							strtemp = str.Substring(0, pos);
							str = str.Remove(0, pos + 1);
							int.TryParse(str, out mydelay);
						} else {
							strtemp = str;
						}
						// The right edge strip starts at LabelWidth minus MMDelay, so with
						// LabelWidth 70 it begins 65 units into the label.
						control1 = body.AddControl(strtemp, new System.Drawing.Rectangle(horizontal  + (cl.LabelWidth - MMDelay), (MMDelay), MMDelay, cl.LabelHeigth - (2 * MMDelay)), StringAlignment.Center, fnt);
						control1.Type = VelveRen.Drawing.Printing.PrintControlType.Arrow;
						control1.DrawFormat.FormatFlags = StringFormatFlags.DirectionVertical;
					}


					j += 1;
					i += 1;
				}
			}
			return labelingDoc;
		}
	
		#endregion	
		#endregion
		#region "Events"
		
	
		
		private void frmPrintDialog_Load(object sender, System.EventArgs e)
		{
			
		}
		/// <summary>
		/// A print failure is shown, and the dialog closes either way.
		/// </summary>
		private void buttonPrint_Click(object sender, System.EventArgs e)
		{
			try {
				// With no report selected nothing is printed.
				if (m_activeengine != null) {
					m_activeengine.ShowPrintDialog();
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, this.Text);
			}
			this.Close();
		}

		/// <summary>
		/// As with printing, an error is shown and the dialog closes after the preview.
		/// </summary>
		private void buttonPreview_Click(object sender, System.EventArgs e)
		{
			try {
				if (m_activeengine != null) {
					m_activeengine.ShowPreview();
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, this.Text);
			}
			Close();
		}
		
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		private void listViewReports_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The engine is taken from the Tag of the first selected row; when the selection is
			// cleared, the previous engine stays active and the buttons stay enabled.
			if (listViewReports.Items.Count > 0) {
				if (listViewReports.SelectedIndices.Count > 0) {
					int index = listViewReports.SelectedItems[0].Index;
					System.Windows.Forms.ListViewItem item = listViewReports.Items[index];
					if (item != null ) {
						m_activeengine = (VelveRen.Drawing.Printing.PrintEngine)item.Tag;
						UpdateControls();
					}
				}
			}
		}
		
		/// <summary>
		/// All three buttons depend only on whether a report engine is active.
		/// </summary>
		private void UpdateControls()
		{
			if (m_activeengine != null) {
				buttonPreview.Enabled = true;
				buttonPrint.Enabled = true;
				btnPageSetup.Enabled =  true;
			} else {
				buttonPreview.Enabled = false;
				buttonPrint.Enabled = false;
				btnPageSetup.Enabled =  false;
			}
		}

		
		private void btnPageSetup_Click(object sender, System.EventArgs e)
		{
			// Exceptions from the page setup are discarded without a message, and the dialog stays
			// open in every case.
			try {
				if (m_activeengine != null)
				{
					m_activeengine.ShowPageSettings();					
				}
			} catch (Exception) {
			}

		}

		private void btnPrinerSetup_Click(object sender, System.EventArgs e)
		{
			// Shows the same print dialog as buttonPrint_Click, but the form stays open after
			// printing and after an error.
			try {
				if (m_activeengine != null)
				{					
					m_activeengine.ShowPrintDialog();
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, this.Text);
			}
		}


		#endregion
		#region "Variables"
		/// <summary>
		/// Set only by LoadDefaultReports(OptimizeEngine); every builder except PrintItemList takes
		/// job data from it rather than from its own parameter.
		/// </summary>
		private VelveRen.OptimizeEngine velveren;
		
		/// <summary>
		/// The report that Preview, Print and Page Setup act on; it is null until the user selects
		/// a row.
		/// </summary>
		private VelveRen.Drawing.Printing.PrintEngine m_activeengine;
		#endregion

        private void frmPrintDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape reaches this handler even when a control has focus, because KeyPreview is on.
            if (e.KeyCode == Keys.Escape) {
                Close();
            }
        }
    }
}
