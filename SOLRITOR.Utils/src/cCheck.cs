/*
 * Static validators that take a user-entered string and return whether it fits a format: serial
 * numbers with check digits, GSM text, e-mail, phone numbers, two-part times, object IDs, and host
 * names or IPv4 addresses with or without a port. No state is kept, and the combined host checks
 * call the URL and IP checks and accept if either passes. Many checks treat an empty string as
 * valid, and most read the argument without a null check, so null throws.
 */
using System;
using System.Text.RegularExpressions;

namespace SOLRITOR.Utils
{
  public class cCheck
  {
    /// <summary>
    /// Checks if string has valid IMEI format
    /// </summary>
    public static bool CheckIMEI(string _imei)
    {
      // Surrounding whitespace and every dash are removed before the length test, so
      // "12-345678-901234-5" becomes a 15-character string.
      string IMEI = _imei.Trim().Replace("-", "");

      if (IMEI.Length != 15)
      {
        return false;
      }
      else
      {
        int[] digits = new int[15];

        try
        {

          for (int i = 0; i < 15; i++)
          {
            // A non-digit character makes Convert.ToInt32 throw, and the catch turns that into
            // false instead of letting the exception reach the caller.
            digits[i] = Convert.ToInt32(IMEI.Substring(i, 1));
          }
        }
        catch
        {
          return false;
        }

        int sum = 0;
        bool doub = false;

        // This is a Luhn sum walked from the last digit leftward: the check digit is added as is,
        // and every second digit before it is doubled, with 9 subtracted when the result exceeds
        // 9, so 7 becomes 14 and then 5.
        for (int i = digits.Length - 1; i >= 0; i--)
        {
          if (doub)
          {
            digits[i] *= 2;
            if (digits[i] > 9) digits[i] -= 9;
          }
          sum += digits[i];
          doub = !doub;
        }

        return sum % 10 == 0;
      }
    }


    /// <summary>
    /// Checks if string has valid RemoteControlerSN format
    /// </summary>
    public static bool CheckRemoteControlerSN(string _sn)
    {
      return _sn != null && _sn.Length == 14;
    }

    /// <summary>
    /// Checks if string has valid SN format
    /// </summary>
    public static bool CheckSN(string _sn)
    {
      // As with the IMEI check, dashes and outer whitespace are stripped first, and exactly 12
      // characters must remain.
      string SN = _sn.Trim().Replace("-", "");

      if (SN.Length != 12)
      {
        return false;
      }
      else
      {
        uint SNSum = 0;

        for (int i = 0; i < 11; i++)
        {
          // Odd positions are doubled and their two digits summed, so 7 gives 14 % 10 + 14 / 10 =
          // 5, while even positions are added unchanged; only the first 11 characters enter the
          // sum.
          if ((i & 1) > 0)
          {
            SNSum += (uint)(2 * (SN[i] - '0') % 10 + 2 * (SN[i] - '0') / 10);
          }
          else
          {
            SNSum += (uint)(SN[i] - '0');
          }
        }

        // The expected check digit is 10 minus the last digit of the sum, or 0 when that last
        // digit is 0; a sum of 23 expects 7 and a sum of 30 expects 0.
        SNSum %= 10;

        if (SNSum > 0)
        {
          SNSum = 10 - SNSum;
        }

        return (int)SNSum == SN[SN.Length-1] - '0';
      }
    }

    /// <summary>
    /// Checks if given string contains only allowed (GSM-compatible) characters
    /// </summary>
    /// <param name="_text"></param>
    public static bool IsGSMTextCompatible(string _text)
    {
      // The class is negated, so a match means some character lies outside letters, digits, the
      // double quote, whitespace and the listed symbols; an empty string has no such character and
      // passes.
      Regex match = new Regex(string.Format("[^a-zA-Z0-9\"{0}]", "\\s@£$¥èéùìòÇØøÅåΔ_ΦΓΛΩΠΨΣΘΞ\\^{}\\\\\\[~\\]|€ÆæßÉ!#¤%&'\\(\\)\\*\\+,-\\./:;<=>\\?¡ÄÖÑÜ§¿äöñüà"));

      return !match.IsMatch(_text);
    }

    /// <summary>
    /// Check if string is valid EMail Address
    /// </summary>
    public static bool CheckEmail(string _email)
    {
      // The pattern is not anchored, so a match anywhere in the text counts as success.
      return (new Regex(@"([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})",
          RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant)).Match(_email).Success;
    }

    /// <summary>
    /// Check if string is valid telephone number
    /// Numbers are allowed including the chars '#', '*' as well as the international '+' at the beginning.
    /// </summary>
    public static bool CheckPhoneNumber(string _pn)
    {
      if (_pn.Length == 0)
      {
        return true;
      }

      // The first branch needs a leading '+', then one digit, '#' or '*', then 1 to 30 word
      // characters; the second allows 1 to 30 digits, '#' or '*' with no prefix.
      string regExText = @"\A\+[0-9#\*]\w{1,30}\Z|\A[0-9#\*]{1,30}\Z";

      Regex match = new Regex(regExText);

      return match.Match(_pn).Success;
    }

    /// <summary>
    /// Check if string is valid minutes and seconds mm:ss
    /// </summary>
    public static bool CheckMMSS(string _mmss)
    {
      if (_mmss.Length == 0)
      {
        return true;
      }

      if (_mmss.Length != 5)
      {
        return false;
      }

      if (_mmss[2] != ':')
      {
        return false;
      }

      try
      {
        // Only parseability is tested, not range, so "99:99" is accepted.
        Convert.ToInt32(_mmss.Substring(0, 2));
        Convert.ToInt32(_mmss.Substring(3, 2));
      }
      catch
      {
    	  return false;
      }

      return true;
    }


    /// <summary>
    /// Check if string is valid hours and minutes hh:mm
    /// </summary>
    public static bool CheckHHMM(string _hhmm)
    {
      if (_hhmm.Length == 0)
      {
        return true;
      }

      if (_hhmm.Length != 5)
      {
        return false;
      }

      if (_hhmm[2] != ':')
      {
        return false;
      }

      try
      {
        // As in CheckMMSS, values such as "25:61" still pass because no range is checked.
        Convert.ToInt32(_hhmm.Substring(0, 2));
        Convert.ToInt32(_hhmm.Substring(3, 2));
      }
      catch
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Check if string has valid ARC Object ID format
    /// </summary>
    public static bool CheckARCObjectId(string _objectId)
    {
      if (_objectId.Length == 0)
      {
        return true;
      }

      // Any character that is not an uppercase hex digit fails, so lowercase hex is rejected
      // before the length test.
      Regex match = new Regex(@"[^0-9A-F]");
      Match matchVal = match.Match(_objectId);

      if (matchVal.Success)
      {
        return false;
      }

      return _objectId.Length == 4 || _objectId.Length == 8;
    }

    /// <summary>
    /// Checks wether ipOrURL is valid
    /// </summary>
    public static bool CheckIPAddressOrURLPlusPort(string _ip)
    {
      // Both checks always run, and an empty string passes because each of them accepts it.
      bool url = CheckURLPlusPort(_ip);
      bool ipa = CheckIPAddressPlusPort(_ip);
      return (url || ipa);
    }

    public static bool CheckURLPlusPort(string _url)
    {
      if (_url.Length == 0)
      {
        return true;
      }

      try
      {
        // The last capture group is the port; at most five digits fit an int, so the range test
        // rejects values like 70000 rather than throwing.
        Regex match = new Regex(@"\A((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3}):(\d{1,5})\Z");
        Match matchVal = match.Match(_url);
        if (matchVal.Success)
        {
          if (Convert.ToInt32(matchVal.Groups[matchVal.Groups.Count - 1].Value) > 65535)
          {
            return false;
          }

          return true;
        }
      }
      catch
      {
        return false;
      }

      return false;
    }


    public static bool CheckIPAddressPlusPort(string _ip)
    {
      if (_ip.Length == 0)
      {
        return true;
      }

      try
      {
        Regex match = new Regex(@"\A(\d{1,3})\.(\d{1,3})\.(\d{1,3})\.(\d{1,3}):(\d{1,5})\Z");
        Match matchVal = match.Match(_ip);

        if (matchVal.Success)
        {
          if (matchVal.Groups.Count < 6)
          {
            return false;
          }

          if (Convert.ToInt32(matchVal.Groups[1].Value) > 255)
          {
            return false;
          }

          if (Convert.ToInt32(matchVal.Groups[2].Value) > 255)
          {
            return false;
          }

          if (Convert.ToInt32(matchVal.Groups[3].Value) > 255)
          {
            return false;
          }

          if (Convert.ToInt32(matchVal.Groups[4].Value) > 255)
          {
            return false;
          }

          if (Convert.ToInt32(matchVal.Groups[5].Value) > 65535)
          {
            return false;
          }

          return true;
        }
      }
      catch
      {
        return false;
      }

      return false;
    }

    /// <summary>
    /// Checks wether ipOrURL is valid
    /// </summary>
    public static bool CheckIPAddressOrURL(string _ip)
    {
      bool url = CheckURL(_ip);
      bool ipa = CheckIPAddress(_ip);
      return (url || ipa);
    }

    public static bool CheckURL(string _url)
    {
      if (_url.Length == 0)
      {
        return true;
      }

      try
      {
        Regex match = new Regex(@"\A((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})\Z");
        Match matchVal = match.Match(_url);
        if (matchVal.Success)
        {
          return true;
        }
      }
      catch
      {
        return false;
      }

      return false;
    }

    public static bool CheckIPAddress(string _ip)
    {
      if (_ip.Length == 0)
      {
        return true;
      }

      try
      {
        Regex match = new Regex(@"\A(\d{1,3})\.(\d{1,3})\.(\d{1,3})\.(\d{1,3})\Z");
        Match matchVal = match.Match(_ip);

        if (matchVal.Success)
        {
          if (matchVal.Groups.Count < 5)
          {
            return false;
          }

          if (Convert.ToInt32(matchVal.Groups[1].Value) > 255)
          {
            return false;
          }

          if (Convert.ToInt32(matchVal.Groups[2].Value) > 255)
          {
            return false;
          }

          if (Convert.ToInt32(matchVal.Groups[3].Value) > 255)
          {
            return false;
          }

          if (Convert.ToInt32(matchVal.Groups[4].Value) > 255)
          {
            return false;
          }

          return true;
        }
      }
      catch
      {
        return false;
      }

      return false;
    }

    public static bool CheckPort(string _port)
    {
      ushort result;
     
      // Parsing into ushort limits the value to 0–65535, and unlike most checks here an empty or
      // null string returns false.
      return (UInt16.TryParse(_port,out result));
    }
  }
}
