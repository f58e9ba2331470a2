/*
 * Lists the stock items of an optimisation result and draws the selected item in the panel below.
 * Each row holds a count, total and waste metres or square metres, waste percentage, description,
 * saw width, cut length and usage. On load, every panel and length part is expanded into one
 * buffer entry per unit. Each repetition of each cut part takes the description and colour code of
 * a matching entry, which is then removed so no entry serves twice. Row selection sets _CurrItem;
 * paint, layout and splitter moves redraw through DrawImage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using VelveRen;
using VelveRen.Utilities;
using VelveRen.General;

namespace OBNENOR
{
    /// <summary>
    /// Cutting plan form
    /// </summary>
    public class frmCuttingPlan : frmBase
    {
        #region Variables

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeaderSawWidth;
        private System.Windows.Forms.ColumnHeader columnHeaderCutLength;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ColumnHeader columnHeader6;

        /// <summary>
        /// Row index passed to DrawResult as the result to draw; it starts at 0 and only the
        /// selection handlers change it.
        /// </summary>
        private int _CurrItem;

        /// <summary>
        /// Reference to Optimization Center
        /// </summary>
        public OptimizeEngine OptimizeCenter;

        #endregion


        #region Protected

        /// <summary>
        /// Clean-up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCuttingPlan));
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSawWidth = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCutLength = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.listView1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4,
            this.columnHeader3,
            this.columnHeader5,
            this.columnHeaderSawWidth,
            this.columnHeaderCutLength,
            this.columnHeader6});
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.Click += new System.EventHandler(this.listView1_Click);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeaderSawWidth
            // 
            resources.ApplyResources(this.columnHeaderSawWidth, "columnHeaderSawWidth");
            // 
            // columnHeaderCutLength
            // 
            resources.ApplyResources(this.columnHeaderCutLength, "columnHeaderCutLength");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved_1);
            // 
            // frmCuttingPlan
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Name = "frmCuttingPlan";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCuttingPlan_FormClosed);
            this.Load += new System.EventHandler(this.frmCuttingPlan_Load);
            this.Shown += new System.EventHandler(this.frmCuttingPlan_Shown);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        #region Public
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public frmCuttingPlan()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Editing is switched off and SourceTable cleared, since the rows come from
            // OptimizeCenter rather than a table.
            InsertAllowed = false;
            DeleteAllowed = false;
            ModifyAllowed = false;

            SourceTable = null;

            rm = new System.Resources.ResourceManager("OBNENOR.OBNENORResource", this.GetType().Assembly);
            this.Text = rm.GetString("FRM_NAME_CUTTINGPLAN", culture);

            // Saved location and size are applied only for a normal window; a maximized one keeps
            // its default bounds.
            this.WindowState = OBNENOR.Properties.Settings.Default.frmCuttingPlanWinState;
            if ((this.WindowState == FormWindowState.Normal))
            {
                this.Location = OBNENOR.Properties.Settings.Default.frmCuttingPlanLocation;
                this.Size = OBNENOR.Properties.Settings.Default.frmCuttingPlanSize;
            }

            // Set KeyEvent Handler
            new VelveRen.Utilities.KeyEventHelper(this, components);

            // An error in this first layout pass is ignored; Load and Shown lay out again.
            try { reposControls(); }
            catch (Exception) { }

        }

        /// <summary>
        /// Load all content to instance of CustomParts for processing
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="elements"></param>
        private void LoadToProcessBuffer(ref CustomParts buffer, Elements elements)
        {
            // Adds one copy per unit of Quantity, so an element with Quantity 3 gives three
            // entries and Quantity 0 gives none; existing entries stay.
            for (int j = 0; j < elements.Items.Count; j++)
            {
                Element m_el = elements.Items[j]; // reference to element

                for (int i = 0; i < m_el.Quantity; i++)
                {
                    CustomPart m_cpart = new CustomPart();
                    m_cpart.Copy(m_el);
                    buffer.Items.Add(m_cpart);

                }
            }
        }

        /// <summary>
        /// Called on load, listview is populated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmCuttingPlan_Load(object sender, EventArgs e)
        {
            try { reposControls(); }
            catch (Exception) { }

            listView1.Items.Clear();

            CustomParts parts = new CustomParts();
            parts.Items.Clear();

            // Both part lists feed one shared buffer that the matching below uses up;
            // OptimizeCenter must already be set, or these reads throw.
            LoadToProcessBuffer(ref parts, OptimizeCenter.PanelParts);
            LoadToProcessBuffer(ref parts, OptimizeCenter.LengthParts);

            // Create a custom part list
            foreach(OptimizeBuffer m_item in OptimizeCenter.Results.Items)
            {
                foreach (Part m_part in m_item.CutMaterial.Items)
                {
                    // Details are cleared before they are refilled, so running this again does not
                    // add them twice to the same cut parts.
                    m_part.Material = m_item.MainPart.Material;
                    // Remove any details
                    m_part.Details.Items.Clear();
                    // One buffer entry is taken per repetition of the result; if FindPart finds
                    // nothing, that repetition adds no detail.
                    for (int q = 0; q < m_item.Info.Quantity; q++)
                    {
                        // Construct the description of the part
                        // Find corrseponding part
                        CustomPart m_cpart = parts.FindPart(m_part);

                        if (m_cpart != null)
                        {
                            // A null colour code becomes an empty string, so the detail is keyed
                            // "description|" and holds no null.
                            if (m_cpart.ColorCode == null)
                                m_cpart.ColorCode = "";
                            m_part.Details.Add(m_cpart.Description + "|" + m_cpart.ColorCode, m_cpart.Description, m_cpart.ColorCode);
                            parts.Items.Remove(m_cpart);
                        }
                    }
                }

                decimal quantity = 0;

                ListViewItem m_lvitem = new ListViewItem();
                m_lvitem.Text = m_item.Info.Quantity.ToString();
                m_lvitem.Tag = m_item;

                if (m_item.MainPart.Type == VelveRen.PartType.Beam)
                {
                    // Length is divided by 1000 to give metres, e.g. Quantity 4 of length 2500
                    // gives 10.00 m, and a WastePercentage of 15 makes the waste 10 / 100 × 15 =
                    // 1.50 m.
                    quantity = ((decimal)m_item.Info.Quantity * (decimal)m_item.MainPart.Length) / (decimal)1000;
                    decimal wasteQuantity = quantity / 100 * m_item.Info.WastePercentage;

                    m_lvitem.SubItems.Add(quantity.ToString("0.00") + " m");
                    m_lvitem.SubItems.Add(wasteQuantity.ToString("0.00") + " m");
                }
                else
                {
                    // Surface over 1,000,000 assumes millimetres squared, e.g. 2 panels of
                    // 2,500,000 give 5.00 m2.
                    quantity = ((decimal)m_item.Info.Quantity * m_item.MainPart.Surface) / (decimal)1000000;
                    // Waste is the same percentage of the area, e.g. 5.00 m2 at 10 gives 0.50 m2.
                    decimal wasteQuantity = quantity / 100 * m_item.Info.WastePercentage;

                    m_lvitem.SubItems.Add(quantity.ToString("0.00") + " m2");
                    m_lvitem.SubItems.Add(wasteQuantity.ToString("0.00") + " m2");
                }

                // Waste percentage
                m_lvitem.SubItems.Add(m_item.Info.WastePercentage.ToString("0.00"));

                string m_desc = string.Empty;

                // Beams read as length, material in upper case, then width X height; other parts
                // as length X width, material as stored, then height.
                if (m_item.MainPart.Type == VelveRen.PartType.Beam) m_desc = m_item.MainPart.Length.ToString()
                                + "   " + m_item.MainPart.Material.ToUpper() + " " + m_item.MainPart.Width.ToString()
                                + " X " + m_item.MainPart.Heigth.ToString();
                else m_desc = m_item.MainPart.Length.ToString()
                                + " X " + m_item.MainPart.Width.ToString()
                                + "   " + m_item.MainPart.Material + " " + m_item.MainPart.Heigth.ToString();

                m_lvitem.SubItems.Add(m_desc);

                // Only beams show a cut length, in metres like the quantity, e.g. 12500 gives
                // 12.50 m; other types get an empty cell so later columns keep their place.
                m_lvitem.SubItems.Add(m_item.Info.SawWidth.ToString());
                if (m_item.MainPart.Type == VelveRen.PartType.Beam)
                {
                    decimal cutLength = ((decimal)m_item.Info.CutLength) / (decimal)1000;
                    m_lvitem.SubItems.Add(cutLength.ToString("0.00") + " m");
                }
                else
                    m_lvitem.SubItems.Add("");

                // A Usage outside these three cases adds no cell, so that row ends one column
                // short.
                switch (m_item.MainPart.Usage)
                {
                    case VelveRen.Usage.Purchase:
                        m_lvitem.SubItems.Add("Inkoop");
                        break;
                    case VelveRen.Usage.Stock:
                        m_lvitem.SubItems.Add("Voorraad");
                        break;
                    case VelveRen.Usage.Remaining:
                        m_lvitem.SubItems.Add("Restmateriaal");
                        break;
                }

                listView1.Items.Add(m_lvitem);
            }

            // Draws the row at _CurrItem, which keeps its value from earlier selections across
            // reloads.
            DrawImage();

        }

        /// <summary>
        /// Prints the cutting plan
        /// </summary>
        public void Print()
        {
            DrawSetup m_setup;

            // These flags are stored on the engine before the report dialog is loaded from it;
            // DrawImage changes only its own copy.
            m_setup = new DrawSetup();
            m_setup.HideWaste = OBNENOR.Properties.Settings.Default.PrintNoWasteMaterial;
            m_setup.HideWasteDescriptions = OBNENOR.Properties.Settings.Default.PrintNoWasteMaterialDescription;
            m_setup.HidePartsDescriptions = OBNENOR.Properties.Settings.Default.PrintNoPartsDescriptions;
            m_setup.HidePartsGraphics = OBNENOR.Properties.Settings.Default.PrintNoWasteGraphics;

            OptimizeCenter.DrawSetup = m_setup;

            frmPrintDialog m_dlg = new frmPrintDialog();
            // The MDI parent is cast to frmMain, which throws if it is some other form type.
            m_dlg.m_main = (frmMain)MdiParent;
            m_dlg.LoadDefaultReports();
            m_dlg.LoadDefaultReports(OptimizeCenter);

            m_dlg.ShowDialog();
            // The modal dialog is disposed here because ShowDialog does not dispose it on close.
            m_dlg.Dispose();

        }


        /// <summary>
        /// Generates image of current resultset
        /// </summary>
        public void DrawImage()
        {

            // Any drawing error, such as a missing OptimizeCenter, is caught so paint and layout
            // calls go on.
            try
            {
                Graphics m_grfx;

                // Draws straight onto the panel with a new Graphics, not the Paint one, so the
                // picture lasts only until the next repaint, which calls this again.
                m_grfx = panel3.CreateGraphics();
                m_grfx.Clear(this.BackColor);

                Rectangle m_clientrect;

                // The area is shifted 6 pixels right and down and shrunk by 6, e.g. a 400 × 300
                // client area gives 394 × 294 at (6,6).
                m_clientrect = new Rectangle(panel3.ClientRectangle.Location, panel3.ClientRectangle.Size);
                m_clientrect.Width -= 6;
                m_clientrect.Height -= 6;
                m_clientrect.X += 6;
                m_clientrect.Y += 6;


                DrawSetup m_setup;

                // A copy of the engine's setup (DrawSetup is a struct), so these screen settings
                // leave what Print stored there as it is.
                m_setup = OptimizeCenter.DrawSetup;

                // On screen the drawing is in colour and waste is shown; the other flags follow
                // the same settings Print uses.
                m_setup.GrayScale = false;
                m_setup.HidePartsGraphics = OBNENOR.Properties.Settings.Default.PrintNoWasteGraphics;
                m_setup.HidePartsDescriptions = OBNENOR.Properties.Settings.Default.PrintNoPartsDescriptions;
                m_setup.HideWaste = false;
                m_setup.HideWasteDescriptions = OBNENOR.Properties.Settings.Default.PrintNoWasteMaterialDescription;

                // Draw result image
                OptimizeCenter.DrawResult(m_grfx, m_clientrect, _CurrItem, false, m_setup);
                m_grfx.Dispose();
            }
            catch (Exception) { }
        }
        #endregion

        #region Private
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0 && listView1.SelectedIndices.Count > 0)
            {
                // remember current item
                _CurrItem = listView1.SelectedItems[0].Index;
                DrawImage();
            }
        }

        /// <summary>
        /// Repos controls in client area
        /// </summary>
        public override void reposControls()
        {
            Point m_ptpos = new Point();
            Size m_size = new Size();

            // The list fills panel2 less a 12 pixel margin on each side.
            m_ptpos.X = 12; m_ptpos.Y = 12;
            listView1.Location = m_ptpos;

            m_size.Width = panel2.ClientRectangle.Width - 24;
            m_size.Height = panel2.Height - 24;
            listView1.Size = m_size;

            // Panel3 starts at the splitter's top, e.g. a 600 high client area with the splitter
            // at 250 and 3 high gives it a height of 600 - 250 + 3 = 353.
            m_ptpos.X = 12; m_ptpos.Y = splitter1.Top;

            m_size.Width = panel2.ClientRectangle.Width - 24;
            m_size.Height = this.ClientRectangle.Height - splitter1.Top + splitter1.Height;

            panel3.Location = m_ptpos;
            panel3.Size = m_size;

            DrawImage();
        }

        /// <summary>
        /// Event triggered to redraw image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel3_Paint(object sender, PaintEventArgs e)
        {
            // Each repaint goes through DrawImage, which clears and draws the whole panel.
            DrawImage();
        }

        /// <summary>
        /// Event triggered to redraw image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            DrawImage();
        }
        #endregion

        private void splitter1_SplitterMoved_1(object sender, SplitterEventArgs e)
        {
            // A splitter move changes both panels, so the layout is redone, which also redraws.
            reposControls();
        }

        private void frmCuttingPlan_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A minimized window is saved as Normal without its bounds, so the next open uses the
            // last normal bounds saved; only a normal window stores its location and size.
            if (this.WindowState == FormWindowState.Maximized)
            {
                OBNENOR.Properties.Settings.Default.frmCuttingPlanWinState = FormWindowState.Maximized;
            }
            if (this.WindowState == FormWindowState.Normal)
            {
                OBNENOR.Properties.Settings.Default.frmCuttingPlanWinState = FormWindowState.Normal;
                OBNENOR.Properties.Settings.Default.frmCuttingPlanLocation = this.Location;
                OBNENOR.Properties.Settings.Default.frmCuttingPlanSize = this.Size;
            }
            if (this.WindowState == FormWindowState.Minimized)
            {
                OBNENOR.Properties.Settings.Default.frmCuttingPlanWinState = FormWindowState.Normal;
            }

            OBNENOR.Properties.Settings.Default.Save();
        }

        private void frmCuttingPlan_Shown(object sender, EventArgs e)
        {
            reposControls();
        }

        private void listView1_Click(object sender, EventArgs e)
        {
            // Clicking a row that is already selected raises no selection change, so the click
            // also stores the index and redraws.
            if (listView1.Items.Count > 0 && listView1.SelectedIndices.Count > 0)
            {
                // remember current item
                _CurrItem = listView1.SelectedItems[0].Index;
                DrawImage();
            }
        }

    }
}
