/*
 * Holds one process-wide calendar choice, Shamsi unless it is changed.
 */
namespace Commons
{
    public partial class Functions
    {
        public static DateTypes DateType = DateTypes.Shamsi;
    }

    public enum DateTypes
    {
        Shamsi = 1,
        Miladi = 2,
        Ghamari = 3
    }
}
