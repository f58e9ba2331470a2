/*
 * Holds an ordered list of report columns; the constructor starts it empty, but the Items setter
 * accepts any list, null included.
 */
namespace VelveRen.Reporting
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class Columns
    {
        private List<Column> _Items;
        public List<Column> Items
        {
            get
            {
                return this._Items;
            }
            set
            {
                this._Items = value;
            }
        }
        public Columns()
        {
            this._Items = new List<Column>();
        }
    }
}
