namespace SOLRITOR.Devices.EYE02.Configuration
{
  using System;
  using SOLRITOR.Utils.Ini;

  public class cGroupEmailContact_v2 : cGroupBase
  {
    const string _PRM_U_ADDRESS = "ADDRESS";
    const string _PRM_U_EMAIL = "EMAIL";
    const string _PRM_U_LEVEL = "LEVEL";
    const string _PRM_U_EMAILF = "EMAILF";

    /// <summary>
    /// Kept only for identification; it is not stored in the INI group.
    /// </summary>
    int id;

    /// <summary>
    /// Ctor.
    /// </summary>
    /// <param name="_id">Id of this contact (0-x).</param>
    public cGroupEmailContact_v2(cIniGroup _iniGroup,int _id)
      : base(_iniGroup)
    {
      this.id = _id;
    }

    /// <summary>
    /// Id of this contact (0-x).
    /// </summary>
    public int Id
    {
      get { return this.id; }
    }

    /// <summary>
    /// Email address (between <> in E-mail contacts).
    /// </summary>
    public string Address
    {
      get { return this.groupData[_PRM_U_ADDRESS].Value; }
      set { this.groupData[_PRM_U_ADDRESS].Value = value; }
    }

    /// <summary>
    /// <see cref="eReportLevel"/>
    /// </summary>
    public eReportLevel ReportLevel
    {
      // Convert.ToInt32 throws on non-numeric text; a null value gives 0.
      get { return (eReportLevel)Convert.ToInt32(this.groupData[_PRM_U_LEVEL].Value); } 
      set { this.groupData[_PRM_U_LEVEL].Value = ((int)value).ToString(); }
    }

    /// <summary>
    /// Enable sending e-mail to this contact.
    /// </summary>
    public bool Enabled
    {
      get { return Convert.ToInt32(this.groupData[_PRM_U_EMAIL].Value) > 0; }
      set { this.groupData[_PRM_U_EMAIL].Value = value ? "1" : "0"; }
    }

    /// <summary>
    /// Send this e-mail message to ARC gateway and not to US e-mail address.
    /// </summary>
    public bool SendViaARC
    {
      // Only a value of 2 or more means ARC, so 1 reads as false; the setter writes 2 or 0.
      get { return Convert.ToInt32(this.groupData[_PRM_U_EMAILF].Value) > 1; }
      set { this.groupData[_PRM_U_EMAILF].Value = value ? "2" : "0"; }
    }

    public override string ToString()
    {
      return this.Address;
    }

  }
}
