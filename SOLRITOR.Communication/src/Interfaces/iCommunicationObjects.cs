/*
 * Declares the delegate signatures used by events across the communication interfaces. It also
 * declares enums for control panel states and their results, call errors, internet connection
 * types, OBEX methods, image resolutions and SD card results.
 */
using System;

using SOLRITOR.IO;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication.ATCOMMANDS;

using SOLRITOR.Communication.ATCOMMANDS;

namespace SOLRITOR.Communication.Interfaces
{
    /// <summary>
    /// The callback method prototype for handling of events.
    /// </summary>
	public delegate void dButtonUp( int _buttonId );

    /// <summary>
    /// The callback method prototype for handling of events.
    /// </summary>
    public delegate void dButtonDown(int _buttonId);

    /// <summary>
    /// Most event delegates follow the (sender, args) pattern, while the configuration, sensor,
    /// test and progress ones pass their data as plain parameters.
    /// </summary>
    public delegate void dActiveCallListChanged(object sender, EventArgs e);
    public delegate void dCallErrorHandler(object sender, cCallErrorEventArgs e);
    public delegate void dCommunicationPortConnected(object sender, EventArgs e);
    public delegate void dCommunicationPortDisconnected(object sender, EventArgs e);
    public delegate void dCommunicationProgressEventHandler(object sender, cCommunicationProgressEventArgs e);
    public delegate void dConfigLoaded(SOLRITOR.Utils.Ini.cIniData _ini);
    public delegate void dConfigSaved(byte[] _config1, byte[] _config2);
    public delegate void dConfigurationChanged(eConfigurationChangedSource _source);
    public delegate void dDeviceStateChanged(object sender, EventArgs e);
    public delegate void dEventStoreProgress(uint _eventId, int _eventCount);
    public delegate void dGSMTestResultReceived(bool _result);
    public delegate void dPhoneCallEventHandler(object sender, cPhoneCallEventArgs e);
    public delegate void dRFDeviceLearned(object _sender, int _address);
    public delegate void dSIMCardChangeEventHandler(object sender, cSIMCardEventArgs e);
    public delegate void dSMSEventHandler(object sender, cSMSEventArgs e);
    public delegate void dSensorActivated(eSensorType _sensorType);
    public delegate void dTraceErrorEventHandler(object sender, cTraceErrorEventArgs e);
    public delegate void dTraceEventHandler(object sender, cTraceEventArgs e);

    public enum eConfigurationChangedSource { Internal, External}

    /// <summary>
    /// The values are implicit, 0 to 11, so FS_NONE is 0 and is what an unset field holds.
    /// </summary>
    public enum eCPState
    {
        FS_NONE,
        FS_DISARMED,
        FS_ARMED,
        FS_TEST,
        FS_USB,
        FS_LEARN,
        FS_LOW_POWER_ARMED,
        FS_ENTRANCE_DELAY,
        FS_EXIT_DELAY,
        FS_START_BOOTLOADER,
        FS_GENERATE_TEST_EVENT,
        FS_CONFIG
    }

    /// <summary>
    /// The values start at 1, so a default value of 0 matches no named result.
    /// </summary>
    public enum eCPStateResult { OK = 1, AUTHORIZATION_ERROR = 2, COMMUNICATION_ERROR = 3 }

    public enum eCallErrorCode { NO_DIAL_TONE, BUSY, NO_CARRIER }

    /// <summary>
    /// UNKNOWN is -1, so the default 0 means OFF rather than unknown.
    /// </summary>
    public enum eInternetConnection
    {
        UNKNOWN = -1,
        OFF = 0,
        GPRS = 1,
        EDGE = 2,
        UMTS = 3,
        HSxD = 4
    }

    public enum eObexMethod { GET, PUT }

    /// <summary>
    /// Larger images get smaller values, so _640_480 is 0 and _160_120 is 2.
    /// </summary>
    public enum eResolution
    {
        _160_120 = 2,
        _320_240 = 1,
        _640_480 = 0,
        // sizes of their own that the device does not store: the 120x120 square of the record
        // time estimate and the demo driver's 80x45 fallback
        SQUARE120_120 = 3, IMG80x45 = 4
    }

    /// <summary>
    /// OK is 3, so a default value of 0 reads as DISK_NOT_ACCESSABLE, not success.
    /// </summary>
    public enum eSDCardResult { DISK_NOT_ACCESSABLE, INTERNAL_ERROR, CANCELED, OK,
        // names SOLRITOR.Devices.EYE02 and CybeRa.UIBlocks.Events use
        WRITE_PROTECT, FILE_NOT_FOUND, FILE_ACCESS_DENIED, DONT_CONNECTED }
}
