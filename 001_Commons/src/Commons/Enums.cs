/*
 * Declares the integer-backed enumerations shared under Commons for stuff documents and states,
 * transactions, tax base data, users, alignment and cheque states. Every member has an explicit
 * number, so a value cast to or from int keeps its meaning if members are reordered. The types
 * hold no behavior and share no state.
 */
namespace Commons
{
    /// <summary>
    /// None is 0, so an unassigned field or default(StuffDocTypes) reads as None; the other members
    /// run from 1 to 26 with no gaps.
    /// </summary>
    public enum StuffDocTypes
    {
        None = 0,
        Buy = 1,
        Sale = 2,
        Transfer = 3,
        BuyReturnBacked = 4,
        SaleReturnBacked = 5,
        Expired = 6,
        StuffExchange = 7,
        Missed = 8,
        Dameged = 9,
        RepositorySurvey = 10,
        FirstDoc = 11,
        RentToClient = 12,
        RentReturnBackFromClient = 13,
        RentFromClient = 14,
        RentReturnBackToClient = 15,
        SodooreMavadAvalieBeTolid = 16,
        AmadeShodaneMahsool = 17,
        ChangeAmountOfProduct = 18,
        AfzayesheMavadeAvalieBeTolid = 19,
        BargashteMavadeAvalieAzToolid = 20,
        KasrYaEzafeJazbSarbar = 21,
        HazineZayeatAdi = 22,
        HazineZayeatGhayreAdi = 23,
        ProductDirectFromMavadAvalie = 24,
        SodooreMavadAvalieBeZist = 25,
        BardashtMahsool = 26,
    }

    public enum StuffInOutStates
    {
        Real = 1,
        Virtual = 2,
    }

    public enum StuffSelecetionTypes
    {
        Direct = 1,
        TwoStep = 2,
    }

    /// <summary>
    /// No member is 0 and 2 is skipped, so default(StuffStates) or a cast of 2 gives an unnamed
    /// value for which Enum.IsDefined returns false.
    /// </summary>
    public enum StuffStates
    {
        ReadyToSale = 1,
        Saled = 3,
        ReturnBackedToClient = 4,
        Expired = 5,
        ScaleBroken = 6,
        Missed = 7,
        Dameged = 8,
        AmountBroken = 9,
    }

    public enum StuffTypeEditWayes
    {
        Model = 2,
        GeneralWithDetail = 3,
        Service = 4,
    }

    public enum StuffTypeStates
    {
        Active = 1,
        UnActive = 2,
    }

    public enum TTMS_EjareCharTypes
    {
        None = 0,
        Moojer = 1,
        Mostajer = 2,
    }

    public enum TTMS_TransactionTypes
    {
        Buy = 1,
        Sale = 2,
        ReturnBackedBuy = 3,
        ReturnBackedSale = 4,
        ContractBuy = 5,
        ContractSale = 6,
        EjarePayment = 7,
        EjareReceive = 8,
        ReturnBackedEjarePayment = 9,
        ReturnBackedEjareReceive = 10,
    }

    public enum TaxBaseInfoTypes
    {
        Madrak = 1,
        Post = 2,
        ShenasnameSeri = 3,
        Month = 4,
        PardakhtKonandeAsli = 5,
        PardakhtKonandeFari = 6,
        CalculateType = 7,
        Banks = 8,
        PaymentType = 9,
        Raste = 10,
        Meliat = 11,
        Country = 12,
        MoafType = 13,
        ListType = 14,
        EstekhdamType = 15,
        InsuranceType = 16,
        MoafiatSalane84 = 17,
        MaskanType = 18,
        KhodroType = 19,
        KhedmatStatus = 20,
        ContractType = 21,
        EmpState = 22,
    }

    public enum UserRoles
    {
        /// <summary>
        /// Since Admin and AccountingYearDefinition1 are both 1, comparing them gives true and
        /// ToString on 1 may return either name.
        /// </summary>
        Admin = 1,
        User = 20,
        /// <summary>The first digit of a roles number (UserManager.GetRoles): the same value as Admin.</summary>
        AccountingYearDefinition1 = 1,
        DS_SystemAdministrator = 10,
    }

    public enum UserStates
    {
        Active = 1,
        Disabled = 2,
    }

    public enum VerticalAlignments
    {
        Top = 1,
        Center = 2,
        Bottom = 3,
    }

    public enum VosoolChequeStates
    {
        None = 0,
        VosoolShode = 1,
        VosoolNashode = 2,
        /// <summary>
        /// All is 3, numerically equal to VosoolShode | VosoolNashode, though the type has no Flags
        /// attribute.
        /// </summary>
        All = 3,
        Cleared = 10,
    }
}
