/*
 * Gives list filling its column names, fixed texts and the numbered choices of its lists. The
 * class _ and the small per-table classes hold column names as string constants, and L hands any
 * text back unchanged. Every enum here starts at 1, so an enum field left at its default of 0
 * matches no member.
 */
namespace Commons
{
    /// <summary>
    /// Column names and texts ListFiller reads by name.
    /// </summary>
    public static class _
    {
        public const string Id = "Id";
        public const string Title = "Title";
        public const string Code = "Code";
        public const string Type = "Type";
        public const string ParentId = "ParentId";
        public const string AccountGroupId = "AccountGroupId";
        // The factor a unit without one gets: one of itself.
        public const string Msg_68 = "1";
        public const string Msg_175 = "حذف رکورد انجام نشد";
    }

    /// <summary>
    /// Text passed to the user: ht for text shown in a list, ha for a message. There is no other
    /// language here, so the text comes back as it is.
    /// </summary>
    public static class L
    {
        /// <summary>
        /// Both ht and ha return their argument as it is, so null comes back null and no text is
        /// ever looked up or changed.
        /// </summary>
        public static string ht(string text)
        {
            return text;
        }

        public static string ha(string text)
        {
            return text;
        }
    }

    public static class POSRebats
    {
        /// <summary>
        /// The member name differs from its value, so callers get the column OnlySystem and not a
        /// column named after the member.
        /// </summary>
        public const string POSRebatsOnlySystem_YesOrNo = "OnlySystem";
        public const string Percent = "Percent";
        public const string Title = "Title";
    }

    public static class Document
    {
        /// <summary>
        /// The DocsView2_ prefix is only in the member names; the values are plain column names,
        /// and CreatedByUserId equals KmdReceiptsHavale.CreatedByUserId.
        /// </summary>
        public const string DocsView2_CreatedByUserId = "CreatedByUserId";
        public const string DocsView2_AcceptedByUserId = "AcceptedByUserId";
    }

    public static class UserAccess
    {
        public const string OwnerId = "OwnerId";
    }

    public static class Usershistory
    {
        public const string Userid = "Userid";
    }

    public static class KmdReceiptsHavale
    {
        public const string CreatedByUserId = "CreatedByUserId";
        public const string TotallyCheckedBy = "TotallyCheckedBy";
    }

    public enum ClientChars
    {
        Haqiqi = 1,
        Haqouqi = 2,
    }

    public enum Genders
    {
        Mard = 1,
        Zan = 2,
    }

    public enum MarrageStatus
    {
        Mojarad = 1,
        Motahel = 2,
    }

    public enum IranianStatus
    {
        Irani = 1,
        Xareji = 2,
    }

    public enum StuffGradesInfo
    {
        OstadBozorg = 1,
        /// <summary>
        /// Members after the first count up by one, so Ostad is 2, Karshenas is 6 and
        /// KarshenasiPayeh4 is 10.
        /// </summary>
        Ostad,
        PishKarshenasArshad,
        KarshenasArshad,
        PishKarshenas,
        Karshenas,
        KarshenasiPayeh1,
        KarshenasiPayeh2,
        KarshenasiPayeh3,
        KarshenasiPayeh4,
    }

    public enum PaperSizes
    {
        A4 = 1,
        A5 = 2,
    }

    public enum ClientTypes
    {
        Mashtarak = 1,
        Mosavab,
        Nadide,
        NadideMosavab,
        TamíKonande,
    }

    public enum ClientRelations
    {
        Khod = 1,
        NamAndNameKhanevadegi,
        OdarmZohoariVaNam,
        NameBaniNamKhanevadegi,
    }

    public enum AccountBases
    {
        Naghdi = 1,
        TaahodKari,
        ComiteiInflasion,
    }

    public enum AccountStates
    {
        HesabFaal = 1,
        HesabGhyrFaal = 2,
    }

    public enum IUserStates
    {
        Faal = 1,
        GhyrFaal = 2,
    }

    public enum TafsilStates
    {
        Faal = 1,
        GhyrFaal = 2,
    }

    public enum MajorTypeKarfarmas
    {
        Daemi = 1,
        Movaghat = 2,
    }

    public enum MinorTypeKarfarmas
    {
        /// <summary>
        /// Only Dime is numbered; the rest follow on, so BimehPartova is 4 and BimehAlborz is 7.
        /// </summary>
        Dime = 1,
        FiltersOfSazmanTamin,
        FiltersOfSazmanNiroohayMosalah,
        BimehPartova,
        BimehSaramad,
        BimehDana,
        BimehAlborz,
    }

    public enum SalMah
    {
        /// <summary>
        /// Farvardin is 1 and each member after it adds one, so Mehr is 7 and Esfand is 12; a
        /// number from 1 to 12 casts straight to a member.
        /// </summary>
        Farvardin = 1,
        Ordibehisht,
        Khordad,
        Tir,
        Mordad,
        Shahrivar,
        Mehr,
        Aban,
        Azar,
        Dey,
        Bahman,
        Esfand,
    }
}
