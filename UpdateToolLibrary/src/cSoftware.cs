/*
 * Describes software release records in two forms: plain classes with public fields, and a chain
 * of classes with private fields and read-only properties. cSoftware holds the core release data
 * and turns its version string into a cSoftwareVersion when it is constructed. cSoftwareAdvanced
 * adds a file id and link, and cSoftwareAll adds a public-download flag. Each derived constructor
 * hands its shared arguments to the base constructor, so base fields are set first.
 */
using System;

namespace UpdateTool.Library
{
    [System.Serializable()]
    public class cSoftwareSerializableNew
    {
        public int Id;
        public string Version;
        public string Link;
        public string Description;
        public string File;
        public int Filesize;
        public System.DateTime Date;
        public int FileId;
        public string FileLink;
    }

    /// <summary>
    /// Same fields as cSoftwareSerializableNew, plus PublicDownload.
    /// </summary>
    [System.Serializable()]
    public class cSoftwareSerializableAll
    {
        public int Id;
        public string Version;
        public string Link;
        public string Description;
        public string File;
        public int Filesize;
        public System.DateTime Date;
        public int FileId;
        public string FileLink;
        public bool PublicDownload;
    }


    /// <summary>
    /// Same fields as cSoftwareSerializableNew, plus the announce, beta and release-notes fields,
    /// but without PublicDownload.
    /// </summary>
    [System.Serializable()]
    public class cSoftwareSerializableBeta
    {
        public int Id;
        public string Version;
        public string Link;
        public string Description;
        public string File;
        public int Filesize;
        public System.DateTime Date;
        public int FileId;
        public string FileLink;
        public bool AnounceUpdate;
        public bool BetaTest;
        public string ReleaseNotesLink;
    }

    [System.Serializable()]
    public class cSoftware
    {
        int id;
        cSoftwareVersion version;
        string link;
        string description;
        string file;
        int filesize;
        System.DateTime date;

        /// <summary>
        /// Leaves every field at its default, so Version is null and Date is DateTime.MinValue.
        /// </summary>
        public cSoftware() { }
        public cSoftware(int _id, string _version, string _link, string _description, DateTime _date, string _file, int _fileSize)
        {
            id = _id;
            file = _file;
            filesize = _fileSize;
            description = _description;
            link = _link;
            // The string is handed to the cSoftwareVersion constructor, so any parsing or
            // validation of the version happens there.
            version = new cSoftwareVersion(_version);
            link = _link;
            date = _date;
        }

        public System.DateTime Date { get { return date; } }
        public string Description { get { return description; } }
        public string File { get { return file; } }
        public int Filesize { get { return filesize; } }
        public int Id { get { return id; } }
        public cSoftwareVersion Version { get { return version; } }
        public string Link { get { return link; } }
    }

    [System.Serializable()]
    public class cSoftwareAdvanced : cSoftware
    {
        /// <summary>
        /// With the parameterless constructor, FileId stays -1 because no other code here sets it.
        /// </summary>
        int fileId = -1;
        string fileLink = "";

        public cSoftwareAdvanced() { }
        
        /// <summary>
        /// The first seven arguments go unchanged to cSoftware, and only the last two are stored
        /// here.
        /// </summary>
        public cSoftwareAdvanced(int _id, string _version, string _link, string _description, DateTime _date, string _file, int _fileSize,int _fileId,string _fileLink):
            base(_id, _version, _link, _description, _date, _file, _fileSize)
        {
            fileId = _fileId;
            fileLink = _fileLink;
        }

        public int FileId { get { return fileId; } }
        public string FileLink { get { return fileLink; } }
    }

    [System.Serializable()]
    public class cSoftwareAll : cSoftwareAdvanced
    {
        bool publicDownload;
        public cSoftwareAll() { }
        public cSoftwareAll(int _id, string _version, string _link, string _description, DateTime _date, string _file, int _fileSize, int _fileId, string _fileLink, bool _publicDownload) :
            base(_id, _version, _link, _description, _date, _file, _fileSize, _fileId, _fileLink)
        {
            publicDownload = _publicDownload;
        }
        public bool PublicDownload { get { return publicDownload; } }
    }
}
