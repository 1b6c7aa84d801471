using UpdateTool.PackageObjectLibrary;
  
namespace CybeRa.UIBlocks.Interfaces.UpdateTool
{
    /// <summary>
    /// The values rise with access level: USER 0, BETA_TESTER 1, SOLRITOR 2. Code comparing rights
    /// numerically depends on this order.
    /// </summary>
    public enum eSoftwareDownloadAccessRight
    {
        USER                =   0,
        BETA_TESTER         =   1,
        SOLRITOR            =   2,

        // Names the code uses for the rights above.
        NONE_RIGHT = USER,
        BETA_RIGHT = BETA_TESTER,
        SHOW_INVIS_PRODUCTION = SOLRITOR
    }
    
    /// <summary>
    /// Provides facility for inspection about software released for connected devices.
    /// </summary>
    public interface iUpdateToolAppInterface
    {
        /// <summary>
        /// Method invokes connection to UpdateCentre updater web service in the background, 
        /// downloads device software list and checks for all connected devices whether they have new software options.
        /// It checks also CybeRa latest version.
        /// If new versions are available, new dialog is opened to offer user to begin firmware / application download and update.
        /// </summary>
        /// <param name="_currentVersion"></param>
        /// <param name="_deviceTypes"></param>
        /// <param name="_updateCentreRights"></param>
        bool CheckForCybeRaUpdates(string _currentVersion, string[] _deviceTypes, eSoftwareDownloadAccessRight _updateCentreRights, out cSoftwareReleaseInfo _cybeRaReleaseInfo, out bool _criticalError);
    }
}
