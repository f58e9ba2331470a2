/*
 * Marks a property with a required flag, which is supplied once when the attribute is applied.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace VelveRen
{
    [AttributeUsage(AttributeTargets.Property)]
    public class RequiredAttribute : Attribute
    {
        public bool IsRequired;

        public RequiredAttribute(bool IsRequired)
        {
            this.IsRequired = IsRequired;
        }
    }
}
