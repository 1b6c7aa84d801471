/*
 * Combo box that draws every item itself, so that each item can have its own background and text
 * brush. Items wrapped in cRichComboBoxItem bring their own brushes and shown object, while any
 * other item is drawn as its ToString text in black on white. Drawing happens in the DrawItem
 * handler, which the constructor wires up together with the fixed owner-draw mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace UpdateTool.Forms
{
    /// <summary>
    /// Combo Box item object that contains Brushes for background and foreground.
    /// </summary>
    public class cRichComboBoxItem 
    {
        /// <summary>
        /// Item to represent in combo box.
        /// </summary>
        public Object Object;

        /// <summary>
        /// Background brush.
        /// </summary>
        public Brush BackroundBrush = Brushes.White;

         /// <summary>
        /// Foreground brush.
        /// </summary>
        public Brush ForeBrush = Brushes.Black;


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_object">String that is represented on Rich Combo BoxItem.</param>
        /// <param name="_backroundBrush">Background brush.</param>
        /// <param name="_foreBrush">Foreground brush.</param>
        public cRichComboBoxItem(Object _object, Brush _backroundBrush, Brush _foreBrush)
        {
            // The object stored here is what gets drawn, through its ToString.
            Object = _object;
            BackroundBrush = _backroundBrush;
            ForeBrush = _foreBrush;
        }

    }

    /// <summary>
    /// RichComboBox - Extends ComboBox in that way that: 
    /// -sets DrawMode to OwnerDrawFixed
    /// -adds extends capabilities for background and foreground brushes
    /// -by default all items that don't have cRichComboBoxItem information are
    /// white backround and balck fore.
    /// </summary>
    public class cRichComboBox : ComboBox
	{
        /// <summary>
        /// Constructor.
        /// </summary>
        public cRichComboBox()
        {
            // this is to support good drawing
            this.DrawMode = DrawMode.OwnerDrawFixed; 
            // With OwnerDrawFixed set, nothing shows in the list unless this handler draws it.
            this.DrawItem += new DrawItemEventHandler(drawItemEventHandler);
        }

        /// <summary>
        /// Performs actual drawing on cell if item exists, if it does finds the appropriate information
        /// for background and foreground brushes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drawItemEventHandler(object sender, DrawItemEventArgs e)
        {
            // Painting the default background first covers the cell even when the index is
            // invalid.
            e.DrawBackground();
            // Index is -1 when the box has no selected item to draw, so the bounds check skips
            // text for that case.
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                // get background and font brush from RichComboBoxItem
                cRichComboBoxItem item = Items[e.Index] as cRichComboBoxItem;
                if (item == null)
                {
                    // A plain item gets a temporary wrapper with the default white background and
                    // black text, so the drawing code below handles both kinds the same way.
                    item = new cRichComboBoxItem(Items[e.Index], Brushes.White, Brushes.Black);
                }

                // This fill covers the default background drawn above, including its selection
                // highlight.
                e.Graphics.FillRectangle(item.BackroundBrush, e.Bounds);

                // The text is drawn inside the cell bounds with the combo box font, so long text
                // is clipped at the edge.
                e.Graphics.DrawString(item.Object.ToString(), e.Font,
                   item.ForeBrush, e.Bounds, StringFormat.GenericDefault);
            }
            // The focus rectangle is drawn last so that it stays visible over the fill.
            e.DrawFocusRectangle();
        }
    }
}
