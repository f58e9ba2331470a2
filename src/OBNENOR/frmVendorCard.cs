/*
 * Windows Forms card for editing one contact record at a time, with every text box bound to a
 * property of the current item of a Contacts object's Items list. The constructor hands the
 * binding source to the base form as SourceTable, loads the caption from resources and restores
 * saved window geometry. InsertNewRow draws the next number from the settings' vendor series and
 * appends a record. The button opens a menu whose item shows a frmVendorList lookup over the same
 * Contacts object, and OnLookupOK copies that list's position back. On close the form writes its
 * geometry into settings and clears frmMain's reference to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

using VelveRen.General;
using VelveRen.Utilities;

namespace OBNENOR
{
    public class frmVendorCard : frmBase
    {
        /// <summary>
        /// Its DataSource is a fresh Contacts and its DataMember is "Items", so Current is a
        /// Contact from that list.
        /// </summary>
        public System.Windows.Forms.BindingSource contactsBindingSource;

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVendorCard));
            this.txtbxPostCode = new System.Windows.Forms.TextBox();
            this.contactsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblPostcodeCity = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtbxHomePage = new System.Windows.Forms.TextBox();
            this.lblHomePage = new System.Windows.Forms.Label();
            this.txtbxEMail = new System.Windows.Forms.TextBox();
            this.lblEMail = new System.Windows.Forms.Label();
            this.txtbxPhoneNo = new System.Windows.Forms.TextBox();
            this.lblPhoneNo = new System.Windows.Forms.Label();
            this.txtbxCity = new System.Windows.Forms.TextBox();
            this.txtbxAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtbxName = new System.Windows.Forms.TextBox();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.txtbxNo = new System.Windows.Forms.TextBox();
            this.lblNo = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.itmList = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsVendor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnVendor = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.contactsBindingSource)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.cmsVendor.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtbxPostCode
            // 
            this.txtbxPostCode.AccessibleDescription = null;
            this.txtbxPostCode.AccessibleName = null;
            resources.ApplyResources(this.txtbxPostCode, "txtbxPostCode");
            this.txtbxPostCode.BackgroundImage = null;
            this.txtbxPostCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactsBindingSource, "PostCode", true));
            this.txtbxPostCode.Font = null;
            this.txtbxPostCode.Name = "txtbxPostCode";
            // 
            // contactsBindingSource
            // 
            this.contactsBindingSource.DataMember = "Items";
            this.contactsBindingSource.DataSource = new VelveRen.General.Contacts();
            this.contactsBindingSource.CurrentChanged += new System.EventHandler(this.contactsBindingSource_CurrentChanged);
            // 
            // lblPostcodeCity
            // 
            this.lblPostcodeCity.AccessibleDescription = null;
            this.lblPostcodeCity.AccessibleName = null;
            resources.ApplyResources(this.lblPostcodeCity, "lblPostcodeCity");
            this.lblPostcodeCity.Font = null;
            this.lblPostcodeCity.Name = "lblPostcodeCity";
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
            this.tabPage1.Controls.Add(this.txtbxCity);
            this.tabPage1.Controls.Add(this.txtbxPostCode);
            this.tabPage1.Controls.Add(this.lblPostcodeCity);
            this.tabPage1.Controls.Add(this.txtbxAddress);
            this.tabPage1.Controls.Add(this.lblAddress);
            this.tabPage1.Controls.Add(this.txtbxName);
            this.tabPage1.Controls.Add(this.lblCustomerName);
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
            this.txtbxHomePage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactsBindingSource, "HomePage", true));
            this.txtbxHomePage.Font = null;
            this.txtbxHomePage.Name = "txtbxHomePage";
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
            this.txtbxEMail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactsBindingSource, "EMail", true));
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
            this.txtbxPhoneNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactsBindingSource, "PhoneNo", true));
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
            // txtbxCity
            // 
            this.txtbxCity.AccessibleDescription = null;
            this.txtbxCity.AccessibleName = null;
            resources.ApplyResources(this.txtbxCity, "txtbxCity");
            this.txtbxCity.BackgroundImage = null;
            this.txtbxCity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactsBindingSource, "City", true));
            this.txtbxCity.Font = null;
            this.txtbxCity.Name = "txtbxCity";
            // 
            // txtbxAddress
            // 
            this.txtbxAddress.AccessibleDescription = null;
            this.txtbxAddress.AccessibleName = null;
            resources.ApplyResources(this.txtbxAddress, "txtbxAddress");
            this.txtbxAddress.BackgroundImage = null;
            this.txtbxAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactsBindingSource, "Address", true));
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
            this.txtbxName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactsBindingSource, "Name", true));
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
            // txtbxNo
            // 
            this.txtbxNo.AccessibleDescription = null;
            this.txtbxNo.AccessibleName = null;
            resources.ApplyResources(this.txtbxNo, "txtbxNo");
            this.txtbxNo.BackgroundImage = null;
            this.txtbxNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactsBindingSource, "No", true));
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
            // cmsVendor
            // 
            this.cmsVendor.AccessibleDescription = null;
            this.cmsVendor.AccessibleName = null;
            resources.ApplyResources(this.cmsVendor, "cmsVendor");
            this.cmsVendor.BackgroundImage = null;
            this.cmsVendor.Font = null;
            this.cmsVendor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmList});
            this.cmsVendor.Name = "cmsProject";
            // 
            // btnVendor
            // 
            this.btnVendor.AccessibleDescription = null;
            this.btnVendor.AccessibleName = null;
            resources.ApplyResources(this.btnVendor, "btnVendor");
            this.btnVendor.BackgroundImage = null;
            this.btnVendor.Font = null;
            this.btnVendor.Name = "btnVendor";
            this.btnVendor.UseVisualStyleBackColor = true;
            this.btnVendor.Click += new System.EventHandler(this.btnVendor_Click);
            // 
            // frmVendorCard
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnVendor);
            this.Font = null;
            this.Name = "frmVendorCard";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmVendorCard_FormClosed);
            this.Load += new System.EventHandler(this.frmVendorCard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.contactsBindingSource)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.cmsVendor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private TextBox txtbxPostCode;
        private Label lblPostcodeCity;
        private TabPage tabPage1;
        private TextBox txtbxCity;
        private TextBox txtbxAddress;
        private Label lblAddress;
        private TextBox txtbxName;
        private Label lblCustomerName;
        private TextBox txtbxNo;
        private Label lblNo;
        private TabControl tabControl1;
        private ToolStripMenuItem itmList;
        private ContextMenuStrip cmsVendor;
        private Button btnVendor;
        private TextBox txtbxHomePage;
        private Label lblHomePage;
        private TextBox txtbxEMail;
        private Label lblEMail;
        private TextBox txtbxPhoneNo;
        private Label lblPhoneNo;
        private IContainer components;

        public frmVendorCard()
        {
            InitializeComponent();

            // Registers the binding source with frmBase under SourceTable.
            SourceTable = contactsBindingSource;

            rm = new ResourceManager("OBNENOR.OBNENORResource", this.GetType().Assembly);
            FormCaption = rm.GetString("FRM_NAME_VENDORCARD", culture);

            // Saved bounds are applied only in the Normal state, matching FormClosed, which stores
            // them only in that state.
            if (this.WindowState == FormWindowState.Normal)
            {
                this.Location = Properties.Settings.Default.frmVendorCardLocation;
                this.Size = Properties.Settings.Default.frmVendorCardSize;
            }

            // Layout errors are ignored here, and frmVendorCard_Load lays the controls out again.
            try
            {
                reposControls();
            }
            catch (Exception)
            {
            }

            new KeyEventHelper(this, components);            
        }

        /// <summary>
        /// Keeps a 12-pixel margin. The tab control fills the space above the button, and the
        /// button sits in the bottom-right corner. For a 400×300 client area and a 75×23 button,
        /// the tab control is at (12,12) with size 376×241 (300−36−23), and the button is at
        /// (313,265).
        /// </summary>
        public override void reposControls()
        {
            Point LocPt = new Point();
            LocPt.X = 12;
            LocPt.Y = 12;
            tabControl1.Location = LocPt;

            Size sz = new Size();
            sz.Width = ClientSize.Width - 24;
            sz.Height = ClientSize.Height - 12 - 12 - 12 - btnVendor.Height;
            tabControl1.Size = sz;

            LocPt.X = this.ClientRectangle.Width - 12 - btnVendor.Width;
            LocPt.Y = this.ClientRectangle.Bottom - 12 - btnVendor.Height;
            btnVendor.Location = LocPt;
        }

        /// <summary>
        /// Settings are reloaded first so the series continues from the last stored value. Init
        /// blanks every field except No before the new No is set. Insert appends a copy only when
        /// no item already has that No. On a duplicate nothing is added, yet the advanced series is
        /// still saved. Items is a plain List that raises no change events, so ResetBindings makes
        /// the bound controls re-read it.
        /// </summary>
        public override void InsertNewRow()
        {
            Contacts contacts;
            contacts = (Contacts)contactsBindingSource.DataSource;

            Properties.Settings.Default.Reload();

            Util util; 
            Properties.Settings.Default.NoSeries_Vendor = util.IncStr(Properties.Settings.Default.NoSeries_Vendor);

            contacts.Init();
            contacts.No = Properties.Settings.Default.NoSeries_Vendor;
            contacts.Insert();

            contactsBindingSource.MoveLast();
            txtbxName.Select();
            
            Properties.Settings.Default.Save();
            contactsBindingSource.ResetBindings(true);                                                                                   
        }

        /// <summary>
        /// itmList_Click gives the list form this same Contacts object, so the list's position
        /// identifies the record to show here. The position is ignored when no lookup is open or
        /// the lookup is some other form type.
        /// </summary>
        public void OnLookupOK()
        {
            if (LookupForm != null)
            {
                if (LookupForm is frmVendorList)
                {
                    frmVendorList frmVendorList;
                    frmVendorList = (frmVendorList)LookupForm;
                    contactsBindingSource.Position = frmVendorList.contactsBindingSource.Position;
                }
            }
        }

        private void btnVendor_Click(object sender, EventArgs e)
        {
            // Opens the menu just below the button's left edge, in this form's client coordinates.
            cmsVendor.Show(this, btnVendor.Left, btnVendor.Bottom);
        }

        /// <summary>
        /// Current is null when the list is empty, and the caption info is then left unchanged. For
        /// example, No "V001" and Name "Acme" give "V001 - Acme".
        /// </summary>
        private void contactsBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            Contact contact;
            contact = (Contact)contactsBindingSource.Current;

            if (contact != null)
            {
                this.FormInfo = contact.No + " - " + contact.Name;
            }
        }

        /// <summary>
        /// The list opens as a lookup MDI sibling that starts on this form's current record.
        /// LookupForm is stored so that OnLookupOK can read the chosen position when the list
        /// raises its event.
        /// </summary>
        private void itmList_Click(object sender, EventArgs e)
        {
            frmVendorList frmVendorList = new frmVendorList();
            frmVendorList.MdiParent = this.MdiParent;
            frmVendorList.FormClass = FormClass.Lookup;
            frmVendorList.contactsBindingSource.DataSource = contactsBindingSource.DataSource;
            frmVendorList.contactsBindingSource.Position = contactsBindingSource.Position;
            frmVendorList.OwnerForm = this;
            LookupForm = frmVendorList;
            frmVendorList.OnLookupOK += OnLookupOK;
            frmVendorList.Show();
        }

        /// <summary>
        /// MdiParent is cast to frmMain, so the form is expected to be an MDI child of frmMain. The
        /// main form's reference is cleared only when it still points at this instance.
        /// </summary>
        private void frmVendorCard_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                Properties.Settings.Default.frmVendorCardLocation = Location;
                Properties.Settings.Default.frmVendorCardSize = Size;
            }

            frmMain frmMain;
            frmMain = (frmMain)MdiParent;

            if (frmMain.frmVendorCard != null)
            {
                if (frmMain.frmVendorCard == this)
                {
                    frmMain.frmVendorCard = null;
                }
            }
        }

        /// <summary>
        /// Layout runs again once the form has loaded, because the client size can differ from the
        /// one seen in the constructor. Errors are swallowed.
        /// </summary>
        private void frmVendorCard_Load(object sender, EventArgs e)
        {
            try
            {
                reposControls();
            }
            catch (Exception)
            {
            }
        }
    }
}
