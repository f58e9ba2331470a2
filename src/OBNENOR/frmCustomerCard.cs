/*
 * A card form that shows and edits one contact at a time through contactsBindingSource, whose
 * position decides which contact the bound text boxes display. The constructor restores the saved
 * window bounds and lays out the controls, Load repeats the layout, and FormClosed writes the
 * bounds back. The button opens a context menu whose list item opens a lookup form sharing this
 * form's data source; when that form raises OnLookupOK, the card moves to the same position. New
 * rows take the next number from the customer series stored in settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OBNENOR.Properties;
using VelveRen.General;
using VelveRen.Utilities;

namespace OBNENOR
{
    public partial class frmCustomerCard : frmBase
    {
        public frmCustomerCard()
        {
            InitializeComponent();

            FormClass = FormClass.Card;
            SourceTable = contactsBindingSource;
            rm = new System.Resources.ResourceManager("OBNENOR.OBNENORResource", this.GetType().Assembly);
            FormCaption = rm.GetString("FRM_NAME_CUSTOMERCARD", culture);
            // Saved bounds are applied only in the Normal state, the same condition under which
            // FormClosed stores them.
            if (WindowState == FormWindowState.Normal)
            {
                // Restore location and size:
                Location = Settings.Default.frmCustomerCardLocation;
                Size = Settings.Default.frmCustomerCardSize;
            }
            // A layout failure is swallowed so the form still gets built.
            try
            {
                reposControls();
            }
            catch (Exception) { }
            // Misc. key handler:
            new KeyEventHelper(this, components);
        }

        /// <summary>
        /// Example with a 544x323 client area and a 75x23 button: the tab control becomes 520 wide
        /// and 323-36-23=264 high, and the button lands at (457, 288), so three 12-pixel gaps
        /// separate the edges, tab control and button.
        /// </summary>
        public override void reposControls()
        {
            Point ptLoc = new Point();
            ptLoc.X = 12;
            ptLoc.Y = 12;
            tabControl1.Location = ptLoc;

            Size sz = new System.Drawing.Size();
            sz.Width = ClientSize.Width - 24;
            sz.Height = ClientSize.Height - 12 - 12 - 12 - btnCustomer.Height;
            tabControl1.Size = sz;

            // btnCustomer
            {
                Point pt = new Point();
                pt.X = this.ClientRectangle.Width - 12 - btnCustomer.Width;
                pt.Y = this.ClientRectangle.Bottom - 12 - btnCustomer.Height;
                btnCustomer.Location = pt;
            }
        }

        public override void InsertNewRow()
        {
            Contacts cnts = (Contacts)contactsBindingSource.DataSource;
            // bug met hard, releasen of regen nr. serie:
            Settings.Default.Reload();
            // The incremented series becomes both the stored counter and the new contact's number.
            Settings.Default.NoSeries_Customer = new Util().IncStr(Settings.Default.NoSeries_Customer);
            cnts.Init();
            cnts.No = Settings.Default.NoSeries_Customer;
            cnts.Insert();
            // The inserted contact is assumed to be the last item, so moving last shows it.
            contactsBindingSource.MoveLast();
            txtbxName.Select();
            // Saving after the insert persists the used number so the next insert continues from
            // it.
            Settings.Default.Save();
            contactsBindingSource.ResetBindings(true);
        } 

        public void OnLookupOK()
        {
            // Positions can be copied directly because itmList_Click gives the list the same data
            // source as this card.
            if (LookupForm != null && LookupForm is frmVendorList)
            {
                frmVendorList frm = (frmVendorList)LookupForm;
                this.contactsBindingSource.Position = frm.contactsBindingSource.Position;
            }
        }

        private void btnCustomer_Click(object sender, EventArgs e)
        {
            cmsCustomer.Show(this, btnCustomer.Left, btnCustomer.Bottom);
        }

        private void contactsBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            Contact cnt = (Contact)contactsBindingSource.Current;
            // Current is null when the list is empty, so the caption is left unchanged then.
            if (cnt != null)
            {
                try
                {
                    // For example number 1001 and name Jansen give "1001 - Jansen".
                    FormInfo = cnt.No + " - " + cnt.Name;
                }
                catch (Exception) { }
            }
        }

        private void itmList_Click(object sender, EventArgs e)
        {
            frmVendorList frm = new frmVendorList();
            frm.Text = rm.GetString("FRM_NAME_CUSTOMERLIST", culture);
            frm.MdiParent = MdiParent;
            frm.FormClass = FormClass.Lookup;
            frm.contactsBindingSource.DataSource = contactsBindingSource.DataSource;
            frm.contactsBindingSource.Position = contactsBindingSource.Position;
            frm.OwnerForm = this;
            this.LookupForm = frm;
            // Each opening of the list subscribes to its own new form, so one card can hold
            // several lookups over time.
            frm.OnLookupOK += new LookupOK(this.OnLookupOK);
            frm.Show();
        }

        private void frmCustomerCard_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                // Remember location and size:
                Settings.Default.frmCustomerCardLocation = Location;
                Settings.Default.frmCustomerCardSize = Size;
            }
            if (MdiParent != null)
            {
                frmMain frm = (frmMain)MdiParent;
                if (frm.frmCustomerCard != null)
                {
                    // Clears the main form's reference only when it points at this instance,
                    // leaving any other registered card alone.
                    if (frm.frmCustomerCard == this) frm.frmCustomerCard = null;
                }
            }
        }

        private void frmCustomerCard_Load(object sender, EventArgs e)
        {
            try
            {
                reposControls();
            }
            catch (Exception) { }
        }

        private void cmsCustomer_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
    }
}
