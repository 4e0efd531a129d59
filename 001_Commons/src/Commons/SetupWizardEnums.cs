namespace Commons
{
    /// <summary>
    /// Where the setup wizard stands. The steps close with Next, Previous or Cancel, which are the
    /// manager's END, BACK and CANCEL.
    /// </summary>
    public enum SetupWizardFormStates
    {
        ESTABLISHING_DATABASE_CONNCTION = 1,
        ESTABLISHING_START_TYPE,
        ESTABLISHING_CERTIFICATE_LOCATION,
        ESTABLISHING_OLD_DATABASE_NAME,
        ESTABLISHING_MEMBERSHIP_USER,
        ESTABLISHING_GET_SERIAL,
        END,
        END_BUT_BOTH_BUTTON_DISABLED,
        BACK,
        CANCEL,
        ERROR,
        Next = END,
        Previous = BACK,
        Cancel = CANCEL,
    }

    public enum SetupStartTypes
    {
        NEW_SETUP = 1,
        RESTORE_OLD_DATA,
        ADD_NEW_OFFICE_TO_CURRENT_DATABASE,
        UPDATE_CURRENT_DATABASE_BY_NEW_SOFTWARE_VERSION,
    }

    public enum OldDataTypes
    {
        NONE = 0,
        BACKUP,
        SCRIPT,
        FILE,
    }

    public enum CertificateLocations
    {
        NONE = 0,
        CLOUD,
        FILE,
    }
}
