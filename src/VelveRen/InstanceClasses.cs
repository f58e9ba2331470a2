/*
 * Declares the exceptions raised when optimizing fails. Two are plain ApplicationException types
 * with a fixed message. VelveRenException adds a settable numeric ID and has its own fixed
 * message, and UnKnownMaterialExeption extends it with a Material string.
 */
namespace VelveRen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using VelveRen.General;

    public class NoPartsToOptimize : ApplicationException
    {
        public NoPartsToOptimize() : base("Unable to optimize this project!")
        {
        }
    }

    public class OptimizeExeption : ApplicationException
    {
        public OptimizeExeption() : base("Unable to optimize this project!")
        {
        }
    }

    public class VelveRenException : ApplicationException
    {
        /// <summary>
        /// Stays zero unless a caller assigns ID after construction, since the constructor takes no
        /// ID.
        /// </summary>
        private int _ID;

        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public VelveRenException() : base("Optimize error!")
        {
        }
    }

    public class UnKnownMaterialExeption : VelveRenException
    {
        private string _Material;

        public string Material
        {
            get
            {
                return _Material;
            }
            set
            {
                _Material = value;
            }
        }

        /// <summary>
        /// The message comes from the VelveRenException constructor. Material stays null until it
        /// is assigned.
        /// </summary>
        public UnKnownMaterialExeption()
        {
        }
    }
}
