/*
 * Shows vendors from a contacts binding source in a read-only grid inside an frmBase window, and
 * doubles as a lookup dialog when FormClass is Lookup, where OK, Cancel or a grid double-click
 * close it through the base class. Window bounds are restored from application settings in the
 * constructor and written back when the form closes. The controls are laid out by hand in
 * reposControls. A context menu opens a vendor card on the same data and row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VelveRen.Utilities;

namespace OBNENOR
{
    /// <summary>
    /// Vendor List
    /// </summary>
    public partial class frmVendorList : frmBase
    {
        /// <summary>
        /// Standard constructor
        /// </summary>
        public frmVendorList()
        {
            InitializeComponent();

            DeleteAllowed = false;

            this.rm = new System.Resources.ResourceManager("OBNENOR.OBNENORResource", this.GetType().Assembly);

            // The base class receives this form's binding source as SourceTable.
            SourceTable = contactsBindingSource;

            this.Text = rm.GetString("FRM_NAME_VENDORLIST", this.culture);


            // Saved bounds are applied only when the starting state is normal.
            if (this.WindowState == FormWindowState.Normal)
            {
                this.Location = OBNENOR.Properties.Settings.Default.frmVendorListLocation;
                this.Size = OBNENOR.Properties.Settings.Default.frmVendorListSize;
            }
            // Layout errors are swallowed here; Load lays the controls out again.
            try
            {
                reposControls();
            }
            catch (System.Exception)
            {
                
            }

            new KeyEventHelper(this, components);
            this.dataGridView.Select();
        }

        private void frmVendorList_Load(object sender, EventArgs e)
        {
            // Outside lookup mode the OK and Cancel buttons stay hidden, though reposControls
            // still places them.
            btnOk.Visible = this.FormClass == FormClass.Lookup;
            btnCancel.Visible = this.FormClass == FormClass.Lookup;

            try
            {
                reposControls();
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// reposition controls
        /// </summary>
        public override void reposControls()
        {
            // Uses fixed 12-pixel margins. With a 600 x 400 client area and a 75 x 23 vendor
            // button, the grid is 576 x 341 at (12,12) and the vendor button sits at (513,365).
            // Cancel and then OK follow to its left on the same row.
            Point pt = new Point();
            Size sz = new Size();
            pt.X = 12;
            pt.Y = 12;
            dataGridView.Location = pt;
            sz.Width = this.ClientSize.Width - 24;
            sz.Height = this.ClientSize.Height - 12 - 12 - 12 - btnVendor.Height;
            dataGridView.Size = sz;


            pt.X = this.ClientRectangle.Right - 12 - btnVendor.Width;
            pt.Y = this.ClientRectangle.Bottom - 12 - btnVendor.Height;
            btnVendor.Location = pt;

            pt.X = btnVendor.Left - 12 - btnCancel.Width;
            pt.Y = btnVendor.Top;
            btnCancel.Location = pt;

            pt.X = btnCancel.Left - 12 - btnOk.Width;
            pt.Y = btnCancel.Top;
            btnOk.Location = pt;
        }

        private void frmVendorList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Bounds are stored only in the normal state, so maximized or minimized bounds are
            // never saved; the settings are saved in every case.
            if (this.WindowState == FormWindowState.Normal)
            {
                OBNENOR.Properties.Settings.Default.frmVendorListLocation = this.Location;
                OBNENOR.Properties.Settings.Default.frmVendorListSize = this.Size;
            }

            OBNENOR.Properties.Settings.Default.Save();
            // The owner's lookup reference is cleared only while it still points at this form, and
            // then the owner is reactivated.
            if (this.OwnerForm != null)
                if (this.OwnerForm.LookupForm == this)
                {
                    this.OwnerForm.LookupForm = null;
                    this.OwnerForm.Activate();
                }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseLookUpCancel();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            CloseLookUpOk();
        }

        private void btnVendor_Click(object sender, EventArgs e)
        {
            // The menu opens in form coordinates, just under the vendor button's left edge.
            this.cmsVendor.Show(this, this.btnVendor.Left, this.btnVendor.Bottom);
        }

        private void cardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmVendorCard xNewFrm = new frmVendorCard();
            xNewFrm.MdiParent = this.MdiParent;
            xNewFrm.MainForm = MainForm;
            // Sharing the data source and copying the position makes the card open on the row
            // selected in this grid.
            xNewFrm.contactsBindingSource.DataSource = this.contactsBindingSource.DataSource;
            xNewFrm.contactsBindingSource.Position = this.contactsBindingSource.Position;
            xNewFrm.Show();
        }

        private void dataGridView_DoubleClick(object sender, EventArgs e)
        {
            // Closed once the grid has handled the click: closed within it, Mono's grid goes on
            // with the disposed form.
            BeginInvoke(new MethodInvoker(CloseLookUpOk));
        }



    }
}
