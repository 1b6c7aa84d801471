/*
 * Encryption modes: NONE is explicitly 0 and DES is 1.
 */
namespace UpdateTool.PackageObjectLibrary
{
    public enum eEncryption
    {
        NONE = 0,
        DES = 1,
    };
}
