/*
 * Runs the whole update session as a chain of modal dialogs from the Shown handler of an invisible
 * host form: welcome, port selection and connection, an optional device search, initialization,
 * firmware selection, package download, firmware loading and a final result dialog. The steps
 * share state through the cSerialPort and cDataStore singletons. Each failing step stores a
 * localized text in cDataStore.Instance.ErrorMessage and jumps to a cleanup label. Between
 * initialization and firmware loading, a background thread runs cSerialPort.Instance.KeepConnected
 * for the JABLOSUITE protocol.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Net;

using SOLRITOR.IO;

using UpdateTool.Library;
using UpdateTool.PackageObjectLibrary;

namespace UpdateTool.Forms
{
    public partial class FMain : Form
    {
        /// <summary>
        /// Write-only; it is read when FWelcome is created, so it has to be set before the form is
        /// shown.
        /// </summary>
        public FormStartPosition WelcomeFormPosition
        {
            set
            {
                welcomeFormPosition = value;
            }
        }

        public FMain ()
        {
            InitializeComponent();
            // Replaces the designer's caption "FMain".
            Text = "UpdateTool";
        }

        private void FMain_Shown ( object sender, EventArgs e )
        {
            // Reentrancy guard: a second Shown while a session runs does nothing; the finally
            // block clears the flag.
            if ( cSerialPort.Instance.Running ) return;
            cSerialPort.Instance.Running = true;
            // Process-wide setting: HTTP requests sent through ServicePointManager stop adding the
            // Expect: 100-continue header.
            ServicePointManager.Expect100Continue = false;
            try
            {
                bool result = false;
                bool isPortOpenedManualy = false;
                // Both singletons are initialized here, before any dialog reads them.
                cDataStore.Instance.Initialize();
                cSerialPort.Instance.Initialize();

                FWelcome fWelcome = new FWelcome();
                fWelcome.StartPosition = welcomeFormPosition;
                fWelcome.ShowDialog( this );


                // Cancelling the welcome dialog closes the form without showing the finish dialog.
                if ( fWelcome.DialogResult == DialogResult.Cancel )
                {
                    Close();
                }
                else
                {
                    SOLRITOR.IO.iSolriTorPortInfo[] deviceLst = cDeviceEnum.GET_CONNECTED_DEVICES_UT();
                    // A requested port id must match a connected device's DevicePath; without one,
                    // the first enumerated device is used, or null if none is connected.
                    if ( cSerialPort.Instance.RequestedUniquePortId != null )
                    {
                        foreach ( SOLRITOR.IO.iSolriTorPortInfo portDesc in deviceLst )
                        {
                            if ( portDesc.DevicePath == cSerialPort.Instance.RequestedUniquePortId )
                            {
                                cSerialPort.Instance.PortInfo = portDesc;
                                break;
                            }
                        }
                        // No DevicePath matched the requested id, so the session ends with UT0609
                        // and no port is opened.
                        if ( cSerialPort.Instance.PortInfo == null )
                        {
                            cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText( "UT0609" );
                            goto finish;
                        }
                    }
                    else
                    {
                        cSerialPort.Instance.PortInfo = ( deviceLst.Length > 0 ) ? deviceLst [ 0 ] : null;
                    }

                    if ( cSerialPort.Instance.PortInfo != null )
                    {
                        // The connect result decides the path: on success it jumps to skip; on
                        // failure with a requested id it ends with UT0603; on failure without one,
                        // or with no device, the manual connection dialog opens.
                        if ( !cSerialPort.Instance.ConnectPort( cSerialPort.Instance.PortInfo , true ) )
                        {
                            if ( cSerialPort.Instance.RequestedUniquePortId != null )
                            {
                                cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText( "UT0603" );
                                goto finish;
                            }
                        }
                        else
                        {
                            goto skip;
                        }
                    }

                    FSerialPortConnection serialPortConnection = new FSerialPortConnection();
                    serialPortConnection.ShowDialog( this );
                    // Only SUCCESS continues; CANCELED and any value not listed both give UT0604.
                    switch ( serialPortConnection.ConnectionResult )
                    {
                        case eConnectionResult.MORE_THAN_ONE_DEVICE_CONNECTED:
                            cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText( "UT0601" );
                            goto finish;
                        case eConnectionResult.NO_DEVICE_CONNECTED:
                            cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText( "UT0602" );
                            goto finish;
                        case eConnectionResult.FAILED_TO_OPEN_DEVICE:
                            cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText( "UT0603" );
                            goto finish;
                        case eConnectionResult.CANCELED:
                        default:
                            cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText( "UT0604" );
                            goto finish;
                        case eConnectionResult.SUCCESS:
                            break;
                    }

                // For JABLOSUITE a device search must succeed: Cancel or No goes straight to
                // cleanup with no error text, Yes marks the port as opened manually, and any other
                // result continues.
                skip:
                    if ( cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.JABLOSUITE_PROTOCOL )
                    {
                        FSearchingDevice searchingDevice = new FSearchingDevice();
                        searchingDevice.ShowDialog( this );
                        switch ( searchingDevice.DialogResult )
                        {
                            case DialogResult.Cancel:
                                goto exit;
                            case DialogResult.No:
                                goto exit;
                            case DialogResult.Yes:
                                isPortOpenedManualy = true;
                                break;
                        }
                    }

                    // Any result other than the five listed errors reaches default and continues
                    // the session.
                    FInitialization fInitialization = new FInitialization( Application.LocalUserAppDataPath );
                    fInitialization.ShowDialog( this );

                    switch ( fInitialization.Result )
                    {
                        case eInitializeResult.ADAPTER_NOT_CONNECTED:
                            cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText( "UT0510" );
                            break;
                        case eInitializeResult.CANCELED:
                            cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText( "UT0604" );
                            break;
                        case eInitializeResult.COMMUNICATION_FAILURE:
                            cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText( "UT0605" );
                            break;
                        case eInitializeResult.FAILED_OPEN_PORT:
                            cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText( "UT0603" );
                            break;
                        case eInitializeResult.AUTHORIZATION_ERROR:
                            cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText( "JT_UT_AUTHERR" );
                            break;
                        default:
                            // Sets UT0606 whenever processIdentificators fails, including the case
                            // where it has already shown its own message box.
                            if ( !processIdentificators() )
                            {
                                cLogWriter.Instance.WriteLog( "Device identificators error" );
                                cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText( "UT0606" );
                                break;
                            }

                            // Starts the keep-alive before firmware selection so that it covers
                            // user choice and package download.
                            startKeepConnection();

                            FSelectFirmware fSelectFirmware = new FSelectFirmware();
                            fSelectFirmware.ShowDialog( this );

                            // Any answer but Yes leaves result false and goes to cleanup without
                            // an error text.
                            if ( fSelectFirmware.DialogResult == DialogResult.Yes )
                            {
                                if ( !downloadPackages() )
                                {
                                    cLogWriter.Instance.WriteLog( "Failed to download packages from server" );
                                    cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText( "UT0607" );
                                    break;
                                }

                                // The keep-alive thread is stopped and joined before the loading
                                // dialog starts.
                                stopKeepConnection();

                                FLoadingFirmware fLoadingFirmware = new FLoadingFirmware();
                                fLoadingFirmware.ShowDialog( this );

                                // The session counts as successful only when loading returns Yes.
                                result = fLoadingFirmware.DialogResult == DialogResult.Yes;
                                
                            }
                            break;
                    }

                 exit:
                    stopKeepConnection();

                    cSerialPort.Instance.OperationState = eProcessingStatus.CONNECTED;
                    cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.CONNECTED;

                    // A fin packet with false is sent only for a manually opened port when the
                    // update did not succeed.
                    if (isPortOpenedManualy && !result)
                    {
                        cSerialPort.Instance.SendFinPacket(false);
                    }

                    // The device interface is closed before the port.
                    if ( cDataStore.Instance.DeviceInterface != null )
                    {
                        cDataStore.Instance.DeviceInterface.Close();
                    }
                    cSerialPort.Instance.ClosePort();

                 // Port errors jump here directly, skipping the port cleanup; the finish dialog is
                 // skipped if the form is already being disposed.
                 finish:
                    if ( !IsDisposed && !Disposing )
                    {
                        FFinish fFinish = new FFinish( result , false );
                        fFinish.ShowDialog( this );
                    }
                    else
                    {
                        return;
                    }
                }

                Close();
            }
            finally
            {
                // Runs even on exceptions or the early return, so a later Shown can start a new
                // session.
                cSerialPort.Instance.Running = false;
            }
        }

        /// <summary>
        /// Sets OperationState to CONNECTED, then blocks the calling thread on Join until
        /// KeepConnected returns. The flag is cleared in every case.
        /// </summary>
        private void stopKeepConnection ()
        {
            if ( keepConnectionStarted )
            {
                cLogWriter.Instance.WriteLog( "stopKeepConnection called" );

                if ( ( keepConnectionThread != null ) && ( keepConnectionThread.ThreadState != ThreadState.Stopped ) )
                {
                    cSerialPort.Instance.OperationState = eProcessingStatus.CONNECTED;
                    keepConnectionThread.Join();
                }
            }
            keepConnectionStarted = false;
        }

        private void startKeepConnection ()
        {
            // Only the JABLOSUITE protocol gets a keep-alive thread; for others
            // keepConnectionStarted stays false.
            if (( cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.JABLOSUITE_PROTOCOL ) || 
                ( cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.JABLOSUITE_PROTOCOL ))
            {
                // OperationState is DOWNLOADING while the thread runs; stopKeepConnection switches
                // it back to CONNECTED.
                cSerialPort.Instance.OperationState = eProcessingStatus.DOWNLOADING;
                keepConnectionThread = new Thread( new ThreadStart( cSerialPort.Instance.KeepConnected ) );
                keepConnectionThread.Priority = ThreadPriority.AboveNormal;
                keepConnectionThread.Start();
                keepConnectionStarted = true;
            }
        }



        /// <summary>
        /// Collects every package whose Location is SERVER from all selected lists and converts it
        /// with CreatePackageNew. It stores them in Packages4Download for FDownloadingUpdates and
        /// returns true only if that dialog returns OK. Example: two lists holding one server
        /// package and three local ones give an array of length 1 and show the dialog. With no
        /// server packages no dialog is shown and the result is true.
        /// </summary>
        private bool downloadPackages ()
        {
            bool needDownload = false;
            ArrayList packages4Download = new ArrayList();

            foreach ( cPackageFileList packageList in cDataStore.Instance.SelectedPackages.Values )
            {
                foreach ( cPackageFile package in packageList )
                {
                    if ( package.Location == ePackageLocation.SERVER )
                    {
                        packages4Download.Add( Library.cPackageNew.CreatePackageNew( package ) );
                        needDownload = true;
                    }
                }
            }

            if ( needDownload )
            {
                cDataStore.Instance.Packages4Download = ( Library.cPackageNew[] ) packages4Download.ToArray( typeof( UpdateTool.Library.cPackageNew ) );
                FDownloadingUpdates fDownloadingUpdates = new FDownloadingUpdates();
                // The download dialog is shown without an owner, unlike the other dialogs.
                return fDownloadingUpdates.ShowDialog() == DialogResult.OK;
            }
            return true;
        }

        /// <summary>
        /// Fails silently when no hardware identificators were read. When the bootloader is not
        /// supported it shows UT0608 before failing.
        /// </summary>
        private bool processIdentificators ()
        {
            if ( cDataStore.Instance.HwIdentificators == null )
            {
                return false;
            }
            if ( !cDataStore.Instance.IsBootloaderSupported )
            {
                cLogWriter.Instance.WriteLog( "wrong bootloader protocol" );
                MessageBox.Show( this , cResourceReader.Instance.GetText( "UT0608" ) , "UpdateTool" , MessageBoxButtons.OK , MessageBoxIcon.Asterisk );
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only between a successful startKeepConnection and the next stopKeepConnection.
        /// </summary>
        private bool keepConnectionStarted = false;
        private Thread keepConnectionThread;

        private FormStartPosition welcomeFormPosition = FormStartPosition.CenterParent;

        public static string Version
        {
            get
            {
                Assembly aVer = System.Reflection.Assembly.GetExecutingAssembly();
                AssemblyName aName = aVer.GetName();
                return aName.Version.Major + "." + aName.Version.Minor + "." +
                    aName.Version.Build;
            }
        }

        /// <summary>
        /// Same as Version with ".PRODUCTION18" appended, e.g. "2.1.37.PRODUCTION18".
        /// </summary>
        public static string PVersion
        {
            get
            {
                Assembly assembl = System.Reflection.Assembly.GetExecutingAssembly();
                AssemblyName asName = assembl.GetName();
                return asName.Version.Major + "." + asName.Version.Minor + "." +
                    asName.Version.Build + ".PRODUCTION18";
            }
        }
    }
}
