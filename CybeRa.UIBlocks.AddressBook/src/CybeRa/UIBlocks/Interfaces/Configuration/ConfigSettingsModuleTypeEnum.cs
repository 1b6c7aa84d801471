namespace CybeRa.UIBlocks.Interfaces.Configuration
{
    /// <summary>
    /// The kind of part a setting edited by a JT_RadioGroup belongs to.
    /// </summary>
    public enum ConfigSettingsModuleTypeEnum
    {
        Plugin
    }
}
