namespace CybeRa
{
    /// <summary>
    /// Window message codes (Message.Msg) the forms look for.
    /// </summary>
    public enum eSystemMessageCode
    {
        WM_MOUSEMOVE = 0x0200
    }
}
