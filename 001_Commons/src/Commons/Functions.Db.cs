namespace Commons
{
    public partial class Functions
    {
        /// <summary>
        /// The date 1000/01/01 as yyyyMMdd, put in the DateTimePart columns of a new panel.
        /// </summary>
        public const long Date10000101 = 10000101;

        public enum PanelTypes
        {
            Aeen_Hesab_Panels = 1,
        }

        public enum InformationItems
        {
            Personnel = 1,
        }
    }
}
