using System;

namespace Commons
{
    /// <summary>
    /// تنظیمات جستجوی رویدادها، که frmSearchLogs می گیرد و با GetSearchSetting پس می دهد
    /// </summary>
    public class SearchLogsSettingClass
    {
        public String BaseCondition = "";
        public long UserId = 0;
        public long StartDate = 0;
        public long EndDate = 0;
        public long Operation = 0;
        public long TableTypeId = 0;
        public String Sort = null;
        public long DocNo = 0;
        public long StuffDocNo = 0;
    }
}
