/*
 * Delegate type whose handlers receive WinForms mouse button, position and clicks.
 */
using System.Windows.Forms;

namespace ImageTextEdit
{
    public delegate void IconClickEventHandler(object sender, MouseEventArgs e);
}
