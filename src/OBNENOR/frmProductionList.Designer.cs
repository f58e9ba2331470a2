namespace OBNENOR
{
    partial class frmProductionList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnFunctions;
        private System.Windows.Forms.ContextMenuStrip cmsFunctions;
        private System.Windows.Forms.ToolStripMenuItem insertBOMToolStripMenuItem;
        public System.Windows.Forms.BindingSource productionItemsBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn noDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityDataGridViewTextBoxColumn;
        public System.Windows.Forms.DataGridView productionItemsDataGridView;

        public VelveRen.OptimizeEngine Engine;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.productionItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.productionItemsDataGridView = new System.Windows.Forms.DataGridView();
            this.noDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnFunctions = new System.Windows.Forms.Button();
            this.cmsFunctions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertBOMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.productionItemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productionItemsDataGridView)).BeginInit();
            this.cmsFunctions.SuspendLayout();
            this.SuspendLayout();
            // 
            // productionItemsBindingSource
            // 
            this.productionItemsBindingSource.DataMember = "Items";
            this.productionItemsBindingSource.DataSource = new VelveRen.General.ProductionItems();
            this.productionItemsBindingSource.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.productionItemsBindingSource_AddingNew);
            // 
            // productionItemsDataGridView
            // 
            this.productionItemsDataGridView.AutoGenerateColumns = false;
            this.productionItemsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.noDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.quantityDataGridViewTextBoxColumn});
            this.productionItemsDataGridView.DataSource = this.productionItemsBindingSource;
            this.productionItemsDataGridView.Location = new System.Drawing.Point(12, 12);
            this.productionItemsDataGridView.Name = "productionItemsDataGridView";
            this.productionItemsDataGridView.Size = new System.Drawing.Size(658, 220);
            this.productionItemsDataGridView.TabIndex = 1;
            this.productionItemsDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.productionItemsDataGridView_CellValidating);
            this.productionItemsDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.productionItemsDataGridView_KeyDown);
            // 
            // noDataGridViewTextBoxColumn
            // 
            this.noDataGridViewTextBoxColumn.DataPropertyName = "No";
            this.noDataGridViewTextBoxColumn.HeaderText = "Nr.";
            this.noDataGridViewTextBoxColumn.Name = "noDataGridViewTextBoxColumn";
            this.noDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Omschrijving";
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.Width = 180;
            // 
            // quantityDataGridViewTextBoxColumn
            // 
            this.quantityDataGridViewTextBoxColumn.DataPropertyName = "Quantity";
            this.quantityDataGridViewTextBoxColumn.HeaderText = "Aantal";
            this.quantityDataGridViewTextBoxColumn.Name = "quantityDataGridViewTextBoxColumn";
            // 
            // btnFunctions
            // 
            this.btnFunctions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFunctions.Location = new System.Drawing.Point(595, 306);
            this.btnFunctions.Name = "btnFunctions";
            this.btnFunctions.Size = new System.Drawing.Size(75, 23);
            this.btnFunctions.TabIndex = 13;
            this.btnFunctions.Text = "F&uncties";
            this.btnFunctions.UseVisualStyleBackColor = true;
            this.btnFunctions.Click += new System.EventHandler(this.btnFunctions_Click);
            // 
            // cmsFunctions
            // 
            this.cmsFunctions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertBOMToolStripMenuItem});
            this.cmsFunctions.Name = "cmsFunctions";
            this.cmsFunctions.Size = new System.Drawing.Size(246, 26);
            // 
            // insertBOMToolStripMenuItem
            // 
            this.insertBOMToolStripMenuItem.Name = "insertBOMToolStripMenuItem";
            this.insertBOMToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.insertBOMToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.insertBOMToolStripMenuItem.Text = "&Stuklijstonderdelen toevoegen";
            this.insertBOMToolStripMenuItem.Click += new System.EventHandler(this.insertBOMToolStripMenuItem_Click);
            // 
            // frmProductionList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 339);
            this.Controls.Add(this.btnFunctions);
            this.Controls.Add(this.productionItemsDataGridView);
            this.Name = "frmProductionList";
            this.Text = "frmProductionList";
            this.Load += new System.EventHandler(this.frmProductionList_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProductionList_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.productionItemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productionItemsDataGridView)).EndInit();
            this.cmsFunctions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
