/*
 * Shows one project at a time from a Projects collection through projectsBindingSource and serves
 * as an MDI child card of frmMain. New rows take the next number from the NoSeries_Project
 * setting. Customer and project lookups open list forms in Lookup mode. Each list form is stored
 * in LookupForm and calls back through OnLookupOK, and the callback then reads the list's current
 * item or position back into this card. Window location and size are kept in Settings across
 * sessions.
 */
using System;

using System.Text;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;
using System.Resources;
using OBNENOR.Properties;
using VelveRen.General;
using VelveRen.Utilities;
using System.Linq;
using System.Data;
using System.Reflection;

namespace OBNENOR
{
    public partial class frmProjectCard : frmBase
    {


        public frmProjectCard()
        {
            // InitializeComponent must run first, because it creates projectsBindingSource, which
            // is handed to the base class as SourceTable.
            InitializeComponent();
            FormClass = FormClass.Card;
            SourceTable = projectsBindingSource;

            rm = new ResourceManager("OBNENOR.OBNENORResource", GetType().Assembly);
            FormCaption = rm.GetString("FRM_NAME_PROJECTCARD", culture);

            // The saved location and size are applied only to a normal window, so maximized or
            // minimized restores keep the system geometry.
            WindowState = Settings.Default.frmProjectCardWinState;
            if (WindowState == FormWindowState.Normal)
            {
                this.Location = Settings.Default.frmProjectCardLocation;
                this.Size = Settings.Default.frmProjectCardSize;
            }
            try
            {
                reposControls();
            }
            catch(Exception )
            {
            }


            // Only the KeyEventHelper constructor is called here; the new object is not kept in a
            // field.
            new VelveRen.Utilities.KeyEventHelper(this, this.components);
        }

        /// <summary>
        /// Places the tab control and btnProject with a 12-pixel margin. For example, with an
        /// 800x600 client area and a 75x23 button, the tab control becomes 776x541 at (12,12). The
        /// button goes to (713,565), its bottom-right corner 12 pixels inside the client area.
        /// </summary>
        public override void reposControls()
        {
            Point ptLoc = new Point();
            Size ptSize = new Size();
            ptLoc.X = 12;
            ptLoc.Y = 12;
            tabControl1.Location = ptLoc;
            ptSize.Width = this.ClientSize.Width - (2 * 12);
            ptSize.Height = this.ClientSize.Height - 12 - 12 - 12 - this.btnProject.Height;
            this.tabControl1.Size = ptSize;
            ptLoc.X = this.ClientRectangle.Width - 12 - this.btnProject.Width;
            ptLoc.Y = this.ClientRectangle.Bottom - 12 - this.btnProject.Height;
            this.btnProject.Location = ptLoc;

        }

        public override void InsertNewRow()
        {
            VelveRen.General.Projects projects = (VelveRen.General.Projects)this.projectsBindingSource.DataSource;

            // Reloading first makes the increment start from the stored counter instead of a value
            // cached in memory.
            OBNENOR.Properties.Settings.Default.Reload();

            OBNENOR.Properties.Settings.Default.NoSeries_Project = new Util().IncStr(OBNENOR.Properties.Settings.Default.NoSeries_Project);
            // Init is called before No is set, so the number assigned next is what Insert writes.
            projects.Init();
            projects.No = OBNENOR.Properties.Settings.Default.NoSeries_Project;
            projects.Insert();
            this.projectsBindingSource.MoveLast();

            this.txtbxDescription.Select();
            // Saving after the insert keeps the incremented counter for later sessions.
            OBNENOR.Properties.Settings.Default.Save();
            projectsBindingSource.ResetBindings(true);
        }


        /// <summary>
        /// Requires MdiParent to be a frmMain, because the cast throws otherwise. The list is bound
        /// to that form's m_customers, and OnLookupCustomerOK receives the result.
        /// </summary>
        public void LookupCustomer()
        {

            frmVendorList frm = new frmVendorList();
            frm.Text = rm.GetString("FRM_NAME_CUSTOMERLIST", culture);

            frm.MdiParent = this.MdiParent;
            frm.FormClass = FormClass.Lookup;
            frmMain frmM = (frmMain)this.MdiParent;
            VelveRen.General.Contacts customers = frmM.m_customers;
            frm.OwnerForm = this;
            frm.contactsBindingSource.DataSource = customers;

            base.LookupForm = frm;
            frm.OnLookupOK += new LookupOK(OnLookupCustomerOK);

            frm.Show();
        }

        /// <summary>
        /// Copies number, name, address and contact details from the contact selected in the list
        /// into the current project.
        /// </summary>
        public void OnLookupCustomerOK()
        {
            if (LookupForm != null && LookupForm is frmVendorList)
            {
                frmVendorList frm = (frmVendorList)LookupForm;
                VelveRen.General.Contact cust = (VelveRen.General.Contact)frm.contactsBindingSource.Current;
                VelveRen.General.Project project = (VelveRen.General.Project)projectsBindingSource.Current;
                project.CustomerNo = cust.No;
                project.Name = cust.Name;
                project.Address = cust.Address;
                project.PostCode = cust.PostCode;
                project.City = cust.City;
                project.PhoneNo = cust.PhoneNo;
                project.EMail = cust.EMail;
                project.HomePage = cust.HomePage;

                // The bound text boxes do not see property changes made in code until the bindings
                // are reset (ResetCurrentItem does not reach them on Mono).
                projectsBindingSource.ResetBindings(false);
            }
            
        }

        private void btnProject_Click(object sender, EventArgs e)
        {
            // The coordinates are relative to the form, so the menu opens just below the button's
            // lower-left corner.
            cmsProject.Show(this, btnProject.Left, btnProject.Bottom);
        }

        private void projectsBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            Project project = (Project)this.projectsBindingSource.Current;
            if (project == null)
            {
                return;
            }
            // For example, No "P1" and Description "Roof" give "P1 - Roof".
            FormInfo = project.No + " - " + project.Description;
        }

        private void itmList_Click(object sender, EventArgs e)
        {
            frmProjectList frm = new frmProjectList();                        

            frm.MdiParent = this.MdiParent;
            frm.FormClass = FormClass.Lookup;
            // The list shares this card's data source object and starts at its position, so a
            // position chosen there refers to the same item here.
            frm.projectsBindingSource.DataSource = this.projectsBindingSource.DataSource;
            frm.projectsBindingSource.Position = this.projectsBindingSource.Position;
            frm.OwnerForm = this;
            this.LookupForm = frm;
            frm.OnLookupOK += new LookupOK(OnLookupOK);

            frm.Show();
            
        }
        public void OnLookupOK()
        {
            if (LookupForm != null && LookupForm is frmProjectList)
            {
                frmProjectList frm = (frmProjectList)LookupForm;
                // Moving the position raises CurrentChanged, which refreshes FormInfo.
                projectsBindingSource.Position = frm.projectsBindingSource.Position;
            }

        }

        private void frmProjectCard_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Geometry is saved only for a normal window, which mirrors the check in the
            // constructor.
            if (this.WindowState == FormWindowState.Normal)
            {
                Settings.Default.frmProjectCardLocation = this.Location;
                Settings.Default.frmProjectCardSize = this.Size;
            }

            frmMain frmM = (frmMain)this.MdiParent;
            // The main form's reference is cleared only when it still points to this instance, so
            // a newer card stays registered.
            if (frmM.frmProjectCard != null)
            {
                if (frmM.frmProjectCard == this)
                {
                    frmM.frmProjectCard = null;
                }
            }
        }

        private void btnCustomerLookup_Click(object sender, EventArgs e)
        {
            LookupCustomer();
        }

        private void txtbxCustomerNo_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 in the customer number box opens the same lookup as btnCustomerLookup.
            if (e.KeyCode == Keys.F6)
            {
                LookupCustomer();
            }
        }

        private void cmsProject_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void frmProjectCard_Load(object sender, EventArgs e)
        {
            try
            {
                // Layout runs again once the form has loaded, and any exception it throws is
                // ignored here as well.
                reposControls();
            }
            catch (Exception )
            {
            }

        }

        private void frmProjectCard_Activated(object sender, EventArgs e)
        {
        }


    }
}
