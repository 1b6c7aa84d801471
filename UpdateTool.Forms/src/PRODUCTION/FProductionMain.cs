/*
 * Runs the production update loop as soon as its invisible, borderless form is shown. It reads the
 * packages and two flags from production.xml, then repeats device search, hardware check, firmware
 * load and finish dialogs until the operator stops. Packages, identificators, device info and the
 * error message pass through the cDataStore singleton, while cSerialPort holds the device
 * connection and its state. Each completed pass logs the device's identificators, sends a final
 * packet and closes the port. The form closes itself when the loop ends or a check fails.
 */
#region Usings

using System;
using System.Collections;
using System.Windows.Forms;

using SOLRITOR.IO;
using SOLRITOR.Utils;

using UpdateTool.Library;
using UpdateTool.PackageObjectLibrary;
#endregion

namespace UpdateTool.Forms.PRODUCTION
{
    public partial class FProductionMain : Form
    {
        /// <summary>
        /// Public static flags. FMain_Shown resets them to these defaults and then overwrites them
        /// through the out parameters of GetProductionFirmware.
        /// </summary>
        public static bool FACTORY_RESET = false;
        public static bool WRITE_DEVICE_IDENTS = true;
        
        #region Constructor
        public FProductionMain()
        {
            InitializeComponent();
            this.Text = "UpdateTool";
        }
        #endregion

        private void FMain_Shown(object sender, EventArgs e)
        {

            int maxMemorySize, bootloaderAddr;
            bool _firmwareLoaded = false;
            string appPath = AppDomain.CurrentDomain.BaseDirectory;
            string fwPath = appPath + @".\data\";
            int languagesSize = 4;

            cLogWriter.Instance.LogProductionEnabled = true;

             cPackageFile[] _packages;
             try
             {
                 FACTORY_RESET = false;
                 WRITE_DEVICE_IDENTS = true;
                 _packages = (cPackageFile[])cPackageFile.GetProductionFirmware(appPath + "production.xml", fwPath, out FACTORY_RESET, out WRITE_DEVICE_IDENTS).ToArray(typeof(cPackageFile));
                 // Each package is also added to the data store's SelectedPackages collection for
                 // its own Type.
                 foreach (cPackageFile _package in _packages )
                 {
                     cDataStore.Instance.SelectedPackages[_package.Type].Add(_package);
                 }
             }
             catch (ArgumentException eArg)
             {
                 // A malformed production.xml surfaces as ArgumentException. The message is shown
                 // and the form closes before any device is searched.
                 MessageBox.Show(this, "production.xml file error:\n\r\n\r" + eArg.Message , "UpdateTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 Close();
                 return;
             }

             // A file that lists no packages also stops everything before the loop.
             if (_packages.Length == 0) 
             {
                 MessageBox.Show(this, "No package file specified in production.xml file.", "UpdateTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 Close();
                 return;
             }

            do
            {
                // Clearing the serial and audio menu list keeps values from the previous device
                // out of this pass and out of its production log line.
                cDataStore.Instance.AudioMenuList = null;
                cDataStore.Instance.DevInfo[eDevParamId.serial] = null;
                string s = "";
                _firmwareLoaded = false;
                FProductionSearchingDevice _devInfoDlg = new FProductionSearchingDevice();
                _devInfoDlg.ShowDialog(this);
                bool _deviceFound = true;
                // Cancel and No mean no device, and Yes continues directly. Any other result still
                // counts as found, but it first merges every package's identificators into the
                // level-2 set.
                switch (_devInfoDlg.DialogResult)
                {
                    case DialogResult.Cancel:
                        _deviceFound = false;
                        break;
                    case DialogResult.No:
                        _deviceFound = false;
                        break;
                    case DialogResult.Yes: //scan ok
                        break;
                    default:
                        foreach (cPackageFile _package in _packages)
                        {
                            cDataStore.Instance.IdentificatorsLevel2 = cIdentificators.JoinIdentificators(cDataStore.Instance.IdentificatorsLevel2, _package.Identificators, _package.Type); //MAKE 2nd level identificators
                        }
                        break;
                }
                if (_deviceFound)
                {
                    // A missing serial is only requested from devices on bootloader protocol v0504
                    // or newer. If the request fails, the serial stays null and no production log
                    // line is written.
                    if (( cDataStore.Instance.DevInfo[eDevParamId.serial] == null) && (cDataStore.Instance.BootloaderProtocol >= eBootloaderProtocol.v0504))  //we got missing serial (SW< 1.72) - test if serial number exist
                    {
                        if (cSerialPort.Instance.GetSerial(out s))
                        {                                        
                            cDataStore.Instance.DevInfo[eDevParamId.serial] = s;
                        }
                    }

                    //check parameters for each package
                    for (int i = 0; i < _packages.Length; i++)
                    {
                        cPackageFile _package = _packages[i];
                        foreach (cIdentNew _identificator in _package.Identificators.Values)
                        {
                            // Only identificators below NEW_IDENT_ID are checked, and one the
                            // device lacks is compared against an EMPTY placeholder with the same
                            // id. The first mismatch closes the link and the form without checking
                            // later packages.
                            if (_identificator.Id < (int)eIdent.NEW_IDENT_ID)
                            {
                                cIdent _identificator2 = (cDataStore.Instance.IdentificatorsLevel2[_identificator._Id] == null) ? new cIdent(_identificator.Id, "", "", "", eIdentStatus.EMPTY) : cDataStore.Instance.IdentificatorsLevel2[_identificator._Id];
                                if (!_identificator.CompareFilter(_identificator2, _package.Version))
                                {
                                    cSerialPort.Instance.SendFinPacket(false);
                                    cSerialPort.Instance.ClosePort();
                                    MessageBox.Show(this, String.Format("Error - package {0} is  not suitable for your hardware.\nIdentificator id: {1}({2}) device value: {3}", _package.FileName, _identificator.Id, _identificator._Id, _identificator2.Value2Show), "UpdateTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    Close();
                                    return;
                                }
                            }
                        }
                        // Merging after the check means later packages in the array are compared
                        // against a set that already includes earlier packages' identificators.
                        cDataStore.Instance.IdentificatorsLevel2 = cIdentificators.JoinIdentificators(cDataStore.Instance.IdentificatorsLevel2, _package.Identificators, _package.Type); //MAKE 2nd level identificators
                    }

                    UInt32 _firmwareLen = (UInt32)languagesSize;
                    // When the required length exceeds 4 bytes, the external memory size for IMAGE
                    // packages is checked. Too little space leaves the loop through break,
                    // skipping the finish dialog and closing the form.
                    if (_firmwareLen > 4)
                    {
                        cDataStore.Instance.IdentificatorsLevel2.GetExternalMemoryAddressAndSize(ePackageType.IMAGE, out bootloaderAddr, out maxMemorySize);
                        if (maxMemorySize < _firmwareLen)
                        {
                            cSerialPort.Instance.SendFinPacket(false);
                            cSerialPort.Instance.ClosePort();
                            MessageBox.Show(this, String.Format("Languages can not be loaded to the device - not enough memory (required {0} bytes, available {1} bytes)", _firmwareLen, maxMemorySize), "UpdateTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }                 
                    }

                    FLoadingFirmware _loadFirmware = new FLoadingFirmware();
                    _loadFirmware.ShowDialog(this);
                    // Only a Yes result from the loading dialog counts as success. Anything else
                    // is logged with the stored error message.
                    _firmwareLoaded = _loadFirmware.DialogResult == DialogResult.Yes;
                    if (_firmwareLoaded == false)
                    {
                        cLogWriter.Instance.WriteLog(String.Format("Error - firmware not loaded.\n\n" + cDataStore.Instance.ErrorMessage));
                    }
                    else
                    {
                        cSerialPort.Instance.ClosePort();//po uspesnem stiahnuti fw nechceme robit reset device ani porty, lebo dochadza k blbnutiu usbporta na dvihli - 2beq-10 a paralelnemu startu aplikacii ani .....po dlhodobejsom skumani som to skor nevidel.
                    }
                }

                #region Close and clean according to OperationResult
                if (cDataStore.Instance.DevInfo[eDevParamId.serial] != null)
                {
                    if (cDataStore.Instance.DevInfo[eDevParamId.serial].ToString().Length > 0)
                    {
                        string o = "";
                        // Identificators are written in their sort order, each as a tab, name, id
                        // in parentheses, colon and value. So name A, id 3 and value 1 adds a tab
                        // followed by A(3):1.
                        ArrayList ar = new ArrayList(cDataStore.Instance.IdentificatorsLevel2.Values);
                        ar.Sort();
                        foreach (cIdentNew identificator in ar)
                        {
                            o += String.Format("\t{0}({1}):{2}", identificator.Name, identificator.Id, identificator.Value);
                        }
                        // The line begins with the device serial, whether it came from the scan or
                        // from GetSerial above.
                        cLogWriter.Instance.WriteProductionLog(cDataStore.Instance.DevInfo[eDevParamId.serial].ToString() + o);
                    }
                }

                // The port is finished and closed on every completed pass, even after a failed
                // load, so the next pass starts from a closed port.
                cSerialPort.Instance.OperationState = eProcessingStatus.OK;
                cSerialPort.Instance.SendFinPacket(false);
                cSerialPort.Instance.ClosePort();
                #endregion

                bool _wait = false;
                if (_firmwareLoaded)
                {
                    // The bootloader wait dialog appears only after a successful load, and its OK
                    // result is passed inverted as the finish dialog's second argument.
                    FWaitBootloaderProcess _waitForBootloader = new FWaitBootloaderProcess();
                    _wait = _waitForBootloader.ShowDialog() == DialogResult.OK;
                }
                FProductionFinish fin = new FProductionFinish(_firmwareLoaded , !_wait);
                // Retry from the finish dialog starts the next device. Any other result ends the
                // loop and closes the form.
                if (fin.ShowDialog(this) != DialogResult.Retry) break;
            } while (true);
            Close();
        }
    }
}
