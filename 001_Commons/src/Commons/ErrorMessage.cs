using System;
using System.Data;

namespace Commons
{
    /// <summary>
    /// پیام و خطا ایجاد شده در برنامه
    /// </summary>
    public class ErrorMessage : Exception
    {
        /// <summary>
        /// نام فایل خطا
        /// </summary>
        public string FileName = "";
        /// <summary>
        /// نام تابع خطا
        /// </summary>
        public string Function = "";
        /// <summary>
        /// توضیحات خطا
        /// </summary>
        public string Describtion = "";
        /// <summary>
        /// جستجوگر خطا
        /// </summary>
        public string Stack = "";
        public long HappenDate = 0;
        public long HappenTime = 0;
        /// <summary>
        /// این خطا به شرکت ارسال می شود
        /// </summary>
        public bool SendToCompany = false;
        /// <summary>
        /// نام فایل ذخیره شده پیام خطا 
        /// </summary>
        public string SavedFileName = "";
        /// <summary>
        /// These are static and shared by every instance. Set them before errors are created, since
        /// each row copies their current values.
        /// </summary>
        public static string CostumerEmail = "";
        public static string CostumerPhone = "";
        public static string CostumerID = "";
        public static string SystemVersion = "";
        public static string SystemName = "";

        /// <summary>
        /// ایجاد یک پیام خطای جدید
        /// </summary>
        /// <param name="FileName">نام فایلی که خطا در آن به وجود امده</param>
        /// <param name="Function">نام تابعی که خطا در آن به وجود امده است</param>
        /// <param name="Message">متن پیام خطا</param>
        /// <param name="Describtion">توضیحات خطا</param>
        /// <param name="Stack">جستجوگر خطا</param>
        public ErrorMessage(string FileName, string Function, string Message, string Describtion, string Stack)
            : base(Message)
        {
            this.FileName = FileName;
            this.Function = Function;
            this.Describtion = Describtion;
            this.Stack = Stack;
            // The time is stamped when the object is built, not when it is thrown.
            HappenDate = DateTimeManager.GetNowDateLong();
            HappenTime = DateTimeManager.GetNowTime();
            SendToCompany = false;

            // Every instance builds its record during construction, with SendToCompany still
            // false.
            SavedFileName = SaveMessage(false);
        }

        /// <summary>
        /// The argument becomes the exception Message; no time is stamped and no record is built,
        /// so the other fields keep their defaults.
        /// </summary>
        private ErrorMessage(string errorFileName):base(errorFileName)
        {
        }

        /// <summary>
        /// ذخیره تنظیمات پیام خطا در یک فایل
        /// </summary>
        /// <param name="IsNew">استفاده از آمار ذخیره شده در نرم افزار</param>
        /// <returns>در صورت عملیات موفق، خالی و در غیر اینصورت پیام خطای رخ داده را باز می گرداند</returns>
        public string SaveMessage(bool IsNew)
        {
            DataTable message = new DataTable();
            // Columns added by name only are of type string, so the long values below are stored
            // as text.
            DataColumn CostumerIDColumn= message.Columns.Add("CostumerID");
            DataColumn CostumerEmailColumn= message.Columns.Add("CostumerEmail");
            DataColumn CostumerPhoneColumn= message.Columns.Add("CostumerPhone");
            DataColumn SystemVersionColumn= message.Columns.Add("SystemVersion");
            DataColumn SystemNameColumn= message.Columns.Add("SystemName");
            DataColumn FileNameColumn= message.Columns.Add("FileName");
            DataColumn FunctionColumn= message.Columns.Add("Function");
            DataColumn DescribtionColumn= message.Columns.Add("Describtion");
            DataColumn StackColumn= message.Columns.Add("Stack");
            DataColumn MessageColumn= message.Columns.Add("Message");
            DataColumn HappenDateColumn= message.Columns.Add("HappenDate");
            DataColumn HappenTimeColumn= message.Columns.Add("HappenTime");
            DataColumn SendToCompanyColumn= message.Columns.Add("SendToCompany");

            DataRow newMessage= message.NewRow();
            newMessage["CostumerID"]=CostumerID;
            newMessage["CostumerEmail"]=CostumerEmail;
            newMessage["CostumerPhone"]=CostumerPhone;
            newMessage["SystemVersion"]=SystemVersion;
            newMessage["SystemName"]=SystemName;
            newMessage["FileName"]=FileName;
            newMessage["Function"]=Function;
            newMessage["Describtion"]= Describtion;
            newMessage["Stack"]= Stack;
            // This is the Exception message passed to the base constructor.
            newMessage["Message"]=Message;
            newMessage["HappenDate"]= HappenDate;
            newMessage["HappenTime"]= HappenTime;
            // SendToCompany is stored as the text "1" or "0" rather than a boolean.
            newMessage["SendToCompany"]= SendToCompany ? "1" : "0";

            message.Rows.Add(newMessage);

            return "";
        }

        public bool SendMessage()
        {
            try
            {
            }
            catch { }
            return false;
        }

        /// <summary>
        /// حذف پیام خطا از برنامه
        /// </summary>
        /// <returns>عملیات موفق: درست و در غیر اینصوت: نادرست</returns>
        public bool Delete()
        {
            return true;
        }

        public static ErrorMessage LoadErrorMessage(string fileName)
        {
            try
            {
                return null;
            }
            catch { return null; }
        }


    }



}
