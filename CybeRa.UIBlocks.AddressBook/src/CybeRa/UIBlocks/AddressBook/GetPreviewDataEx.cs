/*
 * Delegate type: takes CSV configuration and line count, outputs header and lines, returns bool.
 */
using SolriTor.File;

namespace CybeRa.UIBlocks.AddressBook
{
    public delegate bool GetPreviewDataEx(CSVConfiguration CSVConfig, int aLineCount, out string[] Header, out CSVLine[] Data);
}
