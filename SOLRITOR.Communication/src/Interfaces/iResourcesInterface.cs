using System.Drawing;

namespace SOLRITOR.Communication.Interfaces
    {
    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iResourcesInterface
    ///////////////////////////////////////////////////////////////////////////
    public interface iResourcesInterface
        {
        // ICON 16x16
        Image Icon16x16 { get; }
        // ICON 16x16 (error)
        Image Icon16x16_Error { get; }
        // ICON 16x16 (update)
        Image Icon16x16_Update { get; }
        // ICON 32x32
        Image Icon32x32 { get; }
        // ICON 48x48
        Image Icon48x48 { get; }
        // PHOTO
        Image Photo { get; }
        }
    }
