namespace SOLRITOR.Devices.EYE02.Configuration
{
  using System.Collections.Generic;

  /// <summary>
  /// List of email contacts.
  /// </summary>
  public class cEmailContactList_v2 : List<cGroupEmailContact_v2>
  {
    /// <summary>
    /// Needed only to check whether the ARC gateway is supported.
    /// </summary>
    private cConfig_v2 config;

    /// <summary>
    /// Ctor.
    /// </summary>
    public cEmailContactList_v2(cConfig_v2 _config)
    {
      this.config = _config;
    }

    /// <summary>
    /// Get the number of contacs used.
    /// </summary>
    public int EmailContactCount
    {
      get 
      {
        int res = 0;
        foreach (cGroupEmailContact_v2 contact in this)
        {
          // An address made only of whitespace counts as unused. Trim throws if an Address is
          // null.
          if (contact.Address.Trim().Length > 0)
          {
            //this email is used
            res++;
          }
        }
        return res;
      }
    }

    /// <summary>
    /// This means that all email contacts are sent via ARC.
    /// </summary>
    public bool ARCEmailEnabled
    {
      get
      {
        // Reads false when the gateway is not supported, even if every contact is flagged; the
        // setter does not check this.
        if (!this.config.ARCGatewaySupported)
          return false;

        foreach (cGroupEmailContact_v2 contact in this)
        {
          if (!contact.SendViaARC)
            return false;
        }

        // An empty list reads as true when the gateway is supported.
        return true;
      }
      set
      {
        foreach (cGroupEmailContact_v2 contact in this)
        {
          contact.SendViaARC = value;
        }
      }
    }
  }
}
