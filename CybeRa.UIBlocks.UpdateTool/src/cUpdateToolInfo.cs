/*
 * Holds the flag the update paths set while the tool runs.
 */
namespace CybeRa.UIBlocks._UpdateTool
{
    public class cUpdateToolInfo
    {
        public static bool UPDATE_TOOL_STARTED = false;
    }
}
