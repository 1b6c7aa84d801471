/*
 * Declares the shared vocabulary for device connections: error codes, connection and line states,
 * pending-event values, event delegates, and the manager contract that lists devices and raises
 * device-wide events. The connecting, connected, disconnected, error and line-state delegates take
 * a sender and device event args, the same types iDevice uses for its own events, so one handler
 * can serve both a single device and the manager.
 */
using System;
using SOLRITOR.IO;
using System.Collections.Generic;


namespace CybeRa.UIBlocks.Interfaces.DeviceManager
{
    /// <summary>
    /// Device connection error codes
    /// </summary>
    public enum eConnectionErrorCode
    {
        /// <summary>
        /// Zero, so a default or unset error code reads as SUCCESS.
        /// </summary>
        SUCCESS                        = 0,
        INTERNAL_ERROR                 = 1,
        DRIVER_INICIALIZATION_FAILED   = 2,
        AUTHORIZATION_FAILED           = 3,
        DRIVER_DOESNT_EXIST			 = 4,
        CRITICAL_ERROR_INDICATOR		 = 5,              
        DEVICE_CONNECT_ERROR           = 6
    }

    /// <summary>
    /// Device Connection State
    /// </summary>
    public enum eConnectionState
    {
        /// <summary>
        /// No explicit values, so members number 0 to 3 in declaration order, and a
        /// default-initialized eConnectionState reads as CONNECTED, not DISCONNECTED.
        /// </summary>
        CONNECTED,
        DISCONNECTED,
        CONNECTING,
        DISCONNECTING
    };

    /// <summary>
    /// Values start at 1, so default(eLineState) is 0, which matches no named member.
    /// </summary>
    public enum eLineState
    {
        ONLINE              =   1,
        OFFLINE             =   2,
        CONNECTIONERROR     =   3,
        COMMUNICATIONERROR  =   4,
        // States nothing in this tree sets.
        USB_CONFLICT        =   5,
        OnlineNoAuth        =   6,
        W4UPGRADE           =   7
    };

    public enum ePendingEvents
    {
        /// <summary>
        /// Offline, Online and ComError are distinct powers of two and can be combined with bitwise
        /// OR; NothingToInvoke, at zero, is the empty combination. With no Flags attribute,
        /// ToString of a combination prints the number.
        /// </summary>
        Offline   	     =   1,
        Online		     =   2,
        ComError	     =   4,
        NothingToInvoke      =   0		// none of them
    };

    public delegate void dBootloaderConnected(iSolriTorPortInfo _bootloader);
    public delegate void dDeviceConnected(object _sender, cDeviceEventArgs _e);
    public delegate void dDeviceDisconnected(object _sender, cDeviceEventArgs _e);
    public delegate void dDeviceConnecting(object _sender, cDeviceEventArgs _e);
    public delegate void dDeviceConnectionError(object _sender, cDeviceErrorEventArgs _e);
    public delegate void dDeviceLineStateChanged(object _sender, cDeviceEventArgs _e);
    public delegate void dDeviceCreated(object _sender, cDeviceEventArgs _e);

    /// <summary>
    /// Unlike the event-args delegates above, these pass the device itself.
    /// </summary>
    public delegate void dVisibilityChanged(iDevice _device);

    public delegate void dAuthorizationSucceeded(iDevice _device, string _password);

    public interface iDeviceManagerInterface
	{
        
        cDeviceListI DeviceList
        {
            get;
        }

        string[] DeviceTypesInDatabase
        {
            get;
        }

        event dBootloaderConnected BootloaderConnected;

        /// <summary>
        /// Returns a single iDevice rather than a list.
        /// </summary>
        iDevice ShowDeviceList();

        event EventHandler DeviceListChanged;

        void ReloadDevices();

        void DisconnectDevices();

        void DisableConnectDevices();

        void EnableConnectDevices();

        /// <summary>
        /// Checks whether devices are enabled for connection or disabled.
        /// </summary>
        bool IsConnectingDevicesEnabled
        {
            get;
        }

        /// <summary>
        /// An event when communication is in progress
        /// </summary>
        event dDeviceConnected DeviceConnected;

        event dDeviceDisconnected DeviceDisconnected;

        event dDeviceConnecting DeviceConnecting;

        event dDeviceConnectionError DeviceConnectionError;

        event dDeviceLineStateChanged DeviceLineStateChanged;

        event dDeviceCreated DeviceCreated;

        bool ClearDeviceList();


        void AddDemoDevice(List<cDeviceBasicParams> devices);
        
    }
}
