using System;
using System.Reflection;
using System.Windows.Forms;
using SOLRITOR.IO;
using LangSupport;
using UpdateTool.Library;

namespace UpdateTool.Forms
{
  /// <summary>
  /// Static class with entry point methods for UpdateTool.
  /// </summary>
  public class cUpdateToolEntryPoint
  {
    /// <summary>
    /// Shows UpdateTool.
    /// </summary>
    /// <remarks>
    /// No defined language setting.
    /// Port is not defined nor authorized.
    /// </remarks>
    /// <param name="_parentForm"></param>
    /// <param name="_updateAccessRights"></param>
    /// <param name="_logEnabled"></param>
    /// <param name="_logStoreDirectory">Directory where the log should be saved.</param>
    /// <param name="_showInTaskBar"></param> 
    /// <param name="_switchUSD">should the SWITCH_USD variables be used (&gt;0.96)</param>
    /// <param name="_deviceName">Name of the device, needed for UpdateChecker class</param>
    public static void ShowUpdateTool(Form _parentForm, eSoftwareDownloadAccessRight _updateAccessRights, bool _logEnabled, string _logStoreDirectory, bool _showInTaskBar, bool _switchUSD, string _deviceName)
    {
      // Passes null for text engine, port and password: default language, no port restriction and
      // no device authorization.
      ShowUpdateTool(_parentForm, null, null, null, _updateAccessRights, _logEnabled, _logStoreDirectory,  _showInTaskBar, _switchUSD, _deviceName);
    }

    /// <summary>
    /// Shows UpdateTool.
    /// </summary>
    /// <remarks>
    /// Port is not defined nor authorized.
    /// </remarks>
    /// <param name="_parentForm"></param>
    /// <param name="_textEngine"></param>
    /// <param name="_updateAccessRights"></param>
    /// <param name="_logEnabled"></param>
    /// <param name="_logStoreDirectory">Directory where the log should be saved.</param>
    /// <param name="_showInTaskBar"></param>
    /// <param name="_switchUSD">should the SWITCH_USD variables be used (&gt;0.96)</param>
    /// <param name="_deviceName">Name of the device, needed for UpdateChecker class</param>
    public static void ShowUpdateTool(Form _parentForm,
                                      TextEngine _textEngine,
                                      eSoftwareDownloadAccessRight _updateAccessRights,
                                      bool _logEnabled,
                                      string _logStoreDirectory,
                                      bool _showInTaskBar, bool _switchUSD, string _deviceName)
    {
      // Port and password stay null, so any port may be used and the device is not authorized.
      ShowUpdateTool(_parentForm, _textEngine, null, null, _updateAccessRights, _logEnabled, _logStoreDirectory, _showInTaskBar, _switchUSD, _deviceName);
    }

    /// <summary>
    /// Shows UpdateTool.
    /// </summary>
    /// <param name="_parentForm"></param>
    /// <param name="_textEngine">
    /// If null, default language will be chosen based on system setting.
    /// </param>
    /// <param name="_portId">
    /// Name of the port, that will be used for the connection. 
    /// If it contains NO_PORT_OPTION, no connection setup is made - loaded package is shown only.  
    /// If null, no port restriction.
    /// </param>
    /// <param name="_devicePassword">
    /// Authorization password to the device.
    /// If null, no device authorization will be made.
    /// </param>
    /// <param name="_updateAccessRights"></param>
    /// <param name="_logEnabled"></param>
    /// <param name="_logStoreDirectory">Directory where the log should be saved.</param>
    /// <param name="_showInTaskBar"></param>
    ///  <param name="_switchUSD">should the SWITCH_USD variables be used (&gt;0.96)</param>
    /// <param name="_deviceName">Name of the device, needed for UpdateChecker class</param>
    public static void ShowUpdateTool(Form _parentForm,
                                      TextEngine _textEngine,
                                      string _portId,
                                      string _devicePassword,
                                      eSoftwareDownloadAccessRight _updateAccessRights,
                                      bool _logEnabled,
                                      string _logStoreDirectory,
                                      bool _showInTaskBar, bool _switchUSD,
                                      string _deviceName)
    {
      // Full variant allows every device protocol; only the boot loader entry narrows the mask.
      showUpdateTool(_parentForm,
                     _textEngine,
                     _portId,
                     _devicePassword,
                     eDeviceProtocol.DEVICE_MASK_ALL,
                     _updateAccessRights,
                     _logEnabled,
                     _logStoreDirectory,
                     _showInTaskBar, 
                     _switchUSD, 
                     _deviceName);
    }

    /// <summary>
    /// Shows UpdateTool, enabling uploading of bootloaders only. All other functionality is disabled.
    /// </summary>
    /// <remarks>
    /// Port is not authorized.
    /// </remarks>
    /// <param name="_parentForm"></param>
    /// <param name="_textEngine">
    /// If null, default language will be chosen based on system setting.
    /// </param>
    /// <param name="_updateAccessRights"></param>
    /// <param name="_logEnabled"></param>
    /// <param name="_logStoreDirectory">Directory where the log should be saved.</param>
    /// <param name="_showInTaskBar"></param>
    /// <param name="_deviceName">Name of the device, needed for UpdateChecker class</param>
    public static void ShowUpdateTool_ForBootloadersOnly(Form _parentForm,
                                                         TextEngine _textEngine,
                                                         eSoftwareDownloadAccessRight _updateAccessRights,
                                                         bool _logEnabled,
                                                         string _logStoreDirectory,
                                                         bool _showInTaskBar, string _deviceName)
    {
      // Boot loader mode forces SWITCH_USD off and leaves port and password unset, whatever the
      // caller wants.
      showUpdateTool(_parentForm, _textEngine, null, null, eDeviceProtocol.BOOTLOADER_PROTOCOL, _updateAccessRights, _logEnabled, _logStoreDirectory, _showInTaskBar, false, _deviceName);
    }

    #region Private

    /// <summary>
    /// All settings go to process-wide singletons, so a later call overwrites them for every open
    /// window.
    /// </summary>
    private static void showUpdateTool(Form _parentForm,
                                       TextEngine _textEngine,
                                       string _portId,
                                       string _devicePassword,
                                       eDeviceProtocol _protocol,
                                       eSoftwareDownloadAccessRight _updateAccessRights,
                                       bool _logEnabled,
                                       string _logStoreDirectory,
                                       bool _showInTaskBar,
                                       bool _switchUSD,
                                       string _deviceName)
    {
      // Port, password and mask must be set before FEasyMain is built, since the window reads them
      // from the singleton.
      cSerialPort.Instance.DeviceProtocolMask = _protocol;
      cSerialPort.Instance.RequestedUniquePortId = _portId;
      cSerialPort.Instance.DeviceAuthorizationPassword = _devicePassword;
      cSerialPort.Instance.DeviceName = _deviceName;
      cSerialPort.Instance.UpdateAccessRights = _updateAccessRights;
      cSerialPort.Instance.SWITCH_USD = _switchUSD;
      // A null engine here means the default language chosen from the system setting.
      cResourceReader.Instance.TextEngine = _textEngine;
      // With logging disabled the log writer is left unchanged, so Enabled from an earlier call
      // stays in effect.
      if (_logEnabled)
      {
        cLogWriter.Instance.ApplicationName = "UpdateTool";
        // GetCallingAssembly names the assembly calling showUpdateTool, which is this library
        // since the public overloads call it. Inlining may change which assembly is returned.
        Assembly thisExe = System.Reflection.Assembly.GetCallingAssembly();
        System.Version version = thisExe.GetName().Version;
        cLogWriter.Instance.ApplicationVersion = string.Format("{0}.{1}.{2}",
                                                               version.Major, version.Minor,
                                                               version.Build);
        cLogWriter.Instance.LogStoreDirectory = _logStoreDirectory;
        cLogWriter.Instance.Enabled = true;
      }

      // Always a new window; the dialog blocks until the user closes it.
      var f = new UpdateTool.Forms.EasyForms.FEasyMain();
      f.ShowInTaskbar = _showInTaskBar;
      try
      {
        f.ShowDialog(_parentForm);
      }
      catch (Exception ex)
      {
        // Closes the form before the exception goes back to the caller, which still receives it.
        f.Close();
        // "throw ex" resets the stack trace to this line, so the original throw site is lost.
        throw ex;
      }
    }

    #endregion
  }
}
