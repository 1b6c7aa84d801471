/*
 * Holds one static flag visible to code across this assembly.
 */
namespace CybeRa.UIBlocks._UpdateTool
{
    class cInfo
    {
        /// <summary>
        /// Starts false; every reader shares this single value.
        /// </summary>
        internal static bool UpdateToolStarted;

    }
}
