/*
 * Wraps one event row read from the database and turns its numeric fields into display text, a
 * timestamp string and a class icon. Source numbers are grouped into ranges. Low numbers come from
 * the event store's shortcut table. Phone, e-mail and external-device ranges are named from the
 * device configuration, which is read live while the device is online and otherwise from a
 * config.ini copy in its data store. GetMediaList builds the event's media descriptor path from
 * the media and consistency counters, keeps a local copy under the SD card cache, fetches it from
 * the card when needed and parses it into a cMediaList. The closed field remembers whether the
 * last parse found the media set closed, which lets later calls reuse the cached copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication.Interfaces;
using System.Drawing;
using SOLRITOR.Devices.EYE02.Configuration;
using CybeRa.UIBlocks.Interfaces;
using System.IO;

namespace CybeRa.UIBlocks.Events
{
    public class cEventData : cEvent
    {
        /// <summary>
        /// Outcome codes returned by GetMediaList alongside the out media list.
        /// </summary>
        public enum eGetMediaListResult { DISK_NOT_MOUNTED, MEDIA_FILE_PARSE_ERROR, COMMUNICATION_ERROR, DEVICE_OFFLINE, CANCELED, SUCCESS }
        private TextManager.iTextManager textManager;
        private iConfigurationDEV configuration;
        private Interfaces.DeviceManager.iDevice device;
        /// <summary>
        /// Handed to each cMediaList so its items can download their files from the card.
        /// </summary>
        private iSDCardNew sdCard;
        private iEventStoreNew eventStore;
        //-------------------------------------------------------------------------
        private String localStore;
        //-------------------------------------------------------------------------
        private uint resetCounter;
        /// <summary>
        /// Becomes part of the descriptor and media file names; 0 means the descriptor name carries
        /// no suffix.
        /// </summary>
        private uint consistencyCounter;
        /// <summary>
        /// False on a new instance; it is set from the parsed list after each successful parse at
        /// the end of GetMediaList.
        /// </summary>
        private bool closed;
        //-------------------------------------------------------------------------
        private cConfig_v2 configStored;
        //-------------------------------------------------------------------------
        private readonly DateTime UNKNOWN_DATETIME = new DateTime(2009, 1, 1);
        //-------------------------------------------------------------------------
        public cEventData(DataRow _row, String _localStore, iSDCardNew _sdCardInterface, iEventStoreNew _eventStore, Interfaces.DeviceManager.iDevice _device, TextManager.iTextManager _textManager)
            : base("DB", Convert.ToUInt32(_row["EventCounter"]),
            Convert.ToUInt32(_row["EventClass"]),
            Convert.ToDateTime(_row["TimeStamp"]),
            Convert.ToInt32(_row["EventCode"]),
            Convert.ToInt32(_row["SourceCode"]),
            Convert.ToUInt32(_row["EventReference"]),
            Convert.ToUInt32(_row["MediaCounter"]),
            Convert.ToUInt32(_row["MediaReference"]),
            eMediaFileTypeMask.None)
        {
            if (_row == null)
                throw new ArgumentNullException();

            this.sdCard = _sdCardInterface;
            this.device = _device;
            this.eventStore = _eventStore;
            this.textManager = _textManager;
            this.localStore = _localStore;
            // Stays null when the library does not implement iConfigurationDEV; config
            // dereferences it whenever the device is online.
            this.configuration = _device.CommunicationLibrary as iConfigurationDEV;
            // ResetCounter and ConsistencyCounter are read here rather than in the base
            // constructor and stored on this class.
            this.resetCounter = Convert.ToUInt32(_row["ResetCounter"]);
            this.consistencyCounter = Convert.ToUInt32(_row["ConsistencyCounter"]);
        }


        public uint ResetCounter
        {
            get { return resetCounter; }
        }
        public uint ConsistencyCounter
        {
            get { return consistencyCounter; }
        }

        /// <summary>
        /// Looks up the event code in the store's shortcut table and translates the key found
        /// there. With no table or no entry, the unknown-event template is formatted with the code,
        /// so code 57 fills {0} with 57.
        /// </summary>
        public String Text
        {
            get
            {
                String str;
                if (eventStore.EventShortcuts == null || ((str = eventStore.EventShortcuts[this.Code]) == null))
                    return String.Format(textManager.GetText("JT_EV_UnknownEvent"), this.Code);
                else
                    return textManager.GetText(str);
            }
        }
        /// <summary>
        /// Returns the configuration used for source names, or null when none can be obtained.
        /// </summary>
        private cConfig_v2 config
        {
            get
            {
                if (device.LineState == CybeRa.UIBlocks.Interfaces.DeviceManager.eLineState.ONLINE)
                {
                    // While online, the cache follows the library's current configuration on every
                    // read. A configuration that is not cConfig_v2 caches null.
                    if (configStored == null || configStored != configuration.Configuration)
                        configStored = configuration.Configuration as cConfig_v2;
                }
            
                
                else if (configStored == null)
                {
                    // Offline with nothing cached, the config.ini saved in the device's data store
                    // is parsed once. Later offline reads reuse that cache, including one filled
                    // while online.
                    byte[] cfgFile = null;
                    try
                    {
                        FileStream FS =
                            new FileStream(device.DataStoreDirectory + "\\config.ini", FileMode.Open, FileAccess.Read, FileShare.Read);
                        cfgFile = new byte[FS.Length];
                        FS.Read(cfgFile, 0, (int)FS.Length);
                        FS.Close();
                        configStored = new cConfig_v2(cfgFile);
                    }
                    catch
                    {
                        // Any failure to open, read or parse the file yields null, so SourceText
                        // falls back to default names, and the next offline read tries the file
                        // again.
                        configStored = null;
                        return null;
                    }
                }
                return configStored;
            }
        }

        //-------------------------------------------------------------------------
        private String getSourceTextFromTable(int _source)
        {
            // Looks up this event's Source in the store's source table. A missing table, or a
            // null, empty or "0" entry, gives the unknown-source template filled with the source
            // number. Any other entry is treated as a text key and translated.
            String txt = eventStore.SourceShortcuts == null ? null : eventStore.SourceShortcuts[this.Source];
            if (txt == null || (txt.Length == 0) || (txt.Trim() == "0"))
                return String.Format(textManager.GetText("JT_EV_UnknownSource"), this.Source);
            else
                return textManager.GetText(txt);
        }

        /// <summary>
        /// Turns the source number into a readable name: 0-100 come from the table, 101-200 are
        /// phone numbers, 201-300 e-mails, 301-400 external devices and 401-499 numbered table
        /// texts; negative numbers and numbers above 499 give the unknown-source text.
        /// </summary>
        public String SourceText
        {
            get
            {
                // The configuration is fetched only after this check, so table-only sources never
                // trigger a config.ini read.
                if (this.Source >= 0 && this.Source <= 100)
                    return getSourceTextFromTable(this.Source);
                cConfig_v2 cfg = this.config;
                // phone numbers
                if (this.Source >= 101 && this.Source <= 200)
                {
                    // Source 103 gives index 2, and the default text has "%s" replaced by "3". A
                    // configured name wins over the number. The default is used when both are
                    // blank, the list is shorter than index + 1, or no configuration is available.
                    int index = this.Source - 101;
                    String defaultString = getSourceTextFromTable(this.Source).Replace("%s", (index + 1).ToString());
                    if (cfg != null)
                        if (cfg.PhoneNumbers.Count > index)
                            if (cfg.PhoneNumbers[index].Name.Trim().Length == 0 && cfg.PhoneNumbers[index].PhoneNumber.Trim().Length == 0)
                                return defaultString;
                            else if (cfg.PhoneNumbers[index].Name.Trim().Length != 0)
                                return cfg.PhoneNumbers[index].Name;
                            else
                                return cfg.PhoneNumbers[index].PhoneNumber;
                        else
                            return defaultString;
                    else
                        return defaultString;
                }
                // e-mails
                else if (this.Source >= 201 && this.Source <= 300)
                {
                    int index = this.Source - 201;
                    // Source 203 gives index 2 and default "%s" -> "3". A non-blank address
                    // replaces the default.
                    String defaultString = getSourceTextFromTable(this.Source).Replace("%s", (index + 1).ToString());
                    if (cfg != null)
                        if (cfg.Emails.Count > index)
                            if (cfg.Emails[index].Address.Trim().Length == 0)
                                return defaultString;
                            else
                                return cfg.Emails[index].Address;
                        else
                            return defaultString;
                    else
                        return defaultString;
                }
                // external devices
                else if (this.Source >= 301 && this.Source <= 400)
                {
                    int index = this.Source - 301;
                    // The default names the device by its 1-based slot, so source 301 gives slot
                    // 1.
                    String defaultString = String.Format(textManager.GetText("JT_EV_ExternalDevice"), (index + 1).ToString());
                    if (cfg != null)
                        if (cfg.ExternalDevices.Count > index)
                            if (cfg.ExternalDevices[index].IsEmpty)
                                return defaultString;
                            else
                                if (cfg.ExternalDevices[index].PRM_NAME == null || cfg.ExternalDevices[index].PRM_NAME.Trim().Length == 0)
                                {
                                    // An unnamed, non-empty device is described by its translated
                                    // type text.
                                    String typeText = textManager.GetText(cfg.ExternalDevices[index].Type);
                                    try
                                    {
                                        String tid_eye_sr_rfelement = textManager.GetText("TID_EYE_SR_RFELEMENT");
                                        // The type text fills the first "%s" of the template, and
                                        // any further "%s" gets the 1-based slot. When the
                                        // template has no "%s", IndexOf returns -1, Remove throws,
                                        // and the catch falls back to the bare type text.
                                        int pos = tid_eye_sr_rfelement.IndexOf("%s");
                                        tid_eye_sr_rfelement = tid_eye_sr_rfelement.Remove(pos, 2);
                                        tid_eye_sr_rfelement = tid_eye_sr_rfelement.Insert(pos, typeText);
                                        return tid_eye_sr_rfelement.Replace("%s", (index + 1).ToString());
                                    }
                                    catch
                                    { }
                                    return typeText;
                                }
                                else
                                    return cfg.ExternalDevices[index].PRM_NAME;
                        else
                            return defaultString;
                    else
                        return defaultString;
                }

                else if (this.Source >= 401 && this.Source <= 499)
                {
                    // This range counts from 400, not 401: source 405 gives 5, which replaces
                    // every "%d" in the table text.
                    int index = this.Source - 400;
                    String txt = this.getSourceTextFromTable(this.Source).Replace("%d", index.ToString());
                    return txt;
                }
                else
                    return String.Format(textManager.GetText("JT_EV_UnknownSource"), this.Source);
            }
        }


        public String TimeStampString
        {
            get
            { 
                // Any time within the UNKNOWN_DATETIME day, not just midnight, shows the
                // unknown-date text.
                if (this.TimeStamp >= UNKNOWN_DATETIME &&
                    this.TimeStamp < UNKNOWN_DATETIME.AddDays(1))
                    return textManager.GetText("JT_EV_UNKNOWN_DATETIME");
                // Otherwise the culture's short date is followed by 24-hour time with two-digit
                // fields, so 7:05:09 in the morning becomes "07:05:09".
                return String.Format("{0} {1:00}:{2:00}:{3:00}", 
                    this.TimeStamp.ToShortDateString(), 
                    this.TimeStamp.Hour,
                    this.TimeStamp.Minute,
                    this.TimeStamp.Second);
            }
        }
        public Image ClassImage_16x16
        {
            get
            { 
                // Maps each event class to its 16x16 icon. Any other class value gives null, so
                // callers must allow for a missing image.
                switch (this.Class)
                {
                    case eEventClass.ALARM: return Properties.Resources.majak_16;
                    case eEventClass.INFO: return Properties.Resources.Alerts_16;
                    case eEventClass.NORMAL: return Properties.Resources.status_16;
                    case eEventClass.PROTOCOL: return Properties.Resources.výpis_16;
                    case eEventClass.TROUBLE: return Properties.Resources.troubles_16;
                    default: return null;
                }
            }
        }


        private String sdCardLocalStore
        {
            // Card paths start with a backslash, so appending one gives the local mirror, such as
            // localStore\SDCard\Media\0000001a.mds.
            get
            {  return localStore + "\\SDCard";  }
        }

        /// <summary>
        /// Returns the event's media list through _mediaList with a result code. The descriptor is
        /// downloaded from the card only when _dbMaxConsistencyCounter equals this event's counter.
        /// Otherwise an existing local copy is parsed, and a missing one gives an empty list.
        /// </summary>
        public eGetMediaListResult GetMediaList(out cMediaList _mediaList, uint _dbMaxConsistencyCounter)
        {
            _mediaList = null;
            // Pads the media counter to eight lowercase hex digits: 26 gives "0000001a". With
            // consistency counter 3 the path is \Media\0000001a_3.mds, and with counter 0 it is
            // \Media\0000001a.mds.
            String hexMediaCounter = "00000000" + Convert.ToString(MediaCounter, 16);
            hexMediaCounter = hexMediaCounter.Substring(hexMediaCounter.Length - 8);
            String sdCardPath;
            if (this.consistencyCounter == 0)
                sdCardPath = @"\Media\" + hexMediaCounter + ".mds";
            else
                sdCardPath = @"\Media\" + hexMediaCounter + "_" + consistencyCounter + ".mds";

            FileInfo mdsFile = new FileInfo(sdCardLocalStore + sdCardPath);
            // Offline without a cached copy, there is nothing to parse and no way to fetch one.
            if (device.LineState != CybeRa.UIBlocks.Interfaces.DeviceManager.eLineState.ONLINE && !mdsFile.Exists)
                return eGetMediaListResult.DEVICE_OFFLINE;

            byte[] mdsFileContent=new byte[0];
            bool throwTryToGetNewVersion = false;
            // Because closed starts false, the first call on an instance never takes this
            // shortcut. It applies only after an earlier parse found the list closed. A list no
            // longer closed, or one that fails to parse, marks the copy for refresh.
            if (mdsFile.Exists && closed)
            {
                try
                {
                    _mediaList = new cMediaList(this.consistencyCounter, this.sdCardLocalStore, mdsFile.FullName, sdCard);
                    if (_mediaList.Closed)
                    {
                        //---------------------------------------------------------------------------
                        // file exist in local store,
                        // return local file, media events are closed,
                        // no need to update file
                        return eGetMediaListResult.SUCCESS;
                    }
                    else
                    {
                        //---------------------------------------------------------------------------
                        // media is not closed, fall to next code
                        // file cannot be closed, throw "Try to get new date"
                        throwTryToGetNewVersion = true;
                    }
                }
                catch (Exception)
                {
                    //---------------------------------------------------------------------------
                    // read from local cache failed, fall to next code
                    // file cannot be closed, throw "Try to get new date"
                    throwTryToGetNewVersion = true;
                }
            }
            // Offline, a local copy must exist by this point, so control drops straight to parsing
            // it.
            if (device.LineState == CybeRa.UIBlocks.Interfaces.DeviceManager.eLineState.ONLINE)
            {
                // file doesn't exist or media is not closed or error parsing file
                // notClosed || !mdsFile.Exists || throwError
                if (!mdsFile.Exists || !closed || throwTryToGetNewVersion)
                {
                    // file was not closed during previous reading a file
                    // from sd card into local store
                    // file will be read from sd card
                    // return processed file
                    if (_dbMaxConsistencyCounter != consistencyCounter)
                    { 
                        // The counters differ and nothing is cached, so an empty list is returned
                        // without contacting the card. If a copy exists, it is parsed below
                        // instead.
                        if (!mdsFile.Exists)
                        {
                            // File is empty and will be upgraded by device.
                            _mediaList = new cMediaList(consistencyCounter);
                            return eGetMediaListResult.SUCCESS;
                        }
                    }
                    else
                    {
                        // Fetches the descriptor by media counter. Results not handled in the
                        // switch fall through to parsing whatever local copy exists.
                        eSDCardResult result = eventStore.GetEventMediaDescriptorFile(this.MediaCounter, out mdsFileContent);
                        switch (result)
                        {
                            case eSDCardResult.DISK_NOT_ACCESSABLE:
                                return eGetMediaListResult.DISK_NOT_MOUNTED;
                            case eSDCardResult.OK:
                                if (!mdsFile.Directory.Exists)
                                    mdsFile.Directory.Create();
                                // FileMode.Create overwrites any stale cached copy with the fresh
                                // content.
                                FileStream fileStream = mdsFile.Open(FileMode.Create, FileAccess.Write, FileShare.Read);
                                fileStream.Write(mdsFileContent, 0, mdsFileContent.Length);
                                fileStream.Flush();
                                fileStream.Close();
                                break;
                            case eSDCardResult.CANCELED:
                                return eGetMediaListResult.CANCELED;
                        }
                    }
                }
            }
            try
            {
                // A missing file makes cMediaList throw, which is reported as
                // MEDIA_FILE_PARSE_ERROR. Storing Closed lets the next call use the cached
                // shortcut.
                _mediaList = new cMediaList(this.consistencyCounter, this.sdCardLocalStore, mdsFile.FullName, this.sdCard);
                closed = _mediaList.Closed;
                return eGetMediaListResult.SUCCESS;
            }
            catch (Exception)
            {
                return eGetMediaListResult.MEDIA_FILE_PARSE_ERROR;
            }
        }
    }
}
