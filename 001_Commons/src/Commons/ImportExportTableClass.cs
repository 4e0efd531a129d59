using System.Collections.Generic;

namespace Commons.Accounting
{
    /// <summary>
    /// شرح درون ریزی و برون بری یک جدول: عنوان، کلید، ستون عنوان و جدول های مرتبط
    /// </summary>
    public class ImportExportTableClass
    {
        public string Title = "";
        public bool IsTafsil = false;
        public string PrimaryKey = "";
        public string TitleKey = "";
        public string Table = "";
        /// <summary>
        /// جدول هایی که این جدول به آنها وابسته است
        /// </summary>
        public List<ImportExportRelatedTableClass> RelatedTablesIn = new List<ImportExportRelatedTableClass>();
        /// <summary>
        /// جدول هایی که به این جدول وابسته اند
        /// </summary>
        public List<ImportExportRelatedTableClass> RelatedTablesOut = new List<ImportExportRelatedTableClass>();
    }

    /// <summary>
    /// یک پیوند بین دو جدول: جدول، کلید اصلی و کلید خارجی
    /// </summary>
    public class ImportExportRelatedTableClass
    {
        public string Table = "";
        public string PrimaryKey = "";
        public string ForeignKey = "";
    }
}
