/*
 * Wraps a replaceable list of Report items, which starts empty rather than null.
 */
using System.Collections.Generic;

namespace VelveRen.General {
    public class ReportList {
        private List<Report> _Items;
        public List<Report> Items { get => _Items; set => _Items = value; }

        public ReportList() {
            _Items = new List<Report>();
        }
    }
}
