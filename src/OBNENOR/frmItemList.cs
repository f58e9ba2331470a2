/*
 * Shows articles in an editable grid and keeps them in step with a SOAP service. Each property
 * change on the current item is sent to SaveItem as an XML record. Selected rows are removed from
 * the binding source only after DeleteItem succeeds. Every service call builds a fresh client
 * through CreateClient, which reads the endpoint and proxy settings.
 * itemsBindingSource_CurrentItemChanged attaches itm_PropertyChanged to whichever item becomes
 * current, both in this grid and in item cards opened from the context menu. Window bounds come
 * from application settings and are saved back, and the main form's and owner's references to this
 * list are cleared when it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using VelveRen;

namespace OBNENOR
{
    public partial class frmItemList : frmBase
    {
        public VelveRen.WorkSheets VendorItems;
        /// <summary>
        /// Replaced by a new client on every service call, so it holds only the most recently
        /// created one.
        /// </summary>
        public OBNENOR.Service.FreeOptimizeSoapClient client;

        /// <summary>
        /// Starts as a card with inserts and edits off but deletes on. Bounds come from settings
        /// only for a normal window, and layout errors during construction are swallowed so the
        /// form still opens.
        /// </summary>
        public frmItemList()
        {
                InitializeComponent();
                InsertAllowed = false;
                DeleteAllowed = true;
                ModifyAllowed = false;
                this.FormClass = FormClass.Card;
                this.SourceTable = this.itemsBindingSource;
                rm = new System.Resources.ResourceManager("OBNENOR.OBNENORResource", this.GetType().Assembly);

                FormCaption = rm.GetString("FRM_NAME_ITEMLIST", culture);

                if (WindowState == FormWindowState.Normal)
                {
                    Location = OBNENOR.Properties.Settings.Default.frmItemsLocation;
                    Size = OBNENOR.Properties.Settings.Default.frmItemsSize;
                }

                new VelveRen.Utilities.KeyEventHelper(this, components);

                try
                {
                    reposControls();
                    this.dataGridView.Select();
                }
                catch (Exception e)
                {
                }
           
        }
        public OBNENOR.Service.FreeOptimizeSoapClient CreateClient()
        {
            // Message, buffer and array limits are raised to 20,000,000 so replies and arrays up
            // to that size can be read.
            System.ServiceModel.BasicHttpBinding b = new System.ServiceModel.BasicHttpBinding();
            b.MaxBufferSize = 20000000;
            b.MaxReceivedMessageSize = 20000000;
            b.ReaderQuotas.MaxArrayLength = 20000000;
            System.ServiceModel.EndpointAddress adres = new System.ServiceModel.EndpointAddress(OBNENOR.Properties.Settings.Default.Url);
            OBNENOR.Service.FreeOptimizeSoapClient cl = new OBNENOR.Service.FreeOptimizeSoapClient(b, adres);

            if (OBNENOR.Properties.Settings.Default.useproxy == true)
            {
                System.Net.WebProxy p = new System.Net.WebProxy(OBNENOR.Properties.Settings.Default.proxyaddress, true);
                p.Credentials = new System.Net.NetworkCredential(OBNENOR.Properties.Settings.Default.proxyuser, OBNENOR.Properties.Settings.Default.proxypass, OBNENOR.Properties.Settings.Default.proxydomain);
                // WebRequest.DefaultWebProxy is process-wide, so this proxy and its credentials
                // apply to every later web request in the application, not just this client.
                System.Net.WebRequest.DefaultWebProxy = p;
            }

            return cl;
        }
        void frmMainItems_Load(object sender, EventArgs e)
        {
            try
            {
                reposControls();
            }
            catch (Exception ee)
            {
            }
            // OK and Cancel appear only in Lookup mode, where the list picks a value for another
            // form.
            btnOk.Visible = this.FormClass == OBNENOR.FormClass.Lookup;
            btnCancel.Visible = this.FormClass == OBNENOR.FormClass.Lookup;
            // Edit on enter starts once the list is shown: set before, Mono begins an edit with an
            // empty text when the rows are bound and commits it into the item on activation.
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
        }
        /// <summary>
        /// Lays out the form with a 12-pixel margin. For example, with a 640x360 client area and
        /// 75x23 buttons, the grid becomes 616 wide and 360-36-23=301 high. Cancel ends at x=553,
        /// y=325, and Ok ends at 553-12-75=466 on the same row.
        /// </summary>
        public override void reposControls()
        {
            Point p = new Point();
            Size s = new Size();
            p.X = 12;
            p.Y = 12;

            this.dataGridView.Location = p;
            s.Width = this.ClientSize.Width - 12 - 12;
            s.Height = this.ClientSize.Height - 12 - 12 - 12 - this.btnOk.Height;

            this.dataGridView.Size = s;

            // Ok is first put at the far right only so Cancel can copy its Top; it is moved left
            // of Cancel below.
            p.X = this.ClientRectangle.Width - 12 - this.btnOk.Width;
            p.Y = this.ClientRectangle.Bottom - 12 - this.btnOk.Height;
            this.btnOk.Location = p;

            p.X = this.ClientRectangle.Width - 12 - this.btnCancel.Width;
            p.Y = this.btnOk.Top;
            this.btnCancel.Location = p;

            p.X = this.btnCancel.Left - 12 - this.btnOk.Width;
            p.Y = this.btnCancel.Top;
            this.btnOk.Location = p;
        }

        public override void Delete()
        {
            // A row leaves the binding source only when the service reports that its delete
            // succeeded; rows the service refuses stay in the grid.
            if (MessageBox.Show(
                "Wilt u de geselecteerde artikelen verwijderen?", "Verwijderen", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                client = CreateClient();
                foreach (DataGridViewRow r in dataGridView.SelectedRows)
                {
                    VelveRen.WorkSheetItem ord = (VelveRen.WorkSheetItem)r.DataBoundItem;
                    if (client.DeleteItem(MainForm.sesionid, Properties.Settings.Default.AccountNo, ord.EntryNo))
                    {
                        itemsBindingSource.Remove(r.DataBoundItem);
                    }
                }
            }
        }

        void frmMainItems_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Bounds are stored only for a normal window, so a maximized or minimized size is
            // never restored as the normal one; the settings are saved in every case.
            if (WindowState == FormWindowState.Normal)
            {
                OBNENOR.Properties.Settings.Default.frmItemsLocation = Location;
                OBNENOR.Properties.Settings.Default.frmItemsSize = Size;
            }
            OBNENOR.Properties.Settings.Default.Save();
            {
                // If this form was the owner's open lookup, the owner forgets it and regains
                // focus.
                if (this.OwnerForm != null && this.OwnerForm.LookupForm == this)
                {
                    this.OwnerForm.LookupForm = null;
                    this.OwnerForm.Activate();
                }
            }
        }
        void frmMainItems_Leave(object sender, EventArgs e)
        {
        }

        void frmMainItems_Activated(object sender, EventArgs e)
        {
        }
        void frmMainItems_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MdiParent != null)
            {
                // MdiParent must be a frmMain here or the cast throws; clearing its reference lets
                // it open a fresh list next time.
                frmMain m = (frmMain)MdiParent;
                if (m.frmItemList != null && m.frmItemList == this)
                {
                    m.frmItemList = null;
                }
            }
        }
        void frmMainItems_Resize(object sender, EventArgs e)
        {
            reposControls();
        }

        void frmMainItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                Close();
            }
        }

        private void cardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MdiParent must be a frmMain. The card's material list uses the main form's
            // m_materials, and the card shares this list's data source with no member, starting at
            // the same position.
            frmMain m = (frmMain)MdiParent;
            frmItemCard f = new frmItemCard();
            f.MdiParent = MdiParent;
            f.MainForm = MainForm;
            f.materialsBindingSource.DataSource = m.m_materials;
            f.itemsBindingSource.DataMember = "";
            f.itemsBindingSource.DataSource = this.itemsBindingSource.DataSource;
            f.itemsBindingSource.Position = this.itemsBindingSource.Position;
            // Items added or edited on the card are saved on the service like the list's own.
            f.itemsBindingSource.CurrentItemChanged += itemsBindingSource_CurrentItemChanged;
            f.Show();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            CloseLookUpOk();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseLookUpCancel();
        }

        private void dataGridView_DoubleClick(object sender, EventArgs e)
        {
            if (dataGridView.ReadOnly)
            {
                // Closed once the grid has handled the click, as in the other lookups.
                BeginInvoke(new MethodInvoker(CloseLookUpOk));
            }
        }

        private void bewerkenToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void bewerkenToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Toggles between browse and edit. Deleting is allowed only while the grid is
            // editable, and a double-click confirms a lookup only while the grid is read-only.
            dataGridView.ReadOnly = !(this.dataGridView.ReadOnly);
            DeleteAllowed = !(this.dataGridView.ReadOnly);
        }

        private void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }
        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void workSheetsBindingSource_CurrentChanged(object sender, EventArgs e)
        {
        }

        private void workSheetsBindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
        }

        private void itemsBindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            // Current is read from the sender, so the same handler also serves the card's binding
            // source.
            VelveRen.WorkSheetItem itm = (VelveRen.WorkSheetItem)((BindingSource)sender).Current;
            if (itm == null)
            {
                return;
            }
            PropertyChangedEventHandler handle = new PropertyChangedEventHandler(itm_PropertyChanged);
            // Delegates compare equal by target and method, so removing first keeps each item to
            // one subscription however often it becomes current again.
            itm.PropertyChanged -= handle;
            itm.PropertyChanged += handle;

        }

        public static string XDocumentToString(System.Xml.Linq.XDocument value)
        {
            StringBuilder sb = new StringBuilder();
            // StringWriter reports UTF-16, so any XML declaration written names that encoding.
            using (System.IO.TextWriter tw = new System.IO.StringWriter(sb))
            {
                value.Save(tw);
            }
            return sb.ToString();
        }


        private void itm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Unit price is formatted in en-US, so 12.5 is sent as 12.5 rather than 12,5 under a
            // comma-decimal culture; the dimensions use the current culture.
            System.Globalization.CultureInfo enLang = new System.Globalization.CultureInfo("en-US");
            VelveRen.WorkSheetItem itm = (VelveRen.WorkSheetItem)sender;
            client = CreateClient();

            // The whole item is resent whenever any single property changes.
            System.Xml.Linq.XDocument x = new System.Xml.Linq.XDocument();
            System.Xml.Linq.XElement item = new System.Xml.Linq.XElement("item");

            item.Add(new System.Xml.Linq.XElement("entryno", itm.EntryNo));
            item.Add(new System.Xml.Linq.XElement("length", itm.Length.ToString()));
            item.Add(new System.Xml.Linq.XElement("width", itm.Width.ToString()));
            item.Add(new System.Xml.Linq.XElement("heigth", itm.Heigth.ToString()));
            item.Add(new System.Xml.Linq.XElement("itemno", itm.ItemNo));
            item.Add(new System.Xml.Linq.XElement("material", itm.Material));
            item.Add(new System.Xml.Linq.XElement("description", itm.Description));
            item.Add(new System.Xml.Linq.XElement("unitprice", itm.UnitPrice.ToString(enLang)));
            // Vendorno must not be null here, or ToUpper throws before anything is sent.
            item.Add(new System.Xml.Linq.XElement("vendorno", itm.Vendorno.ToUpper()));
            // Structure and Type are sent as their integer enum values, and Bloked as True or
            // False.
            item.Add(new System.Xml.Linq.XElement("structure", ((int)(itm.Structure)).ToString()));
            item.Add(new System.Xml.Linq.XElement("type", ((int)(itm.Type)).ToString()));
            item.Add(new System.Xml.Linq.XElement("blocked", itm.Bloked.ToString()));

            x.Add(item);

            // DoEvents around the blocking call lets the window repaint, and it also lets queued
            // UI events, including other edits, run during the save.
            Application.DoEvents();
            client.SaveItem(MainForm.sesionid, Properties.Settings.Default.AccountNo, XDocumentToString(x));
            Application.DoEvents();
            // Materials are reloaded after each save.
            MainForm.vm.UpdateMaterials();
        }

        private void itemsBindingSource_CurrentChanged(object sender, EventArgs e)
        {
        }

        private void dataGridView_DataMemberChanged(object sender, EventArgs e)
        {
            // Each change of the grid's data member sends a SaveOrder call on a new client,
            // pumping messages before and after it.
            client = CreateClient();
            VelveRen.WorkSheetItem wr = (VelveRen.WorkSheetItem)this.workSheetsBindingSource.Current;
            System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
            Application.DoEvents();
            client.SaveOrder(MainForm.sesionid, Properties.Settings.Default.AccountNo, xdoc.OuterXml);
            Application.DoEvents();
        }

        private void itemsBindingSource_AddingNew(object sender, AddingNewEventArgs e)
        {
            WorkSheetItem ws = new WorkSheetItem();
            System.Guid g = System.Guid.NewGuid();
            // EntryNo is a new GUID string without braces; it is the key later sent to SaveItem
            // and DeleteItem.
            ws.EntryNo = g.ToString();
            ws.EntryNo = ws.EntryNo.TrimStart(new char[] { '{' });
            ws.EntryNo = ws.EntryNo.TrimEnd(new char[] { '}' });
            e.NewObject = ws;
        }

        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // F8 in the grid runs the inherited CopyPrevious.
            if (e.KeyCode == System.Windows.Forms.Keys.F8)
            {
                CopyPrevious();
            }
        }
    }
}
