/*
 * Holds the shared state of an update session in one process-wide instance: detected device
 * identifiers, the bootloader protocol derived from them, package lists, progress values and error
 * text. Package handling runs in stages. Local files go into LocalPackages. Suitable ones are
 * grouped by ePackageType through Add2SuitablePackages. SelectBestPackages then copies the
 * top-sorted file of each type into SelectedPackages. Initialize must run first, because it
 * creates an empty list for every ePackageType in both tables, and the per-type calls index those
 * lists. Several setters take a lock on the instance while getters read without one.
 */
using System;
using SOLRITOR.Communication.OBEX;
using UpdateTool.Library;
using UpdateTool.PackageObjectLibrary;
using SOLRITOR.Communication.Interfaces;
using System.Drawing;

namespace UpdateTool.Forms
{
    public class cDataStore
    {
        private byte v_percentage;
        private byte v_percentageMain;
        private cComPacket v_synPacket;
        private eBootloaderProtocol v_bootloaderProtocol;

        private bool v_audioMenuFirstMake = true;
        private cPackageFile package2Load;
        private cVLangArray languages;
        private cAudioMenuList audioMenuList;
        private string errorMessage = "";

        private cIdentificators v_identificatorsLevel1;
        private cIdentificators v_identificatorsLevel2;
        private cIdentificators v_hwIdentificators;
        private cIdentificators v_package2LoadIdentificators;
        private byte[] v_hwIdentificatorsByteArray;

        /// <summary>
        /// Public field rather than a property, so it is assigned without the lock; Initialize puts
        /// it back to INIT.
        /// </summary>
        public eProcessingStatus ProcessingStatusDownload;

        private string v_bootloaderProtocolString = "";

        /// <summary>
        /// These three collections are created by field initializers, which run before the
        /// constructor body, so they already exist when the constructor calls Initialize.
        /// </summary>
        private cPackageFileList localPackages = new cPackageFileList();
        private cPackageFileTable suitablePackages = new cPackageFileTable();
        private cPackageFileTable selectedPackages = new cPackageFileTable();
        private cPackageNew[] v_packages4Download;

        private cDevInfo devInfo = new cDevInfo();
        private Point v_position;

        /// <summary>
        /// Static and writable, so one assignment changes the value seen by every user of the type.
        /// </summary>
        public static Boolean PRODUCTION_VERSION = false;

        private iBasicDevice deviceInterface;

        public cDataStore()
        {
            // Resets the state and fills both package tables with one empty list per ePackageType.
            // The per-type methods below rely on those lists existing.
            Initialize();
        }

        public Boolean AudioMenuFirstMake
        {
            get { return v_audioMenuFirstMake; }
            set { v_audioMenuFirstMake = value; }
        }

        public cPackageFile Package2Load
        {
            get
            {
                return package2Load;
            }
            set
            {
                package2Load = value;
            }
        }

        public cPackageFileTable SuitablePackages
        {
            get
            {
                return suitablePackages;
            }
            set
            {
                suitablePackages = value;
            }
        }

        public cPackageFileTable SelectedPackages
        {
            get
            {
                return selectedPackages;
            }
            set
            {
                selectedPackages = value;
            }
        }

        public iBasicDevice DeviceInterface
        {
            get
            {
                return deviceInterface;
            }
            set
            {
                deviceInterface = value;
            }
        }

        public cDevInfo DevInfo
        {
            get
            {
                return devInfo;
            }
            set
            {
                devInfo = value;
            }
        }

        public Point Position
        {
            get
            {
                return v_position;
            }
            set
            {
                v_position = value;
            }
        }

        public String ErrorMessage
        {
            get
            {
                return errorMessage;
            }
            set
            {
                errorMessage = value;
            }
        }

        /// <summary>
        /// Contains the software packages ready to download.
        /// </summary>
        public cPackageNew[] Packages4Download
        {
            get { return v_packages4Download; }
            set { v_packages4Download = value; }
        }

        public eBootloaderProtocol BootloaderProtocol
        {
            get
            {
                return v_bootloaderProtocol;
            }
        }

        public Boolean IsBootloaderSupported
        {
            get
            {
                // Accepts only a protocol string exactly seven characters long, which also keeps
                // the Substring calls in this getter and in FillBootloaderProtocol within range.
                if (v_bootloaderProtocolString == null || v_bootloaderProtocolString.Length != 7)
                {
                    return false;
                }

                if (v_bootloaderProtocol == eBootloaderProtocol.NONE)
                {
                    return false;
                }

                Byte version = 0;
                //Try to parse it.
                try
                {
                    // Takes the single character at index 5. For the fallback "JM42603" this is
                    // "0", so version is 0 and the protocol counts as supported. A character that
                    // is not a digit raises FormatException, and the method returns false.
                    version = Convert.ToByte(v_bootloaderProtocolString.Substring(5, 1));
                }
                catch (FormatException)
                {
                    return false;
                }

                // Version 0.x supported only!
                if (version > 0)
                {
                    return false;
                }

                return true;
            }
        }

        public byte Percentage
        {
            get
            {
                return v_percentage;
            }
            set
            {
                // Locks the instance so that writers from different threads are serialized; the
                // getter reads the byte without locking.
                lock (this)
                {
                    v_percentage = value;
                }
            }
        }
        public byte PercentageMain
        {
            get
            {
                return v_percentageMain;
            }
            set
            {
                lock (this)
                {
                    v_percentageMain = value;
                }
            }
        }

        /// <summary>
        /// This class contains audio menu file(s), in the same directory.
        /// </summary>
        public cAudioMenuList AudioMenuList
        {
            get
            {
                return audioMenuList;
            }
            set
            {
                lock (this)
                {
                    audioMenuList = value;
                }
            }
        }

        /// <summary>
        /// This class contains available DSP languages in the audio menu file.
        /// </summary>
        public cVLangArray Languages
        {
            get
            {
                return languages;
            }
            set
            {
                lock (this)
                {
                    languages = value;
                }
            }
        }

        public byte[] HwIdentificatorsByteArray
        {
            get { return v_hwIdentificatorsByteArray; }
            set { v_hwIdentificatorsByteArray = value; }
        }

        public cIdentificators Package2LoadIndetificators
        {
            get
            {
                return v_package2LoadIdentificators;
            }
            set
            {
                lock (this)
                {
                    v_package2LoadIdentificators = value;
                }
            }
        }

        public cIdentificators HwIdentificators
        {
            get
            {
                return v_hwIdentificators;
            }
            set
            {
                lock (this)
                {
                    // The protocol fields are derived before the identifiers are stored, and both
                    // steps happen under the same lock. A reader that takes the lock therefore
                    // never sees new identifiers next to a protocol from the previous set.
                    FillBootloaderProtocol(value);
                    v_hwIdentificators = value;
                }
            }
        }

        /// <summary>
        /// This method fills bootloader protocol variable in relation with
        /// bootloaderProtokol hw identificator.
        /// </summary>
        /// <param name="_idents"></param>
        public void FillBootloaderProtocol(cIdentificators _idents)
        {
            // Cleared first, so a failed parse below cannot leave the string from an earlier call
            // behind.
            v_bootloaderProtocolString = "";
            if (_idents != null && _idents[eIdentId.BOOTLOADER_PROTOCOL] != null)
            {
                cIdentNew identi = _idents[eIdentId.BOOTLOADER_PROTOCOL];
                try
                {
                    // Removes embedded NUL characters, so a value padded with '\0' up to its field
                    // size still gives a seven-character string.
                    v_bootloaderProtocolString = identi.Value.Replace("\0","");
                    // The two characters at index 5 are read as a number and cast to the enum. For
                    // "JM42603" this gives "03", which becomes protocol value 3. A string shorter
                    // than seven characters makes Substring throw, and the catch below sets NONE.
                    // In that case the stripped string is kept, and IsBootloaderSupported rejects
                    // it anyway, by its length or by NONE.
                    v_bootloaderProtocol = (eBootloaderProtocol)Convert.ToByte(v_bootloaderProtocolString.Substring(5,2));
                }
                catch
                {
                    v_bootloaderProtocol = eBootloaderProtocol.NONE;
                }
            }
            else
            {
                //Ugly, but we have to wait until the unit gets a proper updated bootloader version.
                v_bootloaderProtocolString = "JM42603";
                // When no identifiers or no bootloader identifier are present, the fixed string
                // and protocol are used instead of being parsed. With this string
                // IsBootloaderSupported reports true.
                v_bootloaderProtocol = eBootloaderProtocol.GALSANIX104;
            }
        }

        public cIdentificators IdentificatorsLevel1
        {
            get
            {
                return v_identificatorsLevel1;
            }
            set
            {
                v_identificatorsLevel1 = value;
            }
        }

        public cIdentificators IdentificatorsLevel2
        {
            get
            {
                return v_identificatorsLevel2;
            }
            set
            {
                v_identificatorsLevel2 = value;
            }
        }

        public cComPacket SynPacket
        {
            get
            {
                return v_synPacket;
            }
            set
            {
                lock (this)
                {
                    v_synPacket = value;

                }
            }
        }

        /// <summary>
        /// Created in the type's static initialization, so the constructor, and with it Initialize,
        /// runs once before the first use of Instance. Later resets need an explicit Initialize
        /// call.
        /// </summary>
        private static readonly cDataStore v_instance = new cDataStore();

        public cPackageFileList LocalPackages
        {
            get
            {
                return localPackages;
            }
            set
            {
                localPackages = value;
            }
        }

        public static cDataStore Instance
        {
            get { return v_instance; }
        }

        public void Initialize()
        {
            // The tables are cleared and not replaced, so references that callers already hold
            // through SuitablePackages or SelectedPackages stay valid and now see the new per-type
            // lists.
            if (selectedPackages != null)
            {
                selectedPackages.Clear();
            }

            if (suitablePackages != null)
            {
                suitablePackages.Clear();
            }

            v_percentage = 0;
            // Percentage is reset here, but PercentageMain, the bootloader protocol enum,
            // Package2Load, its identifiers, the hardware identifier byte array, the device
            // interface and Position keep their values across Initialize.
            errorMessage = "";
            v_synPacket = null;
            v_bootloaderProtocolString = "";

            if (localPackages != null)
            {
                localPackages.Clear();
            }

            v_identificatorsLevel1 = null;
            v_identificatorsLevel2 = null;
            v_hwIdentificators = null;

            ProcessingStatusDownload = eProcessingStatus.INIT;
            v_packages4Download = null;

            if (devInfo != null)
            {
                devInfo.Clear();
            }

            languages = null;
            errorMessage = "";

            audioMenuList = null;
            v_audioMenuFirstMake = true;

            // Adds one fresh list for each enum value. This can run again on later calls only
            // because both tables were cleared above.
            Array enumValues = Enum.GetValues(typeof(ePackageType));

            foreach (ePackageType type in enumValues)
            {
                suitablePackages.Add(type, new cPackageFileList());
                selectedPackages.Add(type, new cPackageFileList());
            }
        }

        public void Add2LocalPackages(cPackageFile _pfile)
        {
            LocalPackages.Add(_pfile);
        }

        /// <summary>
        /// Files are bucketed by their own Type, so each type needs the list that Initialize
        /// created for it.
        /// </summary>
        public void Add2SuitablePackages(cPackageFile _pfile)
        {
            suitablePackages[_pfile.Type].Add(_pfile);
        }

        public void ClearSuitablePackages(ePackageType _type)
        {
            suitablePackages[_type].Clear();
        }

        public void SortSuitablePackages(ePackageType _type)
        {
            suitablePackages[_type].Sort();
        }

        /// <summary>
        /// Picks one file per package type: the first element after sorting, with the order set by
        /// cPackageFileList.Sort. A type with no suitable files keeps whatever it had selected
        /// before. A type with suitable files has its selection replaced by exactly that single
        /// file.
        /// </summary>
        public void SelectBestPackages()
        {
            Array enumValues = Enum.GetValues(typeof(ePackageType));
            ePackageType iPtype;

            foreach (object iPtypeObj in enumValues)
            {
                iPtype = (ePackageType)iPtypeObj;
                SortSuitablePackages(iPtype);

                if (selectedPackages[iPtype] != null && suitablePackages[iPtype] != null && suitablePackages[iPtype].Count > 0)
                {
                    selectedPackages[iPtype].Clear();
                    selectedPackages[iPtype].Add(suitablePackages[iPtype][0]);
                }
            }
        }

        /// <summary>
        /// Replaces the instances of cPackageFile that came from Web!
        /// </summary>
        public void ReplaceWebReferencePackageFile(cPackageFile _package)
        {
            Array enumValues = Enum.GetValues(typeof(ePackageType));
            ePackageType iPtype;

            foreach (object iPtypeObj in enumValues)
            {
                iPtype = (ePackageType)iPtypeObj;

                if (selectedPackages[iPtype] != null)
                {
                    for (int i = 0; i < selectedPackages[iPtype].Count; i++)
                    {
                        if (selectedPackages[iPtype][i].FileName == _package.FileName)
                        {
                            selectedPackages[iPtype][i] = _package;
                            return;
                        }
                    }
                }
            }
        }
    }
}
