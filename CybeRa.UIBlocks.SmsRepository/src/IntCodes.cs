/*
 * Strips an international dialling prefix from the start of a phone number string. A static
 * constructor fills a private dictionary that maps country name to prefix, once, before the class
 * is first used. RemoveCode then scans every prefix value, picks the longest one the number starts
 * with, and removes it. Country names serve only as unique keys and are never looked up by the
 * shown code.
 */
using System;
using System.Collections.Generic;

namespace CybeRa.UIBlocks.SmsRepository
{
    /// <summary>
    /// Maps country names to international dialling prefixes, so they can be stripped from phone
    /// numbers.
    /// </summary>
    public static class IntCodes
    {
        /// <summary>
        /// Filled only by the static constructor and never changed afterwards, so RemoveCode calls
        /// only read it.
        /// </summary>
        private static Dictionary<string, string> codes;
        /// <summary>
        /// Runs once per application domain before the class is first used; if any Add throws,
        /// every later access to IntCodes fails with TypeInitializationException.
        /// </summary>
        static IntCodes()
        {
            // The default string comparer is case-sensitive and ordinal, so "Canada" and "canada"
            // would count as two different keys.
            codes = new Dictionary<string, string>();
            // Keys must be unique or the static constructor throws; several countries share a
            // prefix, for example "+1" and "+7".
            codes.Add("Afghanistan", "+93");
            codes.Add("Albania", "+355");
            codes.Add("Algeria", "+213");
            codes.Add("Andorra", "+376");
            // This value begins with "+1", which is also a complete prefix of its own; the
            // longest-match rule in RemoveCode keeps a number like "+12685550100" from losing only
            // "+1".
            codes.Add("Antigua and Barbuda", "+1268");
            codes.Add("Argentina", "+54");
            codes.Add("Armenia", "+374");
            codes.Add("Aruba", "+297");
            codes.Add("Australia", "+61");
            codes.Add("Austria", "+43");
            codes.Add("Bahamas", "+1242");
            codes.Add("Bahrain", "+973");
            codes.Add("Bangladesh", "+880");
            codes.Add("Barbados", "+1246");
            codes.Add("Belgium", "+32");
            codes.Add("Benin", "+229");
            codes.Add("Bermuda", "+1441");
            codes.Add("Bosnia and Herzegovina", "+387");
            codes.Add("Botswana", "+267");
            codes.Add("Brazil", "+55");
            codes.Add("Brunei", "+673");
            codes.Add("Bulgaria", "+359");
            codes.Add("Burkina Faso", "+226");
            codes.Add("Cambodia", "+855");
            codes.Add("Cameroon", "+237");
            // Values may repeat: this "+1" appears again under United States, which is allowed
            // because only the keys must be unique.
            codes.Add("Canada", "+1");
            codes.Add("Cayman Islands", "+1345");
            codes.Add("Columbia", "+57");
            codes.Add("Costa Rica", "+506");
            codes.Add("Croatia", "+385");
            codes.Add("Chile", "+56");
            codes.Add("China", "+86");
            codes.Add("Cuba", "+53");
            codes.Add("Cyprus", "+357");
            codes.Add("Czech Republic", "+420");
            codes.Add("Denmark", "+45");
            codes.Add("Dominican Republic", "+1809");
            codes.Add("Ecuador", "+593");
            codes.Add("Egypt", "+20");
            codes.Add("Estonia", "+372");
            codes.Add("Falkland Islands", "+500");
            codes.Add("Finland", "+358");
            // "+63" is stored under two keys; RemoveCode treats equal values alike, so the
            // repeated value does not change any result.
            codes.Add("Filipines", "+63");
            codes.Add("France", "+33");
            codes.Add("French Polynesia", "+689");
            codes.Add("Gabon", "+241");
            codes.Add("Gambia", "+220");
            codes.Add("Georgia", "+995");
            codes.Add("Germany", "+49");
            codes.Add("Ghana", "+233");
            codes.Add("Gibraltar", "+350");
            codes.Add("Greece", "+30");
            codes.Add("Greenland", "+299");
            codes.Add("Grenada", "+1473");
            codes.Add("Guayana", "+592");
            codes.Add("Haiti", "+509");
            codes.Add("Hongkong", "+852");
            codes.Add("Hungary", "+36");
            codes.Add("Iceland", "+354");
            codes.Add("India", "+91");
            codes.Add("Indonesia", "+62");
            codes.Add("Iran", "+98");
            codes.Add("Iraq", "+964");
            codes.Add("Ireland", "+353");
            codes.Add("Israel", "+972");
            codes.Add("Italy", "+39");
            codes.Add("Jamaica", "+1876");
            codes.Add("Japan", "+81");
            codes.Add("Jordan", "+962");
            // Shares "+7" with the Russia entry; a number starting with "+7" loses the same two
            // characters whichever of the two entries is met first.
            codes.Add("Kazakhstan", "+7");
            codes.Add("Kenya", "+254");
            codes.Add("Kuwait", "+965");
            codes.Add("Latvia", "+371");
            codes.Add("Lebanon", "+961");
            codes.Add("Liechtenstein", "+423");
            codes.Add("Lithuania", "+370");
            codes.Add("Luxembourg", "+352");
            codes.Add("Macau", "+853");
            codes.Add("Malaysia", "+60");
            codes.Add("Malta", "+356");
            codes.Add("Makedonia", "+389");
            codes.Add("Martinique", "+596");
            codes.Add("Mauritius", "+230");
            codes.Add("Mexico", "+52");
            codes.Add("Monaco", "+377");
            codes.Add("Mongolia", "+976");
            codes.Add("Morocco", "+212");
            codes.Add("Myanmar", "+95");
            codes.Add("Namibia", "+264");
            codes.Add("Nepal", "+977");
            codes.Add("Netherlands", "+31");
            codes.Add("New Zealand", "+64");
            codes.Add("Nigeria", "+234");
            codes.Add("North Korea", "+850");
            codes.Add("Norway", "+47");
            codes.Add("Oman", "+968");
            codes.Add("Pakistan", "+92");
            codes.Add("Panama", "+507");
            codes.Add("Peru", "+51");
            codes.Add("Philippines", "+63");
            codes.Add("Poland", "+48");
            codes.Add("Portorico", "+1787");
            codes.Add("Portugal", "+351");
            codes.Add("Qatar", "+974");
            codes.Add("Romania", "+40");
            codes.Add("Russia", "+7");
            codes.Add("Saint Lucia", "+1758");
            codes.Add("San Marino", "+378");
            codes.Add("Saudi Arabia", "+966");
            codes.Add("Serbia", "+381");
            codes.Add("Singapore", "+65");
            codes.Add("Slovenia", "+386");
            codes.Add("Slovak Republic", "+421");
            codes.Add("South Africa", "+27");
            codes.Add("South Korea", "+82");
            codes.Add("Spain", "+34");
            codes.Add("Sri Lanka", "+94");
            codes.Add("Sudan", "+246");
            codes.Add("Sweden", "+46");
            codes.Add("Switzerland", "+41");
            codes.Add("Syria", "+963");
            codes.Add("Taiwan", "+886");
            codes.Add("Tanzania", "+255");
            codes.Add("Thailand", "+66");
            codes.Add("Trinidad and Tobago", "+1868");
            codes.Add("Tunisia", "+216");
            codes.Add("Turkey", "+90");
            codes.Add("Ukraine", "+380");
            codes.Add("United Arabian Emirates", "+971");
            codes.Add("United Kingdom", "+44");
            codes.Add("United States", "+1");
            codes.Add("Uruguay", "+598");
            codes.Add("Venezuela", "+58");
            codes.Add("Vietnam", "+84");
            codes.Add("Yemen", "+967");
            codes.Add("Zimbabwe", "+263");
        }

        /// <summary>
        /// With overlapping prefixes such as "+1" and "+1268", the longest matching one is
        /// stripped.
        /// </summary>
        public static string RemoveCode(string number)
        {
            // Throws NullReferenceException when number is null. A number without a leading '+' is
            // returned unchanged.
            string longest = null;
            // Dictionary enumeration order is unspecified, which is why the choice rests on prefix
            // length rather than on which matching prefix is seen first.
            foreach (string code in codes.Values)
            {
                // Two matches of equal length are both prefixes of the same number, so they are
                // the same string, and the strict comparison loses nothing. Example: for
                // "+420777123456" only "+420" matches, so it becomes the longest.
                if (number.StartsWith(code) && (longest == null || code.Length > longest.Length))
                    longest = code;
            }

            // longest stays null when no prefix matches, for example for a number that starts with
            // a digit instead of '+'.
            if (longest != null)
                return number.Replace(longest, "");
            // An unmatched number, such as the local form "0601234567", comes back as the same
            // string instance.
            return number;
        }

    }
}
