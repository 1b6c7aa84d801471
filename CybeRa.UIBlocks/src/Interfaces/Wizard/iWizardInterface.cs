/*
 * Contract for a wizard that is handed its services through setters or SetInterfaces, then shown,
 * closed, or asked whether startup is required.
 */
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.TextManager;

namespace CybeRa.UIBlocks.Interfaces.Wizard
{
    public interface iWizardInterface
    {
        void ShowWizard();
        void Close();
        bool IsWizardStartupRequired();
        bool IsDeviceSupported();

        bool ImportLastKnownConfiguration();

        /// <summary>
        /// These four properties are set-only, so callers cannot read them back.
        /// </summary>
        iLogInterface Log
        {
            set;
        }

        iTextManager TextManager
        {
            set;
        }

        iDevice Device
        {
            set;
        }

        iApplicationFrameInterface ApplicationFrame
        {
            set;
        }

        void SetInterfaces(object[] _interfaces);
	}
}
