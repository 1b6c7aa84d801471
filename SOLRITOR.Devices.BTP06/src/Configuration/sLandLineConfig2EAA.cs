using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace SOLRITOR.Devices.BTP06.Configuration
{
    /// <summary>
    /// One line selection rule as stored in the land-line configuration: rule type, line and a
    /// number pattern of up to PATTERN_LENGTH ASCII characters (zero padded).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sLineSelectionRule2EAA
    {
        public const int PATTERN_LENGTH = 20;

        public byte Type;
        public byte Line;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = PATTERN_LENGTH)]
        public byte[] Pattern;
    }

    /// <summary>
    /// Land-line configuration of a BTP-06L (map 2EAA, structure "Main"): outside-call and national
    /// prefixes, the line chosen for mobile, home and work numbers of a contact, and the line
    /// selection rules.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sLandLineConfig2EAA
    {
        public const int PREFIX_LENGTH = 8;
        public const int RULES_COUNT = 10;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = PREFIX_LENGTH)]
        byte[] outsideCallPrefix;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = PREFIX_LENGTH)]
        byte[] nationalPrefix;
        byte mobileRules;
        byte homeRules;
        byte workRules;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = RULES_COUNT)]
        sLineSelectionRule2EAA[] rules;

        public string OutsideCallPrefix
        {
            get { return cLineSelectionRule.BytesToString(outsideCallPrefix); }
            set { outsideCallPrefix = cLineSelectionRule.StringToBytes(value, PREFIX_LENGTH); }
        }

        public string NationalPrefix
        {
            get { return cLineSelectionRule.BytesToString(nationalPrefix); }
            set { nationalPrefix = cLineSelectionRule.StringToBytes(value, PREFIX_LENGTH); }
        }

        public eRulesForContacts MobileRules
        {
            get { return (eRulesForContacts)mobileRules; }
            set { mobileRules = (byte)value; }
        }

        public eRulesForContacts HomeRules
        {
            get { return (eRulesForContacts)homeRules; }
            set { homeRules = (byte)value; }
        }

        public eRulesForContacts WorkRules
        {
            get { return (eRulesForContacts)workRules; }
            set { workRules = (byte)value; }
        }

        /// <summary>
        /// A new list of the stored rules; edits to it reach the structure only through
        /// SaveLineSelectionRules.
        /// </summary>
        public cLineSelectionRules LineSelectionRules
        {
            get
            {
                cLineSelectionRules list = new cLineSelectionRules();
                for (int i = 0; i < RULES_COUNT; i++)
                {
                    sLineSelectionRule2EAA r = (rules != null && i < rules.Length) ? rules[i] : new sLineSelectionRule2EAA();
                    list.Add(new cLineSelectionRule((cLineSelectionRule.eRuleType)r.Type, (eRulesForContacts)r.Line, cLineSelectionRule.BytesToString(r.Pattern)));
                }
                return list;
            }
        }

        /// <summary>
        /// Stores the rules of the list (at most RULES_COUNT) in a new array, so that a copy of the
        /// structure read before keeps its old rules.
        /// </summary>
        public void SaveLineSelectionRules(cLineSelectionRules _rules)
        {
            sLineSelectionRule2EAA[] stored = new sLineSelectionRule2EAA[RULES_COUNT];
            for (int i = 0; i < RULES_COUNT; i++)
            {
                cLineSelectionRule r = (_rules != null && i < _rules.Count) ? _rules[i] : new cLineSelectionRule(cLineSelectionRule.eRuleType.DEFAULT, eRulesForContacts.UNKNOWN, "");
                stored[i].Type = (byte)r.Type;
                stored[i].Line = (byte)r.Line;
                stored[i].Pattern = cLineSelectionRule.StringToBytes(r.Pattern, sLineSelectionRule2EAA.PATTERN_LENGTH);
            }
            rules = stored;
        }
    }

    /// <summary>
    /// A line selection rule: calls to numbers matching Pattern go over Line.
    /// </summary>
    public class cLineSelectionRule
    {
        public enum eRuleType : byte
        {
            /// <summary>Unused slot; its pattern is not shown.</summary>
            DEFAULT = 0,
            /// <summary>Rule applied to the numbers matching its pattern.</summary>
            TYPE_AUTOARM = 1
        }

        public eRuleType Type;
        public eRulesForContacts Line;
        public string Pattern;

        public cLineSelectionRule(eRuleType _type, eRulesForContacts _line, string _pattern)
        {
            Type = _type;
            Line = _line;
            Pattern = _pattern;
        }

        /// <summary>
        /// Drops spaces from the pattern and checks it: at most PATTERN_LENGTH characters, each a
        /// digit or one of + * # ?. An empty pattern is valid.
        /// </summary>
        public bool ValidatePattern()
        {
            Pattern = (Pattern ?? "").Replace(" ", "");
            if (Pattern.Length > sLineSelectionRule2EAA.PATTERN_LENGTH)
                return false;
            foreach (char c in Pattern)
            {
                if (!char.IsDigit(c) && "+*#?".IndexOf(c) < 0)
                    return false;
            }
            return true;
        }

        internal static string BytesToString(byte[] _bytes)
        {
            if (_bytes == null)
                return "";
            int length = Array.IndexOf(_bytes, (byte)0);
            if (length < 0)
                length = _bytes.Length;
            // Erased memory (0xFF) reads as an empty text.
            if (length > 0 && _bytes[0] == 0xFF)
                return "";
            return Encoding.ASCII.GetString(_bytes, 0, length);
        }

        internal static byte[] StringToBytes(string _text, int _length)
        {
            byte[] bytes = new byte[_length];
            byte[] text = Encoding.ASCII.GetBytes(_text ?? "");
            Array.Copy(text, bytes, Math.Min(text.Length, _length));
            return bytes;
        }
    }

    /// <summary>
    /// The line selection rules of a BTP-06L in their stored order.
    /// </summary>
    public class cLineSelectionRules : List<cLineSelectionRule>
    {
    }
}
