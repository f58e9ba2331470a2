/*
 * Keeps a private list of ItemPrice entries, created empty in the constructor.
 */
namespace VelveRen.General
{
    public class ItemPrices
    {
        private System.Collections.Generic.List<ItemPrice> _Items;
        public ItemPrices
            ()
        {
            _Items = new System.Collections.Generic.List<ItemPrice>();
        }
    }
}
