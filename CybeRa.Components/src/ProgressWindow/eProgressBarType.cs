namespace CybeRa.Components.ProgressWindow
{
    /// <summary>
    /// ProgressBar type used in FProgressWindow component.
    /// </summary>
    public enum eProgressBarType { Standard, Marquee, GENERAL = Standard }
}
