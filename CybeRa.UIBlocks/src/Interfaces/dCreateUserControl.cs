/*
 * Factory delegate taking no arguments and returning a cCybeRaUserControl.
 */
using System.Windows.Forms;

namespace CybeRa.UIBlocks.Interfaces
{
    public delegate cCybeRaUserControl dCreateUserControl();
}
