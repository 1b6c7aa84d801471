using System;
using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;
using System.Drawing;
using UpdateTool.PackageObjectLibrary;
using SOLRITOR.IO;
using UpdateTool.Library;
using CybeRa.UIBlocks.Interfaces.UpdateTool;
using eSoftwareDownloadAccessRight = CybeRa.UIBlocks.Interfaces.UpdateTool.eSoftwareDownloadAccessRight;

namespace CybeRa.UIBlocks.Interfaces.DeviceManager
{
    /// <summary>
    /// iDevice: from nowadays understanding this object represents a HARDWARE ITEM (device), what is using SolriTor.
    /// The attributes have to specify the device according to its active, real connection. 
    /// </summary>
    public interface iDevice : IComparable
    {
        #region SHARED ATTRIBUTES

        /// <summary>
        /// Flag to request disconnect from device "gracefunly". For example try to disconnect through BT protocol and then through COM or TCP
        /// </summary>
        bool DisconnectFlag { get; }

        /// <summary>
        /// Gets or sets whether the device should be displayed in GUI or not.
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// True for one session to catch the moment of connection and to trigger events what should appear only
        /// when the starting connection is a 'new' one.
        /// </summary>
        bool IsNewConnectedDevice { get; }

        /// <summary>
        /// True startup sequence is already executed: it is only one time event.
        /// </summary>
        bool IsLastConnectedDevice { get; }

        /// <summary>
        /// Gets Deviceinfo as it comes from the device, so if this is not the same device in the "Serial Number" section what specified by the database descriptions, it can be easily catch.
        /// </summary>
        cDeviceInfo DeviceInfo { get; }

        /// <summary>
        /// True if the device is a demo device.
        /// </summary>
        bool IsDemoDevice { get; }

        /// <summary>
        /// This means the device is online and communication is possible
        /// </summary>
        bool IsDeviceCommunicationReady { get; }

        /// <summary>
        /// This flag disables entering offline mode.
        /// </summary>
        bool OfflineModeDisabled { set; }
        #endregion

        #region DatabaseRelated ATTRIBUTES

        /// <summary>
        /// unique id for the device to manage the database
        /// </summary>
        int Id
        {
            // Database key for the device. It is read-only through this interface.
            get;
        }

        /// <summary>
        /// optional property to count the number of resets made outside the firmware update process.
        /// </summary>
        int ResetCounter
        {
            get;
        }

        /// <summary>
        /// Raised when ShortDescription changes, because that property has a public setter.
        /// </summary>
        event EventHandler ShortDescriptionChanged;
        /// <summary>
        /// Name of the device what should appear short, so informative but width restricted way. It is not necessary professional.
        /// </summary>
        string ShortDescription
        { 
            get; 
            set; 
        }

        /// <summary>
        /// name of the device what should appear details, so informative and width is not restricted but it should be professional.
        /// </summary>
        string LongDescription
        {
            get;
        }
       
        /// <summary>
        /// time and date of last connection
        /// </summary>
        DateTime LastConnection
        {
            get;
           
        }

        /// <summary>
        /// This attribute is defined in the device specific database, as an additional identifier to provide consistency provided by the cybera software. 
        /// The R&D can change freely whenever he wants to change the device, during the development for example, while the serial number not altered. 
        /// </summary>
        string SerialNumber
        {
            get;
        }

        /// <summary>
        /// Protocol used to communicate with device, typically this is a readable version of the solritor.
        /// </summary>
        string CommunicationProtocol
        {
            get; 
        }

        /// <summary>
        /// Description of Last Communication Error that appeared
        /// </summary>
        string CommunicationError
        {
            get;
            
        }

        /// <summary>
        /// Issued by the database to differentiate the devices with its appearance, what is not hardware but whole user experience.
        /// </summary>
        string Type
        {
            get;
        }

        /// <summary>
        /// Currently installed Software version
        /// </summary>
        string Software
        {
            get;
        }

        /// <summary>
        /// Hardware version of the device, typically for device database use and for general information purpose.
        /// This has to be differentiated in development from the hardware readed through bus, if the PCB plugged to a development shell for example.
        /// </summary>
        string Hardware
        {
            get;
        }

        /// <summary>
        /// Photo of the device.
        /// </summary>
        Image Photo
        {
            get;
        }

        /// <summary>
        /// retrieves the preformatted 48x48 device image
        /// </summary>
        Image Image_48x48
        {
            get;
        }

        /// <summary>
        /// retrieves the preformatted 32x32 device image
        /// </summary>
        Image Image_32x32
        {
            get; 
        }

        /// <summary>
        /// retrieves the preformatted 16x16 device image
        /// </summary>
        Image Image_16x16
        {
            get;
        }

        /// <summary>
        /// Raised when the device images change, so views holding Photo or the sized images can
        /// reload them.
        /// </summary>
        event EventHandler ImageChanged;
        #endregion
        #region CONNECTION ATTRIBUTES
        /// <summary>
        /// Connection events mirror those on iDeviceManagerInterface and share the same delegate
        /// types.
        /// </summary>
        event dDeviceConnected DeviceConnected;
        event dDeviceDisconnected DeviceDisconnected;
        event dDeviceConnecting DeviceConnecting;
        event dDeviceConnectionError DeviceConnectionError;
        event dDeviceLineStateChanged DeviceLineStateChanged;
        /// <summary>
        /// Line state of the device. If the device is not connected, it is always be offline. If connected, it is only online, when
        /// a communication attemt was successfull.
        /// </summary>
        eLineState LineState
        {
            // OFFLINE whenever the device is not connected. ONLINE only after a successful
            // communication attempt, so Connected being true does not imply ONLINE.
            get;
        }

        /// <summary>
        /// This flags only shows that the computer that is running the app have a connection to the device. 
        /// </summary>
        bool Connected
        {
            get;
        }
        
        /// <summary>
        /// Accuratly defines the situation of the connection with device. If there is no explicit call for device connection
        /// it will know about a device due lazy initialization, that would be shown in GUI. In this moment the state is not connected.
        /// </summary>
        eConnectionState ConnectionState
        {
            get;
        }

        /// <summary>
        /// It provides physical data abotu the device location. Constraint, if the connection is through a LAN, this will be null
        /// </summary>
        iSolriTorPortInfo PortInfo
        {
            get;
        }
        

        #endregion
        #region ACCESS AND COMMUNICATION RIGHTS


        /// <summary>
        /// The handler receives the device and the password that succeeded.
        /// </summary>
        event dAuthorizationSucceeded AuthorizationSucceeded;
        /// <summary>
        /// The access level of the device what indicates what authorization is understood by the device.
        /// </summary>
        int AuthorizationLevel
        {
            get;
        }

        /// <summary>
        /// if the authorization is allowed, this password is the one what should be used for device access. This is not a security goal, and 
        /// the software will not cover every variant. Desired behavior should means that the device should not return to locked page under
        /// two conditions: the first, if the device is already verified, and the second if this password is used. Actially it covers only the second.
        /// </summary>
        string AuthorizationPassword
        {
            get;
        }


        /// <summary>
        /// if library is used for communication, this is not empty. Outside, null is returned.
        /// </summary>
        Object CommunicationLibrary
        {
            get;
        }

        /// <summary>
        /// eachj device should have its own absolute directory for file storage that it would need and represent. This specifies this directory.
        /// </summary>
        string DataStoreDirectory
        {
            get;
        }

        #endregion
        /// <summary>
        /// Raise these events through the Invoke methods below, so that pending work finishes
        /// before communication ends, an update starts or a reset occurs.
        /// </summary>
        event EventHandler FinishCommunicationRequest;
        event EventHandler BeforeUpdate;
        event EventHandler BeforeReset;
        #region METHODS
 

        /// <summary>
        /// Returns directory to save update files
        /// </summary>
        string GetDataStoreDirectory(string _serialNumber);

        /// <summary>
        /// Bool flag disabling the connect. It means, that GoOnline will be prevented. It applies to specific device only.
        /// </summary>
        bool ConnectDisabled
        {
            get;
            set;
        }

        /// <summary>
        /// triggers callbacks and flags for 'point of no retrun' communication end point to terminate nicely.
        /// </summary>
        void InvokeFinishCommunicationRequest();

        /// <summary>
        /// Invokes all pending operations which have to be finished before update is started
        /// </summary>
        void InvokeBeforeUpdateEvent();

        /// <summary>
        /// Invokes all pending operations which have to be finished before reset
        /// </summary>
        void InvokeBeforeResetEvent();

        /// <summary>
        /// Returns available updates for device
        /// </summary>
        /// <param name="_criticalUpdate">indicates whether found update is critical</param>
        /// <returns></returns>
        cPackage[] GetAvailableUpdates(out bool _criticalUpdate, eSoftwareDownloadAccessRight _accessRights);

        /// <summary>
        /// Performs Bus Reset
        /// </summary>
        void PerformBusReset();

        /// <summary>
        /// GoOffline this sets communication port to offline mode
        /// </summary>
        void GoOffline();

        /// <summary>
        /// GoOnline Starts attempt to connect this device
        /// </summary>
        void GoOnline(iSolriTorPortInfo _port);

        /// <summary>
        /// Force connection attemt start for this Device
        /// </summary>
        void Connect();

        /// <summary>
        /// Force disconnection of this device
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Informs us about the dvice role, selected if there are more busmasters.
        /// </summary>
        bool CommunicationProtocolChanged
        {
            get;
        }

        /// <summary>
        /// Short and long labels for display, in the manner of ShortDescription and
        /// LongDescription.
        /// </summary>
        string GetDeviceLabelShort();
        string GetDeviceLabelLong();

        /// <summary>
        /// When the flag is true the stored AuthorizationPassword is used. Returns whether
        /// authorization succeeded.
        /// </summary>
        bool Authorize(bool _useStoredPassword);
        /// <summary>
        /// Same as the overload above, but succeeds only if at least the given authorization level
        /// is reached.
        /// </summary>
        bool Authorize(bool _useStoredPassword, int _authLevelRequired);

        cIdentificators Identificators
        {
            get;
        }

        #endregion
        #region CONNECTION METHODS
        /// <summary>
        /// Disconnects and records a communication error.
        /// </summary>
        void Disconnect_SetComError();
        /// <summary>
        /// Queries the current line state and returns it as an eLineState value.
        /// </summary>
        eLineState CheckConnectionState();
        #endregion CONNECTION METHODS

        #region EVENTS
        /// <summary>
        /// The handler receives the device whose Visible property changed.
        /// </summary>
        event dVisibilityChanged VisibilityChanged;
        #endregion
    }
}
