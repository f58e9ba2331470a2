/*
 * A plain serializable record of quantity, material, waste percentage and totals for one part
 * type. It computes nothing, so callers fill Total and TotalWaste themselves.
 */
using System;
using System.Xml.Serialization;

namespace VelveRen
{
    public class Statistic
    {
        PartType _Type;
        int _Quantity;
        string _material;
        decimal _wastepercentage;
        decimal _Total;
        decimal _TotalWaste;
        /// <summary>
        /// These lowercase element names make up the saved XML layout; renaming them stops existing
        /// files from loading these values.
        /// </summary>
        [XmlElement("type")]
        public PartType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        [XmlElement("quantity")]
        public int Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }
        [XmlElement("material")]
        public string Material
        {
            get { return _material; }
            set { _material = value; }
        }
        [XmlElement("wastepercentage")]
        public decimal Wastepercentage
        {
            get { return _wastepercentage; }
            set { _wastepercentage = value; }
        }
        [XmlElement("total")]
        public decimal Total
        {
            get { return _Total; }
            set { _Total = value; }
        }
        [XmlElement("totalwaste")]
        public decimal TotalWaste
        {
            get { return _TotalWaste; }
            set { _TotalWaste = value; }
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances while
        /// reading.
        /// </summary>
        public Statistic()
        {

        }
    }
}
