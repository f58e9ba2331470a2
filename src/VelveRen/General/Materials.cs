/*
 * Material stores codes in upper case, turning a null code into an empty string. Materials holds
 * the list, which is serialized as repeated Item elements. Find sorts the list by code and returns
 * the first material whose code starts with the given code, or a new Material carrying that code
 * if none matches.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;


namespace VelveRen.General
{
    public class Material
    {
        protected string _Code;
        protected string _Description;
        protected string _Filter;

        [XmlElement("Code")]
        public string Code
        {
            set { _Code = value == null ? "" : value.ToUpper(); }
            get { return _Code; }
        }
        [XmlElement("Description")]
        public string Description
        {
            set { _Description = value; }
            get { return _Description; }
        }
        [XmlElement("Filter")]
        public string Filter
        {
            set { _Filter = value; }
            get { return _Filter; }
        }

        public Material()
        {
            _Code = "";
            _Description = "";
            _Filter = "";
        }
    }
    public class Materials
    {
        private List<Material> _Items;
        private string TempCode;

        [XmlElement("Item")]
        public List<Material> Items
        {
            set { _Items = value; }
            get { return _Items; }
        }
        public Materials()
        {
            _Items = new List<Material>();
        }

        /// <summary>
        /// Compares against TempCode, so it gives meaningful results only after Find has set
        /// TempCode; a code shorter than TempCode never matches.
        /// </summary>
        public bool IsMaterial(Material material)
        {
            if (TempCode.Length > material.Code.Length)
                return false;
            string TempMaterialCode =
                material.Code.Substring(0, TempCode.Length);
            return TempCode.CompareTo(TempMaterialCode) == 0;
        }
        /// <summary>
        /// Sorts the shared list in place on every call, then returns the first prefix match; for
        /// example, with codes A1, ABC and AB12, Find("AB") sorts them to A1, AB12, ABC and returns
        /// AB12. The given code is compared as it is, while stored codes are uppercase.
        /// </summary>
        public Material Find(string code)
        {
            Items.Sort(new Comparison<Material>((Material e1, Material e2)
                       => { return e1.Code.CompareTo(e2.Code); }));
            TempCode = code;
            Material result = _Items.Find(new Predicate<Material>(IsMaterial));
            if (result == null)
            {
                result = new Material();
                result.Code = code;

            }
            return result;

        }
    }
}
