/*
 * Describes one configurable parameter through public fields (title, current value, hint, data
 * type, group, selectable items, minimum and maximum amounts, visibility flags, display order and
 * default value). It also supplies a Persian heading for each parameter group. Nothing in this
 * class checks that value falls between MinAmount and MaxAmount or matches an entry in Items.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;

namespace Commons
{
    public class GeneralParameterClass
    {
        public GeneralParameters Parameter;
        public string Title;
        public string value;
        public string Hint;
        public GeneralParemeterDataTypes DataType;
        public GeneralParemeterGroups Group;
        public List<GeneralParemeterRangeItem> Items;
        public long MinAmount;
        public long MaxAmount;
        public bool VisibleToEdit;
        public bool VisibleTitle;
        public int Order;
        public string DefaultValue;

        /// <summary>
        /// Title, value and Hint start as empty strings and Items as an empty list, so callers can
        /// read them without null checks. DefaultValue stays null, and Parameter, DataType and
        /// Group keep the enum value for zero.
        /// </summary>
        public GeneralParameterClass()
        {
            this.Title = "";
            this.value = "";
            this.Hint = "";
            this.Items = new List<GeneralParemeterRangeItem>();
            this.MinAmount = (long)0;
            this.MaxAmount = (long)0;
            this.VisibleToEdit = false;
            this.Order = 0;
        }

        /// <summary>
        /// Gives the Persian heading for the nine listed groups.
        /// </summary>
        public static string GetGroupTitle(GeneralParemeterGroups g)
        {
            switch (g)
            {
                case GeneralParemeterGroups.General:
                    {
                        return "دسته پارامترهای عمومی";
                    }

                case GeneralParemeterGroups.Stock:
                    {
                        return "دسته پارامترهای انبار";
                    }

                case GeneralParemeterGroups.Assets:
                    {
                        return "دسته پارامترهای اقلام قابل نگهداری";
                    }

                case GeneralParemeterGroups.SMS:
                    {
                        return "دسته پارامترهای مربوط به پیامک";
                    }

                case GeneralParemeterGroups.Tracking:
                    {
                        return "دسته پارامترهای مربوط به تایید کالا";
                    }

                case GeneralParemeterGroups.Reports:
                    {
                        return "دسته پارامترهای مربوط به گزارش ها";
                    }

                case GeneralParemeterGroups.Transaction:
                    {
                        return "دسته پارامترهای مربوط به امور خرید";
                    }

                case GeneralParemeterGroups.Contract:
                    {
                        return "دسته پارامترهای امور قراردادی";
                    }

                case GeneralParemeterGroups.Rent:
                    {
                        return "دسته پارامترهای اموال ستادی در اختیار پرسنل";
                    }
            }
            // Any group value without a case, such as an integer cast to the enum, returns an
            // empty heading here and raises no error.
            return "";
        }
    }
}
