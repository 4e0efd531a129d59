/*
 * Holds one item line of a factor as plain string properties, with no parsing or checking of its
 * own.
 */
namespace DrabeRix
{
    public class FactorItemModel
    {
        public string MemoryNumber { get; set; }
        public string WeightOrCount { get; set; }
        public string UnitPrice { get; set; }
        public string Price { get; set; }
        public string ProductCode { get; set; }
    }
}
