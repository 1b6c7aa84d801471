/*
 * SubFormInterface extension with settings display and synchronisation, each taking a parent
 * cCybeRaUserControl and returning bool.
 */
using System.Windows.Forms;

using CybeRa.UIBlocks.Interfaces.SIM;

namespace CybeRa.UIBlocks
{
    public interface iAddressBookSyncFormInterface:SubFormInterface
    {
        bool DisplaySettingsForm(cCybeRaUserControl aParentForm);

        bool Synchronize(cCybeRaUserControl aParentForm);
    }
}
