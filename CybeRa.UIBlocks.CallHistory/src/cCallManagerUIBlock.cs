using System;
using System.Windows.Forms;

using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.TextManager;

using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;

namespace CybeRa.UIBlocks.CallHistory
{
   /// <summary>
   /// The call manager of a device whose driver shows one (iCallManagement.ShowCallManager): dials
   /// through the driver, on a chosen line where the driver has lines (iCallManagementMultiLine),
   /// tells the blocks when a call is added to or stopped in the device's active-call list, and shows
   /// that list in FCallManager, where the calls are hung up. It has no menu item: the blocks that take
   /// iCallManager open it.
   /// </summary>
   public class cCallManagerUIBlock : cUIFormDevice, iCallManager
   {
      private readonly string[] REQUIRED_INTERFACE_NAMES = { "iCallManagement", "iTextManager" };

      private iCallManagement callManagement;
      private iTextManager textManager;
      private cMenuItemList menuItemList = new cMenuItemList();

      /// <summary>
      /// Number of calls in the last active-call list read, to tell an added call from a stopped one.
      /// </summary>
      private int activeCallCount;

      public event EventHandler<CallChangeEventArgs> ActiveCallsChanged;

      public override string[] RequiredInterfaceNames
      {
         get { return REQUIRED_INTERFACE_NAMES; }
      }

      public override bool Ready
      {
         get { return callManagement != null && callManagement.ShowCallManager; }
      }

      public override string Name
      {
         get { return "Call manager"; }
      }

      public override cMenuItemList MenuItemList
      {
         get { return menuItemList; }
      }

      /// <summary>
      /// The driver is joined again after each line-state change, so its event is moved to the driver
      /// given last.
      /// </summary>
      public override void SetRequestedInterface(object _interface)
      {
         if (_interface == null)
         {
            throw new ArgumentNullException();
         }
         if (_interface is iCallManagement)
         {
            if (callManagement != null)
            {
               callManagement.OnActiveCallListChanged -= callManagement_OnActiveCallListChanged;
            }
            callManagement = (iCallManagement)_interface;
            callManagement.OnActiveCallListChanged += callManagement_OnActiveCallListChanged;
         }
         if (_interface is iTextManager)
         {
            textManager = (iTextManager)_interface;
         }
      }

      public override void Stop()
      {
         if (callManagement != null)
         {
            callManagement.OnActiveCallListChanged -= callManagement_OnActiveCallListChanged;
         }
         base.Stop();
      }

      protected override Form createForm()
      {
         return new FCallManager(textManager, callManagement);
      }

      #region iCallManager

      public void Dial(string number)
      {
         dialed(callManagement.DialPhoneNumber(number), number);
      }

      public void Dial(string number, eCallLine dialLine)
      {
         iCallManagementMultiLine multiLine = callManagement as iCallManagementMultiLine;
         dialed(multiLine != null ? multiLine.DialPhoneNumber(number, dialLine) : callManagement.DialPhoneNumber(number), number);
      }

      /// <summary>
      /// Shows the active calls, in the window already open if there is one.
      /// </summary>
      public void Open()
      {
         if (form == null || form.IsDisposed)
         {
            form = createForm();
         }
         ((FCallManager)form).ShowCalls(callManagement.GetActiveCalls());
         form.Show();
         form.Activate();
      }

      #endregion

      private void dialed(bool _ok, string _number)
      {
         if (!_ok)
         {
            MessageBox.Show(string.Format(textManager.GetText("JT_CM_DialFailed"), _number), textManager.GetText("JT_CM_fmCallManager"),
               MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }

      /// <summary>
      /// Reads the device's active calls again: an open window shows them, and the blocks learn whether
      /// a call was added or stopped (a list of the same length changes nothing for them).
      /// </summary>
      private void callManagement_OnActiveCallListChanged(object _sender, EventArgs _e)
      {
         cCallList calls = callManagement.GetActiveCalls();
         int before = activeCallCount;
         activeCallCount = calls.Count;

         FCallManager callManagerForm = form as FCallManager;
         if (callManagerForm != null && !callManagerForm.IsDisposed)
         {
            callManagerForm.ShowCalls(calls);
         }

         if (calls.Count != before && ActiveCallsChanged != null)
         {
            ActiveCallsChanged(this, new CallChangeEventArgs(calls.Count > before ? eCallChange.Added : eCallChange.Stopped));
         }
      }
   }
}
