/*
 * Declares the fields of a user control derived from UC_Empty. The fields cover DevExpress linear
 * gauge parts, labels, a two-column grid, a picture box, buttons, progress bars and check boxes,
 * plus references to device interfaces for identification, display management, battery, GSM module
 * state, paired handsfree devices and logging. Its Dispose override releases the component
 * container and detaches handlers from the OnChanged event of _textManager and the
 * DeviceLineStateChanged event of _device, then defers to UC_Empty.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Core.Styles;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Win.Gauges.Linear;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices;
using CybeRa.UIBlocks.Interfaces.Log;
using UpdateTool.PackageObjectLibrary;

namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    public partial class UC_BTPInfo : UC_Empty
    {
        /// <summary>
        /// Paired size constants; the extended value, 320, is 210 more than the normal value of
        /// 110.
        /// </summary>
        private const int NORMALSIZE = 110;
        private const int EXTENDEDSIZE = 320;

        /// <summary>
        /// Container that Dispose releases when disposing is true, which in turn disposes every
        /// component registered in it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The gauge fields come in sets, each made of a background layer, a scale and ten state
        /// indicators: background 1, scale 1 and indicators 1 to 10 form the first set, and
        /// background 2, scale 2 and indicators 11 to 20 form the second.
        /// </summary>
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent1;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleComponent linearScaleComponent1;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent1;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent2;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent3;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent4;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent5;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent6;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent7;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent8;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent9;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent10;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent2;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleComponent linearScaleComponent2;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent11;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent12;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent13;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent14;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent15;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent16;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent17;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent18;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent19;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent20;
        /// <summary>
        /// A linear gauge container, followed by the third set: background 4, scale 4 and
        /// indicators 31 to 40.
        /// </summary>
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearGauge linearGauge2;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent4;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleComponent linearScaleComponent4;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent31;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent32;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent33;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent34;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent35;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent36;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent37;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent38;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent39;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent40;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Fourth set of gauge parts: background 5, scale 5 and indicators 41 to 50.
        /// </summary>
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent5;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleComponent linearScaleComponent5;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent41;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent42;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent43;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent44;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent45;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent46;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent47;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent48;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent49;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent50;
        private DevExpress.XtraEditors.LabelControl NetworkNameLbl;
        /// <summary>
        /// Two extra background layers with no scale or indicators declared beside them, then
        /// another gauge.
        /// </summary>
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent6;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent7;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearGauge linearGauge3;
        /// <summary>
        /// Last set of gauge parts: background 8, scale 6 and indicators 51 to 60.
        /// </summary>
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent8;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleComponent linearScaleComponent6;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent51;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent52;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent53;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent54;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent55;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent56;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent57;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent58;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent59;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent60;
        private System.Windows.Forms.TrackBar trackBar1;
        /// <summary>
        /// Grid control whose view GV_Components declares two columns, GC_Name and GC_Version.
        /// </summary>
        private DevExpress.XtraGrid.GridControl GC_Identificators;
        private DevExpress.XtraGrid.Views.Grid.GridView GV_Components;
        private DevExpress.XtraGrid.Columns.GridColumn GC_Name;
        private DevExpress.XtraGrid.Columns.GridColumn GC_Version;
        private System.Windows.Forms.PictureBox PB_Photo;
        private DevExpress.XtraEditors.SimpleButton screenBut;
        private DevExpress.XtraEditors.CheckButton detailsBut;
        private DevExpress.XtraEditors.PanelControl DetailsPanelControl;
        /// <summary>
        /// Labels come in pairs, LC_Adapter with LC_AdapterV and LC_MAC with LC_MACV.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl LC_AdapterV;
        private DevExpress.XtraEditors.LabelControl LC_Adapter;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Two progress bars, gsmPB and batteryPB, sit beside the _GSMModuleState and _battery
        /// interface fields declared below.
        /// </summary>
        private DevExpress.XtraEditors.ProgressBarControl gsmPB;
        private DevExpress.XtraEditors.ProgressBarControl batteryPB;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        /// <summary>
        /// Check edits for contact sync, SMS, calls and call history, with CE_ActiveDevice declared
        /// separately further down.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit CE_ContactSyncSupported;
        private DevExpress.XtraEditors.CheckEdit CE_SMSSupported;
        private DevExpress.XtraEditors.CheckEdit CE_CallsSupported;
        private DevExpress.XtraEditors.LabelControl LC_MACV;
        private DevExpress.XtraEditors.LabelControl LC_MAC;
        private DevExpress.XtraEditors.CheckEdit CE_CallHistSupported;
        private DevExpress.XtraEditors.LabelControl NameLbl;
        private DevExpress.XtraEditors.CheckEdit CE_ActiveDevice;
        private cCybeRaUserControl cybeRaUserControl;

        /// <summary>
        /// Interface references to device services; none of them is set in the constructorless
        /// declarations here, so each stays null until assigned.
        /// </summary>
        private SOLRITOR.Communication.Interfaces.iIdentification identInteface;
        private cIdentificators identificators;
        private iDisplayManagement _displayManager;
        private iBateryStateInterface _battery;
        private iGSMModuleStateInterface _GSMModuleState;
        private iPairedHandsfreeDevices _pairedHFDevice;
        private iLogInterface _loger;
        /// <summary>
        /// False by default, since a bool field starts as false unless set.
        /// </summary>
        private bool _advancedMode;
        /// <summary>
        /// Delegate of type dNoParam; calling it while it is still null throws a
        /// NullReferenceException, so it must be assigned before it is invoked.
        /// </summary>
        private dNoParam dRefreshBlock;

        /// <summary>
        /// Standard Dispose(bool) pattern: managed cleanup runs only when disposing is true, that
        /// is, when called through Dispose() rather than from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container can be null when no components were registered, so the check avoids a
            // NullReferenceException.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Detaching the handlers matters because an event publisher holds a delegate that
            // references this control. Without it, _textManager and _device would keep the
            // disposed control reachable and could still invoke its handlers. Removing a handler
            // that is not attached does nothing.
            if (disposing)
            {
                _textManager.OnChanged -= _textManager_OnChanged;
                _device.DeviceLineStateChanged -= _device_DeviceLineStateChanged;
            }
            // The base class gets the same disposing flag and runs after this class's own cleanup,
            // so its resources are released last.
            base.Dispose(disposing);
        }
    }
}
