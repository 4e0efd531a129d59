namespace Commons.Classes
{
    /// <summary>
    /// The updaters set these only by number (A.LI, LI.StepsOCToXB.cs); the names of their members are not in
    /// this source.
    /// </summary>
    public enum PaymentOutputTypes
    {
    }

    /// <summary>
    /// DatabaseUpdaterScripts.PH2021 sets these only by number and writes them as int; the names
    /// of their members are not in this source.
    /// </summary>
    public enum ReceiveInputTypes
    {
    }
}
