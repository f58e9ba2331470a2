/*
 * Keeps a list of Product entries and looks one up by code prefix. Find stores the code in
 * TempCode and passes IsProduct to List.Find, which reads that field, so TempCode must be set
 * before IsProduct runs.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelveRen.General
{
    public class Products
    {
        private List<Product> _Items;

        private string TempCode;

        public List<Product> Items
        {
            get
            {
                return _Items;
            }
            set
            {
                _Items = value;
            }
        }

        public Products()
        {
            _Items = new List<Product>();
        }

        public bool IsProduct(Product product)
        {
            // Matches when product.No begins with TempCode: code AB matches AB12, while a shorter
            // No such as A is rejected before Substring could throw.
            if (TempCode.Length > product.No.Length)
            {
                return false;
            }
            string tempCode = product.No.Substring(0, TempCode.Length);
            return TempCode.CompareTo(tempCode) == 0;
        }

        public Product Find(string code)
        {
            TempCode = code;
            Product product = Items.Find(new Predicate<Product>(IsProduct));
            // With no match, a new Product carrying the code is returned but not added to Items,
            // so the result is never null.
            if (product == null)
            {
                product = new Product();
                product.No = code;
            }
            return product;
        }
    }

    public class Product : ProductionItem
    {
        private Elements _Items;

        public Elements Items
        {
            set
            {
                _Items = value;
            }
            get
            {
                return _Items;
            }
        }

        public Product()
        {
            _Items = new Elements();
        }

    }

    public class ItemPrice
    {
        private string _ItemNo;
        private string _VendorNo;
        private DateTime _Date;
        private float _Price;

        public ItemPrice()
        {
        }
    }

}
