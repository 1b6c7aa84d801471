/*
 * Adds a second dictionary, AlterDict, which holds texts for an alternate language ("en-US",
 * parent "en", by default). GetText looks there only when the main Dict has no entry for an ID.
 * LoadAltFile() tries AltFileName.lang.transl first, then the first file matching
 * AltFileName.parent*.transl in the working directory, then the embedded default resource. Every
 * alternate file goes through LoadFileInDictionary, which uses the same header and key=value
 * format as TextEngine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

namespace LangSupport
{
    public class TextEngineAlterLang : TextEngine
    {
        //alternate dictionary
        protected Dictionary<string,string> AlterDict;

        //alternate language
        private String _AlternateLang;
        public String AlternateLang {
          get {return _AlternateLang;}
          set {_AlternateLang = value;}
        }
    
        private String _AlternateParentLang;
        public String AlternateParentLang {
          get {return _AlternateParentLang;}
          set {_AlternateParentLang = value;}
        }

        private String _AltFileName;
        public String AltFileName {
            get {return _AltFileName;}
            set {_AltFileName=value;}
        }

        /// <summary>
        /// TextEngineAlterLang()
        /// </summary>
        public TextEngineAlterLang():base() {
            // Created here so that GetText and ClearAlterDict work before any alternate file has
            // been loaded.
            AlterDict = new Dictionary<string, string>();

            //defaults
            this._AlternateLang = "en-US";
            this._AlternateParentLang = "en";
        }

        /// <summary>
        /// LoadAltFile()
        /// </summary>
        public virtual Boolean LoadAltFile() {

            Boolean ret= true;

            //strings and path to dirrectory
            if (_AlternateLang != string.Empty | _AlternateParentLang != string.Empty ) {

                //load text defined by language e.g. appname.cs-CZ.transl
                ret = this.LoadFileForAltLanguage(_AltFileName,_AlternateLang);

                // ret is false here only when AltFileName.lang.transl does not exist, because a
                // file that exists reports success even if reading it failed. For example, with
                // AltFileName "Transl" and the defaults, a missing "Transl.en-US.transl" leads to
                // a search for "Transl.en*.transl".
                if (!ret) {
                    //load text defined by parent language e.g. appname.cs.transl
                    ret = this.LoadFileForAltParentLanguage(_AltFileName,_AlternateParentLang);

                    if (!ret) {

                        // UseDefaultFile reads the DefTextFile resource through
                        // TextEngine.LoadFile(ref), so its entries go into the main Dict rather
                        // than AlterDict. It rethrows if the resource cannot be opened.
                        ret = this.UseDefaultFile();
                    }
                }

            }
            else {
                ret = this.UseDefaultFile();
            }

            return ret;
        }

        /// <summary>
        /// LoadAltFile()
        /// </summary>
        /// <param name="aPathName"></param>
        public virtual Boolean LoadAltFile(String aPathName) {

            Boolean ret = true;

            try{

                StreamReader stReader = new StreamReader(aPathName);

                ret = this.LoadFileInDictionary(ref stReader, ref this.AlterDict);
            }
            catch (Exception exc) {

                // Errors such as an unreadable file are only shown to the user, and ret stays
                // true.
                MessageBox.Show(exc.Message);
            }

            return ret;
        }

        public virtual Boolean LoadAltFile(ref StreamReader aStream) {
            
            Boolean ret = true;

            try{

                    ret = this.LoadFileInDictionary(ref aStream, ref this.AlterDict);
            }
            catch (Exception exc) {

                MessageBox.Show(exc.Message);
            }

            return ret;
        }

        /// <summary>
        /// Fills aDict instead of Dict, so the parsing rules match TextEngine.LoadFile(ref
        /// StreamReader) while the target dictionary differs.
        /// </summary>
        protected virtual Boolean LoadFileInDictionary(ref StreamReader aStream, ref Dictionary<string,string> aDict) {

            bool res = true;
            string[] flds;
        
            //set the delimiters
            string[] delim = {"="};
            // The parser reads the reader's BaseStream, and its final true argument lets it detect
            // the encoding from a byte order mark.
            using (TextFieldParser parser = new TextFieldParser(aStream.BaseStream, System.Text.Encoding.Default, true)) {
                parser.Delimiters = delim;
                while (! parser.EndOfData)
                {

                    string vLine;
                            
                    //we want the header
                    vLine = parser.ReadLine();
                            
                    //parse fields
                    if (vLine != string.Empty) {
                        // The first non-empty line is the header. DeparseHeader overwrites the
                        // engine's Version and Language, so loading an alternate file replaces the
                        // values taken from the main file.
                        DeparseHeader(vLine);
                        break;
                    }
                }

                while (! parser.EndOfData)
                {

                    //parse fields
                    flds = parser.ReadFields();

                    // For the line "Title,x=Hello\n", DeparseParams gives the key "Title", and
                    // Conv turns the two characters \n into a newline. A line with no "=" leaves
                    // the key empty, and reading flds[1] then throws, so the line is skipped.
                    string vCPO=string.Empty;

                    //deparse the first field (CPO, params)
                    if (flds.Length > 1) {
                        string[] prms = this.DeparseParams(flds[0]);
                        //initialize the variables
                        vCPO = prms[0].Trim();
                    }

                    try {
                        // Duplicate keys make Add throw, and the exception is swallowed here, so
                        // the first occurrence of a key wins.
                        aDict.Add(vCPO,Conv(flds[1]));
                    }
                    catch (Exception ) {
                    }

                }//while
            }
    
            return res;
        }
        
        /// <summary>
        /// LoadFileForAltLanguage()
        /// </summary>
        /// <param name="aFileName"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        protected virtual Boolean LoadFileForAltLanguage(String aFileName,string lang) {

            Boolean ret= false;

            //get current directory
            String applDir = Directory.GetCurrentDirectory();

            //... in pattern appname.language-COUNTRY.transl e.g. Transl.cs-CZ.transl
            applDir = string.Format("{0}.{1}.transl", aFileName, lang);

            //file pattern was found
            Boolean existFile = File.Exists(applDir);

            if (existFile) {
                ret = this.LoadAltFile(applDir);
            }

            return ret;
        }

        protected virtual Boolean LoadFileForAltParentLanguage(String aFileName,string lang) {

            Boolean ret= false;

            //... in pattern appname.language*-COUNTRY*.transl e.g. Transl.cs*-CZ*.transl
            string pattern = String.Format("{0}.{1}*.transl", aFileName, lang);

            ArrayList files = new ArrayList();

            //search a file
            this.DirSearch(".\\",pattern,ref files);

            if (files.Count > 0) {
                // Directory.GetFiles does not guarantee an order, so when several files match,
                // which one gets loaded is not fixed.
                ret = this.LoadAltFile((string) files[0]);
            }
            else {
                ret = false;
            }

            return ret;
        }


        /// <summary>
        /// ClearAlterDict()
        /// </summary>
        public void ClearAlterDict() {
            // Empties only the alternate texts. The main Dict is emptied by ClearDict.
            AlterDict.Clear();
        }

        
        /// <summary>
        /// Get Text form Dictionary
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public override string GetText(string ID) {

            //`TryGetValue` will not raise an exception when an element is not found for a key (this is only true for TryGetValue).

            bool foundText;
            string foundValue;
            string retVal = string.Empty;

            // The main dictionary takes precedence, and AlterDict only fills IDs that are missing
            // from it.
            foundText = base.Dict.TryGetValue(ID, out foundValue);

            //try alter Dict
            if (!foundText) {
                foundText = this.AlterDict.TryGetValue(ID, out foundValue);
            }

            if (foundText) {

                if (!base.UseIDOnly) {
                    retVal = foundValue;
                }
                else {
                    // With UseIDOnly set, the ID "Title" holding "Hello" comes back as
                    // "Title=Hello".
                    retVal = ID + "=" + this.Conv(foundValue);
                }

            }
            else {
                // An ID found in neither dictionary is returned unchanged, so untranslated text
                // shows its ID.
                retVal = ID;
            }

            return retVal;
        }

    }//class

}//namespace
