using System.Windows.Forms;
namespace OBNENOR
{
    partial class frmProjectCard
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TextBox txtbxNo;
        private Label lblNo;
        private Button btnProject;
        public BindingSource projectsBindingSource;
        private TextBox txtbxAddress;
        private Label lblAddress;
        private TextBox txtbxName;
        private Label lblCustomerName;
        private TextBox txtbxCustomerNo;
        private Label lblCustomerNo;
        private TextBox txtbxDescription;
        private Label lblDescription;
        private ContextMenuStrip cmsProject;
        private System.Windows.Forms.ToolStripMenuItem itmList;
        private TextBox txtbxCity;
        private TextBox txtbxPostCode;
        private Label lblPostcodeCity;
        private Button btnCustomerLookup;
        private TextBox txtbxHomePage;
        private Label lblHomePage;
        private TextBox txtbxEMail;
        private Label lblEMail;
        private TextBox txtbxPhoneNo;
        private Label lblPhoneNo;

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelÃ¶scht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode fÃ¼r die Designerle nicht mit dem Code-Editor Ã¤ndern.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjectCard));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtbxHomePage = new System.Windows.Forms.TextBox();
            this.projectsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblHomePage = new System.Windows.Forms.Label();
            this.txtbxEMail = new System.Windows.Forms.TextBox();
            this.lblEMail = new System.Windows.Forms.Label();
            this.txtbxPhoneNo = new System.Windows.Forms.TextBox();
            this.lblPhoneNo = new System.Windows.Forms.Label();
            this.btnCustomerLookup = new System.Windows.Forms.Button();
            this.txtbxCity = new System.Windows.Forms.TextBox();
            this.txtbxPostCode = new System.Windows.Forms.TextBox();
            this.lblPostcodeCity = new System.Windows.Forms.Label();
            this.txtbxAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtbxName = new System.Windows.Forms.TextBox();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.txtbxCustomerNo = new System.Windows.Forms.TextBox();
            this.lblCustomerNo = new System.Windows.Forms.Label();
            this.txtbxDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtbxNo = new System.Windows.Forms.TextBox();
            this.lblNo = new System.Windows.Forms.Label();
            this.btnProject = new System.Windows.Forms.Button();
            this.cmsProject = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itmList = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectsBindingSource)).BeginInit();
            this.cmsProject.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.AccessibleDescription = null;
            this.tabControl1.AccessibleName = null;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.BackgroundImage = null;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Font = null;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Controls.Add(this.txtbxHomePage);
            this.tabPage1.Controls.Add(this.lblHomePage);
            this.tabPage1.Controls.Add(this.txtbxEMail);
            this.tabPage1.Controls.Add(this.lblEMail);
            this.tabPage1.Controls.Add(this.txtbxPhoneNo);
            this.tabPage1.Controls.Add(this.lblPhoneNo);
            this.tabPage1.Controls.Add(this.btnCustomerLookup);
            this.tabPage1.Controls.Add(this.txtbxCity);
            this.tabPage1.Controls.Add(this.txtbxPostCode);
            this.tabPage1.Controls.Add(this.lblPostcodeCity);
            this.tabPage1.Controls.Add(this.txtbxAddress);
            this.tabPage1.Controls.Add(this.lblAddress);
            this.tabPage1.Controls.Add(this.txtbxName);
            this.tabPage1.Controls.Add(this.lblCustomerName);
            this.tabPage1.Controls.Add(this.txtbxCustomerNo);
            this.tabPage1.Controls.Add(this.lblCustomerNo);
            this.tabPage1.Controls.Add(this.txtbxDescription);
            this.tabPage1.Controls.Add(this.lblDescription);
            this.tabPage1.Controls.Add(this.txtbxNo);
            this.tabPage1.Controls.Add(this.lblNo);
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // txtbxHomePage
            // 
            this.txtbxHomePage.AccessibleDescription = null;
            this.txtbxHomePage.AccessibleName = null;
            resources.ApplyResources(this.txtbxHomePage, "txtbxHomePage");
            this.txtbxHomePage.BackgroundImage = null;
            this.txtbxHomePage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.projectsBindingSource, "HomePage", true));
            this.txtbxHomePage.Font = null;
            this.txtbxHomePage.Name = "txtbxHomePage";
            // 
            // projectsBindingSource
            // 
            this.projectsBindingSource.DataMember = "Items";
            this.projectsBindingSource.DataSource = new VelveRen.General.Projects();
            this.projectsBindingSource.CurrentChanged += new System.EventHandler(this.projectsBindingSource_CurrentChanged);
            // 
            // lblHomePage
            // 
            this.lblHomePage.AccessibleDescription = null;
            this.lblHomePage.AccessibleName = null;
            resources.ApplyResources(this.lblHomePage, "lblHomePage");
            this.lblHomePage.Font = null;
            this.lblHomePage.Name = "lblHomePage";
            // 
            // txtbxEMail
            // 
            this.txtbxEMail.AccessibleDescription = null;
            this.txtbxEMail.AccessibleName = null;
            resources.ApplyResources(this.txtbxEMail, "txtbxEMail");
            this.txtbxEMail.BackgroundImage = null;
            this.txtbxEMail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.projectsBindingSource, "EMail", true));
            this.txtbxEMail.Font = null;
            this.txtbxEMail.Name = "txtbxEMail";
            // 
            // lblEMail
            // 
            this.lblEMail.AccessibleDescription = null;
            this.lblEMail.AccessibleName = null;
            resources.ApplyResources(this.lblEMail, "lblEMail");
            this.lblEMail.Font = null;
            this.lblEMail.Name = "lblEMail";
            // 
            // txtbxPhoneNo
            // 
            this.txtbxPhoneNo.AccessibleDescription = null;
            this.txtbxPhoneNo.AccessibleName = null;
            resources.ApplyResources(this.txtbxPhoneNo, "txtbxPhoneNo");
            this.txtbxPhoneNo.BackgroundImage = null;
            this.txtbxPhoneNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.projectsBindingSource, "PhoneNo", true));
            this.txtbxPhoneNo.Font = null;
            this.txtbxPhoneNo.Name = "txtbxPhoneNo";
            // 
            // lblPhoneNo
            // 
            this.lblPhoneNo.AccessibleDescription = null;
            this.lblPhoneNo.AccessibleName = null;
            resources.ApplyResources(this.lblPhoneNo, "lblPhoneNo");
            this.lblPhoneNo.Font = null;
            this.lblPhoneNo.Name = "lblPhoneNo";
            // 
            // btnCustomerLookup
            // 
            this.btnCustomerLookup.AccessibleDescription = null;
            this.btnCustomerLookup.AccessibleName = null;
            resources.ApplyResources(this.btnCustomerLookup, "btnCustomerLookup");
            this.btnCustomerLookup.BackgroundImage = null;
            this.btnCustomerLookup.Font = null;
            this.btnCustomerLookup.Name = "btnCustomerLookup";
            this.btnCustomerLookup.UseVisualStyleBackColor = true;
            this.btnCustomerLookup.Click += new System.EventHandler(this.btnCustomerLookup_Click);
            // 
            // txtbxCity
            // 
            this.txtbxCity.AccessibleDescription = null;
            this.txtbxCity.AccessibleName = null;
            resources.ApplyResources(this.txtbxCity, "txtbxCity");
            this.txtbxCity.BackgroundImage = null;
            this.txtbxCity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.projectsBindingSource, "City", true));
            this.txtbxCity.Font = null;
            this.txtbxCity.Name = "txtbxCity";
            // 
            // txtbxPostCode
            // 
            this.txtbxPostCode.AccessibleDescription = null;
            this.txtbxPostCode.AccessibleName = null;
            resources.ApplyResources(this.txtbxPostCode, "txtbxPostCode");
            this.txtbxPostCode.BackgroundImage = null;
            this.txtbxPostCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.projectsBindingSource, "PostCode", true));
            this.txtbxPostCode.Font = null;
            this.txtbxPostCode.Name = "txtbxPostCode";
            // 
            // lblPostcodeCity
            // 
            this.lblPostcodeCity.AccessibleDescription = null;
            this.lblPostcodeCity.AccessibleName = null;
            resources.ApplyResources(this.lblPostcodeCity, "lblPostcodeCity");
            this.lblPostcodeCity.Font = null;
            this.lblPostcodeCity.Name = "lblPostcodeCity";
            // 
            // txtbxAddress
            // 
            this.txtbxAddress.AccessibleDescription = null;
            this.txtbxAddress.AccessibleName = null;
            resources.ApplyResources(this.txtbxAddress, "txtbxAddress");
            this.txtbxAddress.BackgroundImage = null;
            this.txtbxAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.projectsBindingSource, "Address", true));
            this.txtbxAddress.Font = null;
            this.txtbxAddress.Name = "txtbxAddress";
            // 
            // lblAddress
            // 
            this.lblAddress.AccessibleDescription = null;
            this.lblAddress.AccessibleName = null;
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.Font = null;
            this.lblAddress.Name = "lblAddress";
            // 
            // txtbxName
            // 
            this.txtbxName.AccessibleDescription = null;
            this.txtbxName.AccessibleName = null;
            resources.ApplyResources(this.txtbxName, "txtbxName");
            this.txtbxName.BackgroundImage = null;
            this.txtbxName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.projectsBindingSource, "Name", true));
            this.txtbxName.Font = null;
            this.txtbxName.Name = "txtbxName";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AccessibleDescription = null;
            this.lblCustomerName.AccessibleName = null;
            resources.ApplyResources(this.lblCustomerName, "lblCustomerName");
            this.lblCustomerName.Font = null;
            this.lblCustomerName.Name = "lblCustomerName";
            // 
            // txtbxCustomerNo
            // 
            this.txtbxCustomerNo.AccessibleDescription = null;
            this.txtbxCustomerNo.AccessibleName = null;
            resources.ApplyResources(this.txtbxCustomerNo, "txtbxCustomerNo");
            this.txtbxCustomerNo.BackgroundImage = null;
            this.txtbxCustomerNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.projectsBindingSource, "CustomerNo", true));
            this.txtbxCustomerNo.Font = null;
            this.txtbxCustomerNo.Name = "txtbxCustomerNo";
            this.txtbxCustomerNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbxCustomerNo_KeyDown);
            // 
            // lblCustomerNo
            // 
            this.lblCustomerNo.AccessibleDescription = null;
            this.lblCustomerNo.AccessibleName = null;
            resources.ApplyResources(this.lblCustomerNo, "lblCustomerNo");
            this.lblCustomerNo.Font = null;
            this.lblCustomerNo.Name = "lblCustomerNo";
            // 
            // txtbxDescription
            // 
            this.txtbxDescription.AccessibleDescription = null;
            this.txtbxDescription.AccessibleName = null;
            resources.ApplyResources(this.txtbxDescription, "txtbxDescription");
            this.txtbxDescription.BackgroundImage = null;
            this.txtbxDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.projectsBindingSource, "Description", true));
            this.txtbxDescription.Font = null;
            this.txtbxDescription.Name = "txtbxDescription";
            // 
            // lblDescription
            // 
            this.lblDescription.AccessibleDescription = null;
            this.lblDescription.AccessibleName = null;
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Font = null;
            this.lblDescription.Name = "lblDescription";
            // 
            // txtbxNo
            // 
            this.txtbxNo.AccessibleDescription = null;
            this.txtbxNo.AccessibleName = null;
            resources.ApplyResources(this.txtbxNo, "txtbxNo");
            this.txtbxNo.BackgroundImage = null;
            this.txtbxNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.projectsBindingSource, "No", true));
            this.txtbxNo.Font = null;
            this.txtbxNo.Name = "txtbxNo";
            // 
            // lblNo
            // 
            this.lblNo.AccessibleDescription = null;
            this.lblNo.AccessibleName = null;
            resources.ApplyResources(this.lblNo, "lblNo");
            this.lblNo.Font = null;
            this.lblNo.Name = "lblNo";
            // 
            // btnProject
            // 
            this.btnProject.AccessibleDescription = null;
            this.btnProject.AccessibleName = null;
            resources.ApplyResources(this.btnProject, "btnProject");
            this.btnProject.BackgroundImage = null;
            this.btnProject.Font = null;
            this.btnProject.Name = "btnProject";
            this.btnProject.UseVisualStyleBackColor = true;
            this.btnProject.Click += new System.EventHandler(this.btnProject_Click);
            // 
            // cmsProject
            // 
            this.cmsProject.AccessibleDescription = null;
            this.cmsProject.AccessibleName = null;
            resources.ApplyResources(this.cmsProject, "cmsProject");
            this.cmsProject.BackgroundImage = null;
            this.cmsProject.Font = null;
            this.cmsProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmList});
            this.cmsProject.Name = "cmsProject";
            this.cmsProject.Opening += new System.ComponentModel.CancelEventHandler(this.cmsProject_Opening);
            // 
            // itmList
            // 
            this.itmList.AccessibleDescription = null;
            this.itmList.AccessibleName = null;
            resources.ApplyResources(this.itmList, "itmList");
            this.itmList.BackgroundImage = null;
            this.itmList.Name = "itmList";
            this.itmList.ShortcutKeyDisplayString = null;
            this.itmList.Click += new System.EventHandler(this.itmList_Click);
            // 
            // frmProjectCard
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnProject);
            this.Font = null;
            this.Name = "frmProjectCard";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProjectCard_FormClosed);
            this.Activated += new System.EventHandler(this.frmProjectCard_Activated);
            this.Load += new System.EventHandler(this.frmProjectCard_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectsBindingSource)).EndInit();
            this.cmsProject.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
