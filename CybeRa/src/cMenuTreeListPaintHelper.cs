/*
 * Colors each row of a DevExpress tree list by the state of the device it belongs to, replacing
 * the painter's default drawing. Every drawing override asks getNodeColor for a back color, which
 * finds the device tag on the node or one of its ancestors and chooses a color from the device's
 * Connected flag and LineState. Only cell and image drawing use a separate color for a selected
 * node.
 */
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.Utils;
using CybeRa.UIBlocks.Interfaces.DeviceManager;


namespace CybeRa
{
    public class cMenuTreeListPaintHelper : DevExpress.XtraTreeList.Painter.TreeListPaintHelper
    {
        private static Color DISCONNECTED_ONLINE_DEVICE_COLOR = Color.LightGreen;
        private static Color DISCONNECTED_OFFLINE_DEVICE_COLOR = Color.LightBlue;
        private static Color CONNECTED_ONLINE_DEVICE_COLOR = Color.LightGreen;
        private static Color CONNECTED_OFFLINE_DEVICE_COLOR = Color.LightBlue;
        private static Color SELECTED_NODE_ONLINE_COLOR = Color.LightSeaGreen;
        private static Color SELECTED_NODE_OFFLINE_COLOR = Color.LightSteelBlue;

        /// <summary>
        /// Walks up through ParentNode until it reaches a node whose Tag is a cDeviceTreeTag,
        /// returning null once it passes the root, so every child row takes on its device's tag.
        /// </summary>
        private cDeviceTreeTag getDeviceTreeTag(TreeListNode _node)
        { 
            // pokud jiz nema zadne rodice = konec rekurze
            if (_node == null) { return null; }

            // pokud ma tag a tento tag je cDeviceTreeTag => tohle je device node
            if (_node.Tag != null && _node.Tag is cDeviceTreeTag) { return (cDeviceTreeTag)_node.Tag; }

            // v opacnem pripade pokracuj rekurzivne do vsech rodicu
            return getDeviceTreeTag(_node.ParentNode);
        }

        private Color getNodeColor(TreeListNode _node)
        {
          return getNodeColor(_node, false);
        }

        /// <summary>
        /// Returns red when no device tag is found or LineState is neither ONLINE nor OFFLINE. For
        /// a selected node, and only when the flag is set, it returns a selected color; otherwise
        /// it uses Connected and LineState. Example: an unselected row under a connected device
        /// that is OFFLINE gives LightBlue.
        /// </summary>
        private Color getNodeColor(TreeListNode _node, bool _useDifferentColorForSelectedNode)
        {
            cDeviceTreeTag _tag = getDeviceTreeTag(_node);

            if (_tag == null) { return Color.Red; }

            // When the flag is false, a selected node falls through to the same colors as an
            // unselected one.
            if (_node.Selected) { if (_useDifferentColorForSelectedNode)
            {
                if (_tag.UIManager.Device.LineState == eLineState.ONLINE) { return  SELECTED_NODE_ONLINE_COLOR; }
                return SELECTED_NODE_OFFLINE_COLOR;
            } }

            if (_tag.UIManager.Device.Connected)
            {
                switch (_tag.UIManager.Device.LineState)
                {
                    case eLineState.OFFLINE:
                        return CONNECTED_OFFLINE_DEVICE_COLOR;
                    case eLineState.ONLINE:
                        return CONNECTED_ONLINE_DEVICE_COLOR;
                    default:
                        return Color.Red;
                }
            }

            switch (_tag.UIManager.Device.LineState)
            {
                case eLineState.OFFLINE:
                    return DISCONNECTED_OFFLINE_DEVICE_COLOR;
                case eLineState.ONLINE:
                    return DISCONNECTED_ONLINE_DEVICE_COLOR;
                default:
                    return Color.Red;
            }
        }

        /// <summary>
        /// Fills the image bounds with the node color first, then draws only the select image, and
        /// only when SelectImageIndex is above -1. imageList must be an ImageCollection, or the
        /// cast throws.
        /// </summary>
        protected override void DrawNodeImageCore(CustomDrawNodeImagesEventArgs e, Rectangle bounds, Point location, object imageList, int imageIndex)
        {
            Brush _brush = new SolidBrush(getNodeColor(e.Node, true));
            e.Graphics.FillRegion(_brush, new Region(bounds));
            if (e.SelectImageIndex > -1)
            {
                ImageCollection imgs = (ImageCollection)imageList;
                e.Graphics.DrawImage(imgs.Images[e.SelectImageIndex], e.SelectImageLocation);
            }
        }

        /// <summary>
        /// The checkbox, indent, preview and open/close button use colors without the selected
        /// variant.
        /// </summary>
        public override void DrawNodeCheckBox(CustomDrawNodeCheckBoxEventArgs e)
        {
            e.Appearance.BackColor = getNodeColor(e.Node);
            base.DrawNodeCheckBox(e);
        }

        public override void DrawNodeCell(CustomDrawNodeCellEventArgs e)
        {
          e.Appearance.BackColor = getNodeColor(e.Node, true);
          base.DrawNodeCell(e);
        }

        public override void DrawNodeIndent(CustomDrawNodeIndentEventArgs e)
        {
            e.Appearance.BackColor = getNodeColor(e.Node);
            base.DrawNodeIndent(e);
        }

        public override void DrawNodePreview(CustomDrawNodePreviewEventArgs e)
        {
            e.Appearance.BackColor = getNodeColor(e.Node);
            base.DrawNodePreview(e);
        }

        public override void DrawOpenCloseButton(CustomDrawNodeButtonEventArgs e)
        {
            e.Appearance.BackColor = getNodeColor(e.Node);
            base.DrawOpenCloseButton(e);
        }
    }
}
