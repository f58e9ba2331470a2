namespace OBNENOR
{
    partial class frmCustomerCard
    {
        /// <summary>
        /// Vereiste ontwerpvariabele.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Gebruikte resources opschonen.
        /// </summary>
        /// <param name="disposing">True als het beheerde object verwijderd is; anders False.</param>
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
        /// Ontwerpersondersteuning - niet de code wijzigen met de teksteditor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomerCard));
            this.contactsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.txtbxNo = new System.Windows.Forms.TextBox();
            this.cmsCustomer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itmList = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCustomer = new System.Windows.Forms.Button();
            this.lblNo = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtbxHomePage = new System.Windows.Forms.TextBox();
            this.lblHomePage = new System.Windows.Forms.Label();
            this.txtbxEMail = new System.Windows.Forms.TextBox();
            this.lblEMail = new System.Windows.Forms.Label();
            this.txtbxPhoneNo = new System.Windows.Forms.TextBox();
            this.lblPhoneNo = new System.Windows.Forms.Label();
            this.txtbxCity = new System.Windows.Forms.TextBox();
            this.txtbxPostCode = new System.Windows.Forms.TextBox();
            this.lblPostcodeCity = new System.Windows.Forms.Label();
            this.txtbxAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtbxName = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.contactsBindingSource)).BeginInit();
            this.cmsCustomer.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contactsBindingSource
            // 
            this.contactsBindingSource.DataMember = "Items";
            this.contactsBindingSource.DataSource = new VelveRen.General.Contacts();
            this.contactsBindingSource.CurrentChanged += new System.EventHandler(this.contactsBindingSource_CurrentChanged);
            // 
            // txtbxNo
            // 
            this.txtbxNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactsBindingSource, "No", true));
            this.txtbxNo.Location = new System.Drawing.Point(122, 17);
            this.txtbxNo.Name = "txtbxNo";
            this.txtbxNo.Size = new System.Drawing.Size(62, 20);
            this.txtbxNo.TabIndex = 3;
            // 
            // cmsCustomer
            // 
            this.cmsCustomer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmList});
            this.cmsCustomer.Name = "cmsProject";
            this.cmsCustomer.Size = new System.Drawing.Size(140, 26);
            this.cmsCustomer.Opening += new System.ComponentModel.CancelEventHandler(this.cmsCustomer_Opening);
            // 
            // itmList
            // 
            this.itmList.Name = "itmList";
            this.itmList.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.itmList.Size = new System.Drawing.Size(139, 22);
            this.itmList.Text = "&Overzicht";
            this.itmList.Click += new System.EventHandler(this.itmList_Click);
            // 
            // btnCustomer
            // 
            this.btnCustomer.Location = new System.Drawing.Point(446, 284);
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Size = new System.Drawing.Size(75, 23);
            this.btnCustomer.TabIndex = 2;
            this.btnCustomer.Text = "&Klant";
            this.btnCustomer.UseVisualStyleBackColor = true;
            this.btnCustomer.Click += new System.EventHandler(this.btnCustomer_Click);
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.Location = new System.Drawing.Point(10, 24);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(21, 13);
            this.lblNo.TabIndex = 2;
            this.lblNo.Text = "Nr.";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.Location = new System.Drawing.Point(10, 50);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(35, 13);
            this.lblCustomerName.TabIndex = 8;
            this.lblCustomerName.Text = "Naam";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtbxHomePage);
            this.tabPage1.Controls.Add(this.lblHomePage);
            this.tabPage1.Controls.Add(this.txtbxEMail);
            this.tabPage1.Controls.Add(this.lblEMail);
            this.tabPage1.Controls.Add(this.txtbxPhoneNo);
            this.tabPage1.Controls.Add(this.lblPhoneNo);
            this.tabPage1.Controls.Add(this.txtbxCity);
            this.tabPage1.Controls.Add(this.txtbxPostCode);
            this.tabPage1.Controls.Add(this.lblPostcodeCity);
            this.tabPage1.Controls.Add(this.txtbxAddress);
            this.tabPage1.Controls.Add(this.lblAddress);
            this.tabPage1.Controls.Add(this.txtbxName);
            this.tabPage1.Controls.Add(this.lblCustomerName);
            this.tabPage1.Controls.Add(this.txtbxNo);
            this.tabPage1.Controls.Add(this.lblNo);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(505, 240);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Algemeen";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // txtbxHomePage
            // 
            this.txtbxHomePage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactsBindingSource, "HomePage", true));
            this.txtbxHomePage.Location = new System.Drawing.Point(122, 157);
            this.txtbxHomePage.Name = "txtbxHomePage";
            this.txtbxHomePage.Size = new System.Drawing.Size(157, 20);
            this.txtbxHomePage.TabIndex = 21;
            // 
            // lblHomePage
            // 
            this.lblHomePage.AutoSize = true;
            this.lblHomePage.Location = new System.Drawing.Point(10, 164);
            this.lblHomePage.Name = "lblHomePage";
            this.lblHomePage.Size = new System.Drawing.Size(59, 13);
            this.lblHomePage.TabIndex = 20;
            this.lblHomePage.Text = "Homepage";
            // 
            // txtbxEMail
            // 
            this.txtbxEMail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactsBindingSource, "EMail", true));
            this.txtbxEMail.Location = new System.Drawing.Point(122, 135);
            this.txtbxEMail.Name = "txtbxEMail";
            this.txtbxEMail.Size = new System.Drawing.Size(157, 20);
            this.txtbxEMail.TabIndex = 19;
            // 
            // lblEMail
            // 
            this.lblEMail.AutoSize = true;
            this.lblEMail.Location = new System.Drawing.Point(10, 142);
            this.lblEMail.Name = "lblEMail";
            this.lblEMail.Size = new System.Drawing.Size(36, 13);
            this.lblEMail.TabIndex = 18;
            this.lblEMail.Text = "E-Mail";
            // 
            // txtbxPhoneNo
            // 
            this.txtbxPhoneNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactsBindingSource, "PhoneNo", true));
            this.txtbxPhoneNo.Location = new System.Drawing.Point(122, 109);
            this.txtbxPhoneNo.Name = "txtbxPhoneNo";
            this.txtbxPhoneNo.Size = new System.Drawing.Size(157, 20);
            this.txtbxPhoneNo.TabIndex = 17;
            // 
            // lblPhoneNo
            // 
            this.lblPhoneNo.AutoSize = true;
            this.lblPhoneNo.Location = new System.Drawing.Point(10, 116);
            this.lblPhoneNo.Name = "lblPhoneNo";
            this.lblPhoneNo.Size = new System.Drawing.Size(49, 13);
            this.lblPhoneNo.TabIndex = 16;
            this.lblPhoneNo.Text = "Telefoon";
            // 
            // txtbxCity
            // 
            this.txtbxCity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactsBindingSource, "City", true));
            this.txtbxCity.Location = new System.Drawing.Point(190, 87);
            this.txtbxCity.Name = "txtbxCity";
            this.txtbxCity.Size = new System.Drawing.Size(89, 20);
            this.txtbxCity.TabIndex = 15;
            // 
            // txtbxPostCode
            // 
            this.txtbxPostCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactsBindingSource, "PostCode", true));
            this.txtbxPostCode.Location = new System.Drawing.Point(122, 87);
            this.txtbxPostCode.Name = "txtbxPostCode";
            this.txtbxPostCode.Size = new System.Drawing.Size(62, 20);
            this.txtbxPostCode.TabIndex = 13;
            // 
            // lblPostcodeCity
            // 
            this.lblPostcodeCity.AutoSize = true;
            this.lblPostcodeCity.Location = new System.Drawing.Point(10, 94);
            this.lblPostcodeCity.Name = "lblPostcodeCity";
            this.lblPostcodeCity.Size = new System.Drawing.Size(86, 13);
            this.lblPostcodeCity.TabIndex = 12;
            this.lblPostcodeCity.Text = "Postcode/Plaats";
            // 
            // txtbxAddress
            // 
            this.txtbxAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactsBindingSource, "Address", true));
            this.txtbxAddress.Location = new System.Drawing.Point(122, 65);
            this.txtbxAddress.Name = "txtbxAddress";
            this.txtbxAddress.Size = new System.Drawing.Size(157, 20);
            this.txtbxAddress.TabIndex = 11;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(10, 72);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(34, 13);
            this.lblAddress.TabIndex = 10;
            this.lblAddress.Text = "Adres";
            // 
            // txtbxName
            // 
            this.txtbxName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactsBindingSource, "Name", true));
            this.txtbxName.Location = new System.Drawing.Point(122, 43);
            this.txtbxName.Name = "txtbxName";
            this.txtbxName.Size = new System.Drawing.Size(157, 20);
            this.txtbxName.TabIndex = 9;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(513, 266);
            this.tabControl1.TabIndex = 1;
            // 
            // frmCustomerCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 323);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnCustomer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCustomerCard";
            this.Text = "Klant";
            this.Load += new System.EventHandler(this.frmCustomerCard_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCustomerCard_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.contactsBindingSource)).EndInit();
            this.cmsCustomer.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.BindingSource contactsBindingSource;
        private System.Windows.Forms.TextBox txtbxNo;
        private System.Windows.Forms.ContextMenuStrip cmsCustomer;
        private System.Windows.Forms.ToolStripMenuItem itmList;
        private System.Windows.Forms.Button btnCustomer;
        private System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox txtbxCity;
        private System.Windows.Forms.TextBox txtbxPostCode;
        private System.Windows.Forms.Label lblPostcodeCity;
        private System.Windows.Forms.TextBox txtbxAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtbxName;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TextBox txtbxPhoneNo;
        private System.Windows.Forms.Label lblPhoneNo;
        private System.Windows.Forms.TextBox txtbxEMail;
        private System.Windows.Forms.Label lblEMail;
        private System.Windows.Forms.TextBox txtbxHomePage;
        private System.Windows.Forms.Label lblHomePage;
    }
}
