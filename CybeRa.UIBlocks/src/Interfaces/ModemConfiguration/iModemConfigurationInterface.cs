/*
 * Contract for opening an internet connection and for configuring it.
 */
namespace CybeRa.UIBlocks.Interfaces.ModemConfiguration
{
    public interface iModemConfigurationInterface
    {
        void ConnectInternet();
        void ConfigureInternetConnection();
    }
}
