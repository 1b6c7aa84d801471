using System.Drawing;

namespace CybeRa.UIBlocks.Terminal.Forms
{
    public class cMonitorItem
    {
        private string text;
        public string Text
        {
            get { return text; }
            // Long lines are cut to 256 characters, which can drop the trailing newline and part
            // of the message.
            set { text = value.Length > 256 ? value.Substring(0, 256) : value; }
        }

        private Brush brush;
        public Brush Brush
        {
            get { return brush; }
            set { brush = value; }
        }

        /// <summary>
        /// Green is only the fallback; the monitor handler always sets the brush of its line.
        /// </summary>
        public cMonitorItem() { brush = Brushes.Green; text = ""; }
    }
}
