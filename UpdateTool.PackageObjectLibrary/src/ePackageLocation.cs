/*
 * Package sources. File and UpdateToolFolder alias LOCAL, and Web aliases SERVER.
 */
namespace UpdateTool.PackageObjectLibrary
{
    public enum ePackageLocation
    {
        LOCAL,
        SERVER,
        File = LOCAL,
        Web = SERVER,
        UpdateToolFolder = LOCAL
    }

}
