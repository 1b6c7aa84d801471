/*
 * Parses language and audio-menu descriptions. cVLangArray reads VLANG records one after another
 * from a stream through cVLang.GetVLangFromStream, merges records sharing an ISO code into the
 * first one seen, and counts internal and external entries. cAudioMenu and cAudioMenuList parse a
 * different format: a UTF-8 byte array of semicolon-separated entries, each matched by a regular
 * expression. Malformed entries are silently dropped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SOLRITOR.Utils;
using System.Text.RegularExpressions;

namespace SOLRITOR.Communication.OBEX
{
    #region cVLangArray
    public class cVLangArray : ArrayList
    {
        /// <summary>
        /// Counted once per entry actually added, by its Location at that moment. Later changes to
        /// an entry's Location do not update the counts.
        /// </summary>
        int internalCount = 0;
        int externalCount = 0;
        
        /// <summary>
        /// Concatenates GetStreamLines of every record read, including records merged into an
        /// earlier entry, so it reflects the stream rather than the merged list.
        /// </summary>
        public string SourceString = "";
        string streamLines = "";

        public cVLangArray()
            : base()
        { }


        public cVLangArray(Stream _source)
            : base()
        {
            StreamReader sr = new StreamReader(_source);
            while (true)
            {
                cVLang lang = cVLang.GetVLangFromStream(sr);
                if (lang == null)
                    break;

                SourceString += lang.GetStreamLines();

                // Records are matched by ISO with a linear scan, so loading n records takes on the
                // order of n squared comparisons. A match updates the earlier entry and drops the
                // new one.
                bool bFound = false;
                foreach (cVLang lang2 in this)
                {
                    if (lang2.ISO == lang.ISO)
                    {
                        if (lang.Selected)
                            lang2.Selected = true;
                        if (lang.Location == eLangMemoryLocation.INTERNAL)
                            lang2.Location = eLangMemoryLocation.EXTERNAL;
                        bFound = true;
                        break;
                    }
                }

                if (!(bFound))
                    this.Add(lang);
            }

        }

        public cVLang this[int index]
        {
            get
            {
                return (cVLang)base[index];
            }
        }

        public int InternalCount
        {
            get { return this.internalCount; }
        }

        public int ExternalCount
        {
            get { return this.externalCount; }
        }

        /// <summary>
        /// Private overload used by the constructor so that every added language also updates the
        /// internal or external count. Items added through ArrayList's own Add bypass the counters.
        /// </summary>
        private void Add(cVLang _lang)
        {
            if (_lang.Location == eLangMemoryLocation.INTERNAL)
                this.internalCount++;
            else
                this.externalCount++;

            base.Add(_lang);
        }

    }
    #endregion

    #region cAudioMenu
    public class cAudioMenu
    {
        string version;
        uint memSize;
        int updateCounter;
        
        string iso;
        public string ISO { get { return this.iso; } set { this.iso = value; } }
        
        public string Version
        {
            get
            {
                return this.version;
            }
        }

        public uint MemSize
        {
            get
            {
                return this.memSize;
            }
        }

        public int UpdateCounter
        {
            get
            {
                return this.updateCounter;
            }
        }

        public static cAudioMenu Parse(string _source)
        {
            cAudioMenu audioMenu = new cAudioMenu();
            
            // Expects input such as 1.ENG,2.05,123456,7, and the whole string must match. The
            // parts are: a one-to-three digit prefix, any single separator character, an ISO code
            // of two or three capital letters, and a version of two digit groups separated by any
            // one character. Memory size and update counter follow.
            Regex reg = new Regex(@"\A(\d{1,3}).([A-Z]{2,3}),(\d{1,3}.\d{1,3}),(\d{1,10}),(\d{1,10})\Z");
            Match ma = reg.Match(_source);

            // A failed match still yields groups with empty values, so non-matching input is
            // rejected below, when the empty number groups fail TryParse.
            if (ma.Groups.Count < 6)
                return null;

            audioMenu.iso = ma.Groups[2].Value;
            audioMenu.version = ma.Groups[3].Value;
            // Ten digits can exceed uint.MaxValue, for example 9999999999; TryParse then fails and
            // the entry is rejected.
            if (!(uint.TryParse(ma.Groups[4].Value, out audioMenu.memSize)))
                return null;
            
            if (!(int.TryParse(ma.Groups[5].Value, out audioMenu.updateCounter)))
                return null;

            return audioMenu;
        }
    }
    #endregion

    #region cAudioMenuList
    public class cAudioMenuList : List<cAudioMenu>
    {
        public string SourceString = "";

        public bool ParseSource(byte[] _source)
        {
            // Entries are split on ';' and trimmed, and entries that fail to parse are skipped.
            // The list is appended to rather than cleared, and the method always returns true.
            this.SourceString = System.Text.UTF8Encoding.UTF8.GetString(_source);
            string[] temp = this.SourceString.Split(';');

            foreach (string temp2 in temp)
            {
                cAudioMenu am = cAudioMenu.Parse(temp2.Trim());
                if (am != null)
                    Add(am);
            }
            return true;
        }
    }
    #endregion

    #region cVLang
    /// <summary>
    /// cVLang is a child class from cVBase.
    /// Should be used in pair with Country.vlg CPU file
    /// </summary>
    public class cVLang : cVBase
    {
        public cVLang(UInt16 _id, string _iso, string _name)
        {
            id = _id;
            iso = _iso;
            name = _name;
        }

        /// <summary>
        /// Every line read, including the closing END line, is appended to strContent before it is
        /// parsed.
        /// </summary>
        public cVLang(StreamReader _reader, bool _beginConsumed) : base(_reader, _beginConsumed)
        {
            string line;
            while ((line = _reader.ReadLine()) != null)
            {
                strContent += line + "\n";
                cVPropertyParser p = new cVPropertyParser(line);
                if (p.Name == "END" && p.Value == NAME)
                    break;

                switch (p.Name)
                {
                    case "ID":
                        {
                            try
                            {
                                this.id = Convert.ToUInt16(p.Value);
                            }
                            catch
                            {
                                this.id = 0;
                            }
                            break;
                        }

                    case "ISO":
                        {
                            this.iso = p.Value;
                            break;
                        }

                    case "NAME":
                        {
                            this.name = p.Value;
                            break;
                        }

                    case "SELECTED":
                        {
                            // Only the exact value 1 selects the language. SELECTED and LOCATION
                            // have no fallback, so a non-numeric value throws out of the
                            // constructor. Since that exception is not an ArgumentException, it
                            // also passes through GetVLangFromStream.
                            this.selected = (Convert.ToInt32(p.Value) == 1);
                            break;
                        }

                    case "LOCATION":
                        {
                            this.location = (eLangMemoryLocation) Convert.ToInt32(p.Value);
                            break;
                        }
                }
            }
        }

        #region Public Properties
        
        protected override string NAME
        {
            get { return "VLANG"; }
        }

        /// <summary>
        /// Records without a LOCATION property count as internal.
        /// </summary>
        eLangMemoryLocation location = eLangMemoryLocation.INTERNAL;
        public eLangMemoryLocation Location { get { return this.location; } set { this.location = value; } }

        UInt16 id;
        /// <summary>gets the language ID</summary>
        public UInt16 Id { get { return this.id; } }

        string name;
        /// <summary>gets the language name intended to be shown in the language selection list</summary>
        public string Name { get { return this.name; } }

        string iso;
        public string ISO { get { return this.iso; } set { this.iso = value; } }

        bool selected;
        public bool Selected { get { return this.selected; } set { this.selected = value; } }
        #endregion

        public override string ToString()
        {
            return string.Format("{0} ({1})", this.name, this.iso);
        }

        /// <summary>
        /// Null signals the end of the records to cVLangArray; it is returned only for an
        /// ArgumentException raised during construction.
        /// </summary>
        public static cVLang GetVLangFromStream(StreamReader _reader)
        {
            cVLang lang;
            try
            {
                lang = new cVLang(_reader, false);
            }
            catch (System.ArgumentException)
            {
                return null;
            }
            return lang;
        }
    }
    #endregion
}
