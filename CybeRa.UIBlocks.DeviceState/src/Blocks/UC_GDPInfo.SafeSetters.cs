/*
 * Updates this control's labels, battery bar text and two buttons from any thread, and also
 * handles the internet button click and disposal. Each setter asks a control whether
 * InvokeRequired; if so, it wraps itself in a dStringParam or dBoolParam delegate and passes it to
 * this.Invoke. That runs the same method synchronously on the UI thread, where the check is false
 * and the property is written. Dispose detaches the event handlers from _textManager and _device
 * before the base cleanup.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Printing;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;


namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
  public partial class UC_GDPInfo : UC_Empty
  {
    private void SetLC_ImeiV_Text(string aText)
    {
      // On a worker thread the call is re-sent through Invoke and blocks until the UI thread has
      // set the text; on the UI thread the label is written directly.
      if (LC_ImeiV.InvokeRequired)
      {
        dStringParam d = new dStringParam(SetLC_ImeiV_Text);
        // The argument array must match the delegate's single string parameter, so aText is passed
        // through unchanged.
        this.Invoke(d, new object[] { aText });
      }
      else
        LC_ImeiV.Text = aText;
    }

    private void SetLC_GPRSV_Text(string aText)
    {
      if (LC_ImeiV.InvokeRequired)
      {
        dStringParam d = new dStringParam(SetLC_GPRSV_Text);
        this.Invoke(d, new object[] { aText });
      }
      else
        LC_GPRSV.Text = aText;
    }

    private void SetLC_SIMStateV_Text(string aText)
    {
      if (LC_ImeiV.InvokeRequired)
      {
        dStringParam d = new dStringParam(SetLC_SIMStateV_Text);
        this.Invoke(d, new object[] { aText });
      }
      else
        LC_SIMStateV.Text = aText;
    }

    private void SetLC_GSMVersionV_Text(string aText)
    {
      if (LC_ImeiV.InvokeRequired)
      {
        dStringParam d = new dStringParam(SetLC_GSMVersionV_Text);
        this.Invoke(d, new object[] { aText });
      }
      else
        LC_GSMVersionV.Text = aText;
    }

    private void SetLC_VoltageV_Text(string aText)
    {
      if (gsmPB.InvokeRequired)
      {
        dStringParam d = new dStringParam(SetLC_VoltageV_Text);
        this.Invoke(d, new object[] { aText });
      }
      else
        LC_VoltageV.Text = aText;
    }

    private void SetLC_ChargingV_Text(string aText)
    {
      if (LC_ChargingV.InvokeRequired)
      {
        dStringParam d = new dStringParam(SetLC_ChargingV_Text);
        this.Invoke(d, new object[] { aText });
      }
      else
        LC_ChargingV.Text = aText;
    }

    private void SetLC_AdapterV_Text(string aText)
    {
      if (LC_AdapterV.InvokeRequired)
      {
        dStringParam d = new dStringParam(SetLC_AdapterV_Text);
        this.Invoke(d, new object[] { aText });
      }
      else
        LC_AdapterV.Text = aText;
    }

    private void SetbatteryPB_Text(string aText)
    {
      if (batteryPB.InvokeRequired)
      {
        dStringParam d = new dStringParam(SetbatteryPB_Text);
        this.Invoke(d, new object[] { aText });
      }
      else
        batteryPB.Text = aText;
    }

    /// <summary>
    /// Uses the same marshaling pattern as the text setters, with dBoolParam for the bool argument.
    /// </summary>
    private void SetScreenBut_Enabled(bool anEnabled)
    {
      if (screenBut.InvokeRequired)
      {
        dBoolParam d = new dBoolParam(SetScreenBut_Enabled);
        this.Invoke(d, new object[] { anEnabled });
      }
      else
        screenBut.Enabled = anEnabled;
    }

    private void SetInternetBut_Enabled(bool anEnabled)
    {
      if (internetBut.InvokeRequired)
      {
        dBoolParam d = new dBoolParam(SetInternetBut_Enabled);
        this.Invoke(d, new object[] { anEnabled });
      }
      else
        internetBut.Enabled = anEnabled;
    }

    private void internetBut_Click(object sender, EventArgs e)
    {
      // If no modem configuration is set, the click does nothing.
      if (_ModemConfiguration != null)
        _ModemConfiguration.ConnectInternet();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // Handlers are removed only on explicit disposal, not on the finalizer path, so _textManager
      // and _device stop referencing this control and no longer call its handlers once it is
      // disposed.
      if (disposing)
      {
        _textManager.OnChanged -= new EventHandler(_textManager_OnChanged);
        _device.DeviceLineStateChanged -= _device_DeviceLineStateChanged;
      }
      // Base cleanup runs last, after the handlers are detached.
      base.Dispose(disposing);
    }
  }
}
