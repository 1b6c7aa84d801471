/*
 * Thin wrappers over the update-centre web service. CheckUpdates parses the device's raw
 * identificator bytes, converts them to the service's types, and converts the returned package
 * list back to library types. CheckPCSoftwareUpdates asks whether newer PC software exists. A
 * WebException is turned into a null or false result, with its message passed out in CheckUpdates;
 * other exceptions reach the caller.
 */
using UpdateTool.PackageObjectLibrary;

namespace UpdateTool.Library
{
    public class cUpdateCentre
    {
        #region checkupdates_beta_packages
        /// <summary>
        /// Returns null when the service cannot be reached, with the exception text in _message. On
        /// success _message stays empty and _criticalUpdate comes from the service. The access
        /// right is cast between the library and service enums by numeric value.
        /// </summary>
        public static cPackage[] CheckUpdates(byte[] _identificators, string _packageVersion, string _deviceSerialNumber, out string _message, out bool _criticalUpdate, eSoftwareDownloadAccessRight _updateCentreRights)
        {
            _message = "";

            UpdateTool.Library.UpdateCentre.UpdateCentreService upc = new UpdateTool.Library.UpdateCentre.UpdateCentreService();            
            _criticalUpdate = false;
            try
            {
                UpdateTool.PackageObjectLibrary.cIdentificators idents = UpdateTool.PackageObjectLibrary.cIdentificators.ParseIdentificators(_identificators);
                UpdateTool.Library.UpdateCentre.cIdentNew[] identsW = cWebServiceConversion.IdentNewArray_Base2Web(idents.IdentArray);

                cPackageNew[] r = cWebServiceConversion.PackageNewArray_Web2Base(upc.CheckUpdates_BetaPackages(identsW, _packageVersion, _deviceSerialNumber, (UpdateTool.Library.UpdateCentre.eSoftwareDownloadAccessRight)_updateCentreRights, out _criticalUpdate));

                return r;
            }
            catch (System.Net.WebException wex1)
            {
                _message = wex1.Message;
                return null;
            }
        }
        #endregion

        #region checkupdates_beta_software

        /// <summary>
        /// Returns the service's answer; a WebException returns false, the same as when no software
        /// is available.
        /// </summary>
        public static bool CheckPCSoftwareUpdates(int _swId, string _currentVersion, out UpdateTool.Library.UpdateCentre.cSoftwareSerializableBeta _sw, UpdateTool.Library.UpdateCentre.eSoftwareDownloadAccessRight _updateCentreRights, string[] _deviceTypes, out bool _criticalError)
        {
            _sw = null;    
            _criticalError = false;

            UpdateTool.Library.UpdateCentre.UpdateCentreService upc = new UpdateTool.Library.UpdateCentre.UpdateCentreService();
            
            try           
            {
                return upc.ExistSoftwareForDownloadBeta(_swId, _currentVersion, _updateCentreRights, _deviceTypes, out _sw, out _criticalError);
            }
            catch (System.Net.WebException)
            {
                return false;
            }
        }

        #endregion

        
    }
}
