/*
 * Holds a factor's header values and its item lines; every header value is kept as an unparsed
 * string, and the lines are FactorItemModel objects.
 */
using System.Collections.Generic;

namespace DrabeRix
{
    public class FactorModel
    {
        public string MemoryNumber { get; set; }
        public string Time { get; set; }
        public string Date { get; set; }
        public string ScaleName { get; set; }
        public string Cashier { get; set; }
        public string Number { get; set; }
        public string SumTotal { get; set; }
        public string ProductCount { get; set; }
        public string Tax { get; set; }
        public string Off { get; set; }
        public string SumAll { get; set; }
        /// <summary>
        /// This property has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<FactorItemModel> Items { get; set; }

    }
}
