using System;

namespace UpdateTool.Library
{
    /// <summary>
    /// Software version row with its release flags (active, beta test, critical error) and the
    /// device pattern the critical error applies to.
    /// </summary>
    [Serializable]
    public class cSoftwareBeta : cSoftwareAdvanced
    {
        bool active;
        bool betaTest;
        bool criticalError;
        string deviceRegexCE;

        public cSoftwareBeta(int _id, string _version, string _link, string _description, DateTime _date, string _file, int _fileSize, int _fileId, string _fileLink,
            bool _active, bool _betaTest, bool _criticalError, bool _updateNotificationEnabled, int _downloads, string _deviceRegex, string _deviceRegexCE, string _releaseNotesLink) :
            base(_id, _version, _link, _description, _date, _file, _fileSize, _fileId, _fileLink)
        {
            active = _active;
            betaTest = _betaTest;
            criticalError = _criticalError;
            deviceRegexCE = _deviceRegexCE;
        }

        public bool Active { get { return active; } }
        public bool BetaTest { get { return betaTest; } }
        public bool CriticalError { get { return criticalError; } }
        public string DeviceRegex_CE { get { return deviceRegexCE; } }
    }

    /// <summary>
    /// The base fields that cSoftwareSerializableNew, ...All and ...Beta extend.
    /// </summary>
    [System.Serializable()]
    public class cSoftwareSerializable
    {
        public int Id;
        public string Version;
        public string Link;
        public string Description;
        public string File;
        public int Filesize;
        public System.DateTime Date;
    }

    /// <summary>
    /// The values rise with access level, as in CybeRa.UIBlocks.Interfaces.UpdateTool.
    /// </summary>
    public enum eSoftwareDownloadAccessRight
    {
        USER = 0,
        BETA_TESTER = 1,
        SOLRITOR = 2
    }
}
