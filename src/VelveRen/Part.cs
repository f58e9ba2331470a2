/*
 * Describes a part to cut or a placed piece: a CustomPart with a quantity, a position, turned and
 * waste flags, and a nested Parts list of sub-parts. It also carries links to a turned twin, a
 * cluster and two original parts. Quantity, Turned, Parts, Waste and the position have XmlElement
 * names; links, index, cluster data, cut action and details are XmlIgnore and live only in memory.
 * Duplicate builds a new Part from the shape and flags, rebuilds the sub-part list through Copy,
 * and for a cluster duplicates both original parts recursively.
 */
namespace VelveRen
{
    using System;
    using System.Xml.Serialization;
    using VelveRen.General;

    public class Part : CustomPart
    {
        private int _Quantity;
        private Guid _ClusterLink;
        private bool _Turned;
        private Parts _Parts;
        private bool _Waste;
        private int _Top;
        private int _Left;
        private Guid _GroupEntryNo;
        /// <summary>
        /// Holds the EntryNo of the turned twin that Parts.AddPart pairs with this part.
        /// </summary>
        private Guid _Link;
        /// <summary>
        /// Points to the turned twin object; Parts.AddPart sets it on both parts, so each refers to
        /// the other.
        /// </summary>
        private Part _Mirror;
        private int _Index;
        private bool _Cluster;
        private bool _InCluster;
        private Part _OrgPart1;
        private Part _OrgPart2;
        private CutDirection _CutAction;
        private ItemDetails _Details;

        [XmlElement("Quantity")]
        public int Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                _Quantity = value;
            }
        }

        [XmlIgnore]
        public Guid ClusterLink
        {
            get
            {
                return _ClusterLink;
            }
            set
            {
                _ClusterLink = value;
            }
        }

        [XmlElement("Turned")]
        public bool Turned
        {
            get
            {
                return _Turned;
            }
            set
            {
                _Turned = value;
            }
        }

        /// <summary>
        /// Each part owns a separate Parts list, which the constructor creates. Sub-parts are
        /// copied into it rather than shared.
        /// </summary>
        [XmlElement("Parts")]
        public Parts Parts
        {
            get
            {
                return _Parts;
            }
            set
            {
                _Parts = value;
            }
        }

        [XmlElement("Waste")]
        public bool Waste
        {
            get
            {
                return _Waste;
            }
            set
            {
                _Waste = value;
            }
        }

        /// <summary>
        /// Top is written as yPos and Left as xPos.
        /// </summary>
        [XmlElement("yPos")]
        public int Top
        {
            get
            {
                return _Top;
            }
            set
            {
                _Top = value;
            }
        }

        [XmlElement("xPos")]
        public int Left
        {
            get
            {
                return _Left;
            }
            set
            {
                _Left = value;
            }
        }

        [XmlIgnore]
        public Guid GroupEntryNo
        {
            get
            {
                return _GroupEntryNo;
            }
            set
            {
                _GroupEntryNo = value;
            }
        }
        [XmlIgnore]
        public Guid Link
        {
            get
            {
                return _Link;
            }
            set
            {
                _Link = value;
            }
        }
        [XmlIgnore]
        public Part Mirror
        {
            get
            {
                return _Mirror;
            }
            set
            {
                _Mirror = value;
            }
        }
        [XmlIgnore]
        public int Index
        {
            get
            {
                return _Index;
            }
            set
            {
                _Index = value;
            }
        }
        [XmlIgnore]
        public bool Cluster
        {
            get
            {
                return _Cluster;
            }
            set
            {
                _Cluster = value;
            }
        }
        [XmlIgnore]
        public bool InCluster
        {
            get
            {
                return _InCluster;
            }
            set
            {
                _InCluster = value;
            }
        }
        [XmlIgnore]
        public Part OrgPart1
        {
            get
            {
                return _OrgPart1;
            }
            set
            {
                _OrgPart1 = value;
            }
        }
        [XmlIgnore]
        public Part OrgPart2
        {
            get
            {
                return _OrgPart2;
            }
            set
            {
                _OrgPart2 = value;
            }
        }
        [XmlIgnore]
        public CutDirection CutAction
        {
            get
            {
                return _CutAction;
            }
            set
            {
                _CutAction = value;
            }
        }
        [XmlIgnore]
        public ItemDetails Details
        {
            get
            {
                return _Details;
            }
            set
            {
                _Details = value;
            }
        }

        /// <summary>
        /// Waste, Index, CutAction and Details are not copied, so the copy keeps the constructor's
        /// fresh ItemDetails and default values. Mirror is copied as a reference, so the original
        /// and the copy point at the same twin object.
        /// </summary>
        public virtual Part Duplicate()
        {
            Part copy = new Part();
            // EntryNo is copied, so the copy and the source share one identity;
            // Parts.DeleteByEntryNo removes whichever of them comes first in the list.
            copy._EntryNo = _EntryNo;
            copy._GroupEntryNo = _GroupEntryNo;
            copy._Quantity = _Quantity;
            copy._Length = _Length;
            copy._Width = _Width;
            copy._Height = _Height;
            copy._Material = _Material;
            copy._Surface = _Surface;
            copy._Structure = _Structure;
            copy._Type = _Type;
            copy._Turned = _Turned;
            copy._Cluster = _Cluster;
            copy._InCluster = _InCluster;
            copy._Link = _Link;
            copy._Mirror = _Mirror;
            // Each sub-part becomes a new Part filled by Copy and added to the copy's own list.
            // Adding to the source list would make the two lists share sub-parts.
            foreach (Part subPart in _Parts.Items)
            {
                Part newPart = new Part();
                newPart.Copy(subPart);
                copy._Parts.Items.Add(newPart);
            }
            copy._Left = _Left;
            copy._Top = _Top;
            copy._ClusterLink = _ClusterLink;
            // Only a cluster recurses into its two original parts. Both OrgPart1 and OrgPart2 must
            // be set when Cluster is true, or this throws NullReferenceException.
            if (_Cluster)
            {
                copy._OrgPart1 = _OrgPart1.Duplicate();
                copy._OrgPart2 = _OrgPart2.Duplicate();
            }
            return copy;
        }

        /// <summary>
        /// Creating Details and the sub-part list here lets Duplicate and the Parts methods add to
        /// Parts.Items without a null check.
        /// </summary>
        public Part()
        {
            _Details = new ItemDetails();
            _Parts = new Parts();
        }
    }
}
