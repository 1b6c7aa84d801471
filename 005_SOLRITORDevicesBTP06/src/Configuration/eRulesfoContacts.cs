namespace SOLRITOR.Devices.BTP06.Configuration
{
    public enum eRulesForContacts
    {
        BEZ_VOLBY = 0,
        MOBILNI_LINKA = 1,
        PEVNA_LINKA = 2,
    }
    public enum eLineSelectionMode
    {
        LSM_ALWAYS_ASK = 0,
        LSM_ALWAYS_LANDLINE = 1,
        LSM_ALWAYS_MOBILE = 2,
        LSM_AUTO = 3
    }
    /// <summary>
    /// Stored as a single byte on the device, so values must stay within 0 to 255.
    /// </summary>
    public enum eSync
    {
        OFF = 0,
        MIN5 = 1,
        HOUR1 = 2,
        DAY1 = 3
    }
}
