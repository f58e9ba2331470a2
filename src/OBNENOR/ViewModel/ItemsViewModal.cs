/*
 * Holds two observable collections of worksheet items, both created empty so bound views start
 * with lists until a caller replaces them.
 */
using System.Collections.ObjectModel;
using VelveRen;

namespace OBNENOR.ViewModel
{
    public class ItemsViewModal
    {
        public ObservableCollection<WorkSheetItem> Items { get; set; }
        public ObservableCollection<WorkSheetItem> ItemsDataSet { get; set; }

        public ItemsViewModal()
        {
            ItemsDataSet = new ObservableCollection<WorkSheetItem>();
            Items = new ObservableCollection<WorkSheetItem>();
        }
    }
}
