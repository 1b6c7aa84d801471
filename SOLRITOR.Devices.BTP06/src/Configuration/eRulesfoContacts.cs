namespace SOLRITOR.Devices.BTP06.Configuration
{
    public enum eRulesForContacts
    {
        BEZ_VOLBY = 0,
        MOBILNI_LINKA = 1,
        PEVNA_LINKA = 2,
        // Names the BTP-06 configuration window uses for the values above.
        AlwaysAsk = BEZ_VOLBY, NONE = BEZ_VOLBY,
        MobilniLinka = MOBILNI_LINKA, MOBILE_LINE = MOBILNI_LINKA,
        PevnaLinka = PEVNA_LINKA, LAND_LINE = PEVNA_LINKA,
        /// <summary>Erased memory: no line chosen yet.</summary>
        UNKNOWN = 0xFF,
    }
    public enum eLineSelectionMode
    {
        LSM_ALWAYS_ASK = 0,
        LSM_ALWAYS_LANDLINE = 1,
        LSM_ALWAYS_MOBILE = 2,
        LSM_AUTO = 3,
        // Names the BTP-06 configuration window uses for the values above.
        AlwaysAsk = LSM_ALWAYS_ASK, FixedLine = LSM_ALWAYS_LANDLINE, MobilLine = LSM_ALWAYS_MOBILE
    }
    /// <summary>
    /// Stored as a single byte on the device, so values must stay within 0 to 255.
    /// </summary>
    public enum eSync
    {
        OFF = 0,
        MIN5 = 1,
        HOUR1 = 2,
        DAY1 = 3,
        // Names the BTP-06 configuration window uses for the values above.
        SyncOff = OFF, Sync5min = MIN5, Sync1h = HOUR1, Sync1d = DAY1
    }
}
