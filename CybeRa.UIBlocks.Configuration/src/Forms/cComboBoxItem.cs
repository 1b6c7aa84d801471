using System;

namespace CybeRa.UIBlocks.Configuration.Forms
{
  /*
   * cComboBoxItem
   * Class to creat items for a ComboBox
   */
  internal class cComboBoxItem
  {
    public String Text;  // Name of the parameter value
    public cParameter Parameter;  // Reference to the parameter of the value
    public Object Value;  // Value of the parameter

    /// <summary>
    /// ToString supplies the text the ComboBox shows for this item.
    /// </summary>
    public override string ToString()
    {
      return Text;
    }
  }
}
