/*
 * Declares the client side of the asynchronous UpdateCentre web methods and the data they carry.
 * Each web method has a completion delegate and an event-args class. Code that finishes a call
 * builds the args from the call's results array, error and cancel flag, and hands them to the
 * delegate. Handlers then read Result, which throws if the call failed or was cancelled, so they
 * should check Error and Cancelled first. The classes and enums at the end hold only public fields
 * and enum values, with no behaviour.
 */
namespace UpdateTool.Library.UpdateCentre {
    using System;
    using System.ComponentModel;

    // The part of the UpdateCentre web reference that is generated beside UpdateCentreService.cs:
    // the completion delegates and event arguments of the web methods, and the data types sent
    // over the wire. The wire types are separate classes from the local ones in UpdateTool.Library
    // and UpdateTool.PackageObjectLibrary; cWebServiceConversion copies between the two.

    public delegate void AvialablePackagesCompletedEventHandler(object sender, AvialablePackagesCompletedEventArgs e);
    /// <summary>
    /// Each delegate is paired by name with the event-args class of the same method, which fixes
    /// the type that Result returns to its handlers.
    /// </summary>
    public delegate void AvialablePackages_DistinquishVersionCompletedEventHandler(object sender, AvialablePackages_DistinquishVersionCompletedEventArgs e);
    public delegate void CheckUpdatesCompletedEventHandler(object sender, CheckUpdatesCompletedEventArgs e);
    public delegate void GetIdentificatorsCompletedEventHandler(object sender, GetIdentificatorsCompletedEventArgs e);
    public delegate void GetIdentificators_messageCompletedEventHandler(object sender, GetIdentificators_messageCompletedEventArgs e);
    public delegate void AvialablePackages_NewCompletedEventHandler(object sender, AvialablePackages_NewCompletedEventArgs e);
    public delegate void CheckUpdates_NewCompletedEventHandler(object sender, CheckUpdates_NewCompletedEventArgs e);
    public delegate void CheckUpdates_SerialNumberCompletedEventHandler(object sender, CheckUpdates_SerialNumberCompletedEventArgs e);
    public delegate void CheckUpdates_CriticalErrorCompletedEventHandler(object sender, CheckUpdates_CriticalErrorCompletedEventArgs e);
    public delegate void CheckUpdates_InvisiblePackagesCompletedEventHandler(object sender, CheckUpdates_InvisiblePackagesCompletedEventArgs e);
    public delegate void CheckUpdates_BetaPackagesCompletedEventHandler(object sender, CheckUpdates_BetaPackagesCompletedEventArgs e);
    public delegate void GetPackageDataCompletedEventHandler(object sender, GetPackageDataCompletedEventArgs e);
    public delegate void TestUpdateToolCompletedEventHandler(object sender, TestUpdateToolCompletedEventArgs e);
    public delegate void AvialablePackages_InvisibleCompletedEventHandler(object sender, AvialablePackages_InvisibleCompletedEventArgs e);
    public delegate void AvialablePackages_BetaCompletedEventHandler(object sender, AvialablePackages_BetaCompletedEventArgs e);
    public delegate void ExistSoftwareForDownloadCompletedEventHandler(object sender, ExistSoftwareForDownloadCompletedEventArgs e);
    public delegate void ExistSoftwareForDownloadNewCompletedEventHandler(object sender, ExistSoftwareForDownloadNewCompletedEventArgs e);
    public delegate void ExistSoftwareForDownloadAllCompletedEventHandler(object sender, ExistSoftwareForDownloadAllCompletedEventArgs e);
    public delegate void ExistSoftwareForDownloadActiveCompletedEventHandler(object sender, ExistSoftwareForDownloadActiveCompletedEventArgs e);
    public delegate void ExistSoftwareForDownloadBetaCompletedEventHandler(object sender, ExistSoftwareForDownloadBetaCompletedEventArgs e);
    public delegate void GetPackageData_NoLogCompletedEventHandler(object sender, GetPackageData_NoLogCompletedEventArgs e);
    /// <summary>
    /// This method has no return value, so its handler gets plain AsyncCompletedEventArgs with no
    /// Result; only Error, Cancelled and UserState tell the handler how the call ended.
    /// </summary>
    public delegate void LogPackageDownloadCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    /// <summary>Arguments of a finished asynchronous web method call; Result is its return value.</summary>
    public class cCompletedEventArgs<T> : AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the web method's return values in order; only index 0 is ever read, through
        /// Result.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal, so only code in this assembly can create these args; the exception and cancel
        /// flag go to the base class, where Result checks them.
        /// </summary>
        internal cCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public T Result {
            get {
                // Throws before any cast if the call did not succeed: TargetInvocationException
                // wrapping Error when an error was set, otherwise InvalidOperationException when
                // Cancelled is true.
                this.RaiseExceptionIfNecessary();
                // For array and class types a null element comes back as null, but for bool a null
                // element throws on unboxing. An empty results array throws
                // IndexOutOfRangeException, and an element of another type throws
                // InvalidCastException.
                return ((T)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// These subclasses add nothing but the result type; for example, AvialablePackages yields
    /// cPackage[], while the _New variant yields cPackageNew[], whose items also carry Type and
    /// Size.
    /// </summary>
    public class AvialablePackagesCompletedEventArgs : cCompletedEventArgs<cPackage[]> { internal AvialablePackagesCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    public class AvialablePackages_DistinquishVersionCompletedEventArgs : cCompletedEventArgs<cPackage[]> { internal AvialablePackages_DistinquishVersionCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    public class CheckUpdatesCompletedEventArgs : cCompletedEventArgs<cPackage[]> { internal CheckUpdatesCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    public class GetIdentificatorsCompletedEventArgs : cCompletedEventArgs<cIdentNew[]> { internal GetIdentificatorsCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    public class GetIdentificators_messageCompletedEventArgs : cCompletedEventArgs<cIdentNew[]> { internal GetIdentificators_messageCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    public class AvialablePackages_NewCompletedEventArgs : cCompletedEventArgs<cPackageNew[]> { internal AvialablePackages_NewCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    public class CheckUpdates_NewCompletedEventArgs : cCompletedEventArgs<cPackageNew[]> { internal CheckUpdates_NewCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    public class CheckUpdates_SerialNumberCompletedEventArgs : cCompletedEventArgs<cPackageNew[]> { internal CheckUpdates_SerialNumberCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    public class CheckUpdates_CriticalErrorCompletedEventArgs : cCompletedEventArgs<cPackageNew[]> { internal CheckUpdates_CriticalErrorCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    public class CheckUpdates_InvisiblePackagesCompletedEventArgs : cCompletedEventArgs<cPackageNew[]> { internal CheckUpdates_InvisiblePackagesCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    public class CheckUpdates_BetaPackagesCompletedEventArgs : cCompletedEventArgs<cPackageNew[]> { internal CheckUpdates_BetaPackagesCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    /// <summary>
    /// Result is one cData, a single block of bytes tied to a package, not the whole package list.
    /// </summary>
    public class GetPackageDataCompletedEventArgs : cCompletedEventArgs<cData> { internal GetPackageDataCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    public class TestUpdateToolCompletedEventArgs : cCompletedEventArgs<cPackage[]> { internal TestUpdateToolCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    public class AvialablePackages_InvisibleCompletedEventArgs : cCompletedEventArgs<cPackageNew[]> { internal AvialablePackages_InvisibleCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    public class AvialablePackages_BetaCompletedEventArgs : cCompletedEventArgs<cPackageNew[]> { internal AvialablePackages_BetaCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    /// <summary>
    /// All five ExistSoftwareForDownload variants yield a bool, so Result throws here if the
    /// results array holds null.
    /// </summary>
    public class ExistSoftwareForDownloadCompletedEventArgs : cCompletedEventArgs<bool> { internal ExistSoftwareForDownloadCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    public class ExistSoftwareForDownloadNewCompletedEventArgs : cCompletedEventArgs<bool> { internal ExistSoftwareForDownloadNewCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    public class ExistSoftwareForDownloadAllCompletedEventArgs : cCompletedEventArgs<bool> { internal ExistSoftwareForDownloadAllCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    public class ExistSoftwareForDownloadActiveCompletedEventArgs : cCompletedEventArgs<bool> { internal ExistSoftwareForDownloadActiveCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    public class ExistSoftwareForDownloadBetaCompletedEventArgs : cCompletedEventArgs<bool> { internal ExistSoftwareForDownloadBetaCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }
    public class GetPackageData_NoLogCompletedEventArgs : cCompletedEventArgs<cData> { internal GetPackageData_NoLogCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { } }

    /// <summary>
    /// A field of this type that is never assigned holds write, the first member (0). Adding or
    /// reordering members shifts the numbers behind every later name.
    /// </summary>
    public enum eIdentStatus { write, delete, keepTheSame, writeUpdateToolOnly, writeAndUpdateMemory, Enabled, Disabled, DevRevert, ERROR, NONE, VALID, Allowed, EMPTY, EQUAL, NoSource, Ok, PACKAGE, STATUS_NEW, Updated }

    /// <summary>
    /// NONE comes first, so a cPackageNew whose Type is never set reads as NONE.
    /// </summary>
    public enum ePackageType { NONE, BOOTLOADER, FIRMWARE, LANGUAGE, LANGUAGEPACK, VOICEMENU, GSMNETWORKCFG, GSMMODULEFW, EXTERNALLIBRARY, SOFTWARE, STACK3G, GPS, OFFLINE, SERVICE_MODE, AUDIO_MENU, CONFIG_STUB }

    /// <summary>
    /// The members have no explicit values, so they take 0, 1 and 2 in declared order. These match
    /// the numbered enum of the same name in UpdateTool.Library only while the order stays as it
    /// is.
    /// </summary>
    public enum eSoftwareDownloadAccessRight { USER, BETA_TESTER, SOLRITOR }

    /// <summary>
    /// A plain record of public fields; an instance left unset has null strings, Id 0 and Status
    /// write.
    /// </summary>
    public class cIdent {
        public int Id;
        public eIdentStatus Status;
        public string Value;
        public string Filter;
        public string Name;
    }

    /// <summary>
    /// Adds only the Fixed flag; both GetIdentificators methods return arrays of this type.
    /// </summary>
    public class cIdentNew : cIdent {
        public bool Fixed;
    }

    public class cPackage {
        public int Id;
        public string FileName;
        public string FilePath;
        /// <summary>
        /// FileLength is a long, unlike Size in cPackageNew, which is an int.
        /// </summary>
        public long FileLength;
        public string Version;
        public string ShortIndentification;
        public string Description;
        public int UpdateCounter;
        public bool Suitable;
    }

    public class cPackageNew : cPackage {
        public ePackageType Type;
        /// <summary>
        /// Size is an int, so a length above int.MaxValue can be held only in the inherited
        /// FileLength.
        /// </summary>
        public int Size;
    }

    /// <summary>
    /// Position is a long but Length is an int, so a single block's length stays within int range.
    /// Nothing in this class ties Length to Data.Length or Position to the package's FileLength.
    /// </summary>
    public class cData {
        public cPackage Package;
        public long Position;
        public int Length;
        public byte[] Data;
    }

    /// <summary>
    /// A bare Id and Value pair, with no link in this code to any other type here.
    /// </summary>
    public class cDevParam {
        public int Id;
        public string Value;
    }

    /// <summary>
    /// Carries the seven fields of cSoftwareSerializable in UpdateTool.Library under the same
    /// names. It adds FileId, FileLink, AnounceUpdate, BetaTest and ReleaseNotesLink, but it does
    /// not derive from that class.
    /// </summary>
    public class cSoftwareSerializableBeta {
        public int Id;
        public string Version;
        public string Link;
        public string Description;
        public string File;
        public int Filesize;
        /// <summary>
        /// An unset Date holds DateTime.MinValue, not null, because DateTime is a value type.
        /// </summary>
        public DateTime Date;
        public int FileId;
        public string FileLink;
        public bool AnounceUpdate;
        public bool BetaTest;
        /// <summary>
        /// The last field; like Link and FileLink, it is a plain string with no format enforced
        /// here.
        /// </summary>
        public string ReleaseNotesLink;
    }
}
