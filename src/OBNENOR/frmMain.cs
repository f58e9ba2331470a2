using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using OBNENOR.Model;
using OBNENOR.Properties;
using OBNENOR.ViewModel;
using VelveRen;
using VelveRen.DataExchange;
using VelveRen.General;

namespace OBNENOR
{
    /// <summary>
    /// The MDI main window. It signs in to the optimisation service, holds the stock items, the
    /// order list and the master data, opens the windows and passes the record and edit commands
    /// to the active child.
    /// </summary>
    public class frmMain : Form
    {
        public string sesionid;
        public OptimizeViewModal vm = new OptimizeViewModal();
        public FormWindowState childstate = FormWindowState.Normal;
        public frmBase CurrActiveForm;

        public Materials m_materials = new Materials();
        public Contacts m_vendors = new Contacts();
        public Contacts m_customers = new Contacts();
        public Projects m_projects = new Projects();
        public Products m_products = new Products();
        public SideFinishingList m_sidefinishings = new SideFinishingList();
        public WorkSheets m_reusablematerial = new WorkSheets();

        public frmItemList frmItemList;
        public frmItemCard frmItemCard;
        public frmVendorCard frmVendorCard;
        public frmCustomerCard frmCustomerCard;
        public frmProjectCard frmProjectCard;
        public frmSideFinishing SideFinishing;

        private ListView lvOrders;
        private ToolStripMenuItem mnuPrint;
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager("OBNENOR.OBNENORResource", typeof(frmMain).Assembly);

        public frmMain()
        {
            IsMdiContainer = true;
            Text = "OBNENOR";
            Size = new Size(1200, 800);
            StartPosition = FormStartPosition.CenterScreen;

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = Menu(menu, rm.GetString("MAINMENU_HEADER_FILE"));
            Item(file, "&Nieuwe order", Keys.Control | Keys.N, delegate { NewOrder(); });
            Item(file, "Order &openen", Keys.Control | Keys.O, delegate { OpenSelectedOrder(); });
            file.DropDownItems.Add(new ToolStripSeparator());
            Item(file, "Op&slaan", Keys.Control | Keys.S, delegate { Child(f => f.Save()); });
            mnuPrint = Item(file, "&Afdrukken", Keys.Control | Keys.P, delegate { Child(f => { if (f is frmCuttingPlan) ((frmCuttingPlan)f).Print(); }); });
            file.DropDownItems.Add(new ToolStripSeparator());
            Item(file, "A&fsluiten", Keys.None, delegate { Close(); });
            file.DropDownOpening += delegate { mnuPrint.Enabled = CurrActiveForm is frmCuttingPlan; };

            ToolStripMenuItem edit = Menu(menu, "&Bewerken");
            Item(edit, "&Knippen", Keys.Control | Keys.X, delegate { Child(f => f.Cut()); });
            Item(edit, "K&opiëren", Keys.Control | Keys.C, delegate { Child(f => f.Copy()); });
            Item(edit, "&Plakken", Keys.Control | Keys.V, delegate { Child(f => f.Past()); });
            Item(edit, "&Alles selecteren", Keys.Control | Keys.A, delegate { Child(f => f.SelectAll()); });
            Item(edit, "&Ongedaan maken", Keys.Control | Keys.Z, delegate { Child(f => f.Undo()); });
            Item(edit, "&Vorige kopiëren", Keys.F8, delegate { Child(f => f.CopyPrevious()); });
            edit.DropDownItems.Add(new ToolStripSeparator());
            Item(edit, "&Invoegen", Keys.F3, delegate { Child(f => f.InsertNewRow()); });
            Item(edit, "&Verwijderen", Keys.F4, delegate { Child(f => f.Delete()); });
            edit.DropDownItems.Add(new ToolStripSeparator());
            Item(edit, "Kolo&mmen...", Keys.None, delegate { Child(f => f.ShowColumnSelection()); });

            ToolStripMenuItem record = Menu(menu, "&Record");
            Item(record, "&Eerste", Keys.None, delegate { Child(f => f.First()); }).ShortcutKeyDisplayString = "Ctrl+Home";
            Item(record, "&Vorige", Keys.None, delegate { Child(f => f.Prior()); }).ShortcutKeyDisplayString = "PgUp";
            Item(record, "V&olgende", Keys.None, delegate { Child(f => f.Next()); }).ShortcutKeyDisplayString = "PgDn";
            Item(record, "&Laatste", Keys.None, delegate { Child(f => f.Last()); }).ShortcutKeyDisplayString = "Ctrl+End";

            ToolStripMenuItem data = Menu(menu, "&Stamgegevens");
            Item(data, rm.GetString("FRM_NAME_ITEMLIST"), Keys.None, delegate { OpenItemList(); });
            Item(data, rm.GetString("FRM_NAME_MATERIALS"), Keys.None, delegate { OpenMaterials(); });
            Item(data, rm.GetString("FRM_NAME_VENDORLIST"), Keys.None, delegate { OpenVendorList(); });
            Item(data, rm.GetString("FRM_NAME_CUSTOMERCARD"), Keys.None, delegate { OpenCustomerCard(); });
            Item(data, rm.GetString("FRM_NAME_PROJECTLIST"), Keys.None, delegate { OpenProjectList(); });
            Item(data, rm.GetString("TBL_NAME_SIDEFINISHING"), Keys.None, delegate { OpenSideFinishing(); });

            lvOrders = new ListView();
            lvOrders.Dock = DockStyle.Left;
            lvOrders.Width = 330;
            lvOrders.View = View.Details;
            lvOrders.FullRowSelect = true;
            lvOrders.HideSelection = false;
            lvOrders.MultiSelect = false;
            lvOrders.Columns.Add("Order", 90);
            lvOrders.Columns.Add("Omschrijving", 140);
            lvOrders.Columns.Add("Berekend", 90);
            lvOrders.DoubleClick += delegate { OpenSelectedOrder(); };
            lvOrders.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) OpenSelectedOrder(); };

            Controls.Add(lvOrders);
            Controls.Add(menu);
            MainMenuStrip = menu;

            Load += frmMain_Load;
            FormClosed += frmMain_FormClosed;
        }

        private static ToolStripMenuItem Menu(MenuStrip menu, string text)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            menu.Items.Add(item);
            return item;
        }

        private static ToolStripMenuItem Item(ToolStripMenuItem parent, string text, Keys keys, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text, null, click);
            if (keys != Keys.None) item.ShortcutKeys = keys;
            parent.DropDownItems.Add(item);
            return item;
        }

        /// <summary>
        /// Runs a record or edit command on the active child window.
        /// </summary>
        private void Child(Action<frmBase> command)
        {
            if (CurrActiveForm != null && !CurrActiveForm.IsDisposed)
                command(CurrActiveForm);
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            LoadMasterData();
            try
            {
                vm.UserName = Settings.Default.AccountNo;
                vm.Sessionid = vm.Client.Login(vm.UserName, vm.PassWord, vm.AppID);
                sesionid = vm.Sessionid;
                LoadItems();
                LoadOrders();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Geen verbinding met de optimalisatieservice (" + Settings.Default.Url + "):\r\n" + ex.Message,
                    rm.GetString("DLG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Loads the stock items from the service, with the fields that frmItemList sends with
        /// SaveItem.
        /// </summary>
        public void LoadItems()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(vm.Client.GetItems(sesionid, Settings.Default.AccountNo));
            vm.Items.Clear();
            foreach (XmlNode node in doc.SelectNodes("resp/items/item"))
            {
                WorkSheetItem item = new WorkSheetItem();
                item.EntryNo = ElsaFen.General.ReadPath.ToString("entryno", node);
                item.ItemNo = ElsaFen.General.ReadPath.ToString("itemno", node);
                item.Type = (PartType)ElsaFen.General.ReadPath.ToInt16("type", node);
                item.Length = ElsaFen.General.ReadPath.ToInt16("length", node);
                item.Width = ElsaFen.General.ReadPath.ToInt16("width", node);
                item.Heigth = ElsaFen.General.ReadPath.ToDecimal("heigth", node);
                item.Material = ElsaFen.General.ReadPath.ToString("material", node);
                item.Description = ElsaFen.General.ReadPath.ToString("description", node);
                item.UnitPrice = ElsaFen.General.ReadPath.ToDecimal("unitprice", node);
                item.Vendorno = ElsaFen.General.ReadPath.ToString("vendorno", node);
                item.Structure = (Directions)ElsaFen.General.ReadPath.ToInt16("structure", node);
                item.Bloked = ElsaFen.General.ReadPath.ToBoolean("blocked", node);
                vm.Items.Add(item);
            }
            vm.UpdateMaterials();
        }

        public void LoadOrders()
        {
            vm.Orders.Clear();
            foreach (Service.orderitem o in vm.Client.GetOrders(sesionid, Settings.Default.AccountNo))
            {
                vm.Orders.Add(new Order() { documentno = o.documentno, description = o.description, calculationdate = o.calculationdate });
            }
            loadProjectFiles();
        }

        /// <summary>
        /// Shows the order list (vm.Orders) in the main window.
        /// </summary>
        public void loadProjectFiles()
        {
            lvOrders.Items.Clear();
            foreach (Order o in vm.Orders)
            {
                ListViewItem item = new ListViewItem(o.documentno);
                item.SubItems.Add(o.description);
                item.SubItems.Add(o.calculationdate.ToString("d", CultureInfo.CurrentCulture));
                lvOrders.Items.Add(item);
            }
        }

        public void NewOrder()
        {
            frmOptimizeOrder order = new frmOptimizeOrder();
            order.MdiParent = this;
            order.MainForm = this;
            order.NewJob();
            // a new order that was saved shows in the order list once its window closes
            order.FormClosed += delegate { LoadOrders(); };
            order.Show();
        }

        public void OpenSelectedOrder()
        {
            if (lvOrders.SelectedItems.Count > 0)
                OpenOrder(lvOrders.SelectedItems[0].Text);
        }

        public void OpenOrder(string documentno)
        {
            frmOptimizeOrder order = new frmOptimizeOrder();
            order.MdiParent = this;
            order.MainForm = this;
            order.OpenFile(documentno, false);
            order.Show();
        }

        public void OpenItemList()
        {
            if (frmItemList == null)
            {
                frmItemList = new frmItemList();
                frmItemList.MdiParent = this;
                frmItemList.MainForm = this;
                frmItemList.itemsBindingSource.DataMember = "";
                frmItemList.itemsBindingSource.DataSource = vm.Items;
            }
            frmItemList.Show();
            frmItemList.Activate();
        }

        public void OpenMaterials()
        {
            frmMaterial list = new frmMaterial();
            list.MdiParent = this;
            list.MainForm = this;
            list.materialsBindingSource.DataSource = m_materials;
            list.Show();
        }

        public void OpenVendorList()
        {
            frmVendorList list = new frmVendorList();
            list.MdiParent = this;
            list.MainForm = this;
            list.contactsBindingSource.DataSource = m_vendors;
            list.Show();
        }

        public void OpenCustomerCard()
        {
            if (frmCustomerCard == null)
            {
                frmCustomerCard = new frmCustomerCard();
                frmCustomerCard.MdiParent = this;
                frmCustomerCard.MainForm = this;
                frmCustomerCard.contactsBindingSource.DataSource = m_customers;
            }
            frmCustomerCard.Show();
            frmCustomerCard.Activate();
        }

        public void OpenProjectList()
        {
            frmProjectList list = new frmProjectList();
            list.MdiParent = this;
            list.MainForm = this;
            list.projectsBindingSource.DataSource = m_projects;
            list.Show();
        }

        public void OpenSideFinishing()
        {
            if (SideFinishing == null)
            {
                SideFinishing = new frmSideFinishing();
                SideFinishing.MdiParent = this;
                SideFinishing.MainForm = this;
                SideFinishing.sideFinishingListBindingSource.DataSource = m_sidefinishings;
            }
            SideFinishing.Show();
            SideFinishing.Activate();
        }

        public string GetSchemasFolder()
        {
            return Path.Combine(Application.StartupPath, "Schemas");
        }

        public string GetDefaultSchema()
        {
            return Path.Combine(GetSchemasFolder(), "default.schema");
        }

        /// <summary>
        /// Reads an import schema; without the file the default mappings are used.
        /// </summary>
        public ExchangeMappings GetMappings(string file)
        {
            return Read<ExchangeMappings>(file);
        }

        private static string DataFile(string name)
        {
            return Path.Combine(Application.StartupPath, name);
        }

        private static T Read<T>(string file) where T : new()
        {
            if (!File.Exists(file)) return new T();
            using (StreamReader reader = new StreamReader(file))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        private static void Write<T>(string file, T value)
        {
            using (StreamWriter writer = new StreamWriter(file))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
            }
        }

        public void LoadMasterData()
        {
            m_materials = Read<Materials>(DataFile("materials.xml"));
            m_vendors = Read<Contacts>(DataFile("vendors.xml"));
            m_customers = Read<Contacts>(DataFile("customers.xml"));
            m_projects = Read<Projects>(DataFile("projects.xml"));
            m_products = Read<Products>(DataFile("products.xml"));
            m_sidefinishings = Read<SideFinishingList>(DataFile("sidefinishings.xml"));
            m_reusablematerial = Read<WorkSheets>(DataFile("reusablematerial.xml"));
        }

        public void SaveMasterData()
        {
            Write(DataFile("materials.xml"), m_materials);
            Write(DataFile("vendors.xml"), m_vendors);
            Write(DataFile("customers.xml"), m_customers);
            Write(DataFile("projects.xml"), m_projects);
            Write(DataFile("products.xml"), m_products);
            Write(DataFile("sidefinishings.xml"), m_sidefinishings);
            Write(DataFile("reusablematerial.xml"), m_reusablematerial);
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveMasterData();
            Settings.Default.Save();
        }
    }
}
