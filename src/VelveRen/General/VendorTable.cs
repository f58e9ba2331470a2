/*
 * Defines XML-serializable contact and project records and list-backed tables built on them.
 * Contacts and Projects inherit their record type, so their own inherited properties act as a
 * working record. Insert copies that record into Items through Duplicate unless Get finds its No.
 * Get loads the matching item's fields into the working record and keeps the item as CurrRec,
 * which Modify later writes back to. Contacts.Find sorts Items by No and returns the first item
 * whose No starts with a code. OBNENORDataSet holds a location string and a list of
 * OBNENORDataTable wrappers around arbitrary objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

using VelveRen.Utilities;

namespace VelveRen.General
{
    /// <summary>
    /// A single contact, with each property serialized as an XML element of the same name.
    /// </summary>
    public class Contact
    {
        protected string _No;
        protected string _Name;
        protected string _Address;
        protected string _PostCode;
        protected string _City;
        private string _PhoneNo;
        private string _EMail;
        private string _HomePage;

        [XmlElement("No")]
        public string No
        {
            get { return _No; }
            set
            {
                // A null value is ignored and keeps the previous No. Other values are stored
                // upper-cased, so "v001" becomes "V001".
                if (value != null)
                {
                    _No = value.ToUpper();
                }
            }
        }

        [XmlElement("Name")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        [XmlElement("Address")]
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        [XmlElement("PostCode")]
        public string PostCode
        {
            get { return _PostCode; }
            set { _PostCode = value; }
        }

        [XmlElement("City")]
        public string City
        {
            get { return _City; }
            set { _City = value; }
        }

        [XmlElement("PhoneNo")]
        public string PhoneNo
        {
            get { return _PhoneNo; }
            set { _PhoneNo = value; }
        }

        [XmlElement("EMail")]
        public string EMail
        {
            get { return _EMail; }
            set { _EMail = value; }
        }

        [XmlElement("HomePage")]
        public string HomePage
        {
            get { return _HomePage; }
            set { _HomePage = value; }
        }

        #region Init
        /// <summary>
        /// Resets every field except _No to an empty string, so a following Insert keeps whatever
        /// No was set.
        /// </summary>
        public void Init()
        {
            _Name = "";
            _Address = "";
            _PostCode = "";
            _City = "";
            _PhoneNo = "";
            _EMail = "";
            _HomePage = "";
        }
        #endregion

        #region Duplicate
        /// <summary>
        /// Copies every field of the contact.
        /// </summary>
        public Contact Duplicate()
        {
            // Each value passes through the setters, so No is upper-cased again and a null No
            // leaves the copy's No null.
            Contact NewRec = new Contact();

            NewRec.No = this.No;
            NewRec.Name = this.Name;
            NewRec.Address = this.Address;
            NewRec.PostCode = this.PostCode;
            NewRec.City = this.City;
            NewRec.PhoneNo = this.PhoneNo;
            NewRec.EMail = this.EMail;
            NewRec.HomePage = this.HomePage;

            return NewRec;
        }
        #endregion
    }

    /// <summary>
    /// Besides the repeated "Item" elements, a serialized Contacts also carries its inherited
    /// working-record properties.
    /// </summary>
    public class Contacts : Contact
    {
        /// <summary>
        /// The prefix IsContact compares against. Find sets it, because the List.Find predicate
        /// takes only the candidate.
        /// </summary>
        string TempNo;

        /// <summary>
        /// Set only by a successful Get and read by Modify. It is null until then, and Modify
        /// throws in that state.
        /// </summary>
        Contact CurrRec;

        private List<Contact> _Items;

        [XmlElement("Item")]
        public List<Contact> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        #region Constructor
        public Contacts()
        {
            _Items = new List<Contact>();
        }
        #endregion

        #region Insert
        /// <summary>
        /// When the No already exists, Get overwrites the working record's Name, Address, PostCode
        /// and City with the stored item's values, and nothing is added.
        /// </summary>
        public void Insert()
        {
            if (!Get(No))
            {
                Items.Add(Duplicate());
            }
        }
        #endregion

        #region Modify
        /// <summary>
        /// Writes Name, Address, PostCode and City into the item last found by Get. PhoneNo, EMail
        /// and HomePage are left untouched, and the method returns true in every case.
        /// </summary>
        public Boolean Modify()
        {
            CurrRec.Name = this.Name;
            CurrRec.Address = this.Address;

            CurrRec.Name = this.Name;
            CurrRec.Address = this.Address;
            CurrRec.PostCode = this.PostCode;
            CurrRec.City = this.City;

            return true;
        }
        #endregion

        #region Get
        /// <summary>
        /// Linear scan with case-sensitive ==, and the first match wins. Because stored Nos are
        /// upper-case, a lower-case code finds nothing. Only Name, Address, PostCode and City are
        /// copied into the working record. On a miss, the working record and CurrRec are unchanged.
        /// </summary>
        public Boolean Get(String Code)
        {
            foreach (Contact Rec in _Items)
            {
                if (Rec.No == Code)
                {
                    CurrRec = Rec;

                    Name = Rec.Name;
                    Address = Rec.Address;
                    PostCode = Rec.PostCode;
                    City = Rec.City;

                    return true;
                }
            }

            return false;
        }
        #endregion

        #region IsContact
        /// <summary>
        /// Prefix test against TempNo. With TempNo "V0", No "V012" matches, while No "V" is shorter
        /// and returns false. Both TempNo and the item's No must be non-null.
        /// </summary>
        public bool IsContact(Contact contact)
        {
            if (TempNo.Length > contact.No.Length)
            {
                return false;
            }

            String tmp = contact.No.Substring(0, TempNo.Length);

            return TempNo.CompareTo(tmp) == 0;
        }
        #endregion

        #region Find
        /// <summary>
        /// Sorts Items in place, so the match is the lowest No with the prefix, and positions held
        /// on the list now point at other items. For example, items "V010" and "V002" with code
        /// "V0" return "V002". An item with a null No makes the sort throw. The code is not
        /// upper-cased before matching. A miss returns a new Contact that is not added to Items.
        /// </summary>
        public Contact Find(String code)
        {
            Items.Sort((Contact e1, Contact e2) => e1.No.CompareTo(e2.No));

            TempNo = code;

            Contact contact = Items.Find(IsContact);

            if (contact == null)
            {
                contact = new Contact();
                contact.No = code;
            }

            return contact;
        }
        #endregion
    }

    /// <summary>
    /// Project record. Unlike Contact, it is serialized with a Description and a CustomerNo.
    /// </summary>
    public class Project
    {
        protected string _No;
        protected string _Description;
     
        private string _CustomerNo;
        private string _Name;
        private string _Address;
        private string _PostCode;
        private string _City;
        private string _PhoneNo;
        private string _EMail;
        private string _HomePage;

        [XmlElement("No")]
        public string No
        {
            get { return _No; }
            // Unlike Contact.No, a null value throws here, so Duplicate throws on a Project whose
            // No is null.
            set { _No = value.ToUpper(); }
        }

        [XmlElement("Description")]
        public string Description
        {
            get 
            {
                // Replaces a null description with "" on first read, so the getter never returns
                // null.
                if (_Description == null)
                {
                    _Description = "";
                }

                return _Description; 
            }
            set { _Description = value; }
        }

        [XmlElement("CustomerNo")]
        public string CustomerNo
        {
            get { return _CustomerNo; }
            set
            {
                // A null customer number is stored as "" and any other value is upper-cased.
                if (value != null)
                {
                    _CustomerNo = value.ToUpper();
                }
                else
                {
                    _CustomerNo = "";
                }
            }
        }

        [XmlElement("Name")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        [XmlElement("Address")]
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        [XmlElement("PostCode")]
        public string PostCode
        {
            get { return _PostCode; }
            set { _PostCode = value; }
        }

        [XmlElement("City")]
        public string City
        {
            get { return _City; }
            set { _City = value; }
        }

        [XmlElement("PhoneNo")]
        public string PhoneNo
        {
            get { return _PhoneNo; }
            set { _PhoneNo = value; }
        }

        [XmlElement("EMail")]
        public string EMail
        {
            get { return _EMail; }
            set { _EMail = value; }
        }

        [XmlElement("HomePage")]
        public string HomePage
        {
            get { return _HomePage; }
            set { _HomePage = value; }
        }

        #region Init
        /// <summary>
        /// Blanks every field except _No, mirroring Contact.Init.
        /// </summary>
        public void Init()
        {
            _Description = "";
            _CustomerNo = "";
            _Name = "";
            _Address = "";
            _PostCode = "";
            _City = "";
            _PhoneNo = "";
            _EMail = "";
            _HomePage = "";
        }
        #endregion

        #region Duplicate
        public Project Duplicate()
        {
            Project NewRec = new Project();

            NewRec.No = this.No;
            NewRec.Description = this.Description;

            NewRec.CustomerNo = this.CustomerNo;
            NewRec.Name = this.Name;
            NewRec.Address = this.Address;
            NewRec.PostCode = this.PostCode;
            NewRec.City = this.City;
            NewRec.PhoneNo = this.PhoneNo;
            NewRec.EMail = this.EMail;
            NewRec.HomePage = this.HomePage;

            return NewRec;
        }
        #endregion
    }

    /// <summary>
    /// Same working-record pattern as Contacts, without a Find.
    /// </summary>
    public class Projects : Project
    {
        Project CurrRec;

        private List<Project> _Items;

        [XmlElement("Item")]
        public List<Project> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        #region Constructor
        public Projects()
        {
            _Items = new List<Project>();
        }
        #endregion

        #region Insert
        public void Insert()
        {
            if (!Get(No))
            {
                Items.Add(Duplicate());
            }
        }
        #endregion

        #region Modify
        /// <summary>
        /// Writes back only Description and CustomerNo, and requires an earlier successful Get.
        /// </summary>
        public Boolean Modify()
        {
            CurrRec.Description = this.Description;
            CurrRec.CustomerNo = this.CustomerNo;

            return true;
        }
        #endregion

        #region Get
        /// <summary>
        /// Copies Description, CustomerNo, Name, Address, PostCode and City, but not PhoneNo, EMail
        /// or HomePage.
        /// </summary>
        public Boolean Get(String Code)
        {
            foreach (Project Rec in _Items)
            {
                if (Rec.No == Code)
                {
                    CurrRec = Rec;

                    Description = Rec.Description;
                    CustomerNo = Rec.CustomerNo;
                    Name = Rec.Name;
                    Address = Rec.Address;
                    PostCode = Rec.PostCode;
                    City = Rec.City;

                    return true;
                }
            }

            return false;
        }
        #endregion
    }

    /// <summary>
    /// Wraps any object. The object is held privately and no member exposes it.
    /// </summary>
    public class OBNENORDataTable
    {
        private object _Table;

        public OBNENORDataTable(object table)
        {
            _Table = table;
        }
    }

    public class OBNENORDataSet
    {
        private String _Location;
        public String Location
        {
            get { return _Location; }
            set { _Location = value; }
        }

        private List<OBNENORDataTable> _Tables;
        public List<OBNENORDataTable> Tables
        {
            get { return _Tables; }
            set { _Tables = value; }
        }

        #region Constructor
        /// <summary>
        /// Tables starts as an empty list, but its setter accepts any replacement, including null.
        /// </summary>
        public OBNENORDataSet()
        {
            _Tables = new List<OBNENORDataTable>();
        }
        #endregion
    }
}
