/*
 * Call history contract: a change event, a readiness check, a refresh, a form display, and queries
 * returning DataRow arrays, one of them filtered by several phone numbers.
 */
using System.Data;

namespace CybeRa.UIBlocks.Interfaces
{
    public delegate void dCallListChangeEventHandler(object _sender, System.EventArgs _ev);

    public interface ICallHistoryInterface
    {
        event System.EventHandler CallListChanged;

        bool IsFormReady();
        void UpdateData();

        DataRow[] SelectForPhoneNumber(string[] _phoneNumber);
        DataRow[] SelectLastCallDate();

        DataRow[] GetCalls();
        
        void ShowForm();
    }
}
