/*
 * Builds a configuration window that shows only referenced parameters of the "_GENERAL_" device,
 * one navigation item and one fill-docked panel per group id, with a single group visible at a
 * time. repaintForm rebuilds everything from the parameter list; it runs at construction, when the
 * text manager reports a change and when Alt+F10 toggles hidden parameters. Navigation links are
 * ordered by cNavBarGroupComparer, group clicks switch the visible group, and the configuration is
 * saved whenever the form closes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CybeRa.UIBlocks.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.Configuration;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar.ViewInfo;

namespace CybeRa.UIBlocks.Configuration.Forms
{
  /// <summary>
  /// Orders navigation links by the cGroup stored in each item's Tag: higher Priority first, then
  /// GroupId. For example, if A's priority is greater than B's, Compare returns -1 and A is listed
  /// above B.
  /// </summary>
  internal class cNavBarGroupComparer : System.Collections.IComparer
  {
    // Sorted compareFunction
    public int Compare(Object x, Object y)
    {
      // Both arguments must be NavBarItemLink instances whose item Tag holds a cGroup, otherwise
      // an exception is thrown.
      if (!(x is NavBarItemLink)) throw new System.ArgumentException();
      if (!(y is NavBarItemLink)) throw new System.ArgumentException();

      cGroup groupA = (cGroup)(x as NavBarItemLink).Item.Tag;
      cGroup groupB = (cGroup)(y as NavBarItemLink).Item.Tag;

      if ((groupA == null) || (groupB == null)) throw new System.ArgumentException();

      // Priorities
      if (groupA.Priority < groupB.Priority) return 1;
      if (groupA.Priority > groupB.Priority) return -1;
      
      // Equal priorities fall back to a culture-sensitive comparison of the group ids.
      return System.String.Compare(groupA.GroupId, groupB.GroupId);
    }
  }

  public partial class FConfig : DevExpress.XtraEditors.XtraForm
  {
    cNavBarGroupComparer comparer = new cNavBarGroupComparer();

    /// <summary>
    /// Toggled by Alt+F10; when false, parameters marked Hidden are skipped during the rebuild.
    /// </summary>
    bool showHiddenParameters = false;
    /// <summary>
    /// Maps GroupId to its cGroup; cleared and refilled on every rebuild.
    /// </summary>
    Hashtable groups = new Hashtable();
    TextManager.iTextManager textManager;
    cParameterList parameters;
    Interfaces.Configuration.iConfigurationAPP configuration;
    /// <summary>
    /// Guards repaintForm against a nested call while a rebuild is running.
    /// </summary>
    bool repaintingForm = false;

    public FConfig(cParameterList _parameters, TextManager.iTextManager _textManager, Interfaces.Configuration.iConfigurationAPP _configuration)
    {
      // Must run first because repaintForm fills NBG_Main and P_Main created there.
      this.InitializeComponent();

      // Loading texts and text events
      this.configuration = _configuration;
      this.parameters = _parameters;
      this.textManager = _textManager;
      this.textManager.OnChanged += new EventHandler(this.textManager_OnChanged);

      this.repaintForm();
      this.loadTexts();
    }

    /*
     * textManager_OnChanged
     * Event to reload the texts and the groups when the textManager changes.
     */
    private void textManager_OnChanged(object sender, EventArgs e)
    {
      this.loadTexts();
      this.repaintForm();
    }

    /*
     * loadTexts
     * Method to load the texts of the form.
     */
    private void loadTexts()
    {
      this.Text = this.textManager.GetText("JT_CFG_FORM_NAME");  // CONFIGURATION FORM NAME
      this.BT_Close.Text = this.textManager.GetText("JT_CFG_FORM_CLOSE_BUTTON");
    }

    /*
     * getActiveGroupId
     * Method to get the id the group visible
     */
    private String getActiveGroupId()
    {
      // Returns the id of the first visible group found in hashtable order, or null when no group
      // is visible, as on the first rebuild.
      foreach (cGroup group in this.groups.Values)
        if (group.Visible)
          return group.GroupId;
      return null;
    }

    /*
     * repaintForm
     * Method to repaint the groups of parameters.
     */
    private void repaintForm()
    {
      if (this.repaintingForm)
        return;
      this.repaintingForm = true;

      try
      {
        // Read before the groups are cleared so the same group can be shown again after the
        // rebuild.
        String actGroupId = this.getActiveGroupId();

        this.groups.Clear();
        this.NBG_Main.ItemLinks.Clear();
        this.P_Main.Controls.Clear();

        // Get all parameters sorted by device id, group id, parameter id
        ArrayList tmpCol = new ArrayList(this.parameters.Collection);
        // Sorting relies on cParameter implementing IComparable, which sets the order in which
        // groups are created.
        tmpCol.Sort();

        // Creting groups of parameters.
        foreach (Object tParam in tmpCol)
        {
          cParameter param = tParam as cParameter;
          // Parameters without references, hidden ones unless showHiddenParameters is set, and
          // those of other devices are skipped.
          if (param.References <= 0) continue;  // Hide no referenced parameters
          if ((this.showHiddenParameters == false) && (param.Hidden == true)) continue;  // Hide not visible parameters
          if (param.DevId != "_GENERAL_") continue;  // Only general parameters are shown
          
          cGroup group = this.groups[param.GroupId] as cGroup;
          if (group == null)
          {
            Panel panel = new Panel();
            panel.Dock = DockStyle.Fill;
            this.P_Main.Controls.Add(panel);
            
            NavBarItemLink item = this.NBG_Main.AddItem();
            // A null link ends the loop, so later parameters are not shown.
            if (item == null) break;  // Danger!!
            
            eGroupPriority priority = this.configuration.GetGroupPriority(param.GroupId);
            this.groups.Add(param.GroupId, group = new cGroup(this.textManager, param.GroupId, param.GroupDescription, priority, item, panel, this));
            group.Clicked += new EventHandler(this.group_Clicked);
          }

          group.Add(param);

          // Only the group whose id matches the one captured earlier stays visible; every other
          // group is hidden as its parameters are added.
          if (group.GroupId == actGroupId)
          {
            group.Visible = true;
            actGroupId = group.GroupId;
          }
          else
          {
            group.Visible = false;
          }
        }

        // Sorting all groups
        this.NBG_Main.ItemLinks.Sort(this.comparer);

        // Visible first group
        if ((actGroupId == null) && (this.NBG_Main.ItemLinks.Count > 0))
          ((cGroup)this.NBG_Main.ItemLinks[0].Item.Tag).Visible = true;
      }
      finally
      {
        this.repaintingForm = false;
      }
    }

    /*
     * group_Clicked
     * Event to hide all visible groups, the sender group is the one that will be shown.
     */
    private void group_Clicked(object sender, EventArgs e)
    {
      // Hides every other group first, then shows the one that raised the click.
      cGroup navGroup = sender as cGroup;
      foreach (cGroup group in this.groups.Values)
        if (group != navGroup)
          group.Visible = false;

      navGroup.Visible = true;
    }

    private void BT_Close_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void FConfig_KeyDown(object sender, KeyEventArgs e)
    {
      // KeyPreview is set on the form, so Alt+F10 reaches this handler even when a child control
      // has focus.
      if ((e.Modifiers == Keys.Alt) && (e.KeyCode == Keys.F10))
      {
        this.showHiddenParameters = !this.showHiddenParameters;
        this.repaintForm();
      }
    }

    private void FConfig_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Runs on every close, including the close button, so changes are saved without a separate
      // save action.
      this.configuration.SaveConfiguration();
    }

  }
}
