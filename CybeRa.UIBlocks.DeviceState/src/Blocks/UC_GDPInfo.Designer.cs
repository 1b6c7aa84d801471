namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    partial class UC_GDPInfo
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraGauges.Core.Model.ScaleLabel scaleLabel1 = new DevExpress.XtraGauges.Core.Model.ScaleLabel();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState1 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState2 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState3 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState4 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState5 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState6 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState7 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState8 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState9 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState10 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState11 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState12 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState13 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState14 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState15 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState16 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState17 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState18 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState19 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState20 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleLabel scaleLabel2 = new DevExpress.XtraGauges.Core.Model.ScaleLabel();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState21 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState22 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState23 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState24 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState25 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState26 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState27 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState28 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState29 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState30 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState31 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState32 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState33 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState34 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState35 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState36 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState37 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState38 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState39 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState40 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleLabel scaleLabel3 = new DevExpress.XtraGauges.Core.Model.ScaleLabel();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState41 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState42 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState43 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState44 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState45 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState46 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState47 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState48 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState49 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState50 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState51 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState52 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState53 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState54 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState55 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState56 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState57 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState58 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState59 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState60 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleLabel scaleLabel4 = new DevExpress.XtraGauges.Core.Model.ScaleLabel();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState61 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState62 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState63 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState64 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState65 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState66 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState67 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState68 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState69 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState70 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState71 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState72 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState73 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState74 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState75 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState76 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState77 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState78 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState79 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState80 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleLabel scaleLabel5 = new DevExpress.XtraGauges.Core.Model.ScaleLabel();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState81 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState82 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState83 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState84 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState85 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState86 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState87 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState88 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState89 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState90 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState91 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState92 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState93 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState94 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState95 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState96 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState97 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState98 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState99 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            DevExpress.XtraGauges.Core.Model.ScaleIndicatorState scaleIndicatorState100 = new DevExpress.XtraGauges.Core.Model.ScaleIndicatorState();
            this.linearScaleComponent1 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleComponent();
            this.linearScaleBackgroundLayerComponent1 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent();
            this.linearScaleStateIndicatorComponent1 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent2 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent3 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent4 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent5 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent6 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent7 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent8 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent9 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent10 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.linearScaleBackgroundLayerComponent2 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent();
            this.linearScaleComponent2 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleComponent();
            this.linearScaleStateIndicatorComponent11 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent12 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent13 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent14 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent15 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent16 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent17 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent18 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent19 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent20 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearGauge2 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearGauge();
            this.linearScaleBackgroundLayerComponent4 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent();
            this.linearScaleComponent4 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleComponent();
            this.linearScaleStateIndicatorComponent31 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent32 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent33 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent34 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent35 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent36 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent37 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent38 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent39 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent40 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.linearScaleBackgroundLayerComponent5 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent();
            this.linearScaleComponent5 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleComponent();
            this.linearScaleStateIndicatorComponent41 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent42 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent43 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent44 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent45 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent46 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent47 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent48 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent49 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent50 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.NetworkNameLbl = new DevExpress.XtraEditors.LabelControl();
            this.linearScaleBackgroundLayerComponent6 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent();
            this.linearScaleBackgroundLayerComponent7 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent();
            this.linearGauge3 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearGauge();
            this.linearScaleBackgroundLayerComponent8 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent();
            this.linearScaleComponent6 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleComponent();
            this.linearScaleStateIndicatorComponent51 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent52 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent53 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent54 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent55 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent56 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent57 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent58 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent59 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.linearScaleStateIndicatorComponent60 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.GC_Identificators = new DevExpress.XtraGrid.GridControl();
            this.GV_Components = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GC_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GC_Version = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PB_Photo = new System.Windows.Forms.PictureBox();
            this.screenBut = new DevExpress.XtraEditors.SimpleButton();
            this.detailsBut = new DevExpress.XtraEditors.CheckButton();
            this.DetailsPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.LC_Voltage = new DevExpress.XtraEditors.LabelControl();
            this.LC_Charging = new DevExpress.XtraEditors.LabelControl();
            this.LC_Adapter = new DevExpress.XtraEditors.LabelControl();
            this.LC_ChargingV = new DevExpress.XtraEditors.LabelControl();
            this.LC_AdapterV = new DevExpress.XtraEditors.LabelControl();
            this.LC_VoltageV = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.LC_GPRS = new DevExpress.XtraEditors.LabelControl();
            this.LC_SIMStateV = new DevExpress.XtraEditors.LabelControl();
            this.LC_GSMVersion = new DevExpress.XtraEditors.LabelControl();
            this.LC_SIMState = new DevExpress.XtraEditors.LabelControl();
            this.LC_GSMVersionV = new DevExpress.XtraEditors.LabelControl();
            this.LC_Imei = new DevExpress.XtraEditors.LabelControl();
            this.LC_ImeiV = new DevExpress.XtraEditors.LabelControl();
            this.LC_GPRSV = new DevExpress.XtraEditors.LabelControl();
            this.gsmPB = new DevExpress.XtraEditors.ProgressBarControl();
            this.batteryPB = new DevExpress.XtraEditors.ProgressBarControl();
            this.internetBut = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleComponent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleBackgroundLayerComponent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleBackgroundLayerComponent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleComponent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearGauge2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleBackgroundLayerComponent4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleComponent4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleBackgroundLayerComponent5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleComponent5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleBackgroundLayerComponent6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleBackgroundLayerComponent7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearGauge3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleBackgroundLayerComponent8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleComponent6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Identificators)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GV_Components)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Photo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailsPanelControl)).BeginInit();
            this.DetailsPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gsmPB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.batteryPB.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // linearScaleComponent1
            // 
            this.linearScaleComponent1.AppearanceTickmarkText.TextBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:Black");
            this.linearScaleComponent1.EndPoint = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 225F);
            scaleLabel1.AppearanceText.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            scaleLabel1.FormatString = "{0} {2:P0}";
            scaleLabel1.Name = "Label0";
            scaleLabel1.Position = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 125F);
            scaleLabel1.Size = new System.Drawing.SizeF(100F, 30F);
            scaleLabel1.Text = "";
            scaleLabel1.TextOrientation = DevExpress.XtraGauges.Core.Model.LabelOrientation.BottomToTop;
            this.linearScaleComponent1.Labels.AddRange(new DevExpress.XtraGauges.Core.Model.ILabel[] {
            scaleLabel1});
            this.linearScaleComponent1.MajorTickCount = 2;
            this.linearScaleComponent1.MajorTickmark.FormatString = "{0:F0}";
            this.linearScaleComponent1.MajorTickmark.ShapeOffset = -20F;
            this.linearScaleComponent1.MajorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.Style17;
            this.linearScaleComponent1.MajorTickmark.ShowText = false;
            this.linearScaleComponent1.MajorTickmark.ShowTick = false;
            this.linearScaleComponent1.MajorTickmark.TextOffset = -32F;
            this.linearScaleComponent1.MaxValue = 100F;
            this.linearScaleComponent1.MinorTickCount = 0;
            this.linearScaleComponent1.MinorTickmark.ShapeOffset = -14F;
            this.linearScaleComponent1.MinorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.Style12;
            this.linearScaleComponent1.MinorTickmark.ShowTick = false;
            this.linearScaleComponent1.Name = "scale1";
            this.linearScaleComponent1.StartPoint = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 25F);
            this.linearScaleComponent1.Value = 75F;
            // 
            // linearScaleBackgroundLayerComponent1
            // 
            this.linearScaleBackgroundLayerComponent1.LinearScale = this.linearScaleComponent1;
            this.linearScaleBackgroundLayerComponent1.Name = "bg1";
            this.linearScaleBackgroundLayerComponent1.ScaleEndPos = new DevExpress.XtraGauges.Core.Base.PointF2D(0.5F, 0.1F);
            this.linearScaleBackgroundLayerComponent1.ScaleStartPos = new DevExpress.XtraGauges.Core.Base.PointF2D(0.5F, 0.9F);
            this.linearScaleBackgroundLayerComponent1.ZOrder = 1000;
            // 
            // linearScaleStateIndicatorComponent1
            // 
            this.linearScaleStateIndicatorComponent1.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 225F);
            this.linearScaleStateIndicatorComponent1.IndicatorScale = this.linearScaleComponent1;
            this.linearScaleStateIndicatorComponent1.Name = "Indicator0";
            this.linearScaleStateIndicatorComponent1.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState1.IntervalLength = 100F;
            scaleIndicatorState1.Name = "Colored";
            scaleIndicatorState1.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.HorizontalLeft;
            scaleIndicatorState1.StartValue = 0.01F;
            scaleIndicatorState2.IntervalLength = 0F;
            scaleIndicatorState2.Name = "Empty";
            scaleIndicatorState2.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent1.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState1,
            scaleIndicatorState2});
            this.linearScaleStateIndicatorComponent1.ZOrder = 100;
            // 
            // linearScaleStateIndicatorComponent2
            // 
            this.linearScaleStateIndicatorComponent2.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 202.7778F);
            this.linearScaleStateIndicatorComponent2.IndicatorScale = this.linearScaleComponent1;
            this.linearScaleStateIndicatorComponent2.Name = "Indicator1";
            this.linearScaleStateIndicatorComponent2.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState3.IntervalLength = 90F;
            scaleIndicatorState3.Name = "Colored";
            scaleIndicatorState3.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.HorizontalLeft;
            scaleIndicatorState3.StartValue = 10F;
            scaleIndicatorState4.IntervalLength = 10F;
            scaleIndicatorState4.Name = "Empty";
            scaleIndicatorState4.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent2.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState3,
            scaleIndicatorState4});
            this.linearScaleStateIndicatorComponent2.ZOrder = 99;
            // 
            // linearScaleStateIndicatorComponent3
            // 
            this.linearScaleStateIndicatorComponent3.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 180.5556F);
            this.linearScaleStateIndicatorComponent3.IndicatorScale = this.linearScaleComponent1;
            this.linearScaleStateIndicatorComponent3.Name = "Indicator2";
            this.linearScaleStateIndicatorComponent3.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState5.IntervalLength = 80F;
            scaleIndicatorState5.Name = "Colored";
            scaleIndicatorState5.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.HorizontalLeft;
            scaleIndicatorState5.StartValue = 20F;
            scaleIndicatorState6.IntervalLength = 20F;
            scaleIndicatorState6.Name = "Empty";
            scaleIndicatorState6.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent3.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState5,
            scaleIndicatorState6});
            this.linearScaleStateIndicatorComponent3.ZOrder = 98;
            // 
            // linearScaleStateIndicatorComponent4
            // 
            this.linearScaleStateIndicatorComponent4.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 158.3333F);
            this.linearScaleStateIndicatorComponent4.IndicatorScale = this.linearScaleComponent1;
            this.linearScaleStateIndicatorComponent4.Name = "Indicator3";
            this.linearScaleStateIndicatorComponent4.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState7.IntervalLength = 70F;
            scaleIndicatorState7.Name = "Colored";
            scaleIndicatorState7.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleUpLeft;
            scaleIndicatorState7.StartValue = 30F;
            scaleIndicatorState8.IntervalLength = 30F;
            scaleIndicatorState8.Name = "Empty";
            scaleIndicatorState8.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent4.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState7,
            scaleIndicatorState8});
            this.linearScaleStateIndicatorComponent4.ZOrder = 97;
            // 
            // linearScaleStateIndicatorComponent5
            // 
            this.linearScaleStateIndicatorComponent5.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 136.1111F);
            this.linearScaleStateIndicatorComponent5.IndicatorScale = this.linearScaleComponent1;
            this.linearScaleStateIndicatorComponent5.Name = "Indicator4";
            this.linearScaleStateIndicatorComponent5.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState9.IntervalLength = 60F;
            scaleIndicatorState9.Name = "Colored";
            scaleIndicatorState9.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleUpLeft;
            scaleIndicatorState9.StartValue = 40F;
            scaleIndicatorState10.IntervalLength = 40F;
            scaleIndicatorState10.Name = "Empty";
            scaleIndicatorState10.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent5.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState9,
            scaleIndicatorState10});
            this.linearScaleStateIndicatorComponent5.ZOrder = 96;
            // 
            // linearScaleStateIndicatorComponent6
            // 
            this.linearScaleStateIndicatorComponent6.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 113.8889F);
            this.linearScaleStateIndicatorComponent6.IndicatorScale = this.linearScaleComponent1;
            this.linearScaleStateIndicatorComponent6.Name = "Indicator5";
            this.linearScaleStateIndicatorComponent6.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState11.IntervalLength = 50F;
            scaleIndicatorState11.Name = "Colored";
            scaleIndicatorState11.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleUpLeft;
            scaleIndicatorState11.StartValue = 50F;
            scaleIndicatorState12.IntervalLength = 50F;
            scaleIndicatorState12.Name = "Empty";
            scaleIndicatorState12.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent6.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState11,
            scaleIndicatorState12});
            this.linearScaleStateIndicatorComponent6.ZOrder = 95;
            // 
            // linearScaleStateIndicatorComponent7
            // 
            this.linearScaleStateIndicatorComponent7.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 91.66667F);
            this.linearScaleStateIndicatorComponent7.IndicatorScale = this.linearScaleComponent1;
            this.linearScaleStateIndicatorComponent7.Name = "Indicator6";
            this.linearScaleStateIndicatorComponent7.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState13.IntervalLength = 40F;
            scaleIndicatorState13.Name = "Colored";
            scaleIndicatorState13.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState13.StartValue = 60F;
            scaleIndicatorState14.IntervalLength = 60F;
            scaleIndicatorState14.Name = "Empty";
            scaleIndicatorState14.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent7.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState13,
            scaleIndicatorState14});
            this.linearScaleStateIndicatorComponent7.ZOrder = 94;
            // 
            // linearScaleStateIndicatorComponent8
            // 
            this.linearScaleStateIndicatorComponent8.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 69.44444F);
            this.linearScaleStateIndicatorComponent8.IndicatorScale = this.linearScaleComponent1;
            this.linearScaleStateIndicatorComponent8.Name = "Indicator7";
            this.linearScaleStateIndicatorComponent8.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState15.IntervalLength = 30F;
            scaleIndicatorState15.Name = "Colored";
            scaleIndicatorState15.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState15.StartValue = 70F;
            scaleIndicatorState16.IntervalLength = 70F;
            scaleIndicatorState16.Name = "Empty";
            scaleIndicatorState16.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent8.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState15,
            scaleIndicatorState16});
            this.linearScaleStateIndicatorComponent8.ZOrder = 93;
            // 
            // linearScaleStateIndicatorComponent9
            // 
            this.linearScaleStateIndicatorComponent9.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 47.22222F);
            this.linearScaleStateIndicatorComponent9.IndicatorScale = this.linearScaleComponent1;
            this.linearScaleStateIndicatorComponent9.Name = "Indicator8";
            this.linearScaleStateIndicatorComponent9.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState17.IntervalLength = 20F;
            scaleIndicatorState17.Name = "Colored";
            scaleIndicatorState17.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState17.StartValue = 80F;
            scaleIndicatorState18.IntervalLength = 80F;
            scaleIndicatorState18.Name = "Empty";
            scaleIndicatorState18.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent9.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState17,
            scaleIndicatorState18});
            this.linearScaleStateIndicatorComponent9.ZOrder = 92;
            // 
            // linearScaleStateIndicatorComponent10
            // 
            this.linearScaleStateIndicatorComponent10.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 25F);
            this.linearScaleStateIndicatorComponent10.IndicatorScale = this.linearScaleComponent1;
            this.linearScaleStateIndicatorComponent10.Name = "Indicator9";
            this.linearScaleStateIndicatorComponent10.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState19.IntervalLength = 10F;
            scaleIndicatorState19.Name = "Colored";
            scaleIndicatorState19.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState19.StartValue = 90F;
            scaleIndicatorState20.IntervalLength = 90F;
            scaleIndicatorState20.Name = "Empty";
            scaleIndicatorState20.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent10.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState19,
            scaleIndicatorState20});
            this.linearScaleStateIndicatorComponent10.ZOrder = 91;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl1.Location = new System.Drawing.Point(306, 85);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Battery";
            // 
            // linearScaleBackgroundLayerComponent2
            // 
            this.linearScaleBackgroundLayerComponent2.LinearScale = this.linearScaleComponent2;
            this.linearScaleBackgroundLayerComponent2.Name = "bg1";
            this.linearScaleBackgroundLayerComponent2.ScaleEndPos = new DevExpress.XtraGauges.Core.Base.PointF2D(0.5F, 0.1F);
            this.linearScaleBackgroundLayerComponent2.ScaleStartPos = new DevExpress.XtraGauges.Core.Base.PointF2D(0.5F, 0.9F);
            this.linearScaleBackgroundLayerComponent2.Shader = new DevExpress.XtraGauges.Core.Drawing.OpacityShader("Opacity[0]");
            this.linearScaleBackgroundLayerComponent2.ZOrder = 1000;
            // 
            // linearScaleComponent2
            // 
            this.linearScaleComponent2.AppearanceTickmarkText.TextBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:Blue");
            this.linearScaleComponent2.EndPoint = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 225F);
            scaleLabel2.AppearanceText.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            scaleLabel2.FormatString = "{0} {2:P0}";
            scaleLabel2.Name = "Label0";
            scaleLabel2.Position = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 125F);
            scaleLabel2.Size = new System.Drawing.SizeF(100F, 30F);
            scaleLabel2.Text = "";
            scaleLabel2.TextOrientation = DevExpress.XtraGauges.Core.Model.LabelOrientation.BottomToTop;
            this.linearScaleComponent2.Labels.AddRange(new DevExpress.XtraGauges.Core.Model.ILabel[] {
            scaleLabel2});
            this.linearScaleComponent2.MajorTickCount = 2;
            this.linearScaleComponent2.MajorTickmark.FormatString = "{0:F0}";
            this.linearScaleComponent2.MajorTickmark.ShapeOffset = -20F;
            this.linearScaleComponent2.MajorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.Style17;
            this.linearScaleComponent2.MajorTickmark.ShowText = false;
            this.linearScaleComponent2.MajorTickmark.ShowTick = false;
            this.linearScaleComponent2.MajorTickmark.TextOffset = -32F;
            this.linearScaleComponent2.MaxValue = 100F;
            this.linearScaleComponent2.MinorTickCount = 0;
            this.linearScaleComponent2.MinorTickmark.ShapeOffset = -14F;
            this.linearScaleComponent2.MinorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.Style12;
            this.linearScaleComponent2.MinorTickmark.ShowTick = false;
            this.linearScaleComponent2.Name = "scale1";
            this.linearScaleComponent2.StartPoint = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 25F);
            this.linearScaleComponent2.Value = 75F;
            // 
            // linearScaleStateIndicatorComponent11
            // 
            this.linearScaleStateIndicatorComponent11.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 225F);
            this.linearScaleStateIndicatorComponent11.IndicatorScale = this.linearScaleComponent2;
            this.linearScaleStateIndicatorComponent11.Name = "Indicator0";
            this.linearScaleStateIndicatorComponent11.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState21.IntervalLength = 100F;
            scaleIndicatorState21.Name = "Colored";
            scaleIndicatorState21.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.HorizontalLeft;
            scaleIndicatorState21.StartValue = 0.01F;
            scaleIndicatorState22.IntervalLength = 0F;
            scaleIndicatorState22.Name = "Empty";
            scaleIndicatorState22.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent11.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState21,
            scaleIndicatorState22});
            this.linearScaleStateIndicatorComponent11.ZOrder = 100;
            // 
            // linearScaleStateIndicatorComponent12
            // 
            this.linearScaleStateIndicatorComponent12.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 202.7778F);
            this.linearScaleStateIndicatorComponent12.IndicatorScale = this.linearScaleComponent2;
            this.linearScaleStateIndicatorComponent12.Name = "Indicator1";
            this.linearScaleStateIndicatorComponent12.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState23.IntervalLength = 90F;
            scaleIndicatorState23.Name = "Colored";
            scaleIndicatorState23.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.HorizontalLeft;
            scaleIndicatorState23.StartValue = 10F;
            scaleIndicatorState24.IntervalLength = 10F;
            scaleIndicatorState24.Name = "Empty";
            scaleIndicatorState24.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent12.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState23,
            scaleIndicatorState24});
            this.linearScaleStateIndicatorComponent12.ZOrder = 99;
            // 
            // linearScaleStateIndicatorComponent13
            // 
            this.linearScaleStateIndicatorComponent13.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 180.5556F);
            this.linearScaleStateIndicatorComponent13.IndicatorScale = this.linearScaleComponent2;
            this.linearScaleStateIndicatorComponent13.Name = "Indicator2";
            this.linearScaleStateIndicatorComponent13.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState25.IntervalLength = 80F;
            scaleIndicatorState25.Name = "Colored";
            scaleIndicatorState25.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.HorizontalLeft;
            scaleIndicatorState25.StartValue = 20F;
            scaleIndicatorState26.IntervalLength = 20F;
            scaleIndicatorState26.Name = "Empty";
            scaleIndicatorState26.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent13.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState25,
            scaleIndicatorState26});
            this.linearScaleStateIndicatorComponent13.ZOrder = 98;
            // 
            // linearScaleStateIndicatorComponent14
            // 
            this.linearScaleStateIndicatorComponent14.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 158.3333F);
            this.linearScaleStateIndicatorComponent14.IndicatorScale = this.linearScaleComponent2;
            this.linearScaleStateIndicatorComponent14.Name = "Indicator3";
            this.linearScaleStateIndicatorComponent14.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState27.IntervalLength = 70F;
            scaleIndicatorState27.Name = "Colored";
            scaleIndicatorState27.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleUpLeft;
            scaleIndicatorState27.StartValue = 30F;
            scaleIndicatorState28.IntervalLength = 30F;
            scaleIndicatorState28.Name = "Empty";
            scaleIndicatorState28.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent14.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState27,
            scaleIndicatorState28});
            this.linearScaleStateIndicatorComponent14.ZOrder = 97;
            // 
            // linearScaleStateIndicatorComponent15
            // 
            this.linearScaleStateIndicatorComponent15.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 136.1111F);
            this.linearScaleStateIndicatorComponent15.IndicatorScale = this.linearScaleComponent2;
            this.linearScaleStateIndicatorComponent15.Name = "Indicator4";
            this.linearScaleStateIndicatorComponent15.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState29.IntervalLength = 60F;
            scaleIndicatorState29.Name = "Colored";
            scaleIndicatorState29.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleUpLeft;
            scaleIndicatorState29.StartValue = 40F;
            scaleIndicatorState30.IntervalLength = 40F;
            scaleIndicatorState30.Name = "Empty";
            scaleIndicatorState30.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent15.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState29,
            scaleIndicatorState30});
            this.linearScaleStateIndicatorComponent15.ZOrder = 96;
            // 
            // linearScaleStateIndicatorComponent16
            // 
            this.linearScaleStateIndicatorComponent16.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 113.8889F);
            this.linearScaleStateIndicatorComponent16.IndicatorScale = this.linearScaleComponent2;
            this.linearScaleStateIndicatorComponent16.Name = "Indicator5";
            this.linearScaleStateIndicatorComponent16.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState31.IntervalLength = 50F;
            scaleIndicatorState31.Name = "Colored";
            scaleIndicatorState31.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleUpLeft;
            scaleIndicatorState31.StartValue = 50F;
            scaleIndicatorState32.IntervalLength = 50F;
            scaleIndicatorState32.Name = "Empty";
            scaleIndicatorState32.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent16.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState31,
            scaleIndicatorState32});
            this.linearScaleStateIndicatorComponent16.ZOrder = 95;
            // 
            // linearScaleStateIndicatorComponent17
            // 
            this.linearScaleStateIndicatorComponent17.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 91.66667F);
            this.linearScaleStateIndicatorComponent17.IndicatorScale = this.linearScaleComponent2;
            this.linearScaleStateIndicatorComponent17.Name = "Indicator6";
            this.linearScaleStateIndicatorComponent17.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState33.IntervalLength = 40F;
            scaleIndicatorState33.Name = "Colored";
            scaleIndicatorState33.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState33.StartValue = 60F;
            scaleIndicatorState34.IntervalLength = 60F;
            scaleIndicatorState34.Name = "Empty";
            scaleIndicatorState34.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent17.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState33,
            scaleIndicatorState34});
            this.linearScaleStateIndicatorComponent17.ZOrder = 94;
            // 
            // linearScaleStateIndicatorComponent18
            // 
            this.linearScaleStateIndicatorComponent18.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 69.44444F);
            this.linearScaleStateIndicatorComponent18.IndicatorScale = this.linearScaleComponent2;
            this.linearScaleStateIndicatorComponent18.Name = "Indicator7";
            this.linearScaleStateIndicatorComponent18.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState35.IntervalLength = 30F;
            scaleIndicatorState35.Name = "Colored";
            scaleIndicatorState35.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState35.StartValue = 70F;
            scaleIndicatorState36.IntervalLength = 70F;
            scaleIndicatorState36.Name = "Empty";
            scaleIndicatorState36.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent18.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState35,
            scaleIndicatorState36});
            this.linearScaleStateIndicatorComponent18.ZOrder = 93;
            // 
            // linearScaleStateIndicatorComponent19
            // 
            this.linearScaleStateIndicatorComponent19.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 47.22222F);
            this.linearScaleStateIndicatorComponent19.IndicatorScale = this.linearScaleComponent2;
            this.linearScaleStateIndicatorComponent19.Name = "Indicator8";
            this.linearScaleStateIndicatorComponent19.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState37.IntervalLength = 20F;
            scaleIndicatorState37.Name = "Colored";
            scaleIndicatorState37.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState37.StartValue = 80F;
            scaleIndicatorState38.IntervalLength = 80F;
            scaleIndicatorState38.Name = "Empty";
            scaleIndicatorState38.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent19.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState37,
            scaleIndicatorState38});
            this.linearScaleStateIndicatorComponent19.ZOrder = 92;
            // 
            // linearScaleStateIndicatorComponent20
            // 
            this.linearScaleStateIndicatorComponent20.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 25F);
            this.linearScaleStateIndicatorComponent20.IndicatorScale = this.linearScaleComponent2;
            this.linearScaleStateIndicatorComponent20.Name = "Indicator9";
            this.linearScaleStateIndicatorComponent20.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState39.IntervalLength = 10F;
            scaleIndicatorState39.Name = "Colored";
            scaleIndicatorState39.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState39.StartValue = 90F;
            scaleIndicatorState40.IntervalLength = 90F;
            scaleIndicatorState40.Name = "Empty";
            scaleIndicatorState40.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent20.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState39,
            scaleIndicatorState40});
            this.linearScaleStateIndicatorComponent20.ZOrder = 91;
            // 
            // linearGauge2
            // 
            this.linearGauge2.Bounds = new System.Drawing.Rectangle(6, 6, 100, 100);
            this.linearGauge2.Name = "linearGauge2";
            // 
            // linearScaleBackgroundLayerComponent4
            // 
            this.linearScaleBackgroundLayerComponent4.LinearScale = this.linearScaleComponent4;
            this.linearScaleBackgroundLayerComponent4.Name = "bg1";
            this.linearScaleBackgroundLayerComponent4.ScaleEndPos = new DevExpress.XtraGauges.Core.Base.PointF2D(0.5F, 0.1F);
            this.linearScaleBackgroundLayerComponent4.ScaleStartPos = new DevExpress.XtraGauges.Core.Base.PointF2D(0.5F, 0.9F);
            this.linearScaleBackgroundLayerComponent4.Shader = new DevExpress.XtraGauges.Core.Drawing.OpacityShader("Opacity[0]");
            this.linearScaleBackgroundLayerComponent4.ZOrder = 1000;
            // 
            // linearScaleComponent4
            // 
            this.linearScaleComponent4.AppearanceTickmarkText.TextBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:Black");
            this.linearScaleComponent4.EndPoint = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 225F);
            scaleLabel5.AppearanceText.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            scaleLabel5.FormatString = "{0} {2:P0}";
            scaleLabel5.Name = "Label0";
            scaleLabel5.Position = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 125F);
            scaleLabel5.Size = new System.Drawing.SizeF(100F, 30F);
            scaleLabel5.Text = "";
            scaleLabel5.TextOrientation = DevExpress.XtraGauges.Core.Model.LabelOrientation.LeftToRight;
            this.linearScaleComponent4.Labels.AddRange(new DevExpress.XtraGauges.Core.Model.ILabel[] {
            scaleLabel5});
            this.linearScaleComponent4.MajorTickCount = 2;
            this.linearScaleComponent4.MajorTickmark.FormatString = "{0:F0}";
            this.linearScaleComponent4.MajorTickmark.ShapeOffset = -20F;
            this.linearScaleComponent4.MajorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.Style17;
            this.linearScaleComponent4.MajorTickmark.ShowText = false;
            this.linearScaleComponent4.MajorTickmark.ShowTick = false;
            this.linearScaleComponent4.MajorTickmark.TextOffset = -32F;
            this.linearScaleComponent4.MaxValue = 100F;
            this.linearScaleComponent4.MinorTickCount = 0;
            this.linearScaleComponent4.MinorTickmark.ShapeOffset = -14F;
            this.linearScaleComponent4.MinorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.Style12;
            this.linearScaleComponent4.MinorTickmark.ShowTick = false;
            this.linearScaleComponent4.Name = "scale1";
            this.linearScaleComponent4.Shader = new DevExpress.XtraGauges.Core.Drawing.StyleShader("Colors[Style1:;Style2:]");
            this.linearScaleComponent4.StartPoint = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 25F);
            this.linearScaleComponent4.Value = 75F;
            // 
            // linearScaleStateIndicatorComponent31
            // 
            this.linearScaleStateIndicatorComponent31.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 225F);
            this.linearScaleStateIndicatorComponent31.IndicatorScale = this.linearScaleComponent4;
            this.linearScaleStateIndicatorComponent31.Name = "Indicator0";
            this.linearScaleStateIndicatorComponent31.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState81.IntervalLength = 100F;
            scaleIndicatorState81.Name = "Colored";
            scaleIndicatorState81.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.HorizontalLeft;
            scaleIndicatorState81.StartValue = 0.01F;
            scaleIndicatorState82.IntervalLength = 0F;
            scaleIndicatorState82.Name = "Empty";
            scaleIndicatorState82.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent31.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState81,
            scaleIndicatorState82});
            this.linearScaleStateIndicatorComponent31.ZOrder = 100;
            // 
            // linearScaleStateIndicatorComponent32
            // 
            this.linearScaleStateIndicatorComponent32.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 202.7778F);
            this.linearScaleStateIndicatorComponent32.IndicatorScale = this.linearScaleComponent4;
            this.linearScaleStateIndicatorComponent32.Name = "Indicator1";
            this.linearScaleStateIndicatorComponent32.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState83.IntervalLength = 90F;
            scaleIndicatorState83.Name = "Colored";
            scaleIndicatorState83.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.HorizontalLeft;
            scaleIndicatorState83.StartValue = 10F;
            scaleIndicatorState84.IntervalLength = 10F;
            scaleIndicatorState84.Name = "Empty";
            scaleIndicatorState84.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent32.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState83,
            scaleIndicatorState84});
            this.linearScaleStateIndicatorComponent32.ZOrder = 99;
            // 
            // linearScaleStateIndicatorComponent33
            // 
            this.linearScaleStateIndicatorComponent33.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 180.5556F);
            this.linearScaleStateIndicatorComponent33.IndicatorScale = this.linearScaleComponent4;
            this.linearScaleStateIndicatorComponent33.Name = "Indicator2";
            this.linearScaleStateIndicatorComponent33.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState85.IntervalLength = 80F;
            scaleIndicatorState85.Name = "Colored";
            scaleIndicatorState85.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.HorizontalLeft;
            scaleIndicatorState85.StartValue = 20F;
            scaleIndicatorState86.IntervalLength = 20F;
            scaleIndicatorState86.Name = "Empty";
            scaleIndicatorState86.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent33.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState85,
            scaleIndicatorState86});
            this.linearScaleStateIndicatorComponent33.ZOrder = 98;
            // 
            // linearScaleStateIndicatorComponent34
            // 
            this.linearScaleStateIndicatorComponent34.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 158.3333F);
            this.linearScaleStateIndicatorComponent34.IndicatorScale = this.linearScaleComponent4;
            this.linearScaleStateIndicatorComponent34.Name = "Indicator3";
            this.linearScaleStateIndicatorComponent34.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState87.IntervalLength = 70F;
            scaleIndicatorState87.Name = "Colored";
            scaleIndicatorState87.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleUpLeft;
            scaleIndicatorState87.StartValue = 30F;
            scaleIndicatorState88.IntervalLength = 30F;
            scaleIndicatorState88.Name = "Empty";
            scaleIndicatorState88.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent34.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState87,
            scaleIndicatorState88});
            this.linearScaleStateIndicatorComponent34.ZOrder = 97;
            // 
            // linearScaleStateIndicatorComponent35
            // 
            this.linearScaleStateIndicatorComponent35.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 136.1111F);
            this.linearScaleStateIndicatorComponent35.IndicatorScale = this.linearScaleComponent4;
            this.linearScaleStateIndicatorComponent35.Name = "Indicator4";
            this.linearScaleStateIndicatorComponent35.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState89.IntervalLength = 60F;
            scaleIndicatorState89.Name = "Colored";
            scaleIndicatorState89.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleUpLeft;
            scaleIndicatorState89.StartValue = 40F;
            scaleIndicatorState90.IntervalLength = 40F;
            scaleIndicatorState90.Name = "Empty";
            scaleIndicatorState90.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent35.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState89,
            scaleIndicatorState90});
            this.linearScaleStateIndicatorComponent35.ZOrder = 96;
            // 
            // linearScaleStateIndicatorComponent36
            // 
            this.linearScaleStateIndicatorComponent36.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 113.8889F);
            this.linearScaleStateIndicatorComponent36.IndicatorScale = this.linearScaleComponent4;
            this.linearScaleStateIndicatorComponent36.Name = "Indicator5";
            this.linearScaleStateIndicatorComponent36.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState91.IntervalLength = 50F;
            scaleIndicatorState91.Name = "Colored";
            scaleIndicatorState91.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleUpLeft;
            scaleIndicatorState91.StartValue = 50F;
            scaleIndicatorState92.IntervalLength = 50F;
            scaleIndicatorState92.Name = "Empty";
            scaleIndicatorState92.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent36.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState91,
            scaleIndicatorState92});
            this.linearScaleStateIndicatorComponent36.ZOrder = 95;
            // 
            // linearScaleStateIndicatorComponent37
            // 
            this.linearScaleStateIndicatorComponent37.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 91.66667F);
            this.linearScaleStateIndicatorComponent37.IndicatorScale = this.linearScaleComponent4;
            this.linearScaleStateIndicatorComponent37.Name = "Indicator6";
            this.linearScaleStateIndicatorComponent37.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState93.IntervalLength = 40F;
            scaleIndicatorState93.Name = "Colored";
            scaleIndicatorState93.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState93.StartValue = 60F;
            scaleIndicatorState94.IntervalLength = 60F;
            scaleIndicatorState94.Name = "Empty";
            scaleIndicatorState94.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent37.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState93,
            scaleIndicatorState94});
            this.linearScaleStateIndicatorComponent37.ZOrder = 94;
            // 
            // linearScaleStateIndicatorComponent38
            // 
            this.linearScaleStateIndicatorComponent38.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 69.44444F);
            this.linearScaleStateIndicatorComponent38.IndicatorScale = this.linearScaleComponent4;
            this.linearScaleStateIndicatorComponent38.Name = "Indicator7";
            this.linearScaleStateIndicatorComponent38.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState95.IntervalLength = 30F;
            scaleIndicatorState95.Name = "Colored";
            scaleIndicatorState95.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState95.StartValue = 70F;
            scaleIndicatorState96.IntervalLength = 70F;
            scaleIndicatorState96.Name = "Empty";
            scaleIndicatorState96.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent38.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState95,
            scaleIndicatorState96});
            this.linearScaleStateIndicatorComponent38.ZOrder = 93;
            // 
            // linearScaleStateIndicatorComponent39
            // 
            this.linearScaleStateIndicatorComponent39.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 47.22222F);
            this.linearScaleStateIndicatorComponent39.IndicatorScale = this.linearScaleComponent4;
            this.linearScaleStateIndicatorComponent39.Name = "Indicator8";
            this.linearScaleStateIndicatorComponent39.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState97.IntervalLength = 20F;
            scaleIndicatorState97.Name = "Colored";
            scaleIndicatorState97.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState97.StartValue = 80F;
            scaleIndicatorState98.IntervalLength = 80F;
            scaleIndicatorState98.Name = "Empty";
            scaleIndicatorState98.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent39.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState97,
            scaleIndicatorState98});
            this.linearScaleStateIndicatorComponent39.ZOrder = 92;
            // 
            // linearScaleStateIndicatorComponent40
            // 
            this.linearScaleStateIndicatorComponent40.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 25F);
            this.linearScaleStateIndicatorComponent40.IndicatorScale = this.linearScaleComponent4;
            this.linearScaleStateIndicatorComponent40.Name = "Indicator9";
            this.linearScaleStateIndicatorComponent40.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState99.IntervalLength = 10F;
            scaleIndicatorState99.Name = "Colored";
            scaleIndicatorState99.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState99.StartValue = 90F;
            scaleIndicatorState100.IntervalLength = 90F;
            scaleIndicatorState100.Name = "Empty";
            scaleIndicatorState100.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent40.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState99,
            scaleIndicatorState100});
            this.linearScaleStateIndicatorComponent40.ZOrder = 91;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl2.Location = new System.Drawing.Point(80, 85);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(77, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "GSM Signal level";
            // 
            // linearScaleBackgroundLayerComponent5
            // 
            this.linearScaleBackgroundLayerComponent5.LinearScale = this.linearScaleComponent5;
            this.linearScaleBackgroundLayerComponent5.Name = "bg1";
            this.linearScaleBackgroundLayerComponent5.ScaleEndPos = new DevExpress.XtraGauges.Core.Base.PointF2D(0.5F, 0.1F);
            this.linearScaleBackgroundLayerComponent5.ScaleStartPos = new DevExpress.XtraGauges.Core.Base.PointF2D(0.5F, 0.9F);
            this.linearScaleBackgroundLayerComponent5.Shader = new DevExpress.XtraGauges.Core.Drawing.OpacityShader("Opacity[0]");
            this.linearScaleBackgroundLayerComponent5.ZOrder = 1000;
            // 
            // linearScaleComponent5
            // 
            this.linearScaleComponent5.AppearanceTickmarkText.TextBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:Black");
            this.linearScaleComponent5.EndPoint = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 225F);
            scaleLabel3.AppearanceText.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            scaleLabel3.FormatString = "{0} {2:P0}";
            scaleLabel3.Name = "Label0";
            scaleLabel3.Position = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 125F);
            scaleLabel3.Size = new System.Drawing.SizeF(100F, 30F);
            scaleLabel3.Text = "";
            scaleLabel3.TextOrientation = DevExpress.XtraGauges.Core.Model.LabelOrientation.LeftToRight;
            this.linearScaleComponent5.Labels.AddRange(new DevExpress.XtraGauges.Core.Model.ILabel[] {
            scaleLabel3});
            this.linearScaleComponent5.MajorTickCount = 2;
            this.linearScaleComponent5.MajorTickmark.FormatString = "{0:F0}";
            this.linearScaleComponent5.MajorTickmark.ShapeOffset = -20F;
            this.linearScaleComponent5.MajorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.Style17;
            this.linearScaleComponent5.MajorTickmark.ShowText = false;
            this.linearScaleComponent5.MajorTickmark.ShowTick = false;
            this.linearScaleComponent5.MajorTickmark.TextOffset = -32F;
            this.linearScaleComponent5.MaxValue = 100F;
            this.linearScaleComponent5.MinorTickCount = 0;
            this.linearScaleComponent5.MinorTickmark.ShapeOffset = -14F;
            this.linearScaleComponent5.MinorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.Style12;
            this.linearScaleComponent5.MinorTickmark.ShowTick = false;
            this.linearScaleComponent5.Name = "scale1";
            this.linearScaleComponent5.Shader = new DevExpress.XtraGauges.Core.Drawing.StyleShader("Colors[Style1:;Style2:]");
            this.linearScaleComponent5.StartPoint = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 25F);
            this.linearScaleComponent5.Value = 75F;
            // 
            // linearScaleStateIndicatorComponent41
            // 
            this.linearScaleStateIndicatorComponent41.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 225F);
            this.linearScaleStateIndicatorComponent41.IndicatorScale = this.linearScaleComponent5;
            this.linearScaleStateIndicatorComponent41.Name = "Indicator0";
            this.linearScaleStateIndicatorComponent41.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState41.IntervalLength = 100F;
            scaleIndicatorState41.Name = "Colored";
            scaleIndicatorState41.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.HorizontalLeft;
            scaleIndicatorState41.StartValue = 0.01F;
            scaleIndicatorState42.IntervalLength = 0F;
            scaleIndicatorState42.Name = "Empty";
            scaleIndicatorState42.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent41.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState41,
            scaleIndicatorState42});
            this.linearScaleStateIndicatorComponent41.ZOrder = 100;
            // 
            // linearScaleStateIndicatorComponent42
            // 
            this.linearScaleStateIndicatorComponent42.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 202.7778F);
            this.linearScaleStateIndicatorComponent42.IndicatorScale = this.linearScaleComponent5;
            this.linearScaleStateIndicatorComponent42.Name = "Indicator1";
            this.linearScaleStateIndicatorComponent42.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState43.IntervalLength = 90F;
            scaleIndicatorState43.Name = "Colored";
            scaleIndicatorState43.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.HorizontalLeft;
            scaleIndicatorState43.StartValue = 10F;
            scaleIndicatorState44.IntervalLength = 10F;
            scaleIndicatorState44.Name = "Empty";
            scaleIndicatorState44.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent42.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState43,
            scaleIndicatorState44});
            this.linearScaleStateIndicatorComponent42.ZOrder = 99;
            // 
            // linearScaleStateIndicatorComponent43
            // 
            this.linearScaleStateIndicatorComponent43.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 180.5556F);
            this.linearScaleStateIndicatorComponent43.IndicatorScale = this.linearScaleComponent5;
            this.linearScaleStateIndicatorComponent43.Name = "Indicator2";
            this.linearScaleStateIndicatorComponent43.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState45.IntervalLength = 80F;
            scaleIndicatorState45.Name = "Colored";
            scaleIndicatorState45.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.HorizontalLeft;
            scaleIndicatorState45.StartValue = 20F;
            scaleIndicatorState46.IntervalLength = 20F;
            scaleIndicatorState46.Name = "Empty";
            scaleIndicatorState46.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent43.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState45,
            scaleIndicatorState46});
            this.linearScaleStateIndicatorComponent43.ZOrder = 98;
            // 
            // linearScaleStateIndicatorComponent44
            // 
            this.linearScaleStateIndicatorComponent44.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 158.3333F);
            this.linearScaleStateIndicatorComponent44.IndicatorScale = this.linearScaleComponent5;
            this.linearScaleStateIndicatorComponent44.Name = "Indicator3";
            this.linearScaleStateIndicatorComponent44.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState47.IntervalLength = 70F;
            scaleIndicatorState47.Name = "Colored";
            scaleIndicatorState47.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleUpLeft;
            scaleIndicatorState47.StartValue = 30F;
            scaleIndicatorState48.IntervalLength = 30F;
            scaleIndicatorState48.Name = "Empty";
            scaleIndicatorState48.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent44.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState47,
            scaleIndicatorState48});
            this.linearScaleStateIndicatorComponent44.ZOrder = 97;
            // 
            // linearScaleStateIndicatorComponent45
            // 
            this.linearScaleStateIndicatorComponent45.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 136.1111F);
            this.linearScaleStateIndicatorComponent45.IndicatorScale = this.linearScaleComponent5;
            this.linearScaleStateIndicatorComponent45.Name = "Indicator4";
            this.linearScaleStateIndicatorComponent45.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState49.IntervalLength = 60F;
            scaleIndicatorState49.Name = "Colored";
            scaleIndicatorState49.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleUpLeft;
            scaleIndicatorState49.StartValue = 40F;
            scaleIndicatorState50.IntervalLength = 40F;
            scaleIndicatorState50.Name = "Empty";
            scaleIndicatorState50.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent45.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState49,
            scaleIndicatorState50});
            this.linearScaleStateIndicatorComponent45.ZOrder = 96;
            // 
            // linearScaleStateIndicatorComponent46
            // 
            this.linearScaleStateIndicatorComponent46.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 113.8889F);
            this.linearScaleStateIndicatorComponent46.IndicatorScale = this.linearScaleComponent5;
            this.linearScaleStateIndicatorComponent46.Name = "Indicator5";
            this.linearScaleStateIndicatorComponent46.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState51.IntervalLength = 50F;
            scaleIndicatorState51.Name = "Colored";
            scaleIndicatorState51.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleUpLeft;
            scaleIndicatorState51.StartValue = 50F;
            scaleIndicatorState52.IntervalLength = 50F;
            scaleIndicatorState52.Name = "Empty";
            scaleIndicatorState52.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent46.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState51,
            scaleIndicatorState52});
            this.linearScaleStateIndicatorComponent46.ZOrder = 95;
            // 
            // linearScaleStateIndicatorComponent47
            // 
            this.linearScaleStateIndicatorComponent47.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 91.66667F);
            this.linearScaleStateIndicatorComponent47.IndicatorScale = this.linearScaleComponent5;
            this.linearScaleStateIndicatorComponent47.Name = "Indicator6";
            this.linearScaleStateIndicatorComponent47.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState53.IntervalLength = 40F;
            scaleIndicatorState53.Name = "Colored";
            scaleIndicatorState53.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState53.StartValue = 60F;
            scaleIndicatorState54.IntervalLength = 60F;
            scaleIndicatorState54.Name = "Empty";
            scaleIndicatorState54.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent47.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState53,
            scaleIndicatorState54});
            this.linearScaleStateIndicatorComponent47.ZOrder = 94;
            // 
            // linearScaleStateIndicatorComponent48
            // 
            this.linearScaleStateIndicatorComponent48.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 69.44444F);
            this.linearScaleStateIndicatorComponent48.IndicatorScale = this.linearScaleComponent5;
            this.linearScaleStateIndicatorComponent48.Name = "Indicator7";
            this.linearScaleStateIndicatorComponent48.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState55.IntervalLength = 30F;
            scaleIndicatorState55.Name = "Colored";
            scaleIndicatorState55.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState55.StartValue = 70F;
            scaleIndicatorState56.IntervalLength = 70F;
            scaleIndicatorState56.Name = "Empty";
            scaleIndicatorState56.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent48.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState55,
            scaleIndicatorState56});
            this.linearScaleStateIndicatorComponent48.ZOrder = 93;
            // 
            // linearScaleStateIndicatorComponent49
            // 
            this.linearScaleStateIndicatorComponent49.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 47.22222F);
            this.linearScaleStateIndicatorComponent49.IndicatorScale = this.linearScaleComponent5;
            this.linearScaleStateIndicatorComponent49.Name = "Indicator8";
            this.linearScaleStateIndicatorComponent49.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState57.IntervalLength = 20F;
            scaleIndicatorState57.Name = "Colored";
            scaleIndicatorState57.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState57.StartValue = 80F;
            scaleIndicatorState58.IntervalLength = 80F;
            scaleIndicatorState58.Name = "Empty";
            scaleIndicatorState58.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent49.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState57,
            scaleIndicatorState58});
            this.linearScaleStateIndicatorComponent49.ZOrder = 92;
            // 
            // linearScaleStateIndicatorComponent50
            // 
            this.linearScaleStateIndicatorComponent50.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 25F);
            this.linearScaleStateIndicatorComponent50.IndicatorScale = this.linearScaleComponent5;
            this.linearScaleStateIndicatorComponent50.Name = "Indicator9";
            this.linearScaleStateIndicatorComponent50.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState59.IntervalLength = 10F;
            scaleIndicatorState59.Name = "Colored";
            scaleIndicatorState59.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState59.StartValue = 90F;
            scaleIndicatorState60.IntervalLength = 90F;
            scaleIndicatorState60.Name = "Empty";
            scaleIndicatorState60.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent50.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState59,
            scaleIndicatorState60});
            this.linearScaleStateIndicatorComponent50.ZOrder = 91;
            // 
            // NetworkNameLbl
            // 
            this.NetworkNameLbl.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.NetworkNameLbl.Location = new System.Drawing.Point(160, 27);
            this.NetworkNameLbl.Name = "NetworkNameLbl";
            this.NetworkNameLbl.Size = new System.Drawing.Size(148, 25);
            this.NetworkNameLbl.TabIndex = 5;
            this.NetworkNameLbl.Text = "GSM Operator";
            // 
            // linearScaleBackgroundLayerComponent6
            // 
            this.linearScaleBackgroundLayerComponent6.Name = "bg1";
            this.linearScaleBackgroundLayerComponent6.ScaleEndPos = new DevExpress.XtraGauges.Core.Base.PointF2D(0.5F, 0.1F);
            this.linearScaleBackgroundLayerComponent6.ScaleStartPos = new DevExpress.XtraGauges.Core.Base.PointF2D(0.5F, 0.9F);
            this.linearScaleBackgroundLayerComponent6.Shader = new DevExpress.XtraGauges.Core.Drawing.OpacityShader("Opacity[0]");
            this.linearScaleBackgroundLayerComponent6.ZOrder = 1000;
            // 
            // linearScaleBackgroundLayerComponent7
            // 
            this.linearScaleBackgroundLayerComponent7.Name = "bg1";
            this.linearScaleBackgroundLayerComponent7.ScaleEndPos = new DevExpress.XtraGauges.Core.Base.PointF2D(0.5F, 0.1F);
            this.linearScaleBackgroundLayerComponent7.ScaleStartPos = new DevExpress.XtraGauges.Core.Base.PointF2D(0.5F, 0.9F);
            this.linearScaleBackgroundLayerComponent7.Shader = new DevExpress.XtraGauges.Core.Drawing.OpacityShader("Opacity[0]");
            this.linearScaleBackgroundLayerComponent7.ZOrder = 1000;
            // 
            // linearGauge3
            // 
            this.linearGauge3.BackgroundLayers.AddRange(new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent[] {
            this.linearScaleBackgroundLayerComponent8});
            this.linearGauge3.Bounds = new System.Drawing.Rectangle(1, 1, 100, 53);
            this.linearGauge3.Indicators.AddRange(new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleStateIndicatorComponent[] {
            this.linearScaleStateIndicatorComponent51,
            this.linearScaleStateIndicatorComponent52,
            this.linearScaleStateIndicatorComponent53,
            this.linearScaleStateIndicatorComponent54,
            this.linearScaleStateIndicatorComponent55,
            this.linearScaleStateIndicatorComponent56,
            this.linearScaleStateIndicatorComponent57,
            this.linearScaleStateIndicatorComponent58,
            this.linearScaleStateIndicatorComponent59,
            this.linearScaleStateIndicatorComponent60});
            this.linearGauge3.Name = "linearGauge3";
            this.linearGauge3.Orientation = DevExpress.XtraGauges.Core.Model.ScaleOrientation.Horizontal;
            this.linearGauge3.Scales.AddRange(new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleComponent[] {
            this.linearScaleComponent6});
            // 
            // linearScaleBackgroundLayerComponent8
            // 
            this.linearScaleBackgroundLayerComponent8.LinearScale = this.linearScaleComponent6;
            this.linearScaleBackgroundLayerComponent8.Name = "bg1";
            this.linearScaleBackgroundLayerComponent8.ScaleEndPos = new DevExpress.XtraGauges.Core.Base.PointF2D(0.5F, 0.1F);
            this.linearScaleBackgroundLayerComponent8.ScaleStartPos = new DevExpress.XtraGauges.Core.Base.PointF2D(0.5F, 0.9F);
            this.linearScaleBackgroundLayerComponent8.Shader = new DevExpress.XtraGauges.Core.Drawing.OpacityShader("Opacity[0]");
            this.linearScaleBackgroundLayerComponent8.ZOrder = 1000;
            // 
            // linearScaleComponent6
            // 
            this.linearScaleComponent6.AppearanceTickmarkText.TextBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:Black");
            this.linearScaleComponent6.EndPoint = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 225F);
            scaleLabel4.AppearanceText.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            scaleLabel4.FormatString = "{0} {2:P0}";
            scaleLabel4.Name = "Label0";
            scaleLabel4.Position = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 125F);
            scaleLabel4.Size = new System.Drawing.SizeF(100F, 30F);
            scaleLabel4.Text = "";
            scaleLabel4.TextOrientation = DevExpress.XtraGauges.Core.Model.LabelOrientation.LeftToRight;
            this.linearScaleComponent6.Labels.AddRange(new DevExpress.XtraGauges.Core.Model.ILabel[] {
            scaleLabel4});
            this.linearScaleComponent6.MajorTickCount = 2;
            this.linearScaleComponent6.MajorTickmark.FormatString = "{0:F0}";
            this.linearScaleComponent6.MajorTickmark.ShapeOffset = -20F;
            this.linearScaleComponent6.MajorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.Style17;
            this.linearScaleComponent6.MajorTickmark.ShowText = false;
            this.linearScaleComponent6.MajorTickmark.ShowTick = false;
            this.linearScaleComponent6.MajorTickmark.TextOffset = -32F;
            this.linearScaleComponent6.MaxValue = 100F;
            this.linearScaleComponent6.MinorTickCount = 0;
            this.linearScaleComponent6.MinorTickmark.ShapeOffset = -14F;
            this.linearScaleComponent6.MinorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.Style12;
            this.linearScaleComponent6.MinorTickmark.ShowTick = false;
            this.linearScaleComponent6.Name = "scale1";
            this.linearScaleComponent6.Shader = new DevExpress.XtraGauges.Core.Drawing.StyleShader("Colors[Style1:;Style2:]");
            this.linearScaleComponent6.StartPoint = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 25F);
            this.linearScaleComponent6.Value = 75F;
            // 
            // linearScaleStateIndicatorComponent51
            // 
            this.linearScaleStateIndicatorComponent51.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 225F);
            this.linearScaleStateIndicatorComponent51.IndicatorScale = this.linearScaleComponent6;
            this.linearScaleStateIndicatorComponent51.Name = "Indicator0";
            this.linearScaleStateIndicatorComponent51.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState61.IntervalLength = 100F;
            scaleIndicatorState61.Name = "Colored";
            scaleIndicatorState61.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.HorizontalLeft;
            scaleIndicatorState61.StartValue = 0.01F;
            scaleIndicatorState62.IntervalLength = 0F;
            scaleIndicatorState62.Name = "Empty";
            scaleIndicatorState62.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent51.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState61,
            scaleIndicatorState62});
            this.linearScaleStateIndicatorComponent51.ZOrder = 100;
            // 
            // linearScaleStateIndicatorComponent52
            // 
            this.linearScaleStateIndicatorComponent52.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 202.7778F);
            this.linearScaleStateIndicatorComponent52.IndicatorScale = this.linearScaleComponent6;
            this.linearScaleStateIndicatorComponent52.Name = "Indicator1";
            this.linearScaleStateIndicatorComponent52.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState63.IntervalLength = 90F;
            scaleIndicatorState63.Name = "Colored";
            scaleIndicatorState63.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.HorizontalLeft;
            scaleIndicatorState63.StartValue = 10F;
            scaleIndicatorState64.IntervalLength = 10F;
            scaleIndicatorState64.Name = "Empty";
            scaleIndicatorState64.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent52.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState63,
            scaleIndicatorState64});
            this.linearScaleStateIndicatorComponent52.ZOrder = 99;
            // 
            // linearScaleStateIndicatorComponent53
            // 
            this.linearScaleStateIndicatorComponent53.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 180.5556F);
            this.linearScaleStateIndicatorComponent53.IndicatorScale = this.linearScaleComponent6;
            this.linearScaleStateIndicatorComponent53.Name = "Indicator2";
            this.linearScaleStateIndicatorComponent53.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState65.IntervalLength = 80F;
            scaleIndicatorState65.Name = "Colored";
            scaleIndicatorState65.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.HorizontalLeft;
            scaleIndicatorState65.StartValue = 20F;
            scaleIndicatorState66.IntervalLength = 20F;
            scaleIndicatorState66.Name = "Empty";
            scaleIndicatorState66.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent53.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState65,
            scaleIndicatorState66});
            this.linearScaleStateIndicatorComponent53.ZOrder = 98;
            // 
            // linearScaleStateIndicatorComponent54
            // 
            this.linearScaleStateIndicatorComponent54.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 158.3333F);
            this.linearScaleStateIndicatorComponent54.IndicatorScale = this.linearScaleComponent6;
            this.linearScaleStateIndicatorComponent54.Name = "Indicator3";
            this.linearScaleStateIndicatorComponent54.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState67.IntervalLength = 70F;
            scaleIndicatorState67.Name = "Colored";
            scaleIndicatorState67.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleUpLeft;
            scaleIndicatorState67.StartValue = 30F;
            scaleIndicatorState68.IntervalLength = 30F;
            scaleIndicatorState68.Name = "Empty";
            scaleIndicatorState68.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent54.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState67,
            scaleIndicatorState68});
            this.linearScaleStateIndicatorComponent54.ZOrder = 97;
            // 
            // linearScaleStateIndicatorComponent55
            // 
            this.linearScaleStateIndicatorComponent55.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 136.1111F);
            this.linearScaleStateIndicatorComponent55.IndicatorScale = this.linearScaleComponent6;
            this.linearScaleStateIndicatorComponent55.Name = "Indicator4";
            this.linearScaleStateIndicatorComponent55.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState69.IntervalLength = 60F;
            scaleIndicatorState69.Name = "Colored";
            scaleIndicatorState69.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleUpLeft;
            scaleIndicatorState69.StartValue = 40F;
            scaleIndicatorState70.IntervalLength = 40F;
            scaleIndicatorState70.Name = "Empty";
            scaleIndicatorState70.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent55.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState69,
            scaleIndicatorState70});
            this.linearScaleStateIndicatorComponent55.ZOrder = 96;
            // 
            // linearScaleStateIndicatorComponent56
            // 
            this.linearScaleStateIndicatorComponent56.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 113.8889F);
            this.linearScaleStateIndicatorComponent56.IndicatorScale = this.linearScaleComponent6;
            this.linearScaleStateIndicatorComponent56.Name = "Indicator5";
            this.linearScaleStateIndicatorComponent56.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState71.IntervalLength = 50F;
            scaleIndicatorState71.Name = "Colored";
            scaleIndicatorState71.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleUpLeft;
            scaleIndicatorState71.StartValue = 50F;
            scaleIndicatorState72.IntervalLength = 50F;
            scaleIndicatorState72.Name = "Empty";
            scaleIndicatorState72.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent56.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState71,
            scaleIndicatorState72});
            this.linearScaleStateIndicatorComponent56.ZOrder = 95;
            // 
            // linearScaleStateIndicatorComponent57
            // 
            this.linearScaleStateIndicatorComponent57.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 91.66667F);
            this.linearScaleStateIndicatorComponent57.IndicatorScale = this.linearScaleComponent6;
            this.linearScaleStateIndicatorComponent57.Name = "Indicator6";
            this.linearScaleStateIndicatorComponent57.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState73.IntervalLength = 40F;
            scaleIndicatorState73.Name = "Colored";
            scaleIndicatorState73.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState73.StartValue = 60F;
            scaleIndicatorState74.IntervalLength = 60F;
            scaleIndicatorState74.Name = "Empty";
            scaleIndicatorState74.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent57.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState73,
            scaleIndicatorState74});
            this.linearScaleStateIndicatorComponent57.ZOrder = 94;
            // 
            // linearScaleStateIndicatorComponent58
            // 
            this.linearScaleStateIndicatorComponent58.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 69.44444F);
            this.linearScaleStateIndicatorComponent58.IndicatorScale = this.linearScaleComponent6;
            this.linearScaleStateIndicatorComponent58.Name = "Indicator7";
            this.linearScaleStateIndicatorComponent58.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState75.IntervalLength = 30F;
            scaleIndicatorState75.Name = "Colored";
            scaleIndicatorState75.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState75.StartValue = 70F;
            scaleIndicatorState76.IntervalLength = 70F;
            scaleIndicatorState76.Name = "Empty";
            scaleIndicatorState76.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent58.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState75,
            scaleIndicatorState76});
            this.linearScaleStateIndicatorComponent58.ZOrder = 93;
            // 
            // linearScaleStateIndicatorComponent59
            // 
            this.linearScaleStateIndicatorComponent59.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 47.22222F);
            this.linearScaleStateIndicatorComponent59.IndicatorScale = this.linearScaleComponent6;
            this.linearScaleStateIndicatorComponent59.Name = "Indicator8";
            this.linearScaleStateIndicatorComponent59.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState77.IntervalLength = 20F;
            scaleIndicatorState77.Name = "Colored";
            scaleIndicatorState77.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState77.StartValue = 80F;
            scaleIndicatorState78.IntervalLength = 80F;
            scaleIndicatorState78.Name = "Empty";
            scaleIndicatorState78.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent59.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState77,
            scaleIndicatorState78});
            this.linearScaleStateIndicatorComponent59.ZOrder = 92;
            // 
            // linearScaleStateIndicatorComponent60
            // 
            this.linearScaleStateIndicatorComponent60.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(62.5F, 25F);
            this.linearScaleStateIndicatorComponent60.IndicatorScale = this.linearScaleComponent6;
            this.linearScaleStateIndicatorComponent60.Name = "Indicator9";
            this.linearScaleStateIndicatorComponent60.Size = new System.Drawing.SizeF(58.5702F, 18.94918F);
            scaleIndicatorState79.IntervalLength = 10F;
            scaleIndicatorState79.Name = "Colored";
            scaleIndicatorState79.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.TriangleDownLeft;
            scaleIndicatorState79.StartValue = 90F;
            scaleIndicatorState80.IntervalLength = 90F;
            scaleIndicatorState80.Name = "Empty";
            scaleIndicatorState80.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.RectangleLeft;
            this.linearScaleStateIndicatorComponent60.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            scaleIndicatorState79,
            scaleIndicatorState80});
            this.linearScaleStateIndicatorComponent60.ZOrder = 91;
            // 
            // trackBar1
            // 
            this.trackBar1.Enabled = false;
            this.trackBar1.Location = new System.Drawing.Point(348, 12);
            this.trackBar1.Maximum = 100;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(130, 45);
            this.trackBar1.TabIndex = 8;
            this.trackBar1.TickFrequency = 10;
            this.trackBar1.Visible = false;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // GC_Identificators
            // 
            this.GC_Identificators.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GC_Identificators.Location = new System.Drawing.Point(3, 3);
            this.GC_Identificators.MainView = this.GV_Components;
            this.GC_Identificators.MinimumSize = new System.Drawing.Size(250, 50);
            this.GC_Identificators.Name = "GC_Identificators";
            this.GC_Identificators.Size = new System.Drawing.Size(273, 195);
            this.GC_Identificators.TabIndex = 29;
            this.GC_Identificators.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GV_Components});
            this.GC_Identificators.Visible = false;
            // 
            // GV_Components
            // 
            this.GV_Components.ActiveFilterEnabled = false;
            this.GV_Components.Appearance.Empty.Options.UseImage = true;
            this.GV_Components.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.GV_Components.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GC_Name,
            this.GC_Version});
            this.GV_Components.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.GV_Components.GridControl = this.GC_Identificators;
            this.GV_Components.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.GV_Components.Name = "GV_Components";
            this.GV_Components.OptionsBehavior.Editable = false;
            this.GV_Components.OptionsCustomization.AllowColumnMoving = false;
            this.GV_Components.OptionsCustomization.AllowColumnResizing = false;
            this.GV_Components.OptionsDetail.AllowZoomDetail = false;
            this.GV_Components.OptionsDetail.EnableMasterViewMode = false;
            this.GV_Components.OptionsDetail.ShowDetailTabs = false;
            this.GV_Components.OptionsDetail.SmartDetailExpand = false;
            this.GV_Components.OptionsFilter.AllowColumnMRUFilterList = false;
            this.GV_Components.OptionsFilter.AllowFilterEditor = false;
            this.GV_Components.OptionsFilter.AllowMRUFilterList = false;
            this.GV_Components.OptionsHint.ShowCellHints = false;
            this.GV_Components.OptionsHint.ShowColumnHeaderHints = false;
            this.GV_Components.OptionsMenu.EnableColumnMenu = false;
            this.GV_Components.OptionsMenu.EnableFooterMenu = false;
            this.GV_Components.OptionsMenu.EnableGroupPanelMenu = false;
            this.GV_Components.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.GV_Components.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.GV_Components.OptionsSelection.EnableAppearanceHideSelection = false;
            this.GV_Components.OptionsSelection.UseIndicatorForSelection = false;
            this.GV_Components.OptionsView.ShowColumnHeaders = false;
            this.GV_Components.OptionsView.ShowDetailButtons = false;
            this.GV_Components.OptionsView.ShowGroupPanel = false;
            this.GV_Components.OptionsView.ShowIndicator = false;
            this.GV_Components.OptionsView.ShowPreviewLines = false;
            // 
            // GC_Name
            // 
            this.GC_Name.Caption = "Name";
            this.GC_Name.FieldName = "Name";
            this.GC_Name.Name = "GC_Name";
            this.GC_Name.OptionsColumn.AllowEdit = false;
            this.GC_Name.OptionsColumn.AllowFocus = false;
            this.GC_Name.OptionsColumn.AllowIncrementalSearch = false;
            this.GC_Name.OptionsColumn.AllowMove = false;
            this.GC_Name.OptionsColumn.AllowSize = false;
            this.GC_Name.OptionsColumn.ShowInCustomizationForm = false;
            this.GC_Name.OptionsFilter.AllowAutoFilter = false;
            this.GC_Name.OptionsFilter.AllowFilter = false;
            this.GC_Name.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.GC_Name.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            this.GC_Name.Visible = true;
            this.GC_Name.VisibleIndex = 0;
            // 
            // GC_Version
            // 
            this.GC_Version.Caption = "Value";
            this.GC_Version.FieldName = "Value";
            this.GC_Version.Name = "GC_Version";
            this.GC_Version.OptionsFilter.AllowAutoFilter = false;
            this.GC_Version.OptionsFilter.AllowFilter = false;
            this.GC_Version.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.GC_Version.Visible = true;
            this.GC_Version.VisibleIndex = 1;
            // 
            // PB_Photo
            // 
            this.PB_Photo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PB_Photo.Image = ((System.Drawing.Image)(Properties.Resources.GDP));
            this.PB_Photo.Location = new System.Drawing.Point(3, 18);
            this.PB_Photo.Name = "PB_Photo";
            this.PB_Photo.Size = new System.Drawing.Size(131, 90);
            this.PB_Photo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_Photo.TabIndex = 28;
            this.PB_Photo.TabStop = false;
            // 
            // screenBut
            // 
            this.screenBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.screenBut.Location = new System.Drawing.Point(477, 45);
            this.screenBut.Name = "screenBut";
            this.screenBut.Size = new System.Drawing.Size(109, 27);
            this.screenBut.TabIndex = 30;
            this.screenBut.Text = "Screen";
            this.screenBut.Click += new System.EventHandler(this.screenBut_Click);
            // 
            // detailsBut
            // 
            this.detailsBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.detailsBut.Location = new System.Drawing.Point(477, 12);
            this.detailsBut.Name = "detailsBut";
            this.detailsBut.Size = new System.Drawing.Size(109, 27);
            this.detailsBut.TabIndex = 31;
            this.detailsBut.Text = "Details";
            this.detailsBut.CheckedChanged += new System.EventHandler(this.detailsBut_CheckedChanged);
            // 
            // DetailsPanelControl
            // 
            this.DetailsPanelControl.AutoSize = true;
            this.DetailsPanelControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DetailsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.DetailsPanelControl.Controls.Add(this.groupControl1);
            this.DetailsPanelControl.Controls.Add(this.groupControl2);
            this.DetailsPanelControl.Controls.Add(this.GC_Identificators);
            this.DetailsPanelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DetailsPanelControl.Location = new System.Drawing.Point(0, 108);
            this.DetailsPanelControl.MinimumSize = new System.Drawing.Size(610, 0);
            this.DetailsPanelControl.Name = "DetailsPanelControl";
            this.DetailsPanelControl.Size = new System.Drawing.Size(633, 201);
            this.DetailsPanelControl.TabIndex = 32;
            this.DetailsPanelControl.Visible = false;
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.LC_Voltage);
            this.groupControl1.Controls.Add(this.LC_Charging);
            this.groupControl1.Controls.Add(this.LC_Adapter);
            this.groupControl1.Controls.Add(this.LC_ChargingV);
            this.groupControl1.Controls.Add(this.LC_AdapterV);
            this.groupControl1.Controls.Add(this.LC_VoltageV);
            this.groupControl1.Location = new System.Drawing.Point(282, 112);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(338, 86);
            this.groupControl1.TabIndex = 30;
            this.groupControl1.Text = "groupControl1";
            // 
            // LC_Voltage
            // 
            this.LC_Voltage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LC_Voltage.Location = new System.Drawing.Point(6, 25);
            this.LC_Voltage.Name = "LC_Voltage";
            this.LC_Voltage.Size = new System.Drawing.Size(54, 13);
            this.LC_Voltage.TabIndex = 21;
            this.LC_Voltage.Text = "LC_Voltage";
            // 
            // LC_Charging
            // 
            this.LC_Charging.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LC_Charging.Location = new System.Drawing.Point(6, 63);
            this.LC_Charging.Name = "LC_Charging";
            this.LC_Charging.Size = new System.Drawing.Size(61, 13);
            this.LC_Charging.TabIndex = 25;
            this.LC_Charging.Text = "LC_Charging";
            // 
            // LC_Adapter
            // 
            this.LC_Adapter.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LC_Adapter.Location = new System.Drawing.Point(6, 44);
            this.LC_Adapter.Name = "LC_Adapter";
            this.LC_Adapter.Size = new System.Drawing.Size(57, 13);
            this.LC_Adapter.TabIndex = 23;
            this.LC_Adapter.Text = "LC_Adapter";
            // 
            // LC_ChargingV
            // 
            this.LC_ChargingV.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LC_ChargingV.Location = new System.Drawing.Point(156, 63);
            this.LC_ChargingV.Name = "LC_ChargingV";
            this.LC_ChargingV.Size = new System.Drawing.Size(67, 13);
            this.LC_ChargingV.TabIndex = 26;
            this.LC_ChargingV.Text = "LC_ChargingV";
            // 
            // LC_AdapterV
            // 
            this.LC_AdapterV.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LC_AdapterV.Location = new System.Drawing.Point(156, 44);
            this.LC_AdapterV.Name = "LC_AdapterV";
            this.LC_AdapterV.Size = new System.Drawing.Size(63, 13);
            this.LC_AdapterV.TabIndex = 24;
            this.LC_AdapterV.Text = "LC_AdapterV";
            // 
            // LC_VoltageV
            // 
            this.LC_VoltageV.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LC_VoltageV.Location = new System.Drawing.Point(156, 25);
            this.LC_VoltageV.Name = "LC_VoltageV";
            this.LC_VoltageV.Size = new System.Drawing.Size(60, 13);
            this.LC_VoltageV.TabIndex = 22;
            this.LC_VoltageV.Text = "LC_VoltageV";
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.LC_GPRS);
            this.groupControl2.Controls.Add(this.LC_SIMStateV);
            this.groupControl2.Controls.Add(this.LC_GSMVersion);
            this.groupControl2.Controls.Add(this.LC_SIMState);
            this.groupControl2.Controls.Add(this.LC_GSMVersionV);
            this.groupControl2.Controls.Add(this.LC_Imei);
            this.groupControl2.Controls.Add(this.LC_ImeiV);
            this.groupControl2.Controls.Add(this.LC_GPRSV);
            this.groupControl2.Location = new System.Drawing.Point(282, 3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(338, 103);
            this.groupControl2.TabIndex = 21;
            this.groupControl2.Text = "groupControl2";
            // 
            // LC_GPRS
            // 
            this.LC_GPRS.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LC_GPRS.Location = new System.Drawing.Point(6, 25);
            this.LC_GPRS.Name = "LC_GPRS";
            this.LC_GPRS.Size = new System.Drawing.Size(44, 13);
            this.LC_GPRS.TabIndex = 13;
            this.LC_GPRS.Text = "LC_GPRS";
            // 
            // LC_SIMStateV
            // 
            this.LC_SIMStateV.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LC_SIMStateV.Location = new System.Drawing.Point(156, 44);
            this.LC_SIMStateV.Name = "LC_SIMStateV";
            this.LC_SIMStateV.Size = new System.Drawing.Size(68, 13);
            this.LC_SIMStateV.TabIndex = 16;
            this.LC_SIMStateV.Text = "LC_SIMStateV";
            // 
            // LC_GSMVersion
            // 
            this.LC_GSMVersion.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LC_GSMVersion.Location = new System.Drawing.Point(6, 82);
            this.LC_GSMVersion.Name = "LC_GSMVersion";
            this.LC_GSMVersion.Size = new System.Drawing.Size(74, 13);
            this.LC_GSMVersion.TabIndex = 19;
            this.LC_GSMVersion.Text = "LC_GSMVersion";
            // 
            // LC_SIMState
            // 
            this.LC_SIMState.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LC_SIMState.Location = new System.Drawing.Point(6, 44);
            this.LC_SIMState.Name = "LC_SIMState";
            this.LC_SIMState.Size = new System.Drawing.Size(62, 13);
            this.LC_SIMState.TabIndex = 15;
            this.LC_SIMState.Text = "LC_SIMState";
            // 
            // LC_GSMVersionV
            // 
            this.LC_GSMVersionV.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LC_GSMVersionV.Location = new System.Drawing.Point(156, 82);
            this.LC_GSMVersionV.Name = "LC_GSMVersionV";
            this.LC_GSMVersionV.Size = new System.Drawing.Size(80, 13);
            this.LC_GSMVersionV.TabIndex = 20;
            this.LC_GSMVersionV.Text = "LC_GSMVersionV";
            // 
            // LC_Imei
            // 
            this.LC_Imei.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LC_Imei.Location = new System.Drawing.Point(6, 63);
            this.LC_Imei.Name = "LC_Imei";
            this.LC_Imei.Size = new System.Drawing.Size(38, 13);
            this.LC_Imei.TabIndex = 17;
            this.LC_Imei.Text = "LC_Imei";
            // 
            // LC_ImeiV
            // 
            this.LC_ImeiV.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LC_ImeiV.Location = new System.Drawing.Point(156, 63);
            this.LC_ImeiV.Name = "LC_ImeiV";
            this.LC_ImeiV.Size = new System.Drawing.Size(44, 13);
            this.LC_ImeiV.TabIndex = 18;
            this.LC_ImeiV.Text = "LC_ImeiV";
            // 
            // LC_GPRSV
            // 
            this.LC_GPRSV.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LC_GPRSV.Location = new System.Drawing.Point(156, 25);
            this.LC_GPRSV.Name = "LC_GPRSV";
            this.LC_GPRSV.Size = new System.Drawing.Size(50, 13);
            this.LC_GPRSV.TabIndex = 14;
            this.LC_GPRSV.Text = "LC_GPRSV";
            // 
            // gsmPB
            // 
            this.gsmPB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gsmPB.Location = new System.Drawing.Point(167, 78);
            this.gsmPB.Name = "gsmPB";
            this.gsmPB.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this.gsmPB.Properties.ReadOnly = true;
            this.gsmPB.Properties.ShowTitle = true;
            this.gsmPB.Properties.Step = 1;
            this.gsmPB.Size = new System.Drawing.Size(120, 27);
            this.gsmPB.TabIndex = 33;
            // 
            // batteryPB
            // 
            this.batteryPB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.batteryPB.Location = new System.Drawing.Point(363, 78);
            this.batteryPB.Name = "batteryPB";
            this.batteryPB.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this.batteryPB.Properties.ReadOnly = true;
            this.batteryPB.Properties.ShowTitle = true;
            this.batteryPB.Properties.Step = 1;
            this.batteryPB.Properties.UseParentBackground = true;
            this.batteryPB.Size = new System.Drawing.Size(120, 27);
            this.batteryPB.TabIndex = 34;
            // 
            // internetBut
            // 
            this.internetBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.internetBut.Location = new System.Drawing.Point(477, 78);
            this.internetBut.Name = "internetBut";
            this.internetBut.Size = new System.Drawing.Size(109, 27);
            this.internetBut.TabIndex = 35;
            this.internetBut.Text = "Internet";
            this.internetBut.Click += new System.EventHandler(this.internetBut_Click);
            // 
            // UC_GDPInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.internetBut);
            this.Controls.Add(this.PB_Photo);
            this.Controls.Add(this.batteryPB);
            this.Controls.Add(this.gsmPB);
            this.Controls.Add(this.DetailsPanelControl);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.detailsBut);
            this.Controls.Add(this.screenBut);
            this.Controls.Add(this.NetworkNameLbl);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(0, 125);
            this.MinimumSize = new System.Drawing.Size(650, 70);
            this.Name = "UC_GDPInfo";
            this.Size = new System.Drawing.Size(633, 125);
            this.Load += new System.EventHandler(this.UC_GDPInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleComponent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleBackgroundLayerComponent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleBackgroundLayerComponent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleComponent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearGauge2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleBackgroundLayerComponent4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleComponent4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleBackgroundLayerComponent5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleComponent5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleBackgroundLayerComponent6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleBackgroundLayerComponent7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearGauge3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleBackgroundLayerComponent8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleComponent6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linearScaleStateIndicatorComponent60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Identificators)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GV_Components)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Photo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailsPanelControl)).EndInit();
            this.DetailsPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gsmPB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.batteryPB.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
