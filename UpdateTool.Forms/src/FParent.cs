using System.Windows.Forms;

namespace UpdateTool.Forms
{
    /// <summary>
    /// Base form of the update tool's dialogs (FUpdateParent, FDetails, FWelcome).
    /// </summary>
    public class FParent : Form
    {
        /// <summary>
        /// The Cancel button of a wizard step: stops the running device operation (a search or
        /// load sees the cancel state and returns) and closes the dialog with Cancel.
        /// </summary>
        protected void Cancel()
        {
            cSerialPort.Instance.OperationState = eProcessingStatus.Canceled;
            DialogResult = DialogResult.Cancel;
        }
    }
}
