/*
 * Base for configuration groups, wrapping one INI group (never null) that subclasses read and
 * write through groupData.
 */
namespace SOLRITOR.Devices.EYE02.Configuration
{
  using SOLRITOR.Utils.Ini;

  public class cGroupBase
  {

    public cGroupBase(cIniGroup _iniGroup)
    {
      if (_iniGroup == null)
      {
        throw new System.ArgumentNullException();
      }
      this.groupData = _iniGroup;
    }

    /// <summary>
    /// Does nothing here; subclasses may override it.
    /// </summary>
    public virtual void FlushChanges() { }

    /// <summary>
    /// Group data.
    /// </summary>
    protected cIniGroup groupData;
  }
}
