/*
 * Edits one cutting-optimization order: job details, saw and waste settings, and panel and length
 * part grids bound to the OptimizeEngine held in OptimizeCenter. OpenFile fetches the order XML
 * from the SOAP service and replaces the engine, so every binding source is rebound after it. Save
 * copies the setting controls into the engine's setups and uploads its XML. OptimizeOrder saves,
 * asks the service to Calculate by order number, and GetResults parses the cutting plans and
 * refreshes the statistics. Parts can also be pasted or imported from delimited files. The
 * engine's Changed flag drives the save prompt on closing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using OBNENOR.Properties;
using OBNENOR.Service;
using VelveRen;
using VelveRen.DataExchange;
using VelveRen.General;
using VelveRen.Utilities;
using ElsaFen.General;
using ElsaFen.WebService;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Data;
using System.Xml.Linq;

namespace OBNENOR
{
	public class frmOptimizeOrder : frmBase
	{
		private IContainer components;

		private TabControl tabControl;

		private TabPage tabPage1;

		private TabPage tabPage2;

		private TextBox txtbxDescription;

		private Label lblDescription;

		private TextBox textBoxCustomerNo;

		private Label lblCustomerNo;

		private TextBox textBoxNo;

		private Label lblNo;

		private Button btnJob;

		private ContextMenuStrip cmsJob;

		private ToolStripMenuItem ToolStripMenuItemCuttingPlan;

		private ToolStripSeparator toolStripSeparator2;

		private GroupBox groupBox3;

		private NumericUpDown numericUpDown1;

		private Label label5;

		private NumericUpDown numericUpDownWidth;

		private Label label6;

		private Label labelClusterParts;

		private CheckBox checkBoxCluster;

		private ToolStripMenuItem ToolStripMenuItemItemProposition;

		private ErrorProvider errorProvider;

		private Button buttonFunctions;

		private Panel panelStatus;

		private ListView listView1;

		private ColumnHeader Status;

		private ImageList imageList;

		private ContextMenuStrip cmsGrid;

		private ToolStripMenuItem sideFinishingListToolStripMenuItem;

		private TabPage tabPage3;
        private BindingSource materialsBindingSource;

		private TextBox txtbxCity;

		private TextBox txtbxPostCode;

		private Label lblPostCodeCity;

		private TextBox txtbxAddress;

		private Label lblName;

		private TextBox txtbxName;

		private Label lblAddress;

		private BindingSource optimizeJobInfoBindingSource;

		private ListView listView2;

		private ColumnHeader chMaterial;

		private ColumnHeader chWastePercentage;

		private TextBox txtbxRefrance;

		private Label lblRefrance;

		private TextBox txtbxEMail;

		private Label lblEMail;

		/// <summary>
		/// Binds the panel grid to OptimizeCenter.PanelParts; its DataSource must be pointed at the
		/// new PanelParts whenever OptimizeCenter is replaced, as UpdateOptimizeCenter does.
		/// </summary>
		public BindingSource partsBindingSource;

		private DataGridView dataGridView;

		private DataGridView dgvLengthParts;

		/// <summary>
		/// Binds the length grid to OptimizeCenter.LengthParts; like partsBindingSource it has to
		/// be rebound after the engine is replaced.
		/// </summary>
		public BindingSource bindingLengthParts;

		public TabControl tbcParts;

		public TabPage tabPage4;

		public TabPage tabPage5;

		private ToolStripMenuItem kolommenWeergevenToolStripMenuItem;

		private ToolStripMenuItem kolomVerbergenToolStripMenuItem;

		private ToolStripMenuItem toolStripMenuItem7;

		private ToolStripSeparator toolStripMenuItem6;

		private ToolStripMenuItem productionListToolStripMenuItem;

		public Button buttonPrint;

		private ColumnHeader chQuantity;

		private ColumnHeader chTotalSize;

		private ColumnHeader chTotalWaste;

		private BindingSource bindingPanelMaterial;

		private BindingSource bindingLengthMaterials;

		private TabControl tabControl1;

		private TabPage tabPage6;

		private TabPage tabPage7;

		private GroupBox groupBox5;

		private NumericUpDown nudWasteLengthPanel;

		private Label label17;

		private NumericUpDown nudWasteWidthPanel;

		private Label label18;

		private GroupBox groupBox4;

		private Label label13;

		private Label label14;

		private Label label15;

		private ComboBox cmbxCutDirectionPanel;

		private NumericUpDown nudMarginPanel;

		private NumericUpDown nudSawWidthPanel;

		private ComboBox cmbxFirstCutPanel;

		private Label label16;

		private GroupBox groupBox2;

		private NumericUpDown nudWasteLengthLength;

		private Label labelLength;

		private GroupBox groupBox1;

		private Label label3;

		private NumericUpDown nudMariginLength;

		private NumericUpDown nudSawWidthLength;

		private Label label2;

		private ToolStripMenuItem optimizeToolStripMenuItem;

		private ToolStripMenuItem cancelToolStripMenuItem1;

		private ToolStripSeparator toolStripMenuItem1;

		private ToolStripMenuItem calculateRequiredSideFinishingToolStripMenuItem;

		private ToolStripSeparator toolStripMenuItem2;

		private ToolStripMenuItem ToolStripMenuItemloadItems;

		private ToolStripSeparator toolStripMenuItem3;

		private ToolStripMenuItem importerenToolStripMenuItem;

		private ToolStripMenuItem stuklijstToolStripMenuItem;

		private ToolStripMenuItem schemasToolStripMenuItem;

		private ContextMenuStrip cmsFunctions;

		private DataGridViewTextBoxColumn quantityDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn lengthDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn widthDataGridViewTextBoxColumn;

		private DataGridViewComboBoxColumn refranceDataGridViewTextBoxColumn;

		private DataGridViewComboBoxColumn structureDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

		private DataGridViewComboBoxColumn dataGridViewTextBoxColumn10;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;

        /// <summary>
        /// In this class its DataSource is only the OptimizeSetup type; panel values reach the
        /// engine through nudSawWidthPanel_ValueChanged and Save, which copy control values into
        /// the setup.
        /// </summary>
        public BindingSource bsSetupPanel;

		public BindingSource bsSetupLength;

		/// <summary>
		/// File dialog filters in the "label|pattern" form that OpenFileDialog.Filter expects; the
		/// imports here use CSV_FILTER.
		/// </summary>
		private const string LICENTIE_FILTER = "Licentie|*.lic";

		private const string FILE_FILTER = "Optimalisatie bestand|*.obnenor";

		private const string BACKUP_FILTER = "Backup|*.vbu";

		private const string TEXT_FILTER = "Tekst|*.txt";

		private const string XML_FILTER = "XML bestand|*.xml";

		private const string CSV_FILTER = "CSV bestand|*.csv";

		/// <summary>
		/// The order's model: parts, setups, vendor items and results. OpenFile replaces it with a
		/// new instance, so bindings and child forms that captured the old one keep pointing at it
		/// until they are rebound.
		/// </summary>
		public OptimizeEngine OptimizeCenter;

		/// <summary>
		/// Worker thread that LDoneError and FormClosing abort when it is set; while it is
		/// non-null, closing first asks whether to cancel the calculation.
		/// </summary>
		private Thread trd;

		/// <summary>
		/// Stock list handed to the item dialogs; toolStripMenuItem7_Click falls back to the main
		/// form's reusable material when it is null.
		/// </summary>
		public WorkSheets _StockItems;

		/// <summary>
		/// Set when an engine error arrives, when the service reports an error or when closing
		/// aborts the thread; reset at the start of each service run.
		/// </summary>
		private bool m_cancelCalculation;

		private bool m_endCalcPosted;

		/// <summary>
		/// Column that the hide-column menu item hides; nothing happens while it is null.
		/// </summary>
		private DataGridViewColumn ActiveColl;

		/// <summary>
		/// Scratch setup that Save, UpdatePanelSetup and UpdateLengthSetup read from the engine,
		/// change and write back; its value between those calls means nothing.
		/// </summary>
		private OptimizeSetup CurrSetup;

		/// <summary>
		/// Time stamp taken when an optimization is confirmed.
		/// </summary>
		public DateTime ProcTime;

		private ToolStripMenuItem toolStripMenuItem4;

		private ToolStripMenuItem sketchupToolStripMenuItem;

		/// <summary>
		/// Client of the latest service call; each service operation builds a fresh one through
		/// CreateClient, and the cancel menu item aborts whichever is stored.
		/// </summary>
		private FreeOptimizeSoapClient client;

		/// <summary>
		/// Delegate types for BeginInvoke, which needs a concrete delegate to carry the engine's
		/// callbacks onto the UI thread.
		/// </summary>
		public delegate void LDDoneError(VelveRenException e);

		public delegate void LDHandler(int progress, string description);

		public delegate void MaterialHandler(string description);

		public delegate void OnEndOptimizeHandler();

		/// <summary>
		/// Binds the grids to a fresh engine and restores the child window state from settings;
		/// location and size are applied only for a Normal window, because FormClosed stores them
		/// only in that state.
		/// </summary>
		public frmOptimizeOrder()
		{
            this.InitializeComponent();
			// SourceTable starts as the panel parts; tbcParts_Selecting changes it with the parts
			// tab.
			this.SourceTable = partsBindingSource;
			// Texts for status lines and dialogs are looked up in this resource set by key, in the
			// form's culture.
			this.rm = new ResourceManager("OBNENOR.OBNENORResource", base.GetType().Assembly);
			this.TableCaption = this.rm.GetString("TBL_NAME_OPTIMIZEORDER", this.culture);
			base.WindowState = Settings.Default.ChildWinState;
			if (base.WindowState == FormWindowState.Normal)
			{
				base.Location = Settings.Default.frmProjectLocation;
				base.Size = Settings.Default.frmProjectSize;
			}
			new KeyEventHelper(this, components);
			OptimizeCenter = new OptimizeEngine();
            partsBindingSource.DataSource = OptimizeCenter.PanelParts;
            bindingLengthParts.DataSource = OptimizeCenter.LengthParts;
			base.FormCaption = "Order";
			// Load, Resize and Activated call reposControls again, so a failure here only leaves
			// the designer layout until then.
			try
			{
				this.reposControls();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// With a grid focused, removes the selected rows, or the current row when none is
		/// selected. Otherwise, after confirmation, deletes the whole order through the main form's
		/// view model and closes the window.
		/// </summary>
		public override void Delete()
		{
			if (ActiveControl is DataGridView)
			{
				if (MessageBox.Show("Wilt u de geselecteerde onderdelen verwijderen?", "Order [" + OptimizeCenter.JobInfo.No.ToUpper() + "]", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
				{
					DataGridView dataGridView = (DataGridView)ActiveControl;
					if (dataGridView.DataSource is BindingSource)
					{
						bool removeCurrent = true;
						BindingSource bindingSource = (BindingSource)dataGridView.DataSource;
						if (dataGridView.SelectedRows.Count > 0)
						{
							foreach (DataGridViewRow dataGridViewRow in dataGridView.SelectedRows)
							{
								bindingSource.Remove(dataGridViewRow.DataBoundItem);
							}
							removeCurrent = false;
						}
						// RemoveCurrent throws when there is no current item, such as on an empty
						// list; that case is ignored.
						if (removeCurrent)
						{
							try
							{
								bindingSource.RemoveCurrent();
							}
							catch (Exception)
							{
							}
						}
					}
				}
			}
			else if (MessageBox.Show("Wilt u order " + OptimizeCenter.JobInfo.No.ToUpper() + " verwijderen?", "Order [" + OptimizeCenter.JobInfo.No.ToUpper() + "]", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
			{
                frmMain frmMain = MainForm;
				// Changed is cleared only after a successful delete, so closing does not offer to
				// save a deleted order; when the delete fails Close still runs and FormClosing may
				// ask to save.
				if (frmMain.vm.DeleteOrder(OptimizeCenter.JobInfo.No))
				{
					frmMain.loadProjectFiles();
					OptimizeCenter.Changed = false;
				}
				Close();
			}
		}

		public void CopyContent()
		{
			if (ActiveControl != null)
			{
				if (ActiveControl == dataGridView)
				{
					for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
					{
					}
				}
			}
		}

		/// <summary>
		/// Returns the cell under the named header, or an empty string when the header is absent or
		/// the row is shorter than the header. Example: header [Aantal, Lengte] with row [4] gives
		/// "" for Lengte.
		/// </summary>
		public String ReadValueFromList(List<string> data, List<string> header, string name)
		{
			string result = String.Empty;
			int index = header.IndexOf(name);
			if (index == -1)
			{
				return result;
			}
			try
			{
				result = data[index];
			}
			catch
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Parses the named cell as a whole number; an absent, empty or non-integer cell such as
		/// "12.5" gives 0.
		/// </summary>
		public int ReadIntFromList(List<string> data, List<string> header, string name)
		{
			try
			{
				return Int32.Parse(this.ReadValueFromList(data, header, name));
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Adds parts from tab-separated clipboard text whose first line names the columns (Aantal,
		/// Lengte, Breedte, Dikte, Materiaal, Structuur, Omschrijving) in any order. The target
		/// list follows the focused grid; parts go straight into the engine list and the binding is
		/// reset afterwards.
		/// </summary>
		public override void PastGridData()
		{
			DataGridView dataGridView = (DataGridView)ActiveControl;
			if (dataGridView.DataSource is BindingSource)
			{
				Elements elements = null;
				if (dataGridView == this.dataGridView)
				{
					elements = OptimizeCenter.PanelParts;
				}
				if (dataGridView == dgvLengthParts)
				{
					elements = OptimizeCenter.LengthParts;
				}
				string text = Clipboard.GetText();
				int lineEnd = text.IndexOf(Environment.NewLine);
				// The header line must end with a line break and the focused grid must be one of
				// the two part grids; otherwise nothing is pasted.
				if (lineEnd > 0 & elements != null)
				{
					string line = text.Substring(0, lineEnd);
					text = text.Remove(0, lineEnd + Environment.NewLine.Length);
					string[] cells = line.Split(new char[]
					{
						'\t'
					});
					List<string> header = new List<string>(cells);
					// Dikte in the header decides what Materiaal holds: with a thickness column it
					// is the raw material name, stored in Material; without one it is a material
					// reference, stored in Refrance and checked against the known materials below.
					int thicknessIndex = header.IndexOf("Dikte");
					int emptyRows = 0;
					// A last row without a line break is read too; an empty line is counted below.
					if (text.Length > 0 && !text.EndsWith(Environment.NewLine))
					{
						text += Environment.NewLine;
					}
					// Each pass cuts one line off the front of text and the loop ends when no line
					// break is left. Example: two rows that each end in a line break give two
					// passes.
					for (lineEnd = text.IndexOf(Environment.NewLine); lineEnd >= 0; lineEnd = text.IndexOf(Environment.NewLine))
					{
						line = text.Substring(0, lineEnd);
						text = text.Remove(0, lineEnd + Environment.NewLine.Length);
						lineEnd = text.IndexOf(Environment.NewLine);
						// Defaults match a new grid row: empty L1, L2, W1, W2 and ColorCode,
						// structure "Geen".
						Element element = new Element();
						element.L1 = string.Empty;
						element.L2 = string.Empty;
						element.W1 = string.Empty;
						element.W2 = string.Empty;
						element.ColorCode = string.Empty;
						element.StructureString = "Geen";
						if (dataGridView == this.dataGridView)
						{
							element.Type = PartType.Panel;
						}
						if (dataGridView == dgvLengthParts)
						{
							element.Type = PartType.Beam;
						}
						cells = line.Split(new char[]
						{
							'\t'
						});
						List<string> data = new List<string>(cells);
						element.Quantity = this.ReadIntFromList(data, header, "Aantal");
						element.Length = this.ReadIntFromList(data, header, "Lengte");
						element.Width = this.ReadIntFromList(data, header, "Breedte");
						element.Heigth = this.ReadIntFromList(data, header, "Dikte");
						element.StructureString = this.ReadValueFromList(data, header, "Structuur");
						if (element.StructureString == string.Empty)
						{
							element.StructureString = "Geen";
						}
						element.Description = this.ReadValueFromList(data, header, "Omschrijving");
						element.Heigth = this.ReadIntFromList(data, header, "Dikte");
						if (thicknessIndex == -1)
						{
							element.Refrance = this.ReadValueFromList(data, header, "Materiaal");
						}
						else
						{
							element.Material = this.ReadValueFromList(data, header, "Materiaal");
						}
						// A reference that the view model does not list for the part's type is
						// blanked; the grid's Materiaal combo is bound to those same lists.
						if (element.Type == PartType.Panel)
						{
                            if (!this.MainForm.vm.PanelMaterialExists(element.Refrance))
							{
								element.Refrance = "";
							}
						}
                        else if (!this.MainForm.vm.LengthMaterialExists(element.Refrance))
						{
							element.Refrance = "";
						}
						// Empty() decides which rows count as blank; those are only counted, and
						// one message after the loop reports them.
						if (!element.Empty())
						{
							if (element.Type == PartType.Panel)
							{
								OptimizeCenter.PanelParts.Items.Add(element);
							}
							if (element.Type == PartType.Beam)
							{
								OptimizeCenter.LengthParts.Items.Add(element);
							}
						}
						else
						{
							emptyRows++;
						}
					}
					// Items were added to the engine list directly, past the binding source, so
					// ResetBindings is needed for the grid to show them.
					if (dataGridView == this.dataGridView)
					{
						this.partsBindingSource.ResetBindings(false);
					}
					if (dataGridView == dgvLengthParts)
					{
						this.bindingLengthParts.ResetBindings(false);
					}
					if (emptyRows > 0)
					{
						MessageDialog.Message("Een of meerdere lege regels zijn niet verwerkt!", new string[0]);
					}
				}
			}
		}

		/// <summary>
		/// Rebinds to the main form's material lists and the engine's job info, then restores
		/// per-grid column visibility and width from order_column_setup.xml in the application
		/// folder, which FormClosing writes.
		/// </summary>
		private void frmOptimizeOrder_Load(object sender, EventArgs e)
		{
			frmMain frmMain = (frmMain)base.MdiParent;
            this.materialsBindingSource.DataSource = frmMain.m_materials;
            this.optimizeJobInfoBindingSource.DataSource = this.OptimizeCenter.JobInfo;
            this.bindingLengthMaterials.DataSource = frmMain.vm.LengthMaterial;
            this.bindingPanelMaterial.DataSource = frmMain.vm.PanelMaterial;
			try
			{
				this.reposControls();
			}
			catch (Exception)
			{
			}
			ColumnSettings setups;
			try
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(ColumnSettings));
				using (TextReader textReader = new StreamReader(Application.StartupPath + "\\order_column_setup.xml"))
					setups = (ColumnSettings)xmlSerializer.Deserialize(textReader);
			}
			catch
			{
				// A missing or unreadable file leaves the designer layout in place.
				setups = new ColumnSettings();
			}
			foreach (ColumnSetting current in setups.Items)
			{
				if (current.ControlName == "panel")
				{
					// Columns are looked up by name; a saved name the grid does not have is
					// skipped.
					DataGridViewColumn dataGridViewColumn = this.dataGridView.Columns[current.Name];
					if (dataGridViewColumn != null)
					{
						dataGridViewColumn.Visible = current.Visible;
						dataGridViewColumn.Width = current.Width;
					}
				}
				if (current.ControlName == "length")
				{
					DataGridViewColumn dataGridViewColumn2 = this.dgvLengthParts.Columns[current.Name];
					if (dataGridViewColumn2 != null)
					{
						dataGridViewColumn2.Visible = current.Visible;
						dataGridViewColumn2.Width = current.Width;
					}
				}
			}
		}

		/// <summary>
		/// Groups the cutting plans by sheet size and material and fills the statistics list with
		/// count, waste percentage, total used and total waste per group.
		/// </summary>
		public void UpdateStats()
		{
			List<Statistic> list = new List<Statistic>();
			foreach (OptimizeBuffer current in OptimizeCenter.Results.Items)
			{
                string materialstr = string.Empty;
				// The grouping key is a display string. Example: a beam 5400 long of oak, 70 wide
				// and 20 high gives "5400   OAK 70 X 20"; a panel 2800 by 2070 of mdf at 18 gives
				// "2800 X 2070   mdf 18", the panel material keeping its case.
				if (current.MainPart.Type == PartType.Beam)
				{
                    materialstr = current.MainPart.Length.ToString() + "   " + current.MainPart.Material.ToUpper() + " " + current.MainPart.Width.ToString() + " X " + current.MainPart.Heigth.ToString();
				}
                else
				{
                    materialstr = current.MainPart.Length.ToString() + " X " + current.MainPart.Width.ToString() + "   " + current.MainPart.Material + " " + current.MainPart.Heigth.ToString();
				}
                // Plans with the same key add their sheet count, total and waste into one row.
                Statistic statistic = list.Find((Statistic st) => st.Material == materialstr);
				// Surfaces are per sheet, so they are multiplied by the sheet count. Example:
				// 3 sheets with TotalSurface 5.95 and WasteSurface 0.70 give Total 17.85 and
				// TotalWaste 2.10. Beams count their length in metres, as the cutting plan does:
				// 3 bars of 5400 give 16.2 m, and the waste is that times the waste percentage.
				decimal total = current.Info.TotalSurface * current.Info.Quantity;
				decimal waste = current.Info.WasteSurface * current.Info.Quantity;
				if (current.MainPart.Type == PartType.Beam)
				{
					total = (decimal)current.Info.Quantity * (decimal)current.MainPart.Length / 1000m;
					waste = total / 100 * current.Info.WastePercentage;
				}
				if (statistic == null)
				{
					statistic = new Statistic();
					statistic.Type = current.MainPart.Type;
					statistic.Quantity = current.Info.Quantity;
                    statistic.Material = materialstr;
					statistic.Total = total;
					statistic.TotalWaste += waste;
					list.Add(statistic);
				}
				else
				{
					statistic.Quantity += current.Info.Quantity;
					statistic.Total += total;
					statistic.TotalWaste += waste;
				}
				// The waste percentage is TotalWaste over one hundredth of Total. Example: Total
				// 17.85 and TotalWaste 2.10 give 2.10 / 0.1785 = 11.76 %.
				statistic.Wastepercentage = statistic.Total / 100m;
				statistic.Wastepercentage = statistic.TotalWaste / statistic.Wastepercentage;
				// The list view is cleared and refilled from every group after each plan, so after
				// the loop it shows all groups; with no plans the loop body never runs and the
				// earlier rows stay.
				this.listView2.Items.Clear();
				foreach (Statistic current2 in list)
				{
					ListViewItem listViewItem = new ListViewItem();
					listViewItem.Text = current2.Quantity.ToString();
					listViewItem.SubItems.Add(current2.Material);
					// Beams are shown in metres, panels in square metres.
					if (current2.Type == PartType.Beam)
					{
						listViewItem.SubItems.Add(current2.Wastepercentage.ToString("0.00") + "%");
						listViewItem.SubItems.Add(current2.Total.ToString("0.00") + " m.");
						listViewItem.SubItems.Add(current2.TotalWaste.ToString("0.00") + " m.");
					}
					else
					{
						listViewItem.SubItems.Add(current2.Wastepercentage.ToString("0.00") + " %.");
						listViewItem.SubItems.Add(current2.Total.ToString("0.00") + " m2.");
						listViewItem.SubItems.Add(current2.TotalWaste.ToString("0.00") + " m2.");
					}
					this.listView2.Items.Add(listViewItem);
				}
			}
		}

		/// <summary>
		/// Posts the error to the UI thread with BeginInvoke, which is needed when the engine
		/// raises it off that thread, because WinForms controls may only be changed on the thread
		/// that created them.
		/// </summary>
		protected void LoopDoneError(VelveRenException e)
		{
			base.BeginInvoke(new frmOptimizeOrder.LDDoneError(this.LDoneError), new object[]
			{
				e
			});
		}

		/// <summary>
		/// Puts a warning line (image 2) at the top of the status list, with a resource text chosen
		/// by the error ID; an unknown ID, or 30000 without the unknown-material type, adds no
		/// line. Either way a set worker thread is aborted and the run is marked cancelled.
		/// </summary>
		public void LDoneError(VelveRenException e)
		{
			switch (e.ID)
			{
			case 10000:
                    this.listView1.Items.Insert(0, new ListViewItem(this.rm.GetString("ERROR_NO_PARTS", this.culture), 2));
				break;
			case 20000:
                    this.listView1.Items.Insert(0, new ListViewItem(this.rm.GetString("ERROR_NO_ITEMS", this.culture), 2));
				break;
			case 30000:
	            if (e is UnKnownMaterialExeption)
	            {
		            UnKnownMaterialExeption unKnownMaterialExeption = (UnKnownMaterialExeption)e;
		            string text;
		            text = this.rm.GetString("ERROR_UNABLE_TO_CALC_MATERIAL", this.culture);
		            // The material name is filled into the resource text through string.Format.
		            text = string.Format(text, unKnownMaterialExeption.Material);
		            this.listView1.Items.Insert(0, new ListViewItem(text, 2));
	            }
			    break;
			case 80000:
			    this.listView1.Items.Insert(0, new ListViewItem(this.rm.GetString("ERROR_LIC_CHECKLICENCE", this.culture), 2));
				break;
			}
			if (this.trd != null)
			{
				this.trd.Abort();
			}
			this.m_cancelCalculation = true;
		}

		public void Error(VelveRenException e)
		{
			this.LoopDoneError(e);
		}

		protected void LoopDoneHandler(int progress, string description)
		{
			base.BeginInvoke(new frmOptimizeOrder.LDHandler(this.LDoneHandler), new object[]
			{
				progress,
				description
			});
		}

		public void LDoneHandler(int progress, string description)
		{
		}

		public void Progress(int progress, string description)
		{
			this.LoopDoneHandler(progress, description);
		}

		/// <summary>
		/// Attached directly to the engine's MaterialStart and MaterialEnd events; each description
		/// becomes a status line without an icon, added on the UI thread.
		/// </summary>
		protected void MatStatHandler(string description)
		{
			base.BeginInvoke(new frmOptimizeOrder.MaterialHandler(this.MSHandler), new object[]
			{
				description
			});
		}

		public void MaterialStatus(string description)
		{
			this.MatStatHandler(description);
		}

		public void MSHandler(string description)
		{
			this.listView1.Items.Insert(0, new ListViewItem(description));
		}

		/// <summary>
		/// Engine Start handler: clears the end-of-calculation flag and posts a zero progress
		/// report.
		/// </summary>
		public void Start(object sender, EventArgs e)
		{
			this.m_endCalcPosted = false;
			this.Progress(0, "");
		}

		/// <summary>
		/// Prepares a blank order: the number field becomes editable and empty, and the vendor
		/// items are replaced by every item of the main form's view model, without the material
		/// filter that LoadItemsToCalculation applies.
		/// </summary>
		public void NewJob()
		{
			textBoxNo.ReadOnly = false;
			OptimizeCenter.JobInfo.No = string.Empty;
			OptimizeCenter.VendorItems.DeleteAll();
            foreach (WorkSheetItem workSheetItem in this.MainForm.vm.Items)
			{
				OptimizeCenter.VendorItems.Add(workSheetItem);
			}
		}

		public void OptimizeDone(EventArgs e)
		{
		}

		/// <summary>
		/// Accepts "1" or "true" in any case; anything else gives false, and so does null, through
		/// the caught exception. The culture is not used.
		/// </summary>
		public bool StrToBool(string value, CultureInfo ci)
		{
			bool result = false;
			try
			{
				result = (value.ToLower() == "1" || value.ToLower() == "true");
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Converts through decimal so service values with a fraction still parse, and the cast
		/// truncates toward zero. Example with en-US: "12.0" gives 12, "12.9" gives 12, "-3.5"
		/// gives -3. An empty string throws FormatException.
		/// </summary>
		public int StrToInt(string value, CultureInfo ci)
		{
			return (int)Convert.ToDecimal(value, ci);
		}

		public decimal StrToDec(string value, CultureInfo ci)
		{
			return Convert.ToDecimal(value, ci);
		}

		/// <summary>
		/// Returns the child element's text, or an empty string when the child is missing, since
		/// Element then returns null and reading Value throws.
		/// </summary>
		public string ReadValue(XElement e, string name)
		{
			string result;
			try
			{
				result = e.Element(name).Value;
			}
			catch
			{
				result = string.Empty;
			}
			return result;
		}

		/// <summary>
		/// Builds a client for the Url setting with message, buffer and array limits of 20,000,000,
		/// far above the binding's 65,536-byte default message size, so large orders and result
		/// sets fit.
		/// </summary>
		public FreeOptimizeSoapClient CreateClient()
		{
			BasicHttpBinding binding = new BasicHttpBinding
			{
				MaxBufferSize = 20000000,
				MaxReceivedMessageSize = 20000000L,
				ReaderQuotas = { MaxArrayLength = 20000000 }
			};
			EndpointAddress address = new EndpointAddress(Settings.Default.Url);
			FreeOptimizeSoapClient result = new FreeOptimizeSoapClient(binding, address);
			// The proxy becomes WebRequest.DefaultWebProxy, which the binding uses by default, so
			// it also applies to every later web request in the process; true bypasses it for
			// local addresses.
			if (Settings.Default.useproxy)
			{
				WebProxy proxy = new WebProxy(Settings.Default.proxyaddress, true);
                proxy.Credentials = new NetworkCredential(Settings.Default.proxyuser, Settings.Default.proxypass, Settings.Default.proxydomain);
                WebRequest.DefaultWebProxy = proxy;
			}
			return result;
		}

		/// <summary>
		/// Replaces the engine with a new one and fills it from the service's order XML
		/// (resp/order), keyed by session, account and order number. Any failure while reading is
		/// swallowed, leaving what was filled so far; bindings, statistics and results are
		/// refreshed either way.
		/// </summary>
		public override void OpenFile(string Filename, bool newdoc)
		{
            frmMain frmMain = (frmMain)base.MdiParent;
			this.OptimizeCenter = new OptimizeEngine();
			try
			{
				FreeOptimizeSoapClient freeOptimizeSoapClient = this.CreateClient();
                string data = freeOptimizeSoapClient.GetOrder(this.MainForm.sesionid, Settings.Default.AccountNo, Filename);
				XDocument xDocument = XDocument.Parse(data);
				XElement xElement = xDocument.Element("resp").Element("order");
				OptimizeJobInfo jobInfo = new OptimizeJobInfo
				{
					No = xElement.Element("documentno").Value,
					JobNo = xElement.Element("documentno").Value
				};

                // The order is added to the main form's order list; the project list is reloaded
                // only when AddOrder returns true.
                if (this.MainForm.vm.AddOrder(new OBNENOR.Model.Order()
                {
                    documentno = jobInfo.No.ToUpper(),
                    description = xElement.Element("description").Value,
                    calculationdate = DateTime.Parse(xElement.Element("calculationdate").Value)
                }))
				{
                    this.MainForm.loadProjectFiles();
				}
				jobInfo.CustomerNo = xElement.Element("customerno").Value;
				jobInfo.Name = xElement.Element("name").Value;
				jobInfo.Address = xElement.Element("address").Value;
				jobInfo.PostCode = xElement.Element("postcode").Value;
				jobInfo.City = xElement.Element("city").Value;
				jobInfo.EMail = xElement.Element("email").Value;
				jobInfo.Description = xElement.Element("description").Value;
				jobInfo.Refrance = xElement.Element("refrance").Value;
				this.OptimizeCenter.JobInfo = jobInfo;
				// Service numbers use en-US formatting, with a point as decimal separator,
				// whatever the user's culture.
				CultureInfo ci = new CultureInfo("en-US");
				OptimizeSetup panelSetup = default(OptimizeSetup);
				panelSetup.Type = PartType.Panel;
				this.OptimizeCenter.PanelSetup = panelSetup;
				panelSetup.SawWidth = this.StrToInt(xElement.Element("cutwidth").Value, ci);
				// Setting a control can raise its ValueChanged handler, which writes the same
				// value into the engine setup. A value above a control's Maximum (1000 for saw
				// width and margin) throws and ends the load through the outer catch.
				this.nudSawWidthPanel.Value = panelSetup.SawWidth;
				panelSetup.Margin = this.StrToInt(xElement.Element("marigin").Value, ci);
				this.nudMarginPanel.Value = panelSetup.Margin;
				panelSetup.MinWasteLength = this.StrToInt(xElement.Element("minwastelength").Value, ci);
				this.nudWasteLengthPanel.Value = panelSetup.MinWasteLength;
				panelSetup.MinWasteWidth = this.StrToInt(xElement.Element("minwastewidth").Value, ci);
				this.nudWasteWidthPanel.Value = panelSetup.MinWasteWidth;
				panelSetup.FirstCut = (Directions)this.StrToInt(xElement.Element("firstcut").Value, ci);
				// The combo index follows the Directions value: None 0, Horizontal 1, Vertical 2;
				// any other value leaves the combo as it was.
				switch (panelSetup.FirstCut)
				{
				case Directions.None:
					this.cmbxFirstCutPanel.SelectedIndex = 0;
					break;
				case Directions.Horizontal:
					this.cmbxFirstCutPanel.SelectedIndex = 1;
					break;
				case Directions.Vertical:
					this.cmbxFirstCutPanel.SelectedIndex = 2;
					break;
				}
				panelSetup.CutDirection = (Directions)this.StrToInt(xElement.Element("cutdirection").Value, ci);
				switch (panelSetup.CutDirection)
				{
				case Directions.None:
					this.cmbxCutDirectionPanel.SelectedIndex = 0;
					break;
				case Directions.Horizontal:
					this.cmbxCutDirectionPanel.SelectedIndex = 1;
					break;
				case Directions.Vertical:
					this.cmbxCutDirectionPanel.SelectedIndex = 2;
					break;
				}
				OptimizeSetup lengthSetup = default(OptimizeSetup);
				lengthSetup.Type = PartType.Beam;
				this.OptimizeCenter.LengthSetup = lengthSetup;
				lengthSetup.SawWidth = this.StrToInt(xElement.Element("cutwidthlength").Value, ci);
				this.nudSawWidthLength.Value = lengthSetup.SawWidth;
				lengthSetup.Margin = this.StrToInt(xElement.Element("mariginlength").Value, ci);
				this.nudMariginLength.Value = lengthSetup.Margin;
				lengthSetup.MinWasteLength = this.StrToInt(xElement.Element("minwastelengthlength").Value, ci);
				this.nudWasteLengthLength.Value = lengthSetup.MinWasteLength;
				foreach (XElement current in xElement.Elements("elements").Elements("element"))
				{
					Element element = new Element();
					element.Type = (PartType)this.StrToInt(current.Element("type").Value, ci);
					element.Quantity =this.StrToInt(current.Element("quantity").Value, ci);
					element.Length = this.StrToInt(current.Element("length").Value, ci);
					element.Width = this.StrToInt(current.Element("width").Value, ci);
					element.Heigth = this.StrToInt(current.Element("height").Value, ci);
					element.Material = current.Element("material").Value;
					element.Description = current.Element("description").Value;
					element.Structure = Directions.None;
                    // The structure text is Dutch and compared in upper case: GEEN, HORIZONTAAL,
                    // VERTICAAL; any other text stays None.
                    if (current.Element("structure").Value.ToUpper() == "GEEN")
					{
						element.Structure = Directions.None;
					}
					if (current.Element("structure").Value.ToUpper() == "HORIZONTAAL")
					{
						element.Structure = Directions.Horizontal;
					}
					if (current.Element("structure").Value.ToUpper() == "VERTICAAL")
					{
						element.Structure = Directions.Vertical;
					}
					element.L1 = current.Element("l1").Value;
					element.L2 = current.Element("l2").Value;
					element.W1 = current.Element("w1").Value;
					element.W2 = current.Element("w2").Value;
					// Each part's material is added to the view model's lists so the grid combos
					// can show it. Example: panel material "mdf" at height 18 gives "MDF 18"; beam
					// "oak" 20 high and 70 wide gives "OAK 20 X 70".
					switch (element.Type)
					{
					case PartType.Panel:
						if (element.Material != string.Empty && element.Heigth > 0m)
						{
							string newvalue = element.Material + " " + element.Heigth.ToString();
							newvalue = newvalue.ToUpper();
							this.MainForm.vm.AddPanelMaterial(newvalue);
						}
						break;
                    case PartType.Beam:
						if (element.Material != string.Empty && element.Heigth > 0m && element.Width > 0)
						{
							string newvalue = element.Material + " " + element.Heigth.ToString() + " x " + element.Width.ToString();
							newvalue = newvalue.ToUpper();
							this.MainForm.vm.AddLengthMaterial(newvalue);
						}
						break;
					}
					// Beams never carry a structure direction.
					if (element.Type == PartType.Beam)
					{
						element.Structure = Directions.None;
						OptimizeCenter.LengthParts.Items.Add(element);
					}
					else
					{
						OptimizeCenter.PanelParts.Items.Add(element);
					}
				}
				// Purchasable items replace the engine's vendor list. A missing numeric child
				// reads as an empty string, which StrToInt rejects with FormatException, ending
				// the load through the outer catch.
				OptimizeCenter.VendorItems.Items.Clear();
				foreach (XElement current in xElement.Elements("items").Elements("item"))
				{
					WorkSheetItem workSheetItem = new WorkSheetItem();
					workSheetItem.Type = (PartType)this.StrToInt(this.ReadValue(current, "type"), ci);
					workSheetItem.Quantity = this.StrToInt(this.ReadValue(current, "quantity"), ci);
					workSheetItem.Length = this.StrToInt(this.ReadValue(current, "length"), ci);
					workSheetItem.Width = this.StrToInt(this.ReadValue(current, "width"), ci);
					workSheetItem.Heigth = this.StrToInt(this.ReadValue(current, "height"), ci);
					workSheetItem.Material = this.ReadValue(current, "material");
					workSheetItem.Description = this.ReadValue(current, "description");
					workSheetItem.UnitPrice = this.StrToDec(this.ReadValue(current, "unitprice"), ci);
					workSheetItem.ItemNo = this.ReadValue(current, "itemno");
					workSheetItem.Vendorno = this.ReadValue(current, "vendorno");
					workSheetItem.Structure = (Directions)this.StrToInt(this.ReadValue(current, "structure"), ci);
					if (workSheetItem.Type == PartType.Beam)
					{
						workSheetItem.Structure = Directions.None;
					}
					OptimizeCenter.VendorItems.Items.Add(workSheetItem);
				}
				// Stock items go into VendorItems, not StockItems, flagged Waste; OptimizeOrder
				// and the reload menu remove only non-waste items, so these survive an item
				// reload.
				OptimizeCenter.StockItems.Items.Clear();
				foreach (XElement current in xElement.Elements("stockitems").Elements("stockitem"))
				{
					WorkSheetItem workSheetItem2 = new WorkSheetItem();
					workSheetItem2.Type = (PartType)this.StrToInt(this.ReadValue(current, "type"), ci);
					workSheetItem2.Quantity = this.StrToInt(this.ReadValue(current, "quantity"), ci);
					workSheetItem2.Length = this.StrToInt(this.ReadValue(current, "length"), ci);
					workSheetItem2.Width = this.StrToInt(this.ReadValue(current, "width"), ci);
					workSheetItem2.Heigth = this.StrToInt(this.ReadValue(current, "height"), ci);
					workSheetItem2.Material = this.ReadValue(current, "material");
					workSheetItem2.Description = this.ReadValue(current, "description");
					workSheetItem2.UnitPrice = this.StrToDec(this.ReadValue(current, "unitprice"), ci);
					workSheetItem2.Structure = (Directions)this.StrToInt(this.ReadValue(current, "structure"), ci);
					workSheetItem2.ItemNo = this.ReadValue(current, "itemno");
					if (workSheetItem2.Type == PartType.Beam)
					{
						workSheetItem2.Structure = Directions.None;
					}
					workSheetItem2.Waste = true;
					OptimizeCenter.VendorItems.Items.Add(workSheetItem2);
				}
			}
			catch
			{
			}
            // Rebinding is needed because OptimizeCenter now refers to the new engine.
            this.materialsBindingSource.DataSource = frmMain.m_materials;
            this.optimizeJobInfoBindingSource.DataSource = this.OptimizeCenter.JobInfo;
            this.bindingLengthMaterials.DataSource = frmMain.vm.LengthMaterial;
            this.bindingPanelMaterial.DataSource = frmMain.vm.PanelMaterial;
			UpdateOptimizeCenter(newdoc);
			GetResults();
			this.OptimizeCenter.Changed = false;
		}

		/// <summary>
		/// Points every binding source at the current engine and the main form's lists, refreshes
		/// the statistics and opens the length tab when the order has only length parts. Changed is
		/// cleared last because rebinding can raise CurrentChanged, whose handlers set it.
		/// </summary>
		public void UpdateOptimizeCenter(bool newdoc)
		{
		    materialsBindingSource.DataSource = MainForm.m_materials;
		    optimizeJobInfoBindingSource.DataSource = OptimizeCenter.JobInfo;
		    bindingLengthMaterials.DataSource = MainForm.vm.LengthMaterial;
		    bindingPanelMaterial.DataSource = MainForm.vm.PanelMaterial;
		    partsBindingSource.DataSource = OptimizeCenter.PanelParts;
		    bindingLengthParts.DataSource = OptimizeCenter.LengthParts;
		    UpdateStats();
		    OptimizeCenter.Changed = false;
		    optimizeJobInfoBindingSource.DataSource = OptimizeCenter.JobInfo;
		    optimizeJobInfoBindingSource.ResetCurrentItem();
		    if (OptimizeCenter.PanelParts.Items.Count == 0 && OptimizeCenter.LengthParts.Items.Count != 0)
		    {
		        tbcParts.SelectedTab = tabPage5;
		    }
		    OptimizeCenter.Changed = false;
		}

		/// <summary>
		/// Copies the setting controls into the panel and length setups, serializes the engine with
		/// SaveOrder and sends the XML to the service under the session and account. DoEvents lets
		/// the status line paint before the blocking call; service exceptions reach the caller.
		/// </summary>
		public override void Save()
		{
			this.client = CreateClient();
			this.CurrSetup = this.OptimizeCenter.PanelSetup;
			this.CurrSetup.Type = PartType.Panel;
			this.CurrSetup.SawWidth = (int)this.nudSawWidthPanel.Value;
			this.CurrSetup.Margin = (int)this.nudMarginPanel.Value;
			// Combo indexes map to Directions as OpenFile sets them: 0 None, 1 Horizontal, 2
			// Vertical; no selection (-1) keeps the stored value.
			if (this.cmbxFirstCutPanel.SelectedIndex == 0)
			{
				this.CurrSetup.FirstCut = Directions.None;
			}
			if (this.cmbxFirstCutPanel.SelectedIndex == 1)
			{
				this.CurrSetup.FirstCut = Directions.Horizontal;
			}
			if (this.cmbxFirstCutPanel.SelectedIndex == 2)
			{
				this.CurrSetup.FirstCut = Directions.Vertical;
			}
			if (this.cmbxCutDirectionPanel.SelectedIndex == 0)
			{
				this.CurrSetup.CutDirection = Directions.None;
			}
			if (this.cmbxCutDirectionPanel.SelectedIndex == 1)
			{
				this.CurrSetup.CutDirection = Directions.Horizontal;
			}
			if (this.cmbxCutDirectionPanel.SelectedIndex == 2)
			{
				this.CurrSetup.CutDirection = Directions.Vertical;
			}
			this.CurrSetup.MinWasteLength = (int)this.nudWasteLengthPanel.Value;
			this.CurrSetup.MinWasteWidth = (int)this.nudWasteWidthPanel.Value;
			this.OptimizeCenter.PanelSetup = this.CurrSetup;
			// The length setup only gets saw width, margin and minimum waste length; its other
			// fields keep their stored values.
			this.CurrSetup = this.OptimizeCenter.LengthSetup;
			this.CurrSetup.Type = PartType.Beam;
			this.CurrSetup.SawWidth = (int)this.nudSawWidthLength.Value;
			this.CurrSetup.Margin = (int)this.nudMariginLength.Value;
			this.CurrSetup.MinWasteLength = (int)this.nudWasteLengthLength.Value;
			this.OptimizeCenter.LengthSetup = this.CurrSetup;
			XmlDocument xmlDocument = OptimizeCenter.SaveOrder();
			listView1.Items.Insert(0, new ListViewItem(rm.GetString("STATUS_SendingOrder", culture), 3));
			Application.DoEvents();
			client.SaveOrder(MainForm.sesionid, Settings.Default.AccountNo, xmlDocument.OuterXml);
			Application.DoEvents();
			OptimizeCenter.Changed = false;
		}

		private void SaveAs()
		{
		}

		/// <summary>
		/// Saves the order, then writes a template from the file named by FormInfo.
		/// </summary>
		public void SaveTemplate(string AFilename)
		{
			this.Save();
			this.SaveTemplate(FormInfo, AFilename);
		}

		/// <summary>
		/// Writes an engine read from source to dest with parts, results, info, job info and main
		/// jobs emptied, while the rest, such as setups and vendor items, is kept. Any failure,
		/// such as an unreadable source, is ignored, and then no template may be written.
		/// </summary>
		public void SaveTemplate(string source, string dest)
		{
			try
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(OptimizeEngine));
				TextReader textReader = new StreamReader(source);
				OptimizeEngine optimizeEngine = (OptimizeEngine)xmlSerializer.Deserialize(textReader);
				textReader.Close();
				optimizeEngine.PanelParts.Items.Clear();
				optimizeEngine.LengthParts.Items.Clear();
				optimizeEngine.Info.Init();
				optimizeEngine.Results.Items.Clear();
				optimizeEngine.JobInfo.Init();
				optimizeEngine.MainJobs.Items.Clear();
				TextWriter textWriter = new StreamWriter(dest);
				xmlSerializer.Serialize(textWriter, optimizeEngine);
				textWriter.Close();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes the engine to a local file and clears Changed so closing does not ask to save.
		/// </summary>
		public void CloseJob(string Filename)
		{
			OptimizeCenter.SaveToFile(Filename);
			OptimizeCenter.Changed = false;
		}

		private void btnJob_Click(object sender, EventArgs e)
		{
			this.cmsJob.Show(this, this.btnJob.Left, this.btnJob.Bottom);
		}

		private void button6_Click(object sender, EventArgs e)
		{
			this.OptimizeCenter.LoadMultipleSetups(true);
		}

		private void InitTreeView()
		{
		}

		/// <summary>
		/// The dialog edits a duplicate of the vendor items; only OK replaces the engine's list,
		/// with a duplicate of the edited one, so Cancel leaves the order untouched.
		/// </summary>
		private void tsmiItems_Click(object sender, EventArgs e)
		{
			frmDefaultItems frmDefaultItems = new frmDefaultItems();
			frmDefaultItems.MainForm = this.MainForm;
			frmDefaultItems.Engine = this.OptimizeCenter;
			frmDefaultItems._StockItems = this._StockItems;
			frmDefaultItems.VendorItems = this.OptimizeCenter.VendorItems.Duplicate();
			if (frmDefaultItems.ShowDialog() == DialogResult.OK)
			{
				this.OptimizeCenter.VendorItems.DeleteAll();
				this.OptimizeCenter.VendorItems = frmDefaultItems.VendorItems.Duplicate();
			}
		}

		/// <summary>
		/// Stores the window state. A minimized window is stored as Normal, so the next order does
		/// not open minimized.
		/// </summary>
		private void frmOptimizeOrder_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (WindowState == FormWindowState.Maximized)
			{
				Settings.Default.ChildWinState = FormWindowState.Maximized;
			}
			if (base.WindowState == FormWindowState.Normal)
			{
				Settings.Default.ChildWinState = FormWindowState.Normal;
				Settings.Default.frmProjectLocation = base.Location;
				Settings.Default.frmProjectSize = base.Size;
			}
			if (base.WindowState == FormWindowState.Minimized)
			{
				Settings.Default.ChildWinState = FormWindowState.Normal;
			}
			Settings.Default.Save();
		}

		private void cuttingPlanToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.OpenCuttingPlan();
		}

		/// <summary>
		/// Copies the print settings into the engine's DrawSetup and opens the cutting plan as an
		/// MDI child sharing this engine; Owner lets FormClosing close it together with this order.
		/// </summary>
		private void OpenCuttingPlan()
		{
			DrawSetup drawSetup = default(DrawSetup);
			drawSetup.HideWaste = Settings.Default.PrintNoWasteMaterial;
			drawSetup.HideWasteDescriptions = Settings.Default.PrintNoWasteMaterialDescription;
			drawSetup.HidePartsDescriptions = Settings.Default.PrintNoPartsDescriptions;
			drawSetup.HidePartsGraphics = Settings.Default.PrintNoWasteGraphics;
			OptimizeCenter.DrawSetup = drawSetup;
			frmCuttingPlan frmCuttingPlan = new frmCuttingPlan();
			frmCuttingPlan.Owner = this;
			frmCuttingPlan.MdiParent = MdiParent;
			frmCuttingPlan.MainForm = MainForm;
			frmCuttingPlan.OptimizeCenter = OptimizeCenter;
			frmCuttingPlan.Show();
		}

		/// <summary>
		/// Lays out the form with 12-pixel margins: a 300-wide settings tab control on the left
		/// above the status panel, the parts tabs filling the rest and the three buttons
		/// right-aligned under the parts. Example at a 737 by 560 client with a 127-high status
		/// panel and 75 by 23 buttons: settings height 560-24-127-12-12 = 385, parts 401 by 501,
		/// print button at x 650.
		/// </summary>
		public override void reposControls()
		{
			Point location = default(Point);
			Size size = default(Size);
			location.X = 12;
			location.Y = 12;
			this.tabControl.Location = location;
			size.Width = 300;
			size.Height = base.ClientSize.Height - 24 - this.panelStatus.Height - 12 - 12;
			this.tabControl.Size = size;
			location.X = 12;
			// ClientRectangle is in the control's own coordinates, so Bottom is the tab control's
			// height: 385 in the example, putting the status panel at y 409.
			location.Y = this.tabControl.ClientRectangle.Bottom + 24;
			size.Width = this.tabControl.Width;
			size.Height = this.panelStatus.Height;
			this.panelStatus.Location = location;
			this.panelStatus.Size = size;
			size.Width = base.ClientSize.Width - 12 - this.tabControl.Width - 12 - 12;
			size.Height = base.ClientSize.Height - 12 - 12 - 12 - this.buttonPrint.Height;
			location.X = 12 + this.tabControl.Width + 12;
			location.Y = 12;
			this.tbcParts.Location = location;
			this.tbcParts.Size = size;
			location.X = base.ClientRectangle.Width - 12 - this.buttonPrint.Width;
			// Same rule for the buttons: the parts height 501 plus 24 puts them at y 525 in the
			// example.
			location.Y = this.tbcParts.ClientRectangle.Bottom + 24;
			this.buttonPrint.Location = location;
			location.X = this.buttonPrint.Left - 12 - this.buttonFunctions.Width;
			this.buttonFunctions.Location = location;
			location.X = this.buttonFunctions.Left - 12 - this.btnJob.Width;
			this.btnJob.Location = location;
		}

		/// <summary>
		/// Uses the same print settings as the cutting plan, then shows the report dialog modally
		/// and disposes it.
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			DrawSetup drawSetup = default(DrawSetup);
			drawSetup.HideWaste = Settings.Default.PrintNoWasteMaterial;
			drawSetup.HideWasteDescriptions = Settings.Default.PrintNoWasteMaterialDescription;
			drawSetup.HidePartsDescriptions = Settings.Default.PrintNoPartsDescriptions;
			drawSetup.HidePartsGraphics = Settings.Default.PrintNoWasteGraphics;
			OptimizeCenter.DrawSetup = drawSetup;
			frmPrintDialog frmPrintDialog = new frmPrintDialog();
			frmMain frmMain = (frmMain)base.MdiParent;
			frmPrintDialog.m_main = frmMain;
			frmPrintDialog.LoadDefaultReports();
			frmPrintDialog.LoadDefaultReports(OptimizeCenter);
			frmPrintDialog.ShowDialog();
			frmPrintDialog.Dispose();
		}

		/// <summary>
		/// Collapses the results into one list of main sheets with their plan counts through
		/// IncrementMe and opens the proposition form on it.
		/// </summary>
		private void itemPropositionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			WorkSheets workSheets = new WorkSheets();
			foreach (OptimizeBuffer current in OptimizeCenter.Results.Items)
			{
				WorkSheetItem workSheetItem = current.MainPart.Duplicate();
				workSheetItem.Quantity = current.Info.Quantity;
				workSheets.IncrementMe(workSheetItem, current.Info.Quantity);
			}
			frmItemProposition frmItemProposition = new frmItemProposition();
			frmItemProposition.Owner = this;
			frmItemProposition.MdiParent = this.MdiParent;
			frmItemProposition.MainForm = MainForm;
			frmItemProposition.CompressedParts = workSheets;
			frmItemProposition.Show();
		}

		private void sortPartsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string caption = this.rm.GetString("DLG_CAPTION", this.culture);
			// OK sorts the panel parts only; length parts keep their order.
			if (MessageBox.Show("Would you like to sort the parts?", caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
			{
				this.OptimizeCenter.PanelParts.Sort();
			}
		}

		private void buttonFunctions_Click(object sender, EventArgs e)
		{
			this.cmsFunctions.Show(this, this.buttonFunctions.Left, this.buttonFunctions.Bottom);
		}

		/// <summary>
		/// After confirmation, removes every vendor item not flagged Waste and reloads panel and
		/// beam items from the view model. Items are collected first and removed afterwards, since
		/// the list cannot change while it is enumerated.
		/// </summary>
		private void loadItemsToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			string message = this.rm.GetString("CONFIRM_RELOADITEMS", this.culture);
			if (MessageDialog.Confirm(message, true, new string[0]))
			{
				List<WorkSheetItem> list = new List<WorkSheetItem>();
				for (int i = 0; i < this.OptimizeCenter.VendorItems.Items.Count; i++)
				{
					if (!this.OptimizeCenter.VendorItems.Items[i].Waste)
					{
						list.Add(this.OptimizeCenter.VendorItems.Items[i]);
					}
				}
				foreach (WorkSheetItem current in list)
				{
					this.OptimizeCenter.VendorItems.Items.Remove(current);
				}
                this.LoadItemsToCalculation(PartType.Panel, false, this.MainForm.vm.Items);
                this.LoadItemsToCalculation(PartType.Beam, false, this.MainForm.vm.Items);
			}
		}

		/// <summary>
		/// Adds a duplicate of each item that is not blocked and whose MaterialRef the part list of
		/// the given type reports as available, with Waste set as given. Example: with only panel
		/// parts, beam items are skipped unless LengthParts reports their material.
		/// </summary>
		private void LoadItemsToCalculation(PartType type, bool waste, ObservableCollection<WorkSheetItem> Items)
		{
			foreach (WorkSheetItem workSheetItem in Items)
			{
				Elements elements = null;
				switch (type)
				{
				case PartType.Panel:
					elements = this.OptimizeCenter.PanelParts;
					break;
				case PartType.Beam:
					elements = this.OptimizeCenter.LengthParts;
					break;
				}
				if (elements != null && elements.Availible(workSheetItem.MaterialRef()) && !workSheetItem.Bloked)
				{
					WorkSheetItem workSheetItem2 = workSheetItem.Duplicate();
					workSheetItem2.Waste = waste;
					this.OptimizeCenter.VendorItems.Add(workSheetItem2);
				}
			}
		}

        /// <summary>
        /// Same filter as the overload above, for a WorkSheets list.
        /// </summary>
        private void LoadItemsToCalculation(PartType type, bool waste, ref WorkSheets mainitems)
        {
            foreach (WorkSheetItem workSheetItem in mainitems.Items)
            {
                Elements elements = null;
                switch (type)
                {
                    case PartType.Panel:
                        elements = this.OptimizeCenter.PanelParts;
                        break;
                    case PartType.Beam:
                        elements = this.OptimizeCenter.LengthParts;
                        break;
                }
                if (elements != null && elements.Availible(workSheetItem.MaterialRef()) && !workSheetItem.Bloked)
                {
                    WorkSheetItem workSheetItem2 = workSheetItem.Duplicate();
                    workSheetItem2.Waste = waste;
                    this.OptimizeCenter.VendorItems.Add(workSheetItem2);
                }
            }
        }

		private void optimizeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.OptimizeOrder();
		}

		/// <summary>
		/// Asks for confirmation before optimizing.
		/// </summary>
		public void OptimizeOrder()
		{
			OptimizeOrder(true);
		}

		/// <summary>
		/// Calculates the order on the service. The order number is required. Purchased items are
		/// reloaded (unless assigned by hand), the order is saved to the service, Calculate runs,
		/// and then the results are loaded and the cutting plan is opened.
		/// </summary>
		public void OptimizeOrder(bool confirm)
		{
			// The engine gets the session and is reinitialized, then this form's handlers are
			// attached to its events, on every call.
			OptimizeCenter.Sessionid = MainForm.sesionid;
			OptimizeCenter.Init();
			OptimizeCenter.Start += Start;
			OptimizeCenter.Progress += Progress;
			OptimizeCenter.MaterialStart += MatStatHandler;
			OptimizeCenter.MaterialEnd += MatStatHandler;
			OptimizeCenter.Error += Error;

			// The order number keys every service call, so an empty one is flagged on the field
			// and nothing runs.
			if (textBoxNo.Text == "")
			{
				errorProvider.SetError(textBoxNo, rm.GetString("ERROR_EnterProjectNo", culture));
				return;
			}
			errorProvider.SetError(textBoxNo, "");
			// With confirm false the question is skipped.
			if (!confirm || MessageDialog.Confirm(rm.GetString("MSGDLG_Optimize_Project", culture), true, new string[0]))
			{
				ProcTime = DateTime.Now;
				listView1.Items.Clear();
				ListViewItem listViewItem = new ListViewItem(rm.GetString("STATUS_InitializingCalculation", culture), 3);
				listView1.Items.Insert(0, listViewItem);
				// Items assigned by hand (BlockAutoUpdateItems) are kept as they are.
				if (!OptimizeCenter.JobInfo.BlockAutoUpdateItems)
				{
					List<WorkSheetItem> list = new List<WorkSheetItem>();
					for (int i = 0; i < OptimizeCenter.VendorItems.Items.Count; i++)
					{
						if (!OptimizeCenter.VendorItems.Items[i].Waste)
						{
							list.Add(OptimizeCenter.VendorItems.Items[i]);
						}
					}
					foreach (WorkSheetItem current in list)
					{
						OptimizeCenter.VendorItems.Items.Remove(current);
					}
                    this.LoadItemsToCalculation(PartType.Panel, false, MainForm.vm.Items);
                    this.LoadItemsToCalculation(PartType.Beam, false, MainForm.vm.Items);
				}

				// An empty Url setting skips the service run; only the status lines are shown.
				if (Settings.Default.Url != string.Empty)
				{
				    try
				    {
				        m_cancelCalculation = false;
				        m_endCalcPosted = false;
				        listView1.Items.Insert(0, new ListViewItem(rm.GetString("STATUS_StartingService", culture), 3));
				        // Save uploads the current order first, because Calculate only receives
				        // the order number and works on the stored order.
				        Save();
				        bool hasEmptyParts = false;
				        foreach (Element element in OptimizeCenter.PanelParts.Items)
				        {
				            hasEmptyParts = (hasEmptyParts || element.Empty());
				        }
				        foreach (Element part in OptimizeCenter.LengthParts.Items)
				        {
				            hasEmptyParts = (hasEmptyParts || part.Empty());
				        }
				        // Warns when any part reports Empty(); the calculation continues after the
				        // dialog.
				        if (hasEmptyParts)
				        {
				            MessageBox.Show("Let op, Een of meer onderdelen zijn leeg! Deze worden niet berekend.", "Berekenen", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
				        }
				        client = CreateClient();
				        listView1.Items.Insert(0, new ListViewItem(rm.GetString("STATUS_Calculating", culture), 3));
				        Application.DoEvents();
				        try
				        {
				            // Calculate blocks the UI thread until the service answers; an error
				            // from it is shown through WSException.GetErrorMsg and skips loading
				            // results.
				            client.Calculate(MainForm.sesionid, Settings.Default.AccountNo, OptimizeCenter.JobInfo.No.ToUpper());
				            listView1.Items.Insert(0, new ListViewItem("Berekening afgerond!", 3));
				            Application.DoEvents();
				            GetResults();
				            if (OptimizeCenter.Results.Items.Count > -1)
				            {
				                OpenCuttingPlan();
				            }
				        }
				        catch (Exception ex)
				        {
				            MessageBox.Show(WSException.GetErrorMsg(ex.Message));
				        }
				    }
				    catch (SoapException)
				    {
				    }
				}
			}
		}

		/// <summary>
		/// Asks the service for the order's cutting plans and rebuilds the engine's results from
		/// resp/orderresult, numbering plans from 1 in document order. Results are cleared only
		/// after the reply parses; a later failure shows its message and keeps the plans read so
		/// far. Statistics are refreshed either way.
		/// </summary>
		public void GetResults()
		{
			try
			{
				listView1.Items.Insert(0, new ListViewItem("Gegevens ophalen!", 3));
				Application.DoEvents();
				client = CreateClient();
                string data = client.GetResults(MainForm.sesionid, Settings.Default.AccountNo, OptimizeCenter.JobInfo.No.ToUpper());
				var xDocument = XDocument.Parse(data);
				OptimizeCenter.Results.Items.Clear();
				CultureInfo ci = new CultureInfo("en-US");
				int planNo = 0;
				
				foreach (XElement current in xDocument.Element("resp").Elements("orderresult"))
				{
					planNo++;
					var optimizeBuffer = new OptimizeBuffer();
					OptimizeInfo optimizeInfo = default(OptimizeInfo);
					optimizeInfo.CuttingPlanNo = planNo;
					optimizeInfo.Quantity = this.StrToInt(current.Element("quantity").Value, ci);
					optimizeInfo.Material = current.Element("material").Value;
					optimizeInfo.SawWidth = this.StrToInt(current.Element("sawwidth").Value, ci);
					optimizeInfo.WasteSurface = this.StrToDec(current.Element("wastesurface").Value, ci);
					optimizeInfo.WastePercentage = this.StrToDec(current.Element("wastepercentage").Value, ci);
					optimizeInfo.CutLength = (float)this.StrToDec(current.Element("cutlength").Value, ci);
					optimizeInfo.TotalSurface = this.StrToDec(current.Element("totalsurface").Value, ci);
					optimizeInfo.Cuts = this.StrToInt(current.Element("cuts").Value, ci);
					WorkSheetItem workSheetItem = new WorkSheetItem();
					workSheetItem.Type = (PartType)this.StrToInt(current.Element("type").Value, ci);
					workSheetItem.Length = this.StrToInt(current.Element("length").Value, ci);
					workSheetItem.Heigth = this.StrToInt(current.Element("height").Value, ci);
					workSheetItem.Width = this.StrToInt(current.Element("width").Value, ci);
					workSheetItem.Material = optimizeInfo.Material;
					workSheetItem.Usage = (Usage)this.StrToInt(current.Element("usage").Value, ci);
					workSheetItem.Structure = (Directions)this.StrToInt(current.Element("structure").Value, ci);
					// Each plan keeps its sheet as MainPart and its figures in Info; the placed
					// parts follow from lines/orderresultline.
					optimizeBuffer.MainPart = workSheetItem;
					optimizeBuffer.Info = optimizeInfo;
					foreach (XElement current2 in current.Element("lines").Elements("orderresultline"))
					{
						Part part = new Part();
						part.Type = workSheetItem.Type;
						part.Length = this.StrToInt(current2.Element("length").Value, ci);
						part.Length = this.StrToInt(current2.Element("length").Value, ci);
						part.Heigth = this.StrToInt(current2.Element("height").Value, ci);
						part.Width = this.StrToInt(current2.Element("width").Value, ci);
						part.Top = this.StrToInt(current2.Element("top").Value, ci);
						part.Left = this.StrToInt(current2.Element("left").Value, ci);
						// Turned is true only for "1" or "true" in any case.
						part.Turned = this.StrToBool(current2.Element("turned").Value, ci);
						// The sheet's material, so FindPart matches the part to the ordered one.
						part.Material = workSheetItem.Material;
						if (part.Turned)
						{
							part.Turned = true;
						}
						else
						{
							part.Turned = part.Turned;
						}
						optimizeBuffer.CutMaterial.Items.Add(part);
					}
					OptimizeCenter.Results.Items.Add(optimizeBuffer);
				}
			}
			catch (Exception ex)
			{
                MessageBox.Show(ex.Message);
			}
			UpdateStats();
		}

		/// <summary>
		/// Reduces a service error to its first line without the SoapException prefix and shows it
		/// as a warning. Example: "System.Web.Services.Protocols.SoapException: Order unknown"
		/// followed by a line break and a stack trace becomes "Order unknown". A message that
		/// starts with a line break is kept whole.
		/// </summary>
		private void service_CalculateCompleted(object sender, AsyncCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				string message = e.Error.Message;
				message = message.Replace("System.Web.Services.Protocols.SoapException: ", "");
				int lineEnd = message.IndexOf('\n');
				if (lineEnd == 0)
				{
					lineEnd = message.Length;
				}
				if (lineEnd >= 0)
				{
					message = message.Substring(0, lineEnd);
				}
				this.listView1.Items.Insert(0, new ListViewItem(message, 2));
				this.m_cancelCalculation = true;
				return;
			}
			if (!this.m_cancelCalculation)
			{
			}
		}

		private void LoadResult()
		{
			try
			{
				this.m_cancelCalculation = false;
				this.m_endCalcPosted = false;
				this.listView1.Items.Insert(0, new ListViewItem(this.rm.GetString("STATUS_StartingService", this.culture), 3));
				CreateClient();
				this.OptimizeCenter.SaveOrder();
				this.listView1.Items.Insert(0, new ListViewItem(this.rm.GetString("STATUS_SendingOrder", this.culture), 3));
			}
			catch (SoapException)
			{
			}
		}

		/// <summary>
		/// With enabled fixed at true, this enables all edit controls and job actions and disables
		/// only the cancel item.
		/// </summary>
		private void SetControlStatus()
		{
			bool enabled = true;
			this.textBoxNo.Enabled = enabled;
			this.txtbxDescription.Enabled = enabled;
			this.textBoxCustomerNo.Enabled = enabled;
			this.txtbxName.Enabled = enabled;
			this.txtbxAddress.Enabled = enabled;
			this.txtbxPostCode.Enabled = enabled;
			this.txtbxCity.Enabled = enabled;
			this.dataGridView.Enabled = enabled;
			this.dgvLengthParts.Enabled = enabled;
			this.nudSawWidthLength.Enabled = enabled;
			this.nudMariginLength.Enabled = enabled;
			this.nudWasteLengthLength.Enabled = enabled;
			this.optimizeToolStripMenuItem.Enabled = enabled;
			this.cancelToolStripMenuItem1.Enabled = !enabled;
			this.ToolStripMenuItemCuttingPlan.Enabled = enabled;
			this.toolStripMenuItem7.Enabled = enabled;
			this.sideFinishingListToolStripMenuItem.Enabled = enabled;
			this.productionListToolStripMenuItem.Enabled = enabled;
			this.ToolStripMenuItemItemProposition.Enabled = enabled;
			this.ToolStripMenuItemloadItems.Enabled = enabled;
			this.calculateRequiredSideFinishingToolStripMenuItem.Enabled = enabled;
			this.ToolStripMenuItemloadItems.Enabled = enabled;
			this.importerenToolStripMenuItem.Enabled = enabled;
			this.buttonPrint.Enabled = enabled;
		}

		/// <summary>
		/// First asks whether to cancel a running worker thread, then, if the order changed,
		/// whether to save it to the service; Cancel on either keeps the window open.
		/// </summary>
		private void frmOptimizeOrder_FormClosing(object sender, FormClosingEventArgs e)
		{
			string caption = this.rm.GetString("DLG_CAPTION", this.culture);
			if (this.trd != null)
			{
				string cancelQuestion = this.rm.GetString("CONFIRM_CANCELCALCULATION", this.culture);
				if (MessageDialog.Confirm(cancelQuestion, true, new string[0]))
				{
					if (this.trd != null)
					{
						this.trd.Abort();
					}
					this.m_cancelCalculation = true;
					e.Cancel = false;
				}
				else
				{
					e.Cancel = true;
				}
			}
			else
			{
				e.Cancel = false;
			}
			// Yes calls Save, which uploads the order; a service exception there leaves this
			// handler.
			if (!e.Cancel && this.OptimizeCenter.Changed)
			{
				string saveQuestion = this.rm.GetString("CONFIRM_SAVE", this.culture);
				DialogResult dialogResult = MessageBox.Show(saveQuestion, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
				if (dialogResult == DialogResult.Yes)
				{
					this.Save();
					e.Cancel = false;
				}
				if (dialogResult == DialogResult.No)
				{
					e.Cancel = false;
				}
				if (dialogResult == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}
			// Child windows owned by this order are closed, and the layout of both grids is saved
			// for frmOptimizeOrder_Load, while this window still stands: Mono disposes a closed
			// child before its FormClosed.
			if (!e.Cancel)
			{
				frmMain frmMain = (frmMain)base.MdiParent;
				foreach (Form current in frmMain.MdiChildren)
				{
					if (current.Owner == this)
					{
						current.Close();
					}
				}
				try
				{
					ColumnSettings obj = new ColumnSettings();
					foreach (DataGridViewColumn current2 in this.dataGridView.Columns)
					{
						obj.Items.Add(new ColumnSetting(current2.Width, current2.Visible, "panel", current2.Name, current2.Index));
					}
					foreach (DataGridViewColumn current3 in this.dgvLengthParts.Columns)
					{
						obj.Items.Add(new ColumnSetting(current3.Width, current3.Visible, "length", current3.Name, current3.Index));
					}
					XmlSerializer xmlSerializer = new XmlSerializer(typeof(ColumnSettings));
					using (TextWriter textWriter = new StreamWriter(Application.StartupPath + "\\order_column_setup.xml"))
						xmlSerializer.Serialize(textWriter, obj);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Shows the engine's side finishing list in a non-modal child.
		/// </summary>
		private void sideFinishingListToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmSideFinishing frmSideFinishList = new frmSideFinishing();
			frmSideFinishList.MdiParent = this.MdiParent;
			frmSideFinishList.MainForm = MainForm;
			frmSideFinishList.sideFinishingListBindingSource.DataSource = this.OptimizeCenter.Finishing;
			frmSideFinishList.Show();
		}

		/// <summary>
		/// After confirmation, computes the side finishing; a VelveRenException is shown as a
		/// licence error and stops here. Descriptions are then read from the main form's side
		/// finishing list after Get finds each item number.
		/// </summary>
		private void calculateRequiredSideFinishingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string message = this.rm.GetString("CONFIRM_CALCSIDEFINISHING", this.culture);
			string text = this.rm.GetString("DLG_CAPTION", this.culture);
			if (MessageBox.Show(message, text, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
			{
				try
				{
					this.OptimizeCenter.CalcFinishing();
				}
				catch (VelveRenException)
				{
                    MessageBox.Show(this.rm.GetString("ERROR_LIC_CHECKLICENCE", this.culture), this.rm.GetString("DLG_CAPTION", this.culture), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				frmMain frmMain = (frmMain)base.MdiParent;
				foreach (SideFinishing current in this.OptimizeCenter.Finishing.Items)
				{
					if (frmMain.m_sidefinishings.Get(current.ItemNo))
					{
						current.Description = frmMain.m_sidefinishings.Description;
					}
				}
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			this.LookupProject();
		}

		/// <summary>
		/// Opens the project list in lookup mode over the main form's projects; OnLookupOK runs
		/// when the choice is confirmed.
		/// </summary>
		private void LookupProject()
		{
			frmProjectList frmProjectList = new frmProjectList();
			frmProjectList.MdiParent = this.MdiParent;
			frmProjectList.MainForm = MainForm;
			frmProjectList.FormClass = FormClass.Lookup;
            frmMain frmMain = (frmMain)MdiParent;
            frmProjectList.projectsBindingSource.DataSource = frmMain.m_projects;
			frmProjectList.OwnerForm = this;
			this.LookupForm = frmProjectList;
			frmProjectList.OnLookupOK += OnLookupOK;
			frmProjectList.Show();
		}

		/// <summary>
		/// Copies the chosen project's number, description, customer and address data into the job
		/// info and refreshes the bound text boxes.
		/// </summary>
		public void OnLookupOK()
		{
			if (this.LookupForm != null && this.LookupForm is frmProjectList)
			{
				frmProjectList frmProjectList = (frmProjectList)this.LookupForm;
				Project project = (Project)frmProjectList.projectsBindingSource.Current;
				this.OptimizeCenter.JobInfo.JobNo = project.No;
				this.OptimizeCenter.JobInfo.Description = project.Description;
				this.OptimizeCenter.JobInfo.CustomerNo = project.CustomerNo;
				this.OptimizeCenter.JobInfo.Name = project.Name;
				this.OptimizeCenter.JobInfo.Address = project.Address;
				this.OptimizeCenter.JobInfo.PostCode = project.PostCode;
				this.OptimizeCenter.JobInfo.City = project.City;
				this.optimizeJobInfoBindingSource.ResetCurrentItem();
			}
		}

		/// <summary>
		/// A length material typed or pasted that the combo lacks is registered through
		/// AddLengthMaterial and added to the column's items. The match is on the framework's
		/// message text, and every error ends in the local catch, so no error dialog appears.
		/// </summary>
		private void dgvLengthParts_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			try
			{
				if (e.Exception.Message == "DataGridViewComboBoxCell value is not valid.")
				{
					object value = this.dgvLengthParts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
					if (!((DataGridViewComboBoxColumn)this.dgvLengthParts.Columns[e.ColumnIndex]).Items.Contains(value))
					{
                        if (this.MainForm.vm.AddLengthMaterial((string)value))
						{
							((DataGridViewComboBoxColumn)this.dgvLengthParts.Columns[e.ColumnIndex]).Items.Add(value);
						}
					}
				}
				throw e.Exception;
			}
			catch (Exception)
			{
			}
		}

		private void tbcParts_Selecting(object sender, TabControlCancelEventArgs e)
		{
			if (this.tbcParts.SelectedTab == this.tabPage4)
			{
				this.SourceTable = this.partsBindingSource;
				return;
			}
			this.SourceTable = this.bindingLengthParts;
		}

		/// <summary>
		/// New length rows are beams with empty edge and colour fields; once two or more parts
		/// exist, the new row copies the last part's material reference. Example: with two parts,
		/// the third row takes the second one's reference.
		/// </summary>
		private void bindingLengthParts_AddingNew(object sender, AddingNewEventArgs e)
		{
			Element element = new Element();
			element.Type = PartType.Beam;
			element.Structure = Directions.None;
			element.L1 = string.Empty;
			element.L2 = string.Empty;
			element.W1 = string.Empty;
			element.W2 = string.Empty;
			element.ColorCode = string.Empty;
			if (this.OptimizeCenter.LengthParts.Items.Count > 1)
			{
				element.Refrance = this.OptimizeCenter.LengthParts.Items[this.OptimizeCenter.LengthParts.Items.Count - 1].Refrance;
			}
			e.NewObject = element;
		}

		/// <summary>
		/// Same defaults for new panel rows.
		/// </summary>
		private void partsBindingSource_AddingNew(object sender, AddingNewEventArgs e)
		{
			Element element = new Element();
			element.Type = PartType.Panel;
			element.Structure = Directions.None;
			element.L1 = string.Empty;
			element.L2 = string.Empty;
			element.W1 = string.Empty;
			element.W2 = string.Empty;
			element.ColorCode = string.Empty;
			if (this.OptimizeCenter.PanelParts.Items.Count > 1)
			{
				element.Refrance = this.OptimizeCenter.PanelParts.Items[this.OptimizeCenter.PanelParts.Items.Count - 1].Refrance;
			}
			e.NewObject = element;
		}

		/// <summary>
		/// A change of current item in any bound list marks the order changed, which FormClosing
		/// uses to offer saving.
		/// </summary>
		private void materialsBindingSource_CurrentChanged(object sender, EventArgs e)
		{
			this.OptimizeCenter.Changed = true;
		}

		private void optimizeJobInfoBindingSource_CurrentChanged(object sender, EventArgs e)
		{
			this.OptimizeCenter.Changed = true;
		}

		private void partsBindingSource_CurrentChanged(object sender, EventArgs e)
		{
			this.OptimizeCenter.Changed = true;
		}

		private void bindingLengthParts_CurrentChanged(object sender, EventArgs e)
		{
			this.OptimizeCenter.Changed = true;
		}

		/// <summary>
		/// Enter moves to the next cell as Tab does, instead of to the next row.
		/// </summary>
		private void dataGridView_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}

		private void kolomVerbergenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.ActiveColl != null)
			{
				this.ActiveColl.Visible = false;
			}
		}

		private void kolommenWeergevenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowColumnSelection();
		}

		/// <summary>
		/// Reads a CSV through the main form's default schema mappings; beam parts go to the length
		/// list and every other part is made a panel.
		/// </summary>
		public void LoadBOM(string filename)
		{
			frmMain frmMain = (frmMain)base.MdiParent;
            Elements elements = new Elements();
			elements.LoadFromCSV(frmMain.GetMappings(frmMain.GetDefaultSchema()), filename, frmMain.m_materials);
			foreach (Element element in elements.Items)
			{
				if (element.Type == PartType.Beam)
				{
					this.OptimizeCenter.LengthParts.Items.Add(element);
				}
				else
				{
					element.Type = PartType.Panel;
					this.OptimizeCenter.PanelParts.Items.Add(element);
				}
			}
			this.partsBindingSource.ResetBindings(true);
			this.bindingLengthParts.ResetBindings(true);
		}

		private void stuklijstToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = "Importeren stuklijst plaatmateriaal";
			openFileDialog.Filter = CSV_FILTER;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.ImportFile(openFileDialog.FileName, PartType.Panel);
			}
		}

		/// <summary>
		/// Splits a line into fields with ReadValue until nothing is left. Example: 4;1200;"Oak";x
		/// gives 4, 1200, Oak and x. An empty line gives no fields, and a trailing separator adds
		/// no empty field.
		/// </summary>
		public List<string> ReadLine(string line, string sep)
		{
			List<string> list = new List<string>();
			string text = line;
			while (text.Length > 0)
			{
				list.Add(this.ReadValue(ref text, sep));
			}
			return list;
		}

		/// <summary>
		/// Reads one field from the front of line and removes it. A field opening with a quote ends
		/// at quote-semicolon, any other at semicolon; the sep argument is replaced either way.
		/// Without a closing separator the rest of the line is the field. Example: "Oak";12 gives
		/// Oak and leaves 12.
		/// </summary>
		public string ReadValue(ref string line, string sep)
		{
			string value = string.Empty;
			int start = 0;
			// ReadLine only calls this with a non-empty line, which Substring(0, 1) needs.
			bool quoted = line.Substring(0, 1) == "\"";
			if (quoted)
			{
				sep = "\";";
				start = 1;
			}
			else
			{
				sep = ";";
			}
			if (line.IndexOf(sep) >= start)
			{
				value = line.Substring(start, line.IndexOf(sep) - start);
				line = line.Remove(0, line.IndexOf(sep) + sep.Length);
			}
			else
			{
				value = line.Substring(start, line.Length - start);
				line = "";
			}
			if (quoted)
			{
				// Strips the closing quote of a last quoted field, which no quote-semicolon ended,
				// so "Oak" gives Oak; in a quoted field two single quotes after its first
				// character become one double quote.
				value = value.TrimEnd('"');
				string doubledQuote = "''";
				int pos = value.IndexOf(doubledQuote);
				while (pos > 0)
				{
					value = value.Remove(pos, doubledQuote.Length);
					value = value.Insert(pos, "\"");
					pos = value.IndexOf(doubledQuote);
				}
			}
			return value;
		}

		/// <summary>
		/// Reads a CAD cut list (CSV) whose first line is the header. Fields are matched by the cut
		/// list's header names (Copies, Length(L), Width(W), Thickness(T), Material Name,
		/// Description), as ImportFile does. Every row becomes a part of the given type.
		/// </summary>
		public void ImportSketchupFile(string filename, PartType type)
		{
			FileStream stream = File.OpenRead(filename);
			StreamReader streamReader = new StreamReader(stream);
			bool headerRead = false;
			int emptyRows = 0;
			string startDelimiter = Settings.Default.ImportFieldStartDelimiter;
			string fieldSeparator = Settings.Default.ImportFieldSeparator;
			string endDelimiter = Settings.Default.ImportFieldEndDelimiter;
			string separator = startDelimiter + fieldSeparator + endDelimiter;
			if (string.IsNullOrEmpty(fieldSeparator))
			{
				fieldSeparator = ";";
			}
			string defaultHeader = "Part #" + separator + "Sub-Assembly" + separator + "Description" + separator + "Copies" + separator + "Thickness(T)" + separator + "Width(W)" + separator + "Length(L)" + separator + "Material Type" + separator + "Material Name" + separator + "Can Rotate";
			List<string> header = new List<string>(defaultHeader.Split(separator.ToCharArray()));
			string line = string.Empty;
			int thicknessIndex = -1;
			while (streamReader.Peek() >= 0)
			{
				line = streamReader.ReadLine();
				if (!headerRead)
				{
					// The file's first line replaces the default header, so the default only
					// matters for an empty file.
					header = this.ReadLine(line, fieldSeparator);
					headerRead = true;
					// Without a Thickness(T) column, Material Name is taken as a material
					// reference and checked below; with one it is the raw material name.
					thicknessIndex = header.IndexOf("Thickness(T)");
				}
				else
				{
					List<string> data = this.ReadLine(line, fieldSeparator);
					Element element = new Element();
					element.L1 = string.Empty;
					element.L2 = string.Empty;
					element.W1 = string.Empty;
					element.W2 = string.Empty;
					element.ColorCode = string.Empty;
					element.StructureString = "Geen";
					element.Type = type;
					// Numbers must be whole: "18.5" fails Int32.Parse and becomes 0.
					element.Quantity = this.ReadIntFromList(data, header, "Copies");
					element.Length = this.ReadIntFromList(data, header, "Length(L)");
					element.Width = this.ReadIntFromList(data, header, "Width(W)");
					element.Heigth = this.ReadIntFromList(data, header, "Thickness(T)");
					element.StructureString = this.ReadValueFromList(data, header, "Structuur");
					if (element.StructureString == string.Empty)
					{
						element.StructureString = "Geen";
					}
					element.Description = this.ReadValueFromList(data, header, "Description");
					element.Heigth = this.ReadIntFromList(data, header, "Thickness(T)");
					if (thicknessIndex == -1)
					{
						element.Refrance = this.ReadValueFromList(data, header, "Material Name");
					}
					else
					{
						element.Material = this.ReadValueFromList(data, header, "Material Name");
					}
					if (element.Type == PartType.Panel)
					{
                        if (!this.MainForm.vm.PanelMaterialExists(element.Refrance))
						{
							element.Refrance = "";
						}
					}
                    else if (!this.MainForm.vm.LengthMaterialExists(element.Refrance))
					{
						element.Refrance = "";
					}
					if (!element.Empty())
					{
						if (type == PartType.Panel)
						{
							this.OptimizeCenter.PanelParts.Items.Add(element);
						}
						else
						{
							this.OptimizeCenter.LengthParts.Items.Add(element);
						}
					}
					else
					{
						emptyRows++;
					}
				}
			}
			// ResetBindings makes the grid of the imported type show the added parts.
			streamReader.Close();
			if (type == PartType.Panel)
			{
				this.partsBindingSource.ResetBindings(false);
				return;
			}
			this.bindingLengthParts.ResetBindings(false);
		}

		/// <summary>
		/// Reads a delimited parts list whose first line names the Dutch columns Aantal, Lengte,
		/// Breedte, Dikte, Materiaal, Structuur, Omschrijving in any order; every row becomes a
		/// part of the given type, and rows that Empty() reports are dropped.
		/// </summary>
		public void ImportFile(string filename, PartType type)
		{
			FileStream stream = File.OpenRead(filename);
			StreamReader streamReader = new StreamReader(stream);
			bool headerRead = false;
			int emptyRows = 0;
			string startDelimiter = Settings.Default.ImportFieldStartDelimiter;
			string fieldSeparator = Settings.Default.ImportFieldSeparator;
			string endDelimiter = Settings.Default.ImportFieldEndDelimiter;
			// The default header is split on the start delimiter, separator and end delimiter
			// characters from settings; the file's lines themselves are read by ReadLine.
			string separator = startDelimiter + fieldSeparator + endDelimiter;
			if (string.IsNullOrEmpty(fieldSeparator))
			{
				fieldSeparator = ";";
			}
			string defaultHeader = "Aantal" + separator + "Lengte" + separator + "Breedte" + separator + "Dikte" + separator + "Materiaal" + separator + "Structuur" + separator + "Omschrijving";
			List<string> header = new List<string>(defaultHeader.Split(separator.ToCharArray()));
			string line = string.Empty;
			int thicknessIndex = -1;
			while (streamReader.Peek() >= 0)
			{
				line = streamReader.ReadLine();
				if (!headerRead)
				{
					header = this.ReadLine(line, fieldSeparator);
					headerRead = true;
					thicknessIndex = header.IndexOf("Dikte");
				}
				else
				{
					List<string> data = this.ReadLine(line, fieldSeparator);
					Element element = new Element();
					element.L1 = string.Empty;
					element.L2 = string.Empty;
					element.W1 = string.Empty;
					element.W2 = string.Empty;
					element.ColorCode = string.Empty;
					element.StructureString = "Geen";
					element.Type = type;
					element.Quantity = this.ReadIntFromList(data, header, "Aantal");
					element.Length = this.ReadIntFromList(data, header, "Lengte");
					element.Width = this.ReadIntFromList(data, header, "Breedte");
					element.Heigth = this.ReadIntFromList(data, header, "Dikte");
					element.StructureString = this.ReadValueFromList(data, header, "Structuur");
					if (element.StructureString == string.Empty)
					{
						element.StructureString = "Geen";
					}
					element.Description = this.ReadValueFromList(data, header, "Omschrijving");
					element.Heigth = this.ReadIntFromList(data, header, "Dikte");
					// Same Dikte rule as for pasting: with a thickness column Materiaal is the
					// material name, without one it is a reference checked against the view model.
					if (thicknessIndex == -1)
					{
						element.Refrance = this.ReadValueFromList(data, header, "Materiaal");
					}
					else
					{
						element.Material = this.ReadValueFromList(data, header, "Materiaal");
					}
					if (element.Type == PartType.Panel)
					{
                        if (!this.MainForm.vm.PanelMaterialExists(element.Refrance))
						{
							element.Refrance = "";
						}
					}
                    else if (!this.MainForm.vm.LengthMaterialExists(element.Refrance))
					{
						element.Refrance = "";
					}
					if (!element.Empty())
					{
						if (type == PartType.Panel)
						{
							this.OptimizeCenter.PanelParts.Items.Add(element);
						}
						else
						{
							this.OptimizeCenter.LengthParts.Items.Add(element);
						}
					}
					else
					{
						emptyRows++;
					}
				}
			}
			streamReader.Close();
			if (type == PartType.Panel)
			{
				this.partsBindingSource.ResetBindings(false);
				return;
			}
			this.bindingLengthParts.ResetBindings(false);
		}

		/// <summary>
		/// Lists the *.schema files of the schemas folder, creating the folder when missing, with
		/// the default schema preselected. The chosen schema's mappings give the file filter and
		/// read the CSV; beam parts go to the length list and all others become panels.
		/// </summary>
		private void schemasToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmMain frmMain = (frmMain)base.MdiParent;
			frmSelectDialog frmSelectDialog = new frmSelectDialog();
			DirectoryInfo directoryInfo = new DirectoryInfo(frmMain.GetSchemasFolder());
			if (!directoryInfo.Exists)
			{
				directoryInfo.Create();
			}
			FileInfo[] files = directoryInfo.GetFiles("*.schema");
			frmSelectDialog.listView2.Items.Clear();
			FileInfo[] array = files;
			for (int i = 0; i < array.Length; i++)
			{
				FileInfo fileInfo = array[i];
				ListViewItem listViewItem = new ListViewItem();
				// The list shows the file name without its extension; the FileInfo travels in Tag
				// for the dialog.
				listViewItem.Text = fileInfo.Name.Replace(fileInfo.Extension, "");
				listViewItem.Tag = fileInfo;
				frmSelectDialog.listView2.Items.Add(listViewItem);
				if (fileInfo.FullName == frmMain.GetDefaultSchema())
				{
					listViewItem.Selected = true;
				}
			}
			if (frmSelectDialog.ShowDialog() == DialogResult.OK)
			{
				FileInfo currFI = frmSelectDialog.CurrFI;
				if (currFI != null)
				{
					ExchangeMappings exchangeMappings = frmMain.GetMappings(currFI.FullName);
					OpenFileDialog openFileDialog = new OpenFileDialog();
					openFileDialog.Filter = exchangeMappings.FileFilter;
					if (openFileDialog.ShowDialog() == DialogResult.OK)
					{
						Elements elements = new Elements();
						elements.LoadFromCSV(exchangeMappings, openFileDialog.FileName, frmMain.m_materials);
						foreach (Element element in elements.Items)
						{
							if (element.Type == PartType.Beam)
							{
								this.OptimizeCenter.LengthParts.Items.Add(element);
							}
							else
							{
								element.Type = PartType.Panel;
								this.OptimizeCenter.PanelParts.Items.Add(element);
							}
						}
						this.partsBindingSource.ResetBindings(true);
						this.bindingLengthParts.ResetBindings(true);
					}
				}
			}
		}

		/// <summary>
		/// Collapses the results per main sheet through Increment and deletes each resulting sheet
		/// from the main form's reusable material.
		/// </summary>
		private void afsluitenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			WorkSheets workSheets = new WorkSheets();
			foreach (OptimizeBuffer current in OptimizeCenter.Results.Items)
			{
				WorkSheetItem workSheetItem = current.MainPart.Duplicate();
				workSheetItem.Quantity = current.Info.Quantity;
				workSheets.Increment(workSheetItem, current.Info.Quantity);
			}
			frmMain frmMain = (frmMain)base.MdiParent;
			foreach (WorkSheetItem current2 in workSheets.Items)
			{
                frmMain.m_reusablematerial.Delete(current2);
			}
		}

		/// <summary>
		/// Opens the item assignment dialog on a duplicate of the vendor items, with the view
		/// model's items as main items and this form's stock list or, when it is null, the reusable
		/// material. OK replaces the vendor items; a reported change sets BlockAutoUpdateItems so
		/// OptimizeOrder no longer reloads them.
		/// </summary>
		private void toolStripMenuItem7_Click(object sender, EventArgs e)
		{
			frmOrderItemListPanel frmOrderItemListPanel = new frmOrderItemListPanel();
			frmMain frmMain = (frmMain)base.MdiParent;
			frmOrderItemListPanel.m_materials = frmMain.m_materials;
			frmOrderItemListPanel.MainForm = frmMain;
			frmOrderItemListPanel.Engine = this.OptimizeCenter;
			frmOrderItemListPanel.MainItems = new WorkSheets();
			frmOrderItemListPanel.MainItems.Items.AddRange(frmMain.vm.Items);
			frmOrderItemListPanel._StockItems = this._StockItems ?? frmMain.m_reusablematerial;
			frmOrderItemListPanel.VendorItems = this.OptimizeCenter.VendorItems.Duplicate();
			frmOrderItemListPanel.OwnerForm = this;
			if (frmOrderItemListPanel.ShowDialog() == DialogResult.OK)
			{
				this.OptimizeCenter.VendorItems.DeleteAll();
				this.OptimizeCenter.VendorItems = frmOrderItemListPanel.VendorItems.Duplicate();
				if (frmOrderItemListPanel.DidChange)
				{
					OptimizeCenter.JobInfo.BlockAutoUpdateItems = true;
				}
			}
		}

		/// <summary>
		/// Shows the production items modally, then refreshes both part grids, since the dialog can
		/// reach the parts through Engine.
		/// </summary>
		private void productionListToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmProductionList frmProductionList = new frmProductionList();
			frmMain frmMain = (frmMain)base.MdiParent;
			frmProductionList.MainForm = frmMain;
			frmProductionList.Engine = this.OptimizeCenter;
			frmProductionList.productionItemsBindingSource.DataSource = this.OptimizeCenter.ProductionItems;
			frmProductionList.ShowDialog();
			this.partsBindingSource.ResetBindings(true);
			this.bindingLengthParts.ResetBindings(true);
		}

		/// <summary>
		/// Layout errors are ignored; the next resize or activation lays out again.
		/// </summary>
		private void frmOptimizeOrder_Resize(object sender, EventArgs e)
		{
			try
			{
				this.reposControls();
			}
			catch (Exception)
			{
			}
		}

		private void frmOptimizeOrder_Activated(object sender, EventArgs e)
		{
			try
			{
				this.reposControls();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Empties the main jobs and material details before calling LoadMultipleSetups.
		/// </summary>
		private void btnDeleteSetup_Click(object sender, EventArgs e)
		{
			this.OptimizeCenter.MainJobs.Items.Clear();
			this.OptimizeCenter.MaterialsDetails.Items.Clear();
			this.OptimizeCenter.LoadMultipleSetups();
		}

		/// <summary>
		/// Panel counterpart of dgvLengthParts_DataError: an unknown material is registered through
		/// AddPanelMaterial, and every error ends in the local catch.
		/// </summary>
		private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			try
			{
				if (e.Exception.Message == "DataGridViewComboBoxCell value is not valid.")
				{
					object value = this.dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
					if (!((DataGridViewComboBoxColumn)this.dataGridView.Columns[e.ColumnIndex]).Items.Contains(value))
					{
                        if (this.MainForm.vm.AddPanelMaterial((string)value))
						{
							((DataGridViewComboBoxColumn)this.dataGridView.Columns[e.ColumnIndex]).Items.Add(value);
						}
					}
				}
				throw e.Exception;
			}
			catch (Exception)
			{
			}
		}

		private void dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
		}
		/// <summary>
		/// Aborts the stored client's channel; later calls use fresh clients from CreateClient.
		/// </summary>
		private void cancelToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			if (client != null)
				client.Abort();
		}

		/// <summary>
		/// Shared handler of the six panel setting controls: the sender picks field 0 to 5 for
		/// UpdatePanelSetup, and an unknown sender gives -1, which only refreshes Type and Changed.
		/// </summary>
		private void nudSawWidthPanel_ValueChanged(object sender, EventArgs e)
		{
			int fieldno = -1;
			if (sender == nudSawWidthPanel)
			{
				fieldno = 0;
			}
			if (sender == nudMarginPanel)
			{
				fieldno = 1;
			}
			if (sender == cmbxFirstCutPanel)
			{
				fieldno = 2;
			}
			if (sender == cmbxCutDirectionPanel)
			{
				fieldno = 3;
			}
			if (sender == nudWasteLengthPanel)
			{
				fieldno = 4;
			}
			if (sender == nudWasteWidthPanel)
			{
				fieldno = 5;
			}
			this.UpdatePanelSetup(fieldno);
		}

		/// <summary>
		/// Writes one control's value into a copy of the panel setup and stores it back, then ORs
		/// the setup's Changed into the engine's. Example: fieldno 1 copies nudMarginPanel's value
		/// into Margin.
		/// </summary>
		private void UpdatePanelSetup(int fieldno)
		{
			this.CurrSetup = this.OptimizeCenter.PanelSetup;
			this.CurrSetup.Type = PartType.Panel;
			switch (fieldno)
			{
			case 0:
				this.CurrSetup.SawWidth = (int)this.nudSawWidthPanel.Value;
				break;
			case 1:
				this.CurrSetup.Margin = (int)this.nudMarginPanel.Value;
				break;
			case 2:
				if (this.cmbxFirstCutPanel.SelectedIndex == 0)
				{
					this.CurrSetup.FirstCut = Directions.None;
				}
				if (this.cmbxFirstCutPanel.SelectedIndex == 1)
				{
					this.CurrSetup.FirstCut = Directions.Horizontal;
				}
				if (this.cmbxFirstCutPanel.SelectedIndex == 2)
				{
					this.CurrSetup.FirstCut = Directions.Vertical;
				}
				break;
			case 3:
				if (this.cmbxCutDirectionPanel.SelectedIndex == 0)
				{
					this.CurrSetup.CutDirection = Directions.None;
				}
				if (this.cmbxCutDirectionPanel.SelectedIndex == 1)
				{
					this.CurrSetup.CutDirection = Directions.Horizontal;
				}
				if (this.cmbxCutDirectionPanel.SelectedIndex == 2)
				{
					this.CurrSetup.CutDirection = Directions.Vertical;
				}
				break;
			case 4:
				this.CurrSetup.MinWasteLength = (int)this.nudWasteLengthPanel.Value;
				break;
			case 5:
				this.CurrSetup.MinWasteWidth = (int)this.nudWasteWidthPanel.Value;
				break;
			}
			this.OptimizeCenter.PanelSetup = this.CurrSetup;
			this.OptimizeCenter.Changed = (this.OptimizeCenter.Changed | this.CurrSetup.Changed);
		}

		/// <summary>
		/// Length counterpart: fields 0 to 2 are saw width, margin and minimum waste length.
		/// </summary>
		private void nudSawWidthLength_ValueChanged(object sender, EventArgs e)
		{
			int fieldno = -1;
			if (sender == nudSawWidthLength)
			{
				fieldno = 0;
			}
			if (sender == nudMariginLength)
			{
				fieldno = 1;
			}
			if (sender == nudWasteLengthLength)
			{
				fieldno = 2;
			}
			this.UpdateLengthSetup(fieldno);
		}
		private void UpdateLengthSetup(int fieldno)
		{
			this.CurrSetup = this.OptimizeCenter.LengthSetup;
			this.CurrSetup.Type = PartType.Beam;
			switch (fieldno)
			{
			case 0:
				this.CurrSetup.SawWidth = (int)this.nudSawWidthLength.Value;
				break;
			case 1:
				this.CurrSetup.Margin = (int)this.nudMariginLength.Value;
				break;
			case 2:
				this.CurrSetup.MinWasteLength = (int)this.nudWasteLengthLength.Value;
				break;
			}
			this.OptimizeCenter.LengthSetup = this.CurrSetup;
			this.OptimizeCenter.Changed = (this.OptimizeCenter.Changed | this.CurrSetup.Changed);
		}
		/// <summary>
		/// Selects the whole number on entry so typing replaces it. Example: the value 12 selects
		/// two characters.
		/// </summary>
		private void nudSawWidthPanel_Enter(object sender, EventArgs e)
		{
			if (sender is NumericUpDown)
			{
				NumericUpDown numericUpDown = (NumericUpDown)sender;
				numericUpDown.Select(0, numericUpDown.Value.ToString().Length);
			}
		}

		/// <summary>
		/// Focuses the grid of the selected tab, since Delete and PastGridData act on
		/// ActiveControl.
		/// </summary>
		private void tbcParts_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.tbcParts.SelectedTab == this.tabPage4)
			{
				this.dataGridView.Focus();
			}
			if (this.tbcParts.SelectedTab == this.tabPage5)
			{
				this.dgvLengthParts.Focus();
			}
		}

		private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void tabPage1_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Imports a parts list as length parts through ImportFile.
		/// </summary>
		private void toolStripMenuItem4_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = "Importeren stuklijst lengtemateriaal";
			openFileDialog.Filter = CSV_FILTER;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.ImportFile(openFileDialog.FileName, PartType.Beam);
			}
		}

		/// <summary>
		/// Imports a cut list as panel parts through ImportSketchupFile.
		/// </summary>
		private void sketchupToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = "Importeren stuklijst";
			openFileDialog.Filter = CSV_FILTER;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.ImportSketchupFile(openFileDialog.FileName, PartType.Panel);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup: the job text boxes bind to optimizeJobInfoBindingSource, the numeric
		/// settings to bsSetupPanel and bsSetupLength, and the part grids to partsBindingSource and
		/// bindingLengthParts, with material combos fed by bindingPanelMaterial and
		/// bindingLengthMaterials. Status icons Error, warning and information sit at indexes 1 to
		/// 3, which status lines use by index. The grouping box and the side finishing, production
		/// and schema menu items start hidden.
		/// </summary>
		private void InitializeComponent()
		{
		    this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OBNENOR.frmOptimizeOrder));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.partsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.txtbxRefrance = new System.Windows.Forms.TextBox();
			this.optimizeJobInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.lblRefrance = new System.Windows.Forms.Label();
			this.txtbxEMail = new System.Windows.Forms.TextBox();
			this.lblEMail = new System.Windows.Forms.Label();
			this.txtbxCity = new System.Windows.Forms.TextBox();
			this.txtbxPostCode = new System.Windows.Forms.TextBox();
			this.lblPostCodeCity = new System.Windows.Forms.Label();
			this.txtbxAddress = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.txtbxName = new System.Windows.Forms.TextBox();
			this.lblAddress = new System.Windows.Forms.Label();
			this.txtbxDescription = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.textBoxCustomerNo = new System.Windows.Forms.TextBox();
			this.lblCustomerNo = new System.Windows.Forms.Label();
			this.textBoxNo = new System.Windows.Forms.TextBox();
			this.lblNo = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.nudWasteLengthPanel = new System.Windows.Forms.NumericUpDown();
            this.bsSetupPanel = new System.Windows.Forms.BindingSource(this.components);
			this.label17 = new System.Windows.Forms.Label();
			this.nudWasteWidthPanel = new System.Windows.Forms.NumericUpDown();
			this.label18 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.cmbxCutDirectionPanel = new System.Windows.Forms.ComboBox();
			this.nudMarginPanel = new System.Windows.Forms.NumericUpDown();
			this.nudSawWidthPanel = new System.Windows.Forms.NumericUpDown();
			this.cmbxFirstCutPanel = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.nudWasteLengthLength = new System.Windows.Forms.NumericUpDown();
            this.bsSetupLength = new System.Windows.Forms.BindingSource(this.components);
			this.labelLength = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.nudMariginLength = new System.Windows.Forms.NumericUpDown();
			this.nudSawWidthLength = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelClusterParts = new System.Windows.Forms.Label();
            this.checkBoxCluster = new System.Windows.Forms.CheckBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.listView2 = new System.Windows.Forms.ListView();
            this.chQuantity = new System.Windows.Forms.ColumnHeader();
            this.chMaterial = new System.Windows.Forms.ColumnHeader();
            this.chWastePercentage = new System.Windows.Forms.ColumnHeader();
            this.chTotalSize = new System.Windows.Forms.ColumnHeader();
            this.chTotalWaste = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.materialsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnJob = new System.Windows.Forms.Button();
            this.cmsJob = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemCuttingPlan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemItemProposition = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.sideFinishingListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productionListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.buttonFunctions = new System.Windows.Forms.Button();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.Status = new System.Windows.Forms.ColumnHeader();
            this.cmsGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.kolomVerbergenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kolommenWeergevenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbcParts = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.quantityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lengthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.widthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refranceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bindingPanelMaterial = new System.Windows.Forms.BindingSource(this.components);
            this.structureDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dgvLengthParts = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bindingLengthMaterials = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingLengthParts = new System.Windows.Forms.BindingSource(this.components);
            this.optimizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.calculateRequiredSideFinishingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemloadItems = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.importerenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stuklijstToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.schemasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsFunctions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sketchupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.partsBindingSource)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optimizeJobInfoBindingSource)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWasteLengthPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSetupPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWasteWidthPanel)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMarginPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSawWidthPanel)).BeginInit();
            this.tabPage7.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWasteLengthLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSetupLength)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMariginLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSawWidthLength)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.materialsBindingSource)).BeginInit();
            this.cmsJob.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.panelStatus.SuspendLayout();
            this.cmsGrid.SuspendLayout();
            this.tbcParts.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingPanelMaterial)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLengthParts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingLengthMaterials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingLengthParts)).BeginInit();
            this.cmsFunctions.SuspendLayout();
            this.SuspendLayout();
			// 
			// partsBindingSource
			// 
			this.partsBindingSource.DataMember = "Items";
            this.partsBindingSource.DataSource = new VelveRen.Elements();
            this.partsBindingSource.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.partsBindingSource_AddingNew);
            this.partsBindingSource.CurrentChanged += new System.EventHandler(this.partsBindingSource_CurrentChanged);
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPage1);
			this.tabControl.Controls.Add(this.tabPage2);
			this.tabControl.Controls.Add(this.tabPage3);
			this.tabControl.Location = new System.Drawing.Point(12, 12);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(323, 377);
			this.tabControl.TabIndex = 1;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.txtbxRefrance);
			this.tabPage1.Controls.Add(this.lblRefrance);
			this.tabPage1.Controls.Add(this.txtbxEMail);
			this.tabPage1.Controls.Add(this.lblEMail);
			this.tabPage1.Controls.Add(this.txtbxCity);
			this.tabPage1.Controls.Add(this.txtbxPostCode);
			this.tabPage1.Controls.Add(this.lblPostCodeCity);
			this.tabPage1.Controls.Add(this.txtbxAddress);
			this.tabPage1.Controls.Add(this.lblName);
			this.tabPage1.Controls.Add(this.txtbxName);
			this.tabPage1.Controls.Add(this.lblAddress);
			this.tabPage1.Controls.Add(this.txtbxDescription);
			this.tabPage1.Controls.Add(this.lblDescription);
			this.tabPage1.Controls.Add(this.textBoxCustomerNo);
			this.tabPage1.Controls.Add(this.lblCustomerNo);
			this.tabPage1.Controls.Add(this.textBoxNo);
			this.tabPage1.Controls.Add(this.lblNo);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(315, 351);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Algemeen";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
			// 
			// txtbxRefrance
			// 
            this.txtbxRefrance.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.optimizeJobInfoBindingSource, "Refrance", true));
			this.txtbxRefrance.Location = new System.Drawing.Point(108, 42);
			this.txtbxRefrance.Name = "txtbxRefrance";
			this.txtbxRefrance.Size = new System.Drawing.Size(143, 20);
			this.txtbxRefrance.TabIndex = 1;
			// 
			// optimizeJobInfoBindingSource
			// 
            this.optimizeJobInfoBindingSource.DataSource = typeof(VelveRen.OptimizeJobInfo);
            this.optimizeJobInfoBindingSource.CurrentChanged += new System.EventHandler(this.optimizeJobInfoBindingSource_CurrentChanged);
			// 
			// lblRefrance
			// 
			this.lblRefrance.AutoSize = true;
			this.lblRefrance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblRefrance.Location = new System.Drawing.Point(6, 49);
			this.lblRefrance.Name = "lblRefrance";
			this.lblRefrance.Size = new System.Drawing.Size(56, 13);
			this.lblRefrance.TabIndex = 32;
			this.lblRefrance.Text = "Referentie";
			// 
			// txtbxEMail
			// 
            this.txtbxEMail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.optimizeJobInfoBindingSource, "EMail", true));
			this.txtbxEMail.Location = new System.Drawing.Point(108, 203);
			this.txtbxEMail.Name = "txtbxEMail";
			this.txtbxEMail.Size = new System.Drawing.Size(143, 20);
			this.txtbxEMail.TabIndex = 8;
			// 
			// lblEMail
			// 
			this.lblEMail.AutoSize = true;
			this.lblEMail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblEMail.Location = new System.Drawing.Point(6, 210);
			this.lblEMail.Name = "lblEMail";
			this.lblEMail.Size = new System.Drawing.Size(36, 13);
			this.lblEMail.TabIndex = 30;
			this.lblEMail.Text = "E-Mail";
			// 
			// txtbxCity
			// 
            this.txtbxCity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.optimizeJobInfoBindingSource, "City", true));
			this.txtbxCity.Location = new System.Drawing.Point(177, 177);
			this.txtbxCity.Name = "txtbxCity";
			this.txtbxCity.Size = new System.Drawing.Size(74, 20);
			this.txtbxCity.TabIndex = 7;
			// 
			// txtbxPostCode
			// 
            this.txtbxPostCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.optimizeJobInfoBindingSource, "PostCode", true));
			this.txtbxPostCode.Location = new System.Drawing.Point(108, 177);
			this.txtbxPostCode.Name = "txtbxPostCode";
			this.txtbxPostCode.Size = new System.Drawing.Size(63, 20);
			this.txtbxPostCode.TabIndex = 6;
			// 
			// lblPostCodeCity
			// 
			this.lblPostCodeCity.AutoSize = true;
			this.lblPostCodeCity.Location = new System.Drawing.Point(6, 184);
			this.lblPostCodeCity.Name = "lblPostCodeCity";
			this.lblPostCodeCity.Size = new System.Drawing.Size(86, 13);
			this.lblPostCodeCity.TabIndex = 12;
			this.lblPostCodeCity.Text = "Postcode/Plaats";
			// 
			// txtbxAddress
			// 
            this.txtbxAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.optimizeJobInfoBindingSource, "Address", true));
			this.txtbxAddress.Location = new System.Drawing.Point(108, 151);
			this.txtbxAddress.Name = "txtbxAddress";
			this.txtbxAddress.Size = new System.Drawing.Size(143, 20);
			this.txtbxAddress.TabIndex = 5;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(6, 132);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(35, 13);
			this.lblName.TabIndex = 10;
			this.lblName.Text = "Naam";
			// 
			// txtbxName
			// 
            this.txtbxName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.optimizeJobInfoBindingSource, "Name", true));
			this.txtbxName.Location = new System.Drawing.Point(108, 125);
			this.txtbxName.Name = "txtbxName";
			this.txtbxName.Size = new System.Drawing.Size(143, 20);
			this.txtbxName.TabIndex = 4;
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = true;
			this.lblAddress.Location = new System.Drawing.Point(6, 158);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(34, 13);
			this.lblAddress.TabIndex = 8;
			this.lblAddress.Text = "Adres";
			// 
			// txtbxDescription
			// 
            this.txtbxDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.optimizeJobInfoBindingSource, "Description", true));
			this.txtbxDescription.Location = new System.Drawing.Point(108, 68);
			this.txtbxDescription.Name = "txtbxDescription";
			this.txtbxDescription.Size = new System.Drawing.Size(143, 20);
			this.txtbxDescription.TabIndex = 2;
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(6, 75);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(67, 13);
			this.lblDescription.TabIndex = 4;
			this.lblDescription.Text = "Omschrijving";
			// 
			// textBoxCustomerNo
			// 
            this.textBoxCustomerNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.optimizeJobInfoBindingSource, "CustomerNo", true));
			this.textBoxCustomerNo.Location = new System.Drawing.Point(108, 99);
			this.textBoxCustomerNo.Name = "textBoxCustomerNo";
			this.textBoxCustomerNo.Size = new System.Drawing.Size(100, 20);
			this.textBoxCustomerNo.TabIndex = 3;
			// 
			// lblCustomerNo
			// 
			this.lblCustomerNo.AutoSize = true;
			this.lblCustomerNo.Location = new System.Drawing.Point(6, 106);
			this.lblCustomerNo.Name = "lblCustomerNo";
			this.lblCustomerNo.Size = new System.Drawing.Size(43, 13);
			this.lblCustomerNo.TabIndex = 2;
			this.lblCustomerNo.Text = "Klantnr.";
			// 
			// textBoxNo
			// 
            this.textBoxNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.optimizeJobInfoBindingSource, "No", true));
			this.textBoxNo.Location = new System.Drawing.Point(108, 16);
			this.textBoxNo.Name = "textBoxNo";
			this.textBoxNo.ReadOnly = true;
			this.textBoxNo.Size = new System.Drawing.Size(100, 20);
			this.textBoxNo.TabIndex = 0;
			// 
			// lblNo
			// 
			this.lblNo.AutoSize = true;
			this.lblNo.Location = new System.Drawing.Point(6, 23);
			this.lblNo.Name = "lblNo";
			this.lblNo.Size = new System.Drawing.Size(21, 13);
			this.lblNo.TabIndex = 0;
			this.lblNo.Text = "Nr.";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.tabControl1);
			this.tabPage2.Controls.Add(this.groupBox3);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(315, 351);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Instellingen";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Controls.Add(this.tabPage7);
			this.tabControl1.Location = new System.Drawing.Point(6, 6);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(303, 339);
			this.tabControl1.TabIndex = 1;
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.groupBox5);
			this.tabPage6.Controls.Add(this.groupBox4);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage6.Size = new System.Drawing.Size(295, 313);
			this.tabPage6.TabIndex = 0;
			this.tabPage6.Text = "Plaatmateriaal";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox5.Controls.Add(this.nudWasteLengthPanel);
			this.groupBox5.Controls.Add(this.label17);
			this.groupBox5.Controls.Add(this.nudWasteWidthPanel);
			this.groupBox5.Controls.Add(this.label18);
			this.groupBox5.Location = new System.Drawing.Point(5, 147);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(273, 78);
			this.groupBox5.TabIndex = 7;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Afval";
			// 
			// nudWasteLengthPanel
			// 
            this.nudWasteLengthPanel.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsSetupPanel, "MinWasteLength", true));
			this.nudWasteLengthPanel.Location = new System.Drawing.Point(164, 19);
			this.nudWasteLengthPanel.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
			this.nudWasteLengthPanel.Name = "nudWasteLengthPanel";
			this.nudWasteLengthPanel.Size = new System.Drawing.Size(52, 20);
			this.nudWasteLengthPanel.TabIndex = 5;
			this.nudWasteLengthPanel.ValueChanged += new System.EventHandler(this.nudSawWidthPanel_ValueChanged);
			this.nudWasteLengthPanel.Enter += new System.EventHandler(this.nudSawWidthPanel_Enter);
			// 
			// bsSetupPanel
			// 
            this.bsSetupPanel.DataSource = typeof(VelveRen.OptimizeSetup);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(8, 26);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(40, 13);
			this.label17.TabIndex = 2;
			this.label17.Text = "Lengte";
			// 
			// nudWasteWidthPanel
			// 
            this.nudWasteWidthPanel.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsSetupPanel, "MinWasteWidth", true));
			this.nudWasteWidthPanel.Location = new System.Drawing.Point(164, 45);
			this.nudWasteWidthPanel.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
			this.nudWasteWidthPanel.Name = "nudWasteWidthPanel";
			this.nudWasteWidthPanel.Size = new System.Drawing.Size(52, 20);
			this.nudWasteWidthPanel.TabIndex = 6;
			this.nudWasteWidthPanel.ValueChanged += new System.EventHandler(this.nudSawWidthPanel_ValueChanged);
			this.nudWasteWidthPanel.Enter += new System.EventHandler(this.nudSawWidthPanel_Enter);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(8, 52);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(44, 13);
			this.label18.TabIndex = 0;
			this.label18.Text = "Breedte";
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox4.Controls.Add(this.label13);
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Controls.Add(this.label15);
			this.groupBox4.Controls.Add(this.cmbxCutDirectionPanel);
			this.groupBox4.Controls.Add(this.nudMarginPanel);
			this.groupBox4.Controls.Add(this.nudSawWidthPanel);
			this.groupBox4.Controls.Add(this.cmbxFirstCutPanel);
			this.groupBox4.Controls.Add(this.label16);
			this.groupBox4.Location = new System.Drawing.Point(6, 6);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(272, 135);
			this.groupBox4.TabIndex = 5;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Zaag";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(6, 106);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(66, 13);
			this.label13.TabIndex = 17;
			this.label13.Text = "Zaagrichting";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(6, 79);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(89, 13);
			this.label14.TabIndex = 16;
			this.label14.Text = "Eerste bewerking";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(6, 52);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(37, 13);
			this.label15.TabIndex = 15;
			this.label15.Text = "Marge";
			// 
			// cmbxCutDirectionPanel
			// 
			this.cmbxCutDirectionPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbxCutDirectionPanel.FormattingEnabled = true;
			this.cmbxCutDirectionPanel.Items.AddRange(new object[] {
            "Geen",
            "Horizontaal",
            "Verticaal"});
			this.cmbxCutDirectionPanel.Location = new System.Drawing.Point(164, 98);
			this.cmbxCutDirectionPanel.Name = "cmbxCutDirectionPanel";
			this.cmbxCutDirectionPanel.Size = new System.Drawing.Size(77, 21);
			this.cmbxCutDirectionPanel.TabIndex = 4;
			this.cmbxCutDirectionPanel.SelectedIndexChanged += new System.EventHandler(this.nudSawWidthPanel_ValueChanged);
			// 
			// nudMarginPanel
			// 
            this.nudMarginPanel.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsSetupPanel, "Margin", true));
			this.nudMarginPanel.Location = new System.Drawing.Point(164, 45);
			this.nudMarginPanel.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nudMarginPanel.Name = "nudMarginPanel";
			this.nudMarginPanel.Size = new System.Drawing.Size(52, 20);
			this.nudMarginPanel.TabIndex = 2;
			this.nudMarginPanel.ValueChanged += new System.EventHandler(this.nudSawWidthPanel_ValueChanged);
			this.nudMarginPanel.Enter += new System.EventHandler(this.nudSawWidthPanel_Enter);
			// 
			// nudSawWidthPanel
			// 
            this.nudSawWidthPanel.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsSetupPanel, "SawWidth", true));
			this.nudSawWidthPanel.Location = new System.Drawing.Point(164, 19);
			this.nudSawWidthPanel.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nudSawWidthPanel.Name = "nudSawWidthPanel";
			this.nudSawWidthPanel.Size = new System.Drawing.Size(52, 20);
			this.nudSawWidthPanel.TabIndex = 1;
			this.nudSawWidthPanel.ValueChanged += new System.EventHandler(this.nudSawWidthPanel_ValueChanged);
			this.nudSawWidthPanel.Enter += new System.EventHandler(this.nudSawWidthPanel_Enter);
			// 
			// cmbxFirstCutPanel
			// 
			this.cmbxFirstCutPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbxFirstCutPanel.FormattingEnabled = true;
			this.cmbxFirstCutPanel.Items.AddRange(new object[] {
            "Geen",
            "Horizontaal",
            "Verticaal"});
			this.cmbxFirstCutPanel.Location = new System.Drawing.Point(164, 71);
			this.cmbxFirstCutPanel.Name = "cmbxFirstCutPanel";
			this.cmbxFirstCutPanel.Size = new System.Drawing.Size(77, 21);
			this.cmbxFirstCutPanel.TabIndex = 3;
			this.cmbxFirstCutPanel.SelectedIndexChanged += new System.EventHandler(this.nudSawWidthPanel_ValueChanged);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(6, 26);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(55, 13);
			this.label16.TabIndex = 10;
			this.label16.Text = "Zaagdikte";
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.groupBox2);
			this.tabPage7.Controls.Add(this.groupBox1);
			this.tabPage7.Location = new System.Drawing.Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage7.Size = new System.Drawing.Size(295, 313);
			this.tabPage7.TabIndex = 1;
			this.tabPage7.Text = "Lengtemateriaal";
			this.tabPage7.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.nudWasteLengthLength);
			this.groupBox2.Controls.Add(this.labelLength);
			this.groupBox2.Location = new System.Drawing.Point(6, 94);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(271, 53);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Afval";
			// 
			// nudWasteLengthLength
			// 
            this.nudWasteLengthLength.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsSetupLength, "MinWasteLength", true));
			this.nudWasteLengthLength.Location = new System.Drawing.Point(164, 19);
			this.nudWasteLengthLength.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
			this.nudWasteLengthLength.Name = "nudWasteLengthLength";
			this.nudWasteLengthLength.Size = new System.Drawing.Size(52, 20);
			this.nudWasteLengthLength.TabIndex = 3;
			this.nudWasteLengthLength.ValueChanged += new System.EventHandler(this.nudSawWidthLength_ValueChanged);
			this.nudWasteLengthLength.Enter += new System.EventHandler(this.nudSawWidthPanel_Enter);
			// 
			// bsSetupLength
			// 
            this.bsSetupLength.DataSource = typeof(VelveRen.OptimizeSetup);
			// 
			// labelLength
			// 
			this.labelLength.AutoSize = true;
			this.labelLength.Location = new System.Drawing.Point(8, 26);
			this.labelLength.Name = "labelLength";
			this.labelLength.Size = new System.Drawing.Size(40, 13);
			this.labelLength.TabIndex = 2;
			this.labelLength.Text = "Lengte";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.nudMariginLength);
			this.groupBox1.Controls.Add(this.nudSawWidthLength);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(6, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(271, 82);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Zaag";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 52);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(49, 13);
			this.label3.TabIndex = 15;
			this.label3.Text = "Kopmaat";
			// 
			// nudMariginLength
			// 
            this.nudMariginLength.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsSetupLength, "Margin", true));
			this.nudMariginLength.Location = new System.Drawing.Point(164, 45);
			this.nudMariginLength.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nudMariginLength.Name = "nudMariginLength";
			this.nudMariginLength.Size = new System.Drawing.Size(52, 20);
			this.nudMariginLength.TabIndex = 2;
			this.nudMariginLength.ValueChanged += new System.EventHandler(this.nudSawWidthLength_ValueChanged);
			this.nudMariginLength.Enter += new System.EventHandler(this.nudSawWidthPanel_Enter);
			// 
			// nudSawWidthLength
			// 
            this.nudSawWidthLength.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsSetupLength, "SawWidth", true));
			this.nudSawWidthLength.Location = new System.Drawing.Point(164, 19);
			this.nudSawWidthLength.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nudSawWidthLength.Name = "nudSawWidthLength";
			this.nudSawWidthLength.Size = new System.Drawing.Size(52, 20);
			this.nudSawWidthLength.TabIndex = 1;
			this.nudSawWidthLength.ValueChanged += new System.EventHandler(this.nudSawWidthLength_ValueChanged);
			this.nudSawWidthLength.Enter += new System.EventHandler(this.nudSawWidthPanel_Enter);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 26);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 13);
			this.label2.TabIndex = 10;
			this.label2.Text = "Zaagdikte";
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.labelClusterParts);
			this.groupBox3.Controls.Add(this.checkBoxCluster);
			this.groupBox3.Controls.Add(this.numericUpDown1);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.numericUpDownWidth);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Location = new System.Drawing.Point(6, 379);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(303, 95);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Onderdelen groeperen";
			this.groupBox3.Visible = false;
			// 
			// labelClusterParts
			// 
			this.labelClusterParts.AutoSize = true;
			this.labelClusterParts.Location = new System.Drawing.Point(8, 69);
			this.labelClusterParts.Name = "labelClusterParts";
			this.labelClusterParts.Size = new System.Drawing.Size(66, 13);
			this.labelClusterParts.TabIndex = 21;
			this.labelClusterParts.Text = "Cluster Parts";
			// 
			// checkBoxCluster
			// 
            this.checkBoxCluster.AutoSize = true;
            this.checkBoxCluster.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bsSetupPanel, "Cluster", true));
			this.checkBoxCluster.Location = new System.Drawing.Point(108, 68);
			this.checkBoxCluster.Name = "checkBoxCluster";
			this.checkBoxCluster.Size = new System.Drawing.Size(15, 14);
			this.checkBoxCluster.TabIndex = 20;
			this.checkBoxCluster.UseVisualStyleBackColor = true;
			// 
			// numericUpDown1
			// 
            this.numericUpDown1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsSetupPanel, "MinWasteLength", true));
			this.numericUpDown1.Location = new System.Drawing.Point(108, 13);
			this.numericUpDown1.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(52, 20);
			this.numericUpDown1.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(40, 13);
			this.label5.TabIndex = 6;
			this.label5.Text = "Length";
			// 
			// numericUpDownWidth
			// 
            this.numericUpDownWidth.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsSetupPanel, "MinWasteWidth", true));
			this.numericUpDownWidth.Location = new System.Drawing.Point(108, 39);
			this.numericUpDownWidth.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
			this.numericUpDownWidth.Name = "numericUpDownWidth";
			this.numericUpDownWidth.Size = new System.Drawing.Size(52, 20);
			this.numericUpDownWidth.TabIndex = 2;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 46);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(35, 13);
			this.label6.TabIndex = 4;
			this.label6.Text = "Width";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.listView2);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(315, 351);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Statistiek";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// listView2
			// 
			this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chQuantity,
            this.chMaterial,
            this.chWastePercentage,
            this.chTotalSize,
            this.chTotalWaste});
			this.listView2.FullRowSelect = true;
			this.listView2.Location = new System.Drawing.Point(6, 6);
			this.listView2.Name = "listView2";
			this.listView2.Size = new System.Drawing.Size(303, 181);
			this.listView2.TabIndex = 1;
			this.listView2.UseCompatibleStateImageBehavior = false;
			this.listView2.View = System.Windows.Forms.View.Details;
			// 
			// chQuantity
			// 
			this.chQuantity.Text = "Aantal";
			// 
			// chMaterial
			// 
			this.chMaterial.Text = "Materiaal";
			this.chMaterial.Width = 75;
			// 
			// chWastePercentage
			// 
			this.chWastePercentage.Text = "Afval %";
			this.chWastePercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.chWastePercentage.Width = 78;
			// 
			// chTotalSize
			// 
			this.chTotalSize.Text = "Totaal materiaal verbruik";
			// 
			// chTotalWaste
			// 
			this.chTotalWaste.Text = "Totaal afval";
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList.Images.SetKeyName(0, "");
			this.imageList.Images.SetKeyName(1, "Error.bmp");
			this.imageList.Images.SetKeyName(2, "warning.bmp");
			this.imageList.Images.SetKeyName(3, "information.bmp");
			// 
			// materialsBindingSource
			// 
			this.materialsBindingSource.DataMember = "Items";
            this.materialsBindingSource.DataSource = new VelveRen.General.Materials();
            this.materialsBindingSource.CurrentChanged += new System.EventHandler(this.materialsBindingSource_CurrentChanged);
			// 
			// btnJob
			// 
			this.btnJob.Location = new System.Drawing.Point(487, 528);
			this.btnJob.Name = "btnJob";
			this.btnJob.Size = new System.Drawing.Size(75, 23);
			this.btnJob.TabIndex = 3;
			this.btnJob.Text = "&Order";
			this.btnJob.Click += new System.EventHandler(this.btnJob_Click);
			// 
			// cmsJob
			// 
			this.cmsJob.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemCuttingPlan,
            this.toolStripSeparator2,
            this.toolStripMenuItem7,
            this.ToolStripMenuItemItemProposition,
            this.toolStripMenuItem6,
            this.sideFinishingListToolStripMenuItem,
            this.productionListToolStripMenuItem});
			this.cmsJob.Name = "cmsJob";
			this.cmsJob.Size = new System.Drawing.Size(272, 126);
			// 
			// ToolStripMenuItemCuttingPlan
			// 
			this.ToolStripMenuItemCuttingPlan.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemCuttingPlan.Image")));
			this.ToolStripMenuItemCuttingPlan.Name = "ToolStripMenuItemCuttingPlan";
			this.ToolStripMenuItemCuttingPlan.ShortcutKeys = System.Windows.Forms.Keys.F9;
			this.ToolStripMenuItemCuttingPlan.Size = new System.Drawing.Size(271, 22);
			this.ToolStripMenuItemCuttingPlan.Text = "&Zaagplan...";
			this.ToolStripMenuItemCuttingPlan.Click += new System.EventHandler(this.cuttingPlanToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(268, 6);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.I)));
			this.toolStripMenuItem7.Size = new System.Drawing.Size(271, 22);
			this.toolStripMenuItem7.Text = "Artikel &toewijzen...";
			this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
			// 
			// ToolStripMenuItemItemProposition
			// 
			this.ToolStripMenuItemItemProposition.Name = "ToolStripMenuItemItemProposition";
			this.ToolStripMenuItemItemProposition.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.V)));
			this.ToolStripMenuItemItemProposition.Size = new System.Drawing.Size(271, 22);
			this.ToolStripMenuItemItemProposition.Text = "Artikel &voorstel...";
			this.ToolStripMenuItemItemProposition.Click += new System.EventHandler(this.itemPropositionToolStripMenuItem_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(268, 6);
			// 
			// sideFinishingListToolStripMenuItem
			// 
			this.sideFinishingListToolStripMenuItem.Name = "sideFinishingListToolStripMenuItem";
			this.sideFinishingListToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.K)));
			this.sideFinishingListToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.sideFinishingListToolStripMenuItem.Text = "&Kantenband overzicht...";
			this.sideFinishingListToolStripMenuItem.Visible = false;
			this.sideFinishingListToolStripMenuItem.Click += new System.EventHandler(this.sideFinishingListToolStripMenuItem_Click);
			// 
			// productionListToolStripMenuItem
			// 
			this.productionListToolStripMenuItem.Name = "productionListToolStripMenuItem";
			this.productionListToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.P)));
			this.productionListToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.productionListToolStripMenuItem.Text = "&Productie overzicht...";
			this.productionListToolStripMenuItem.Visible = false;
			this.productionListToolStripMenuItem.Click += new System.EventHandler(this.productionListToolStripMenuItem_Click);
			// 
			// buttonPrint
			// 
			this.buttonPrint.Location = new System.Drawing.Point(649, 528);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(75, 23);
			this.buttonPrint.TabIndex = 5;
			this.buttonPrint.Text = "&Afdrukken...";
			this.buttonPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// buttonFunctions
			// 
			this.buttonFunctions.Location = new System.Drawing.Point(568, 528);
			this.buttonFunctions.Name = "buttonFunctions";
			this.buttonFunctions.Size = new System.Drawing.Size(75, 23);
			this.buttonFunctions.TabIndex = 4;
			this.buttonFunctions.Text = "F&uncties";
			this.buttonFunctions.Click += new System.EventHandler(this.buttonFunctions_Click);
			// 
			// panelStatus
			// 
			this.panelStatus.Controls.Add(this.listView1);
			this.panelStatus.Location = new System.Drawing.Point(12, 395);
			this.panelStatus.Name = "panelStatus";
			this.panelStatus.Size = new System.Drawing.Size(319, 127);
			this.panelStatus.TabIndex = 9;
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Status});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Top;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(319, 105);
			this.listView1.SmallImageList = this.imageList;
			this.listView1.TabIndex = 10;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// Status
			// 
			this.Status.Text = "Status";
			this.Status.Width = 286;
			// 
			// cmsGrid
			// 
			this.cmsGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kolomVerbergenToolStripMenuItem,
            this.kolommenWeergevenToolStripMenuItem});
			this.cmsGrid.Name = "cmsGrid";
			this.cmsGrid.Size = new System.Drawing.Size(203, 48);
			// 
			// kolomVerbergenToolStripMenuItem
			// 
			this.kolomVerbergenToolStripMenuItem.Name = "kolomVerbergenToolStripMenuItem";
			this.kolomVerbergenToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.kolomVerbergenToolStripMenuItem.Text = "Kolom &verbergen";
			this.kolomVerbergenToolStripMenuItem.Click += new System.EventHandler(this.kolomVerbergenToolStripMenuItem_Click);
			// 
			// kolommenWeergevenToolStripMenuItem
			// 
			this.kolommenWeergevenToolStripMenuItem.Name = "kolommenWeergevenToolStripMenuItem";
			this.kolommenWeergevenToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.kolommenWeergevenToolStripMenuItem.Text = "Kolommen &weergeven...";
			this.kolommenWeergevenToolStripMenuItem.Click += new System.EventHandler(this.kolommenWeergevenToolStripMenuItem_Click);
			// 
			// tbcParts
			// 
			this.tbcParts.Controls.Add(this.tabPage4);
			this.tbcParts.Controls.Add(this.tabPage5);
			this.tbcParts.Location = new System.Drawing.Point(341, 12);
			this.tbcParts.Name = "tbcParts";
			this.tbcParts.SelectedIndex = 0;
			this.tbcParts.Size = new System.Drawing.Size(385, 510);
			this.tbcParts.TabIndex = 2;
			this.tbcParts.SelectedIndexChanged += new System.EventHandler(this.tbcParts_SelectedIndexChanged);
			this.tbcParts.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tbcParts_Selecting);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.dataGridView);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(377, 484);
			this.tabPage4.TabIndex = 0;
			this.tabPage4.Text = "Plaat";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// dataGridView
			// 
			this.dataGridView.AutoGenerateColumns = false;
			this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.quantityDataGridViewTextBoxColumn,
            this.lengthDataGridViewTextBoxColumn,
            this.widthDataGridViewTextBoxColumn,
            this.refranceDataGridViewTextBoxColumn,
            this.structureDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn});
			this.dataGridView.DataSource = this.partsBindingSource;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView.Location = new System.Drawing.Point(3, 3);
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridView.Size = new System.Drawing.Size(371, 478);
			this.dataGridView.TabIndex = 1;
			this.dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
			this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
			this.dataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView_RowsAdded);
			this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
			// 
			// quantityDataGridViewTextBoxColumn
			// 
			this.quantityDataGridViewTextBoxColumn.DataPropertyName = "Quantity";
			this.quantityDataGridViewTextBoxColumn.HeaderText = "Aantal";
			this.quantityDataGridViewTextBoxColumn.Name = "quantityDataGridViewTextBoxColumn";
			this.quantityDataGridViewTextBoxColumn.Width = 70;
			// 
			// lengthDataGridViewTextBoxColumn
			// 
			this.lengthDataGridViewTextBoxColumn.DataPropertyName = "Length";
			this.lengthDataGridViewTextBoxColumn.HeaderText = "Lengte";
			this.lengthDataGridViewTextBoxColumn.Name = "lengthDataGridViewTextBoxColumn";
			this.lengthDataGridViewTextBoxColumn.Width = 70;
			// 
			// widthDataGridViewTextBoxColumn
			// 
			this.widthDataGridViewTextBoxColumn.DataPropertyName = "Width";
			this.widthDataGridViewTextBoxColumn.HeaderText = "Breedte";
			this.widthDataGridViewTextBoxColumn.Name = "widthDataGridViewTextBoxColumn";
			this.widthDataGridViewTextBoxColumn.Width = 70;
			// 
			// refranceDataGridViewTextBoxColumn
			// 
			this.refranceDataGridViewTextBoxColumn.DataPropertyName = "Refrance";
			this.refranceDataGridViewTextBoxColumn.DataSource = this.bindingPanelMaterial;
			this.refranceDataGridViewTextBoxColumn.HeaderText = "Materiaal";
			this.refranceDataGridViewTextBoxColumn.Name = "refranceDataGridViewTextBoxColumn";
			this.refranceDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.refranceDataGridViewTextBoxColumn.Width = 80;
			// 
			// structureDataGridViewTextBoxColumn
			// 
			this.structureDataGridViewTextBoxColumn.DataPropertyName = "StructureString";
			this.structureDataGridViewTextBoxColumn.HeaderText = "Structuur";
			this.structureDataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "Geen",
            "Horizontaal",
            "Verticaal"});
			this.structureDataGridViewTextBoxColumn.Name = "structureDataGridViewTextBoxColumn";
			this.structureDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.structureDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// descriptionDataGridViewTextBoxColumn
			// 
			this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
			this.descriptionDataGridViewTextBoxColumn.HeaderText = "Omschrijving";
			this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
			this.descriptionDataGridViewTextBoxColumn.Width = 120;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.dgvLengthParts);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(377, 484);
			this.tabPage5.TabIndex = 1;
			this.tabPage5.Text = "Lengte";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// dgvLengthParts
			// 
			this.dgvLengthParts.AutoGenerateColumns = false;
			this.dgvLengthParts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgvLengthParts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvLengthParts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvLengthParts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn5});
			this.dgvLengthParts.DataSource = this.bindingLengthParts;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvLengthParts.DefaultCellStyle = dataGridViewCellStyle5;
			this.dgvLengthParts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvLengthParts.Location = new System.Drawing.Point(3, 3);
			this.dgvLengthParts.Name = "dgvLengthParts";
			this.dgvLengthParts.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
			this.dgvLengthParts.Size = new System.Drawing.Size(371, 478);
			this.dgvLengthParts.TabIndex = 1;
			this.dgvLengthParts.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvLengthParts_DataError);
			this.dgvLengthParts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "Quantity";
			this.dataGridViewTextBoxColumn1.HeaderText = "Aantal";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.Width = 70;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.DataPropertyName = "Length";
			this.dataGridViewTextBoxColumn2.HeaderText = "Lengte";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.Width = 70;
			// 
			// dataGridViewTextBoxColumn10
			// 
			this.dataGridViewTextBoxColumn10.DataPropertyName = "Refrance";
			this.dataGridViewTextBoxColumn10.DataSource = this.bindingLengthMaterials;
			this.dataGridViewTextBoxColumn10.HeaderText = "Materiaal";
			this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
			this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewTextBoxColumn10.Width = 80;
			// 
			// dataGridViewTextBoxColumn5
			// 
			this.dataGridViewTextBoxColumn5.DataPropertyName = "Description";
			this.dataGridViewTextBoxColumn5.HeaderText = "Omschrijving";
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			this.dataGridViewTextBoxColumn5.Width = 120;
			// 
			// bindingLengthParts
			// 
			this.bindingLengthParts.DataMember = "Items";
            this.bindingLengthParts.DataSource = new VelveRen.Elements();
            this.bindingLengthParts.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.bindingLengthParts_AddingNew);
            this.bindingLengthParts.CurrentChanged += new System.EventHandler(this.bindingLengthParts_CurrentChanged);
			// 
			// optimizeToolStripMenuItem
			// 
			this.optimizeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("optimizeToolStripMenuItem.Image")));
			this.optimizeToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.optimizeToolStripMenuItem.Name = "optimizeToolStripMenuItem";
			this.optimizeToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F11;
			this.optimizeToolStripMenuItem.Size = new System.Drawing.Size(295, 22);
			this.optimizeToolStripMenuItem.Text = "&Optimaliseren";
			this.optimizeToolStripMenuItem.Click += new System.EventHandler(this.optimizeToolStripMenuItem_Click);
			// 
			// cancelToolStripMenuItem1
			// 
			this.cancelToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("cancelToolStripMenuItem1.Image")));
			this.cancelToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cancelToolStripMenuItem1.Name = "cancelToolStripMenuItem1";
			this.cancelToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F11)));
			this.cancelToolStripMenuItem1.Size = new System.Drawing.Size(295, 22);
			this.cancelToolStripMenuItem1.Text = "O&ptimalisatie annuleren";
			this.cancelToolStripMenuItem1.Click += new System.EventHandler(this.cancelToolStripMenuItem1_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(292, 6);
			this.toolStripMenuItem1.Visible = false;
			// 
			// calculateRequiredSideFinishingToolStripMenuItem
			// 
			this.calculateRequiredSideFinishingToolStripMenuItem.Name = "calculateRequiredSideFinishingToolStripMenuItem";
			this.calculateRequiredSideFinishingToolStripMenuItem.Size = new System.Drawing.Size(295, 22);
			this.calculateRequiredSideFinishingToolStripMenuItem.Text = "Bereken benodigde kantenband";
			this.calculateRequiredSideFinishingToolStripMenuItem.Visible = false;
			this.calculateRequiredSideFinishingToolStripMenuItem.Click += new System.EventHandler(this.calculateRequiredSideFinishingToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(292, 6);
			// 
			// ToolStripMenuItemloadItems
			// 
			this.ToolStripMenuItemloadItems.Name = "ToolStripMenuItemloadItems";
			this.ToolStripMenuItemloadItems.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
			this.ToolStripMenuItemloadItems.Size = new System.Drawing.Size(295, 22);
			this.ToolStripMenuItemloadItems.Text = "Arti&kelen aan calculatie toevoegen";
			this.ToolStripMenuItemloadItems.Click += new System.EventHandler(this.loadItemsToolStripMenuItem1_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(292, 6);
			// 
			// importerenToolStripMenuItem
			// 
			this.importerenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stuklijstToolStripMenuItem,
            this.toolStripMenuItem4,
            this.schemasToolStripMenuItem,
            this.sketchupToolStripMenuItem});
			this.importerenToolStripMenuItem.Name = "importerenToolStripMenuItem";
			this.importerenToolStripMenuItem.Size = new System.Drawing.Size(295, 22);
			this.importerenToolStripMenuItem.Text = "&Importeren";
			// 
			// stuklijstToolStripMenuItem
			// 
			this.stuklijstToolStripMenuItem.Name = "stuklijstToolStripMenuItem";
			this.stuklijstToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
			this.stuklijstToolStripMenuItem.Text = "&Stuklijst plaatmateriaal...";
			this.stuklijstToolStripMenuItem.Click += new System.EventHandler(this.stuklijstToolStripMenuItem_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(209, 22);
			this.toolStripMenuItem4.Text = "&Stuklijst lengtemateriaal...";
			this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
			// 
			// schemasToolStripMenuItem
			// 
			this.schemasToolStripMenuItem.Name = "schemasToolStripMenuItem";
			this.schemasToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
			this.schemasToolStripMenuItem.Text = "S&chema`s...";
			this.schemasToolStripMenuItem.Visible = false;
			this.schemasToolStripMenuItem.Click += new System.EventHandler(this.schemasToolStripMenuItem_Click);
			// 
			// cmsFunctions
			// 
			this.cmsFunctions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optimizeToolStripMenuItem,
            this.cancelToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.calculateRequiredSideFinishingToolStripMenuItem,
            this.toolStripMenuItem2,
            this.ToolStripMenuItemloadItems,
            this.toolStripMenuItem3,
            this.importerenToolStripMenuItem});
			this.cmsFunctions.Name = "cmsFunctions";
			this.cmsFunctions.Size = new System.Drawing.Size(296, 154);
			// 
			// sketchupToolStripMenuItem
			// 
			this.sketchupToolStripMenuItem.Name = "sketchupToolStripMenuItem";
			this.sketchupToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
			this.sketchupToolStripMenuItem.Text = "Sketchup Cutlist...";
			this.sketchupToolStripMenuItem.Click += new System.EventHandler(this.sketchupToolStripMenuItem_Click);
			// 
			// frmOptimizeOrder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(737, 560);
			this.Controls.Add(this.tbcParts);
			this.Controls.Add(this.panelStatus);
			this.Controls.Add(this.btnJob);
			this.Controls.Add(this.buttonPrint);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.buttonFunctions);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmOptimizeOrder";
			this.Text = "Optimize order";
			this.Activated += new System.EventHandler(this.frmOptimizeOrder_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOptimizeOrder_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOptimizeOrder_FormClosed);
			this.Load += new System.EventHandler(this.frmOptimizeOrder_Load);
			this.Resize += new System.EventHandler(this.frmOptimizeOrder_Resize);
			((System.ComponentModel.ISupportInitialize)(this.partsBindingSource)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.optimizeJobInfoBindingSource)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudWasteLengthPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsSetupPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudWasteWidthPanel)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMarginPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSawWidthPanel)).EndInit();
			this.tabPage7.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudWasteLengthLength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsSetupLength)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMariginLength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSawWidthLength)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
			this.tabPage3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.materialsBindingSource)).EndInit();
			this.cmsJob.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.panelStatus.ResumeLayout(false);
			this.cmsGrid.ResumeLayout(false);
			this.tbcParts.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingPanelMaterial)).EndInit();
			this.tabPage5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvLengthParts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingLengthMaterials)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingLengthParts)).EndInit();
			this.cmsFunctions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
