/*
 * Names a property for data exchange; the only constructor always sets version to 1.0.
 */
using System;

namespace VelveRen.DataExchange
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DataExchangeAttribute : System.Attribute
    {
        public string name;
        public double version;

        public DataExchangeAttribute(string name)
        {
            this.name = name;
            this.version = 1.0;
        }
    }
}
