/*
 * Per-node record tying a device tree node to its UI block manager and menu item, with Loaded and
 * Loading flags that both start false and are set by callers while the node's content is filled
 * in.
 */
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraTreeList.Nodes;
using CybeRa.UIBlocks.Interfaces;

namespace CybeRa
{
    public class cDeviceTreeTag
    {
        private TreeListNode node;
        private cUIBlockManagerDevice uiManager;
        private cMenuItem deviceMenuItem;
        private bool loaded = false;
        private bool loading = false;

        public cDeviceTreeTag(TreeListNode _node, cUIBlockManagerDevice _uiManager)
        {
            node = _node;
            uiManager = _uiManager;
        }

        /// <summary>
        /// Fixed at construction, whereas Node and DeviceMenuItem can be replaced later.
        /// </summary>
        public cUIBlockManagerDevice UIManager
        {
            get { return uiManager; }
        }

        public TreeListNode Node
        {
            get { return node; }
            set { node = value; }
        }

        public cMenuItem DeviceMenuItem
        {
            get { return deviceMenuItem; }
            set { deviceMenuItem = value; }
        }

        public bool Loaded
        {
            get { return loaded; }
            set { loaded = value; }
        }

        public bool Loading
        {
            get { return loading; }
            set { loading = value; }
        }
    }
}
