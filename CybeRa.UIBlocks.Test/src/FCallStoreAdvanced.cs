/*
 * Both buttons go through callStore, which reads the device's communication library on each use.
 * The get handler fills the list box with wrappers around each returned cVCard, and the delete
 * handler uses the wrapper of the selected row to reach its CallListId.
 */
using System;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.Test
{
    /// <summary>
    /// Call-store test tool (shown with /TEST): reads one call list of the device and deletes a
    /// chosen call through iCallStoreAdvanced.
    /// </summary>
    public partial class FCallStoreAdvanced : cCybeRaUserControl
    {
        private iDevice device;

        public FCallStoreAdvanced(iDevice _device)
        {
            InitializeComponent();
            device = _device;
            // SB_GetCalls_Click casts SelectedItem back to eCallListType, so only values of that
            // enum may be put here.
            CB_ListType.DataSource = new eCallListType[] { eCallListType.IN, eCallListType.OUT, eCallListType.MISSED };
        }

        private iCallStoreAdvanced callStore
        {
            // The as cast gives null when the current library does not implement
            // iCallStoreAdvanced.
            get { return device.CommunicationLibrary as iCallStoreAdvanced; }
        }

        private void SB_GetCalls_Click(object sender, EventArgs e)
        {
            // Clearing first means repeated clicks replace the list rather than append to it.
            LB_Calls.Items.Clear();
            foreach (cVCard call in callStore.GetCallList((eCallListType)CB_ListType.SelectedItem))
                LB_Calls.Items.Add(new cCallItem(call));
        }

        private void SB_DeleteCall_Click(object sender, EventArgs e)
        {
            cCallItem item = LB_Calls.SelectedItem as cCallItem;
            if (item == null)
                return;
            // The row is removed only when the device reports success, so a failed delete leaves
            // the list unchanged.
            if (callStore.DeleteCall(item.Call.CallListId))
                LB_Calls.Items.Remove(item);
        }

        private class cCallItem
        {
            public readonly cVCard Call;
            public cCallItem(cVCard _call) { Call = _call; }
            public override string ToString()
            {
                // The list box shows this text, for example a call with id 3 displays as "3: "
                // followed by the full name and the last call time.
                return String.Format("{0}: {1} {2}", Call.CallListId, Call.ToString_FullName(), Call.LastCallDateTime);
            }
        }
    }
}
