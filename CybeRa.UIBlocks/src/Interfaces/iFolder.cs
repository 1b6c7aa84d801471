/*
 * Node of a message folder tree: its ID and ParentID next to the Parent object, subfolders, type,
 * a read-only Path, eFolderAttribs flags and a text ID; ContainsAttrib tests for a single flag.
 */
using System.Collections.Generic;


namespace CybeRa.UIBlocks.Interfaces
{
    public interface iFolder
    {
        long ID { set; get; }
        string Name { set; get; }
        iFolder Parent { set; get; }
        long ParentID { set; get; }
        List<iFolder> Subfolders { set; get; }
        eFolderType Type { set; get; }


        string Path { get; }


        eFolderAttribs Attribs { get; set; }
        string TextID { get; set; }


        bool ContainsAttrib(eFolderAttribs attrib);
    }
}
