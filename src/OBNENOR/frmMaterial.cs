using System;
using System.Drawing;
using System.Windows.Forms;
using VelveRen.Utilities;

namespace OBNENOR
{
    /// <summary>
    /// List of materials (m_materials); as a lookup it returns the chosen material to its owner.
    /// </summary>
    public class frmMaterial : frmBase
    {
        private System.ComponentModel.IContainer components;
        public BindingSource materialsBindingSource;
        public DataGridView dataGridView;
        private Button btnOk;
        private Button btnCancel;

        public frmMaterial()
        {
            InitializeComponent();
            rm = new System.Resources.ResourceManager("OBNENOR.OBNENORResource", GetType().Assembly);
            Text = rm.GetString("FRM_NAME_MATERIALS", culture);
            TableCaption = rm.GetString("TBL_NAME_MATERIAL", culture);
            SourceTable = materialsBindingSource;
            new KeyEventHelper(this, components);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            materialsBindingSource = new BindingSource(components);
            materialsBindingSource.DataMember = "Items";
            materialsBindingSource.DataSource = new VelveRen.General.Materials();
            dataGridView = new DataGridView();
            dataGridView.AutoGenerateColumns = false;
            dataGridView.DataSource = materialsBindingSource;
            dataGridView.Columns.Add(Column("Code", "Code", 100));
            dataGridView.Columns.Add(Column("Description", "Omschrijving", 220));
            dataGridView.Columns.Add(Column("Filter", "Filter", 120));
            dataGridView.Location = new Point(12, 12);
            dataGridView.Size = new Size(476, 306);
            dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView.DoubleClick += delegate { if (FormClass == FormClass.Lookup) BeginInvoke(new MethodInvoker(CloseLookUpOk)); };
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
            Load += delegate { btnOk.Visible = btnCancel.Visible = FormClass == FormClass.Lookup; dataGridView.Select(); };
            FormClosed += frmMaterial_FormClosed;
        }

        internal static DataGridViewTextBoxColumn Column(string property, string header, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = property;
            column.Name = property;
            column.HeaderText = header;
            column.Width = width;
            return column;
        }

        private void frmMaterial_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (OwnerForm != null && OwnerForm.LookupForm == this)
            {
                OwnerForm.LookupForm = null;
                OwnerForm.Activate();
            }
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
