/*
 * Runs a callback on the thread that owns a control, going through the blocking Control.Invoke
 * when called from another thread.
 */
using System.Windows.Forms;

namespace SOLRITOR.Utils
{
    public static class FormsUtils
    {
        public static void DoThreadSafe(Control control, dBasicCallback method)
        {
            if (control.InvokeRequired)
            {  
                control.Invoke(method);
            }
            else
            {
                method.Invoke();
            }
        }
    }
}
