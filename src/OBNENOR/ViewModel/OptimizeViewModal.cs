/*
 * Holds the state behind an optimisation screen: observable lists of orders and worksheet items,
 * two material lists without duplicates, and a SOAP client for a remote optimisation service.
 * UpdateMaterials reads Items and passes each usable row to AddPanelMaterial or AddLengthMaterial,
 * so the material lists only grow. DeleteOrder calls the service first and touches Orders only
 * after it succeeds, while AddOrder changes Orders locally. Sessionid is passed to the service
 * exactly as stored.
 */
using System;
using System.Collections.Generic;
using OBNENOR.Model;
using System.Collections.ObjectModel;
using VelveRen;
using OBNENOR.Service;
using System.ServiceModel;
using System.Net;
using System.Windows.Forms;

namespace OBNENOR.ViewModel
{
    public class OptimizeViewModal
    {
        private const string mainserviceid = "00000000-0000-0000-0000-000000000000";

        private string _sessionid;
        public string Sessionid { get { return _sessionid; } set { _sessionid = value; } }        
        private FreeOptimizeSoapClient _Client;
        
        public string UserName;
        public string PassWord;
        public string AppID = string.Empty;
        
        /// <summary>
        /// AddOrder inserts at index 0, so the newest order is listed first.
        /// </summary>
        public ObservableCollection<Order> Orders { get; set; }
        public ObservableCollection<WorkSheetItem> Items { get; set; }
        public ObservableCollection<WorkSheetItem> ItemsDataSet { get; set; }
        public ObservableCollection<string> PanelMaterial { get; set; }
        public ObservableCollection<string> LengthMaterial { get; set; }

        public OptimizeViewModal()
        {
            Orders = new ObservableCollection<Order>();
            ItemsDataSet = new ObservableCollection<WorkSheetItem>();
            Items = new ObservableCollection<WorkSheetItem>();
            PanelMaterial = new ObservableCollection<string>();
            LengthMaterial = new ObservableCollection<string>();
        }

        /// <summary>
        /// The first read calls CreateClient and caches the result, so every later caller shares
        /// one client.
        /// </summary>
        public FreeOptimizeSoapClient Client
        {
            get
            {
                if (_Client == null)
                {
                    _Client = CreateClient();
                }
                return _Client;
            }
        }

        /// <summary>
        /// IndexOf compares strings exactly and is case-sensitive, which is why UpdateMaterials
        /// uppercases keys before calling. Returns true only when the list grew.
        /// </summary>
        public bool AddPanelMaterial(string value)
        {
            bool result = false;
            if (PanelMaterial.IndexOf(value) == -1)
            {
                PanelMaterial.Add(value);
                result = true;
            }
            return result;
        }
        public bool PanelMaterialExists(string value)
        {
            return !(PanelMaterial.IndexOf(value) == -1);
        }
        public bool LengthMaterialExists(string value)
        {
            return !(LengthMaterial.IndexOf(value) == -1);

        }
        public bool AddLengthMaterial(string value)
        {
            bool result = false;
            if (LengthMaterial.IndexOf(value) == -1)
            {
                LengthMaterial.Add(value);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Builds one key per item and skips part types other than Panel and Beam. Example: a Panel
        /// with Material "mdf" and Heigth 18 gives "MDF 18". A Beam with "oak", Heigth 40 and Width
        /// 60 gives "OAK 40 X 60".
        /// </summary>
        public void UpdateMaterials()
        {
            foreach (var workitem in Items)
            {
                string material;
                switch(workitem.Type)
                {
                    case PartType.Panel:
                        // A panel's key ignores Width, so panels of different widths share one
                        // entry.
                        if (workitem.Material != string.Empty && workitem.Heigth > 0)
                        {
                            material = workitem.Material + " " + workitem.Heigth.ToString();
                            material = material.ToUpper();
                            AddPanelMaterial(material);
                        }
                        break;
                    case PartType.Beam:
                        if (workitem.Material != string.Empty && workitem.Heigth > 0 && workitem.Width > 0)
                        {
                            material = workitem.Material + " " + workitem.Heigth.ToString() + " x " + workitem.Width.ToString();
                            material = material.ToUpper();
                            AddLengthMaterial(material);
                        }
                        break;
                }
            }
        }
        
        /// <summary>
        /// Message, buffer and array limits are raised to 20,000,000 so that large replies stay
        /// within the binding's quotas.
        /// </summary>
        public FreeOptimizeSoapClient CreateClient()
        {
            var binding = new BasicHttpBinding();
            binding.MaxBufferSize = 20000000;
            binding.MaxReceivedMessageSize = 20000000;

            binding.ReaderQuotas.MaxArrayLength = 20000000;

            var address = new EndpointAddress(Properties.Settings.Default.Url);
            var client = new FreeOptimizeSoapClient(binding, address);
            if (Properties.Settings.Default.useproxy)
            {
                WebProxy proxy = new WebProxy(Properties.Settings.Default.proxyaddress, true);
                proxy.Credentials = new NetworkCredential(Properties.Settings.Default.proxyuser
                                                         , Properties.Settings.Default.proxypass
                                                         , Properties.Settings.Default.proxydomain);
                // This sets the process-wide default proxy, not one for this client, so every
                // later WebRequest in the process goes through it.
                WebRequest.DefaultWebProxy = proxy;

            }
            return client;

        }

        /// <summary>
        /// The order number is sent uppercased under the configured account. Example: "ab12"
        /// matches a local order with documentno "AB12". If several orders match, the last one in
        /// the list is removed.
        /// </summary>
        public bool DeleteOrder(string orderno)
        {
             Order ordertoremove = null;
            
             bool deleted = Client.DeleteOrder(Sessionid,
                                             Properties.Settings.Default.AccountNo,
                                             orderno.ToUpper()
                                            );
             if (deleted)
            {                
                foreach (Order ordersinview in Orders )
                {
                    if(ordersinview.documentno.ToUpper() == orderno.ToUpper())
                        ordertoremove = ordersinview;                    
                }                
            }
            
            // When no order matched, null is passed to Remove, so the result reflects a local
            // removal and not just the service reply.
            return Orders.Remove(ordertoremove);
        }

        /// <summary>
        /// Compares documentno after uppercasing both sides. A duplicate leaves Orders unchanged
        /// and returns false.
        /// </summary>
        public bool AddOrder(Order value)
        {
            bool viewreload = true;
            foreach (Order row in Orders)
            {
                if (row.documentno.ToUpper() == value.documentno.ToUpper())
                    viewreload = false;
            }
            if (viewreload)
            {
                Orders.Insert(0,value);
            }
            return viewreload;
        }
    }
}
