using System;
using System.Drawing;
using System.Windows.Forms;
using VelveRen.Utilities;

namespace OBNENOR
{
    /// <summary>
    /// Lookup list of products (m_products); the owner reads the selected rows or the current one.
    /// </summary>
    public class frmProductList : frmBase
    {
        private System.ComponentModel.IContainer components;
        public BindingSource itemsBindingSource;
        public DataGridView dataGridView;
        private Button btnOk;
        private Button btnCancel;

        public frmProductList()
        {
            InitializeComponent();
            rm = new System.Resources.ResourceManager("OBNENOR.OBNENORResource", GetType().Assembly);
            Text = rm.GetString("FRM_NAME_PRODUCTLIST", culture);
            FormClass = FormClass.Lookup;
            SourceTable = itemsBindingSource;
            new KeyEventHelper(this, components);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            itemsBindingSource = new BindingSource(components);
            itemsBindingSource.DataMember = "Items";
            itemsBindingSource.DataSource = new VelveRen.General.Products();
            dataGridView = new DataGridView();
            dataGridView.AutoGenerateColumns = false;
            dataGridView.ReadOnly = true;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.DataSource = itemsBindingSource;
            dataGridView.Columns.Add(frmMaterial.Column("No", "Nummer", 100));
            dataGridView.Columns.Add(frmMaterial.Column("Description", "Omschrijving", 300));
            dataGridView.Location = new Point(12, 12);
            dataGridView.Size = new Size(476, 306);
            dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView.DoubleClick += delegate { CloseLookUpOk(); };
            btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.Location = new Point(332, 330);
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Click += delegate { CloseLookUpOk(); };
            btnCancel = new Button();
            btnCancel.Text = "Annuleren";
            btnCancel.Location = new Point(413, 330);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Click += delegate { CloseLookUpCancel(); };
            ClientSize = new Size(500, 365);
            Controls.Add(dataGridView);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormClosed += delegate
            {
                if (OwnerForm != null && OwnerForm.LookupForm == this)
                {
                    OwnerForm.LookupForm = null;
                    OwnerForm.Activate();
                }
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
