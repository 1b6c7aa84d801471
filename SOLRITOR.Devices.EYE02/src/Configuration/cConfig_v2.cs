/*
 * Wraps the central unit's INI-style configuration bytes (held by the cIniData base) and exposes
 * each named section through a typed group wrapper. The constructors pass the bytes to the base,
 * then init builds the fixed wrappers once, adding the report-level and COMM wrappers only when
 * their groups exist. The numbered lists (CONn, EMLn, RFn) are scanned on first access and cached,
 * and FlushChanges pushes edits back by calling FlushChanges on each item of whichever lists were
 * cached. The AUTOARM list is rebuilt on every read. Support flags check whether groups exist and
 * the INFO structure version, and GetConfigHash hashes the text form of the whole configuration.
 */
using System;
using SOLRITOR.Utils.Ini;
using System.Xml.Serialization;

using SOLRITOR.Utils;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.IO;



namespace SOLRITOR.Devices.EYE02.Configuration
{
    /// <summary>
    /// Kompletni konfigurace ustredni jednotky
    /// </summary>
    public class cConfig_v2 : cIniData
    {
        #region lokalni konstanty
        /// <summary>
        /// Upper bounds for the numbered-list scans in createExternalDevices, Emails and
        /// PhoneNumbers; a scan stops at this count even if higher-numbered groups exist.
        /// </summary>
        private const int MAX_EXTERNALDEVICE_COUNT = 100;
        private const int MAX_EMAIL_COUNT = 100;
        private const int MAX_PHONENUMBER_COUNT = 100;

        /// <summary>
        /// Number of AutoArm entries built from the single AUTOARM group, with indexes 1 to
        /// MAX_AUTOARM_COUNT.
        /// </summary>
        private const int MAX_AUTOARM_COUNT = 6;

        /// <summary>
        /// Format patterns filled with a 1-based index, for example "EML{0}" with 3 gives "EML3"
        /// and "CON{0}" with 1 gives "CON1".
        /// </summary>
        private const String _GROUP_EMAIL_LIST = "EML{0}";
        private const String _GROUP_PHONENUMBER_LIST = "CON{0}";

        private const String _GROUP_GSM = "GSM";
        private const String _GROUP_CAMERA = "CAMERA";
        private const String _GROUP_PIR = "PIR";
        
        private const String _GROUP_RF_LIST = "RF_LIST";
        private const String _GROUP_GROUPS = "GROUPS";
        
        private const String _GROUP_USER_LIST = "USER{0}";
        private const String _GROUP_APN_LIST = "APN{0}";

        private const String _PRM_APN_NAME = "APN_NAME";
        private const String _PRM_APN_USER = "APN_USER";
        private const String _PRM_APN_PASS = "APN_PASS";
        private const String _PRM_DNS_SERVER = "DNS_SERVER";

        private const String _PRM_APN_MMS_NAME = "APN_MMS_NAME";
        private const String _PRM_APN_MMS_USER = "APN_MMS_USER";
        private const String _PRM_APN_MMS_PASS = "APN_MMS_PASS";
        private const String _PRM_MMS_SERVER = "MMS_SERVER";
        private const String _PRM_MMS_URL = "MMS_URL";

        private const String _PRM_SMTP_LOGIN_NAME = "SMTP_LOGIN_NAME";
        private const String _PRM_SMTP_LOGIN_PASS = "SMTP_LOGIN_PASS";
        private const String _PRM_SMTP_FROM_MAIL = "SMTP_FROM_MAIL";
        private const String _PRM_SMTP_SERVER = "SMTP_SERVER";

        private const String _PRM_PIR_H = "PIR_H";
        private const String _PRM_PIR_L = "PIR_L";
        private const String _PRM_USE_PIR = "USE_PIR";
        private const String _PRM_USE_SHOCK = "USE_SHOCK";
        private const String _PRM_USE_GBS = "USE_GBS";
        private const String _PRM_USE_MOTION_DETECTOR = "USE_MOTION_DETECTOR";

        #endregion //lokalni konstanty

        #region sdruzene groupy
        /// <summary>
        /// Set once by init and returned unchanged by the matching properties for the life of the
        /// object.
        /// </summary>
        private cGroupInfo_v1 info = null;
        private cGroupGeneral_v2 general = null;
        private cGroupSystem_v2 system = null;
        /// <summary>
        /// These list fields stay null until their property is first read; null means "never
        /// loaded", and the flush helpers then skip them.
        /// </summary>
        private cPhoneNumberContactList_v2 phoneNumbers = null;

        private cEmailContactList_v2 emails = null;
        private cGroupSIM_v2 sim = null;
        private cGroupAPN_v1 apnINET = null;
        private cGroupAPN_v1 apnMMS = null;
        private cGroupEmail_v1 email = null;
        private cGroupMMS_v1 mms = null;
        private cGroupReportLevel_v2 reportDetails = null;

        private cGroupPIR_v2 detector_pir = null;
        private cGroupMove_v2 detector_move = null;
        private cGroupGB_v2 detector_gb = null;
        private cGroupShock_v2 detector_shock = null;
        private cGroupDetector_v2 detector_noise = null;
        private cGroupDetector_v2 detector_door = null;
        private cGroupShock_v2 detector_touch = null;
        private cGroupCamera_v2 camera = null;
        private cGroupVideo_v1 video = null;
        private cGroupSounds_v2 sounds = null;
        private cExternalDeviceList_v2 externalDevices = null;

        /// <summary>
        /// Replaced with a new instance on every read of AutoArmList.
        /// </summary>
        private cAutoArmList autoArmList;
        private cGroupRemoteAccess_v2 remoteAccess = null;
        private cGroupCMS_v2 cms1 = null;
        private cGroupCMS_v2 cms2 = null;

        /// <summary>
        /// Null when the data has no COMM group.
        /// </summary>
        private cGroupComm comm = null;

        #endregion

        /// <summary>
        /// Each group is looked up by name on the base data. Info is created before SHOCK and TOUCH
        /// because both receive it.
        /// </summary>
        private void init()
        {
            info = new cGroupInfo_v1(base["INFO"]);
            general = new cGroupGeneral_v2(base["GENERAL"]);
            system = new cGroupSystem_v2(base["SYSTEM"]);

            sim = new cGroupSIM_v2(base["SIM"]);
            email = new cGroupEmail_v1(base["EMAIL"]);
            mms = new cGroupMMS_v1(base["MMS"]);

            detector_pir = new cGroupPIR_v2(base[_GROUP_PIR]);
            detector_move = new cGroupMove_v2(base["MOVE"]);
            detector_gb = new cGroupGB_v2(base["GB"]);
            detector_shock = new cGroupShock_v2(base["SHOCK"], info);
            detector_noise = new cGroupDetector_v2(base["NOISE"]);
            detector_door = new cGroupDetector_v2(base["DOOR"]);
            detector_touch = new cGroupShock_v2(base["TOUCH"], info);
            
            // Unlike the other wrappers, the camera group is also handed this configuration object
            // itself.
            camera = new cGroupCamera_v2(base[_GROUP_CAMERA], this);
            video = new cGroupVideo_v1(base["VIDEO"]);
            sounds = new cGroupSounds_v2(base["SOUND"]);
            apnINET = new cGroupAPN_v1(base["APNINET"]);
            apnMMS = new cGroupAPN_v1(base["APNMMS"]);

            // GROUPS takes priority over GROUPS_2. If neither exists reportDetails stays null, so
            // ReportLevelDetails can return null.
            if (base.ExistGroup(_GROUP_GROUPS))
            {
                // The version passed in follows from the group name found: GROUPS gives
                // V1_JR43001, GROUPS_2 gives V2_JR43002.
                reportDetails = new cGroupReportLevel_v2(base[_GROUP_GROUPS], cGroupReportLevel_v2.eEYE02EventGroupsVersion.V1_JR43001);
            }
            else
                if (base.ExistGroup("GROUPS_2"))
                {
                    reportDetails = new cGroupReportLevel_v2(base["GROUPS_2"], cGroupReportLevel_v2.eEYE02EventGroupsVersion.V2_JR43002);
                }

            remoteAccess = new cGroupRemoteAccess_v2(base["REMOTE"]);
            cms1 = new cGroupCMS_v2(base["CMS1"]);
            cms2 = new cGroupCMS_v2(base["CMS2"]);

            // COMM is optional, and Comm returns null when the group is absent; check SupportsComm
            // first.
            if (base.ExistGroup("COMM"))
            {
                comm = new cGroupComm (base["COMM"]);
            }
            else
            {
                comm = null;
            }
            

        }

        /// <summary>An empty configuration (no groups read yet).</summary>
        public cConfig_v2() : this(new Byte[0]) { }

        /// <summary>
        /// Parses the bytes through the base constructor before init, because init reads groups
        /// from the parsed base data; the parameterless constructor lands here with an empty array.
        /// </summary>
        public cConfig_v2(Byte[] _data) : base(_data)
        {
            init();
        }

        /// <summary>
        /// Both constructors run the same init, so every group wrapper exists after construction.
        /// </summary>
        public cConfig_v2(Byte[] _data, Boolean _parseAsChangedParameters)
            : base(_data, _parseAsChangedParameters)
        {
            init();
        }
        #region Sdruzene objekty

        #region Info
        public cGroupInfo_v1 Info
        {
            get { return info; }
        }
        #endregion

        #region General
        public cGroupGeneral_v2 General
        {
            get { return general; }
        }
        #endregion

        #region System
        public cGroupSystem_v2 System
        {
            get
            {
                return system;
            }
        }
        #endregion

        /// <summary>
        /// Seznam st¯ediskov˝ch telefonnich ËÌsel
        /// </summary>
        public cPhoneNumberContactList_v2 PhoneNumbers
        {
            // Built lazily once. The list stops at the first missing CONn, so a gap, for example
            // CON1 and CON3 without CON2, hides CON3. Numbering is 1-based, with at most 100
            // entries.
            get
            {
                if (phoneNumbers == null)
                {
                    // The list is assigned before the scan, so a configuration with no CON1 still
                    // caches an empty list and is not rescanned.
                    phoneNumbers = new cPhoneNumberContactList_v2(this);

                    for (int i = 0; i < MAX_PHONENUMBER_COUNT; i++)
                    {
                        // Trace with CON1 and CON2 present: i=0 reads CON1 as index 1, i=1 reads
                        // CON2 as index 2, and i=2 finds no CON3 and breaks, leaving two entries.
                        String groupName = String.Format(_GROUP_PHONENUMBER_LIST, (i + 1));

                        if (!base.ExistGroup(groupName))
                        {
                            break;
                        }

                        cGroupPhoneNumber_v2 item = new cGroupPhoneNumber_v2(base[groupName], i + 1);

                        phoneNumbers.Add(item);
                    }
                }
                // Later reads return this same cached list, so edits made through it survive until
                // FlushChanges; CONn groups that appear in the data after the first read are not
                // picked up.
                return phoneNumbers;
            }
        }
        /// <summary>
        /// Seznam settings AUTOARM
        /// </summary>
        public bool AutoArmListSupported
        {
            get
            {
                // Tests only whether the group exists; AutoArmList returns null exactly when this
                // is false.
                return base.ExistGroup("AUTOARM");
            }
        }

        public cAutoArmList AutoArmList
        {
            get
            {
                // Unlike the other lists this one is rebuilt on every access, so edits kept in an
                // earlier instance are not flushed by FlushChanges. All six entries share the
                // single AUTOARM group and are told apart by index 1 to 6.
                if (base.ExistGroup("AUTOARM"))
                {
                    autoArmList = new cAutoArmList();

                    for (int i = 0; i < MAX_AUTOARM_COUNT; i++)
                    {
        
                        // All six items wrap the same base["AUTOARM"] group and differ only in the
                        // index passed, 1 to 6.
                        cGroupAutoArm item = new cGroupAutoArm(base["AUTOARM"], i + 1);
                        autoArmList.Add(item);
                    }
                    return autoArmList;
                }
                else
                    return null;     
                
            }
        }

        /// <summary>
        /// Seznam stfediskov˝ch e-mailov˝ch adres
        /// </summary>
        public cEmailContactList_v2 Emails
        {
            get
            {
                // Same lazy, stop-at-first-gap rule as PhoneNumbers, using EML1, EML2 and so on.
                if (emails == null)
                {
                    // Assigned before the loop, so an empty result is cached as an empty list,
                    // just as for PhoneNumbers.
                    emails = new cEmailContactList_v2(this);
                    for (int i = 0; i < MAX_EMAIL_COUNT; i++)
                    {
                        String groupName = String.Format(_GROUP_EMAIL_LIST, (i + 1));

                        if (!base.ExistGroup(groupName))
                        {

                            break;
                        }

                        // The second argument is the 1-based number taken from the group name, so
                        // EML2 becomes the item with number 2.
                        cGroupEmailContact_v2 item = new cGroupEmailContact_v2(base[groupName], i + 1);

                        emails.Add(item);
                    }
                }

                return emails;
            }
        }

        /// <summary>
        /// Null when the data had neither GROUPS nor GROUPS_2 at construction.
        /// </summary>
        public cGroupReportLevel_v2 ReportLevelDetails
        {
            get { return reportDetails; }
        }
        #endregion

        #region Parametry z˝skavane ze sekcÌ

        #region SIM
        public cGroupSIM_v2 SIM
        {
            get { return sim; }
        }

        #region APNINET
        public cGroupAPN_v1 APNINET
        {
            get { return apnINET; }
        }
        #endregion

        #region APNMMS
        public cGroupAPN_v1 APNMMS
        {
            get { return apnMMS; }
        }
        #endregion

        #endregion

        #region Email
        public cGroupEmail_v1 Email
        {
            get { return email; }
        }
        #endregion

        #region MMS
        public cGroupMMS_v1 MMS
        {
            get { return mms; }
        }
        #endregion

        #region Detector Noise
        /// <summary>
        /// With a NOISE group but no INFO group this is false, and the short-circuit keeps Info
        /// from being read at all.
        /// </summary>
        public bool SUP_DETECTOR_NOISE
        {
            get
            {
                // Needs both the NOISE and INFO groups and a structure major version of at least
                // 1; INFO is checked first so Info is read only when present.
                return base.ExistGroup("NOISE") &&
                    base.ExistGroup("INFO") &&
                    Info.PRM_STRUCT_VERSION_MAJOR >= 1;
            }
        }

        public cGroupDetector_v2 DETECTOR_NOISE
        {
            get { return detector_noise; }
        }
        #endregion

        #region Detector pir
        public cGroupPIR_v2 DETECTOR_PIR
        {
            get { return detector_pir; }
        }
        #endregion

        #region Detector Move
        public cGroupMove_v2 DETECTOR_MOVE
        {
            get { return detector_move; }
        }
        #endregion

        #region Detector Glass break
        public cGroupGB_v2 DETECTOR_GB
        {
            get { return detector_gb; }
        }
        #endregion

        #region Detector SHOCK
        public cGroupShock_v2 DETECTOR_SHOCK
        {
            get { return detector_shock; }
        }
        #endregion

        #region Detector DOOR
        public cGroupDetector_v2 DETECTOR_DOOR
        {
            get { return detector_door; }
        }
        #endregion

        #region Detector TOUCH
        public cGroupShock_v2 DETECTOR_TOUCH
        {
            get { return detector_touch; }
        }
        /// <summary>
        /// Example: structure major version 1 gives false, 2 or higher gives true, and a missing
        /// INFO group gives false without reading Info.
        /// </summary>
        public Boolean DetectorDoorTouchSupported
        {
            get
            {
                // Door and touch detectors require structure major version 2 or higher.
                return (base.ExistGroup("INFO") && Info.PRM_STRUCT_VERSION_MAJOR >= 2);
            }
        }
        #endregion
        

        /// <summary>
        /// Uses the same rule as DetectorDoorTouchSupported: INFO present and structure major
        /// version at least 2.
        /// </summary>
        public Boolean ARCGatewaySupported
        {
            get
            {
                return (base.ExistGroup("INFO") && Info.PRM_STRUCT_VERSION_MAJOR >= 2);
            }
        }

        #region Camera
        public cGroupCamera_v2 Camera
        {
            get { return camera; }
        }
        #endregion

        #region Video
        public cGroupVideo_v1 Video
        {
            get { return video; }
        }
        #endregion

        #region Sounds
        public cGroupSounds_v2 Sounds
        {
            get { return sounds; }
        }
        #endregion

        #region External devices
        public cExternalDeviceList_v2 ExternalDevices
        {
            get
            {
                // Built on first read only; createExternalDevices assigns the field before
                // scanning, so a configuration without RF1 caches an empty list.
                if (externalDevices == null)
                {
                    createExternalDevices();
                }

                return externalDevices;
            }
        }
        #endregion

        #region RemoteAccess
        public cGroupRemoteAccess_v2 RemoteAccess
        {
            get { return remoteAccess; }
        }
        #endregion

        #region CMS
        public cGroupCMS_v2 CMS1 { get { return cms1; } }
        public cGroupCMS_v2 CMS2 { get { return cms2; } }
        #endregion

        /// <summary>
        /// Checks the current data on each call, while comm was decided once in init, so Comm can
        /// be null even when this returns true if a COMM group is added later.
        /// </summary>
        public Boolean SupportsComm
        {
            get
            {
                return base.ExistGroup("COMM");
            }
        }

        /// <summary>
        /// Null when there was no COMM group at construction.
        /// </summary>
        public cGroupComm Comm
        {
            get { return comm ; }
        }

        #endregion // Parametry

        #region Pomocne

        /// <summary>
        /// Hash of the configuration text (MD5, hex), to tell whether the configuration changed
        /// since it was last uploaded.
        /// </summary>
        public string GetConfigHash()
        {
            // Hashes the UTF-8 bytes of ToString(); BitConverter.ToString gives uppercase pairs
            // such as "A1-B2-...", and removing the dashes leaves 32 hex characters for the
            // 16-byte MD5 digest.
            using (global::System.Security.Cryptography.MD5 md5 = global::System.Security.Cryptography.MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(global::System.Text.Encoding.UTF8.GetBytes(ToString()))).Replace("-", "");
        }

        /// <summary>
        /// oznaceni jako zmenene vsechny parametry, ktere zajistuji ze se provede resampling parametru video v zavislosti na
        /// videovlastnostech.
        /// </summary>
        public void MarkVideoParametersAsChanged()
        {
            // zavisi na pouzite kamere
            base[_GROUP_CAMERA].MarkAllAsChanged();
            // zavisi na formatu videa
            base["VIDEO"].MarkAllAsChanged();
        }

        /// <summary>
        /// Only lists that were already created are flushed; lists never accessed had no edits to
        /// write.
        /// </summary>
        public override void FlushChanges()
        {
            // Only the three numbered lists are flushed here; each item flushes its own group, and
            // the auto-arm entries, which are rebuilt on every read, are not part of this.
            this.flushExternalDevices();
            this.flushPhoneNumbers();
            this.flushEmails();
        }
        private void flushExternalDevices()
        {
            // A null field means ExternalDevices was never read, so there are no item edits to
            // write back.
            if (externalDevices != null)
            {
                foreach (cGroupExternalDevice_v2 groupRemoteSensor in externalDevices)
                {
                    groupRemoteSensor.FlushChanges();
                }
            }
        }
        private void flushPhoneNumbers()
        {
            // Skipped when PhoneNumbers was never read; otherwise every cached contact is flushed,
            // including ones that were not edited.
            if (phoneNumbers != null)
            {
                foreach (cGroupPhoneNumber_v2 pn in phoneNumbers)
                {
                    pn.FlushChanges();
                }
            }
        }
        private void flushEmails()
        {
            // Skipped when Emails was never read.
            if (emails != null)
            {
                foreach (cGroupEmailContact_v2 item in emails)
                {
                    item.FlushChanges();
                }
            }
        }
        /// <summary>
        /// Stops silently at the first missing RFn group, keeping only the leading consecutive RF
        /// groups, at most 100.
        /// </summary>
        private void createExternalDevices()
        {
            // The field is assigned first so that an early return still leaves a valid, possibly
            // empty, list for ExternalDevices to cache.
            externalDevices = new cExternalDeviceList_v2();
            for (int i = 0; i < MAX_EXTERNALDEVICE_COUNT; i++)
            {
                // Names follow "RF{0}" with a 1-based index: RF1, RF2 and so on up to RF100.
                String groupName = String.Format("RF{0}", (i + 1));

                if (!base.ExistGroup(groupName))
                {
                    // Trace with RF1 and RF2 present and RF3 missing: two items are added, then
                    // this return ends the scan, so any RF4 or later is not read.
                    return;
                }
                cGroupExternalDevice_v2 item = new cGroupExternalDevice_v2(base[groupName]);

                externalDevices.Add(item);
            }
        }
        #endregion // Pomocne
    }


}
