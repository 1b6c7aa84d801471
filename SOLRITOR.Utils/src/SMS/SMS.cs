/*
 * Declares SMS modes and payload encodings, where the alias names reuse existing member values.
 */
using System.Windows.Forms;

namespace SOLRITOR.Utils.SMS
{
    public enum eSMSMode { PDU, TEXT }
    public enum eSMSFormat { TEXT7, DATA8, UCS2, UNKNOWN,
        SMS_7BIT = TEXT7, SMS_UCS2 = UCS2, pduFormat7Bit = TEXT7, pduFormat8Bit = DATA8 }
}
