using System;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace CybeRa.UIBlocks.Interfaces
{
    /// <summary>
    /// Factory delegates that the frame calls to build forms.
    /// </summary>
    public delegate Form dCreateFormHandler();
    public delegate Form dCreateFormArgsHandler(object[] _arguments);

    /// <summary>
    /// Allows to request of application frame (window container) interface for application iblocks.
    /// </summary>
    public interface iApplicationFrameInterface
    {
        /// <summary>
        /// Applicate handles access to synchronised shared (with handled transaction processing on application frame side).
        /// </summary>
        /// <returns></returns>
        object RunScript(dScriptHandler _scriptHandler, Object[] _argumengs);

        /// <summary>
        /// Create form with defined _createHandler delegate or without (only method).
        /// </summary>
        /// <param name="_createHandler"></param>
        /// <returns></returns>
        Form CreateForm(dCreateFormHandler _createHandler);

        /// <summary>
        /// Create form with defined _createHandler and passed _arguments.
        /// </summary>
        /// <param name="_createHandler"></param>
        /// <returns></returns>
        Form CreateForm(dCreateFormArgsHandler _createHandler, Object[] _argumengs);

        /// <summary>
        /// Show form.
        /// </summary>
        /// <param name="_form2show"></param>
        void ShowForm(Form _form2show);

        /// <summary>
        /// Show modal dialog form.
        /// </summary>
        /// <param name="_form2show"></param>
        DialogResult ShowDialog(Form _form2show);

        /// <summary>
        /// Close form.
        /// </summary>
        /// <param name="_form2close"></param>
        void CloseForm(Form _form2close);


        /// <summary>
        /// Main application window, for use as the owner of dialogs.
        /// </summary>
        System.Windows.Forms.Form MainForm { get; }




        /// <summary>
        /// Property grants device user control with windows XtraTabPage. It is not advised to get avare such UserControls of such properties.
        /// </summary>
        XtraTabControl MainTabControl { get; }







        /// <summary>
        /// Launches application update process (of process with such action).
        /// </summary>
        void  CheckForApplicationUpdates( bool _startUpdateAutomatically);


        //GRAFICKY

        UserLookAndFeel UserLookAndFeel 
        { 
            get; 
        }


        //FORM MENU V ROOT
        bool ShowTerminal
        {
            get;
        }

        bool ShowTracer
        {
            get;
        }

        bool ShowRemoteAccess
        {
            get;
        }

        bool ShowRemoteAccessConfig
        {
            get;
        }

        bool EnableARCEdit
        {
            get;
        }



        //UPDATE
        UpdateTool.eSoftwareDownloadAccessRight UpdateAccessRights
        {
            get;
        }

        bool UpdateToolLogEnabled
        {
            get;
        }

        bool UpdateToolUseSDCard
        {
            get;
        }


        bool ShowTestTools
        {
            get;
        }


        /// <summary>
        /// Handles event when application parameters are changed.
        /// </summary>
        event EventHandler ParamsChanged;

          

        /// <summary>
        /// Shows about box of application
        /// </summary>
        void ShowAboutBox();

        /// <summary>
        /// For demo use only
        /// </summary>
        void CreateDemoDevices();


        /// <summary>
        /// Initialize closing of application.
        /// </summary>
        void CloseApplication();



        /// <summary>
        /// Used only for closing application
        /// </summary>
        bool IsApplicationClosing
        {
            get;
        }


        void SendTroubleShooterEmail(string _message);


        //FParams use it request for apply located in other block (uiblockManagerApp)
        void ShowMenuItem(cMenuItem _menuItem);




        void DisableTrayIconExitMenuItem();

        void EnableTrayIconExitMenuItem();

    }
}
