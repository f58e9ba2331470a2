/*
 * Edits a side finishing list in a grid bound through sideFinishingListBindingSource to the Items
 * of a VelveRen.SideFinishingList. When a material cell is validated, its upper-cased code is
 * looked up in the main form's materials and the current item's Material is set to the code found.
 * Window state and bounds are read from user settings at construction and written back on close,
 * which also clears the main form's SideFinishing reference. Both the lookup and the close expect
 * an frmMain MDI parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace OBNENOR
{
    /// <summary>
    /// List of side finishings
    /// </summary>
    public class frmSideFinishing : frmBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGridView;
        /// <summary>
        /// Binds the grid to the list's Items; being public, code outside the form can read or swap
        /// its data source.
        /// </summary>
        public System.Windows.Forms.BindingSource sideFinishingListBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lengthDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rangeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn materialDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn heigthDataGridViewTextBoxColumn;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSideFinishing));
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.itemNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lengthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rangeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.materialDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.heigthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sideFinishingListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideFinishingListBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AccessibleDescription = null;
            this.dataGridView.AccessibleName = null;
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.BackgroundImage = null;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.itemNoDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.lengthDataGridViewTextBoxColumn,
            this.rangeDataGridViewTextBoxColumn,
            this.materialDataGridViewTextBoxColumn,
            this.heigthDataGridViewTextBoxColumn});
            this.dataGridView.DataSource = this.sideFinishingListBindingSource;
            this.dataGridView.Font = null;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_CellValidating);
            // 
            // itemNoDataGridViewTextBoxColumn
            // 
            this.itemNoDataGridViewTextBoxColumn.DataPropertyName = "ItemNo";
            resources.ApplyResources(this.itemNoDataGridViewTextBoxColumn, "itemNoDataGridViewTextBoxColumn");
            this.itemNoDataGridViewTextBoxColumn.Name = "itemNoDataGridViewTextBoxColumn";
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            resources.ApplyResources(this.descriptionDataGridViewTextBoxColumn, "descriptionDataGridViewTextBoxColumn");
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            // 
            // lengthDataGridViewTextBoxColumn
            // 
            this.lengthDataGridViewTextBoxColumn.DataPropertyName = "Length";
            resources.ApplyResources(this.lengthDataGridViewTextBoxColumn, "lengthDataGridViewTextBoxColumn");
            this.lengthDataGridViewTextBoxColumn.Name = "lengthDataGridViewTextBoxColumn";
            // 
            // rangeDataGridViewTextBoxColumn
            // 
            this.rangeDataGridViewTextBoxColumn.DataPropertyName = "Range";
            resources.ApplyResources(this.rangeDataGridViewTextBoxColumn, "rangeDataGridViewTextBoxColumn");
            this.rangeDataGridViewTextBoxColumn.Name = "rangeDataGridViewTextBoxColumn";
            // 
            // materialDataGridViewTextBoxColumn
            // 
            this.materialDataGridViewTextBoxColumn.DataPropertyName = "Material";
            resources.ApplyResources(this.materialDataGridViewTextBoxColumn, "materialDataGridViewTextBoxColumn");
            this.materialDataGridViewTextBoxColumn.Name = "materialDataGridViewTextBoxColumn";
            // 
            // heigthDataGridViewTextBoxColumn
            // 
            this.heigthDataGridViewTextBoxColumn.DataPropertyName = "Heigth";
            resources.ApplyResources(this.heigthDataGridViewTextBoxColumn, "heigthDataGridViewTextBoxColumn");
            this.heigthDataGridViewTextBoxColumn.Name = "heigthDataGridViewTextBoxColumn";
            // 
            // sideFinishingListBindingSource
            // 
            this.sideFinishingListBindingSource.DataMember = "Items";
            this.sideFinishingListBindingSource.DataSource = new VelveRen.SideFinishingList();
            // 
            // frmSideFinishing
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dataGridView);
            this.Font = null;
            this.Name = "frmSideFinishing";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSideFinishing_FormClosed);
            this.Leave += new System.EventHandler(this.frmSideFinishing_Leave);
            this.Load += new System.EventHandler(this.frmSideFinishing_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideFinishingListBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Public

        /// <summary>
        /// Default constructor
        /// </summary>
        public frmSideFinishing()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            DeleteAllowed = true;
            InsertAllowed = true;
            ModifyAllowed = true;


            // Title and TableCaption both come from the same resource string in the current
            // culture.
            rm = new System.Resources.ResourceManager("OBNENOR.OBNENORResource", this.GetType().Assembly);
            this.Text = rm.GetString("TBL_NAME_SIDEFINISHING", culture);
            this.TableCaption = rm.GetString("TBL_NAME_SIDEFINISHING", culture);

            // Saved bounds are applied only for a normal window.
            this.WindowState = OBNENOR.Properties.Settings.Default.frmSideFinishingsWinState;
            if ((this.WindowState == FormWindowState.Normal))
            {
                this.Location = OBNENOR.Properties.Settings.Default.frmSideFinishingsLocation;
                this.Size = OBNENOR.Properties.Settings.Default.frmSideFinishingsSize;
            }

            // A layout error here is ignored; Load lays out again.
            try { reposControls(); }
            catch (Exception) { }

            // Set KeyEvent Handler
            new VelveRen.Utilities.KeyEventHelper(this, components);

            // Selecting the grid makes it the active control when the form opens.
            dataGridView.Select();

        }

        /// <summary>
        /// Repos controls in client area
        /// </summary>
        public override void reposControls()
        {
            Point m_ptpos = new Point();
            Size m_size = new Size();

            m_ptpos.X = 12; m_ptpos.Y = 12;
            dataGridView.Location = m_ptpos;

            // The grid fills the client area less 12 pixels each side, e.g. 800 × 600 gives 776 ×
            // 576 at (12,12).
            m_size.Width = this.ClientSize.Width - 24;
            m_size.Height = this.ClientSize.Height - 12 - 12;
            dataGridView.Size = m_size;
        }

        #endregion

        #region Private

        private void frmSideFinishing_Load(object sender, EventArgs e)
        {
            try { reposControls(); }
            catch (Exception) { }
        }

        private void frmSideFinishing_Leave(object sender, EventArgs e)
        {
        }

        private void frmSideFinishing_FormClosed(object sender, FormClosedEventArgs e)
        {

            // Bounds are saved only in normal state, but the state itself is saved as it is,
            // minimized included.
            if (this.WindowState == FormWindowState.Normal)
            {
                OBNENOR.Properties.Settings.Default.frmSideFinishingsLocation = this.Location;
                OBNENOR.Properties.Settings.Default.frmSideFinishingsSize = this.Size;
            }
            OBNENOR.Properties.Settings.Default.frmSideFinishingsWinState = this.WindowState;
            OBNENOR.Properties.Settings.Default.Save();

            // remove form link in main form
            frmMain m_main = (frmMain)MdiParent;
            // Nulls the main form's SideFinishing so it stops holding this closed form; the cast
            // above throws if the parent is another form type.
            m_main.SideFinishing = null;
        }

        #endregion

        private void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The edited row is taken as the binding source's current item.
            VelveRen.SideFinishing m_item = (VelveRen.SideFinishing)sideFinishingListBindingSource.Current;

            // Only the material column is handled, and an empty entry is left as typed; the code
            // is matched in upper case.
            if (e.ColumnIndex == this.materialDataGridViewTextBoxColumn.Index && e.FormattedValue.ToString().ToUpper() != "")
            {
                frmMain m_main = (frmMain)MdiParent;
                VelveRen.General.Material m_mat = m_main.m_materials.Find(e.FormattedValue.ToString().ToUpper());

                // The item gets the found material's code, and the reset makes the grid show it.
                // For an unknown code Find returns a new material with that code.
                m_item.Material = m_mat.Code;
                sideFinishingListBindingSource.ResetCurrentItem();
            }

        }
    }
}
