using System;
using System.IO;
using System.IO.Ports;
using System.Collections;

using System.Runtime.CompilerServices;

using SOLRITOR.IO;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication.ATCOMMANDS;

using SOLRITOR.Utils.Ini;

using SOLRITOR.Communication;

namespace SOLRITOR.Communication.Interfaces
{
	/// <summary>
	/// Provides basic device interface.
	/// </summary>
	public interface iBasicDevice
	{
		// Überprüfung der Längebeschränkung für den Namen
		bool CheckDeviceNameLength(string _deviceName);
		/// <summary>
		/// OBEX session start and stop each report success.
		/// </summary>
		bool StartObex();
		bool StopObex();

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		bool Initialize(iPortInfo _portInfo);

		bool Initialize( iPortInfo _portInfo, bool _createLogFile, bool _appendLogFile );

		bool Initialize( iCybeRaPortInterface _portInterface, bool _createLogFile, bool _appendLogFile );
		
		/// <summary>
		/// Overload that reports why the port failed to open and takes a buffer size.
		/// </summary>
		bool Initialize(iPortInfo _portInfo, bool _createLogFile, bool _appendLogFile,
			out string _openFailureDetails, int _bufferSize);

		void Close();

		/// <summary>
		/// checks, if device is supportet by the object
		/// </summary>
		/// <param name="_deviceModel"></param>
		/// <param name="_syviRexProtocol"></param>
		/// <returns></returns>
		bool IsDeviceSupported(string _deviceModel, string _syviRexProtocol);

		/// <summary>
		/// 
		/// </summary>
		/// <param name="_managedThreadId"></param>
		void Abort(int _managedThreadId);

		void Abort();

		/// <summary>
		/// Gets the jaltavel device information.
		/// </summary>
		/// <returns>The device info object representing the information pertaining to the Jaltavel device attached.</returns>
		cDeviceInfo GetDeviceInfo();

		/// <summary>
		/// Provides a centralised command to be used by ObexClient services.
		/// Allows centralised access to the device via ObexClient for operations requiring the device thread to be thread safe.
		/// </summary>
		/// <param name="_objectName">The OBEX object string name.</param>
		/// <param name="_method">GET or PUT method.</param>
		/// <param name="_outputStream">he data to be remit.</param>
		/// <returns>ResponseCode.BAD_REQUEST</returns>
		eResponseCode RunObexCommand(string _objectName, eObexMethod _method,  Stream _outputStream, int _timeOut);
		/// <summary>
		/// Overload that also sends parameter bytes with the object request.
		/// </summary>
		eResponseCode RunObexCommand(string _objectName, byte[] param, eObexMethod _method, Stream _outputStream, int _timeOut);
		
		event dCommunicationPortDisconnected OnDisconnected;
		event dCommunicationPortConnected    OnConnected;
		event dCommunicationProgressEventHandler OnCommunicationProgress;

		cSyviRexMonitor Monitor { get; }

		bool Connected { get; }

		SOLRITOR.Communication.Interfaces.iTrace Tracer { get; }

		/// <summary>
		/// Object to lock on so device calls from different threads do not interleave.
		/// </summary>
		object CommunicationLock { get; }

		/// <summary>
		/// Write-only; supplies device info for the device to keep.
		/// </summary>
		cDeviceInfo CachedDeviceInfo { set; }

		bool DeviceNameSupported { get; }

		string DeviceName { get; set; }
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	/// <summary>
	/// Additional interface for devices with GSM module.
	/// </summary>
	public interface iGSMModuleStateInterface
	{
		/// <summary>
		/// Gets GSM module signal inormation in percents.
		/// </summary>
		int GSMSignal{ get;}

		/// <summary>
		/// Gets information if GSM module is connected to GSM network.
		/// </summary>
		bool GSMConnected{ get;}

		/// <summary>
		/// Gets type of GPRS module connection.
		/// </summary>
		eInternetConnection InternetConnected{ get;}

		/// <summary>
		/// Gets type of GPRS module connection which is available now.
		/// </summary>
		eInternetConnection InternetAvailable{ get;}

		/// <summary>
		/// Gets GSM network name to what the GSM module is connected to.
		/// </summary>
		string NetworkName{ get;}

		/// <summary>
		/// Gets the GSM module IMEI.
		/// </summary>
		string IMEI{ get;}

		/// <summary>
		/// Gets GSM module version.
		/// </summary>
		string GSMVersion{ get;}

		/// <summary>
		/// Gets type of SIM card inserted.
		/// </summary>
		eSIMState SIMState{ get;}

		/// <summary>
		/// Informs that this component (device) supports this interface => component has VXML_GSMModuleState.
		/// </summary>
		event EventHandler GSMStateChanged;

		/// <summary>
		/// Gets GSM module state.
		/// </summary>
		/// <returns></returns>
		cVGSMState GetGSMModuleState();
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	/// <summary>
	/// Additional interface for devices supporting authorization.
	/// </summary>
	public interface iAuthorizationInterface
	{

		/// <summary>
		/// Gets authorization level required for firmware update.
		/// </summary>
		int FirmwareUpdateAuthorizationLevelRequired{ get;}

		/// <summary>
		/// Verifys password and gets authorization level passed.
		/// </summary>
		/// <param name="_password">String with password to be checked.</param>
		/// <param name="_authorizationLevel">Achieved authorization level.</param>
		/// <returns></returns>
		bool Authorize(string _password, out int _authorizationLevel);
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	public interface iButtonsInterface
	{
		event dButtonUp   ButtonUp;
		event dButtonDown ButtonDown;
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	public interface iDisplayManagement
	{
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		byte[] GetDisplay( );
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	public interface iMemoryManagement
	{
		/// <summary>
		/// Reads _length bytes at _address inside the _offSet region; both offset and address are
		/// 16-bit, so each is at most 65535.
		/// </summary>
		byte[] GetMemory(ushort _offSet, ushort _address, ushort _length);

		bool SetMemory(ushort _offSet, ushort _address, byte[] _data);
		/// <summary>
		/// Tells whether MemoryChanged is ever raised, so callers know whether they must poll.
		/// </summary>
		bool MemoryChangedEventSupported{ get; }
		event System.EventHandler MemoryChanged;
	}
}

namespace SOLRITOR.Communication.Interfaces
{

	public interface iIdentification
	{
		byte[] GetIdentificators( );
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	/// <summary>
	/// Additional interface for devices with battery.
	/// </summary>
    public interface iBateryStateInterface
    {
        /// <summary>
        /// Gets percentage rest of baterry in device.
        /// </summary>
        int BateryCapacity { get; }

		/// <summary>
		/// Gets voltage of the batery in Volts.
		/// </summary>
        double BateryVolgate { get; }

		/// <summary>
		/// Tells device that adaptor is attached to device.
		/// </summary>
        bool AdaptorConnected { get; }

        /// <summary>
        /// Tells the state of device - charging of the battery
        /// </summary>
        bool BateryCharging { get; }

		/// <summary>
		/// Gets flags of the batery state.
		/// </summary>
		cVBatery.eBatteryStateFlags BatteryStateFlags{ get;}
        
        /// <summary>
        /// Informs that this component (device) supports this interface => component has VXML_AccuState.
        /// </summary>
        event System.EventHandler BateryStateChanged;

        /// <summary>
        /// Gets device Batery State.
        /// </summary>
        /// <returns></returns>
        cVBatery GetBatteryState();

    }
}

namespace SOLRITOR.Communication.Interfaces
{
	/// <summary>
	/// Additional interface for devices with PGX and PGY control.
	/// </summary>
	public interface iPGXYControl
	{
		/// <summary>
		/// Retrieves the PGX / PGY useability status of the device
		/// </summary>
		bool PGXYSupported { get; }
		/// <summary>
		/// State is returned through an out parameter rather than a return value.
		/// </summary>
		void GetPGXState(out bool _on);
		void GetPGYState(out bool _on);
		void SetPGYState(bool _on);
		void SetPGXState(bool _on);
		event System.EventHandler PGXStateChanged;
		event System.EventHandler PGYStateChanged;
	}
}

namespace SOLRITOR.Communication.Interfaces
{

	/// <summary>
	/// Additional interface for devices with real time clock.
	/// </summary>
	public interface iRealTimeClock
	{
		/// <summary>
		/// Gets whether device is able to set its clock automatically.
		/// </summary>
		bool ConfigureRealTimeClockAutomatically{get;}

		/// <summary>
		/// Sets new value to device's real time clock.
		/// </summary>
		/// <param name="_realTimeClockValue">DevicesReadTimeClocksValue in DateTime format (=.ToUniversalTime())</param>
		/// <returns>true if successful, false otherwise</returns>
		bool SetRealTimeClock(System.DateTime _realTimeClockValue);

		/// <summary>
		/// Gets device's real time clock value
		/// </summary>
		/// <returns>Device's real time clock value in DateTime format (=.ToLocalTime())</returns>
		System.DateTime GetRealTimeClock();
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	public interface iAuthorizationAdvancedInterface
	{
		/// <summary>
		/// CheckPassword.
		/// </summary>
		/// <param name="_password">_password</param>
		/// <param name="_authorizationLevel">_authorizationLevel</param>
		/// <returns></returns>
		bool CheckPassword(string _password, out int _authorizationLevel);
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	/// <summary>
	/// Flags type, so a sensor value can hold several kinds, e.g. PIR | DOOR = 65.
	/// </summary>
	[Flags]
	public enum eSensorType : int
	{
		PIR  = 1, 
		MOVE = 2, 
		TOUCH= 4,
		GLASSBREAK = 8,
		NOISE = 16,
		TILT = 32,
		DOOR = 64,
		// names SOLRITOR.Devices.EYE02 and CybeRa.UIBlocks.DeviceState use
		MIP = MOVE, MOTION = MOVE, SHOCK = TOUCH, SHAKE = TOUCH, GBS = GLASSBREAK, GLASS_BREAK = GLASSBREAK
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	/// <summary>
	/// Returns the event mask as an integer array.
	/// </summary>
	public interface  iEventMask
	{
		/// <summary>
		/// Gets an event mask from device for log uploading".
		/// </summary>
		/// <returns></returns>
		int[] GetEventMask();
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	public interface iErrorIndicatorInterface
	{
		event System.EventHandler   ErrIndicatorsChanged;

		/// <summary>
		/// Error indicators are packed as bits of one integer.
		/// </summary>
		int  ErrorCodes { get; }
		bool CriticalFlag { get; }
		string DeviceType{ get;}

		void LoadErrorIndicators();

		/// <summary>
		/// Returns flags representing selected errors to be shown by upgrade of SW.
		/// </summary>
		int  ErrorCodes2Show { get; }
		bool SDCardInserted  { get; }

		/// <summary>
		/// Flag for SBApp SWUpdate if ErrCodes has been already displayed.
		/// </summary>
		bool ErrorIndicatorsShown { get; set; }

		/// <summary>
		/// Number of ErrorCodeww which has been already successfully read and displayed
		/// </summary>
		int ErrorIndicatorsShownErrorCode { get; set; }
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	/// <summary>
	/// Additional interface for device with support of multiphonebook
	/// </summary>
	public interface iPhoneBook
	{
		/// <summary>
		/// Determines whether the multi phonebook support is on
		/// </summary>
		bool MultiPhoneBookSupported { get; }

		/// <summary>
		/// Returns the information about phone book
		/// </summary>
		cPhoneBookInfo GetPhoneBookInfo();

		/// <summary>
		/// Reads the whole phonebook
		/// </summary>
		cVCardArray GetWholePhoneBook( eFormatedNameOrder _formatedNameOrder );

		/// <summary>
		/// Deletes the whole phonebook
		/// </summary>
		bool DeleteWholePhoneBook();

		/// <summary>
		/// Deletes the item from phone book
		/// </summary>
		bool DeletePhoneBookItem( string _luid );

		/// <summary>
		/// Modifies the item in phonebook
		/// </summary>
		bool ChangePhoneBookItem( cVCard _item );

		/// <summary>
		/// Adds the item to the phonebook. And returns a new luid
		/// </summary>
		bool AddPhoneBookItem( cVCard _item, out string _luid );
	}

	/// <summary>
	/// Adds the delete log and changed-only reads, so callers can sync without reading the whole
	/// phonebook.
	/// </summary>
	public interface iPhoneBookAdvanced : iPhoneBook
	{
		ArrayList GetPhoneBookDeleteLog();
		bool ClearPhoneBookDeleteLog();
		cVCardArray GetChangedPhoneBook( eFormatedNameOrder _formatedNameOrder );
	}

	public interface iPhoneBookChanged : iPhoneBookAdvanced
	{
		event System.EventHandler PhoneBookChanged;
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	public interface iATCommands
	{
		/// <summary>
		/// The repeat mask and attempts bound how often the command is sent again.
		/// </summary>
		cATResponse SendATCommand(string _command, eATResponse _responseMask, eATResponse _repeateMask, int _timeOut, uint _attempts);

		iATClientInterface ATClient { get; }
	}

	public interface iATCommandsAdvanced : iATCommands
	{
		/// <summary>
		/// Sends the command to the GSM module with its own timeout and repeat count.
		/// </summary>
		cATResponse SendATCommandDirectly2GSM(string _command, int _commandTimeOut, int _repeateCount);
	}

	/// <summary>
	/// Lock and Unlock are a pair; CancelGSMLockOperation stops a lock still in progress.
	/// </summary>
	public interface iATCommandsLock : iATCommandsAdvanced
	{
		bool LockGSMModule();
		bool UnlockGSMModule();
		bool Locked { get; }
		void CancelGSMLockOperation();
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	public interface iAdaptorStateInterface
	{
		bool IsDeviceUpdateReady { get; }
	}

	public interface iAudioMenu
	{
		cAudioMenuList GetAudioMenuList();
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	public interface iCallStore
	{
		cVCardArray GetCallList( eCallListType _type );
		bool CallStoreSyncSupported { get; }
	}

	public interface iCallStoreAdvanced : iCallStore
	{
		bool DeleteCall( uint _callId );
	}

	public interface iCallStoreChanged
	{
		event System.EventHandler CallStoreChanged;
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	public interface iConfigurationCOM
	{
		int DeviceConfigurationChangeCounter { get; }
		byte[] GetDeviceConfiguration();
		bool SetDeviceConfiguration(byte[] _data);
		bool SetDeviceConfiguration(byte[] _data, int _position, int _length);
		bool FactoryReset();
		bool FactoryReset_FinalTest();
		event System.EventHandler ConfigurationChanged;
	}

	public interface iControlPanelState
	{
		eCPState CPState { get; }
		eCPState GetCPState();
		eCPStateResult SetCPState(eCPState _requestedState);
		event System.EventHandler CPStateChanged;
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	public interface iDataDiskStateInterface
	{
		bool Inserted { get; }
		long DiskCapacity { get; }
		long FreeCapacity { get; }
		cVDataDiskState GetDataDiskState();
		event System.EventHandler DiskStateChanged;
	}

	public interface iMassStorageInfo
	{
		string[] Disks { get; }
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	public interface iEventStoreBasic
	{
		eSDCardResult GetEventMediaDescriptorFile(uint _mediaId, out byte[] _fileData);
		byte[] GetEventThumbnailHead();
		/// <summary>
		/// Reads at most _maxCount thumbnails starting from _firstEventId.
		/// </summary>
		byte[] GetEventThumbnailBody(uint _firstEventId, uint _maxCount);
		cEventTextTableParser EventShortcuts { get; }
		cEventTextTableParser SourceShortcuts { get; }
		event System.EventHandler OnEventStoreChanged;
	}

	public interface iEventStore : iEventStoreBasic
	{
		cVEventArray GetEvents();
		cVEventArray GetEvents(uint _firstEventId);
	}

	public interface iEventStoreNew : iEventStoreBasic
	{
		cEventList GetEventsNew();
		/// <summary>
		/// Reads at most _maximumEvents starting from _firstEventId; _level is passed on unchanged.
		/// </summary>
		cEventList GetEventsNew(uint _firstEventId, uint _maximumEvents, uint _level);
		event dEventStoreProgress GetEventsProgress;
	}

	public interface iEventStoreTextEncSupport : iEventStoreNew
	{
		/// <summary>
		/// Overload that also passes the event id alongside the media id.
		/// </summary>
		eSDCardResult GetEventMediaDescriptorFile(uint _mediaId, uint _eventId, out byte[] _fileData);
	}

	public interface iExceptionInterface
	{
		cVExceptionArray GetExceptions();
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	public interface iGSMNetworkInfo
	{
		bool GetIMSI(out string _imsi);
	}

	public interface iGSMTestInterface
	{
		bool StartInternetTest();
		event dGSMTestResultReceived InternetTestFinished;
		bool StartEmailTest(int _contactId);
		event dGSMTestResultReceived EmailTestFinished;
		bool StartMMSTest(int _contactId);
		bool GetLastErrorDetails(out string[] _res);
		event dGSMTestResultReceived MMSTestFinished;
	}

	public interface iGSMVersion
	{
		string GSMVersion { get; }
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	public interface iLanguageManagement
	{
		cVLangArray GetLanguages();
		/// <summary>
		/// The id is 16-bit and is meant to come from the list GetLanguages returns.
		/// </summary>
		bool SelectLanguage(ushort _id);
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	public interface iObexClientInterface
	{
		cObexClient ObexClient { get; }
		bool StartObex();
		bool StopObex();
	}

	public interface iObexInterface
	{
		byte[] GetObexObject(string _objectName, byte[] _objectBody, out eResponseCode _responseCode, int _timeout);
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	public interface iPairedHandsfreeDevices
	{
		cVPairedHFDeviceArray GetPairedDevices();
		event System.EventHandler ActiveDeviceChanged;
	}
}

namespace SOLRITOR.Communication.Interfaces
{
	public interface iRFControl
	{
		void Switch2LearnMode();
		void CancelLearnMode();
		void SendLearnSequence();
		event dRFDeviceLearned RFControllerLearned;
		event System.EventHandler RFControllerLearningCanceled;
	}
}
