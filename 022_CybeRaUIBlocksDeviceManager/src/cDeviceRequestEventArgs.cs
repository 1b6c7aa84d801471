namespace CybeRa.UIBlocks.DeviceManager
{
}
