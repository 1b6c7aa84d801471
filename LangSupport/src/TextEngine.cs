using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

namespace LangSupport
{
	/// <summary>
	/// Adds language-aware file lookup. The order is exact culture, then parent culture, then the
	/// embedded DefTextFile resource. Each file starts with a header line.
	/// </summary>
	public class TextEngine : TextEngineSimple
	{

		private String _Version;
		protected String Version{ get{return _Version;}}

		private String _Language;
		public String Language{ get{return _Language;}}

		private String _CurrLang;
		public String CurrLang {
		  get {return _CurrLang;}
		  set {_CurrLang = value;}
		}

		private String _CurrParentLang;
		public String CurrParentLang {
		  get {return _CurrParentLang;}
		  set {_CurrParentLang = value;}
		}

		private String _FileName;
		public String FileName {
			get {return _FileName;}
			set {_FileName=value;}
		}

		private Assembly executingAssembly;

		/// <summary>
		/// TextEngine
		/// </summary>
		public TextEngine():base()
		{
			_Version=string.Empty;
			_Language=string.Empty;

            // The calling assembly is captured here. UseDefaultFile later reads DefTextFile from
            // it, so that resource has to live in the assembly that constructs the engine.
            this.executingAssembly = Assembly.GetCallingAssembly();
            
            try {

				CultureInfo info = CultureInfo.CurrentCulture;

				//return (Language) name (e.g. cs-CZ, en-US)
				_CurrLang = info.Name;

				//return (Language) name (e.g. cs-CZ, en-US)
				_CurrParentLang = info.Parent.Name;

            }
            catch (Exception ) {
                throw;
            }
		}

        /// <summary>
        /// Hides the obsolete base LoadFile() rather than overriding it, so a base-typed reference
        /// still binds to the obsolete member.
        /// </summary>
        public Boolean LoadFile() {

            Boolean ret = true;

            //strings and path to dirrectory
            if (_CurrLang != string.Empty | _CurrParentLang != string.Empty ) {

                //load text defined by language e.g. appname.cs-CZ.transl
                ret = LoadFileForLanguage(_FileName,_CurrLang);

                if (!ret) {
                    //load text defined by parent language e.g. appname.cs.transl
                    ret = LoadFileForParentLanguage(_FileName,_CurrParentLang);

                    if (!ret) {
                        ret = UseDefaultFile();
                    }
                }

            }
            else {
                ret = UseDefaultFile();
            }

            return ret;
        }

        /// <summary>
        /// LoadFile
        /// </summary>
        /// <param name="aPathName"></param>
        public Boolean LoadFile(String aPathName) {

            Boolean ret = true;

            try{

                StreamReader stReader = new StreamReader(aPathName);

                // Any read failure is only shown to the user, and ret stays true. The fallback
                // chain in LoadFile() therefore stops at the first file that exists, even if it
                // could not be read.
                LoadFile(ref stReader);
            }
            catch (Exception exc) {

                MessageBox.Show(exc.Message);
            }

            return ret;
        }

		/// <summary>
		/// LoadFile
		/// </summary>
		/// <param name="aStream"></param>
		public virtual bool LoadFile(ref StreamReader aStream) {

			bool res = true;
			string[] flds;

			//set the delimiters
			string[] delim = {"="};
			// The header loop and the field loop share one parser, so the field loop starts just
			// after the first non-empty line. Blank lines before the header are skipped.
			using (TextFieldParser parser = new TextFieldParser(aStream.BaseStream, System.Text.Encoding.Default, true)) {

				parser.Delimiters = delim;
				while (!parser.EndOfData) {

					string vLine;

					//we want the header
					vLine = parser.ReadLine();

					//parse fields
					if (vLine != string.Empty) {
						DeparseHeader(vLine);
						break;
					}
				}

				while (!parser.EndOfData) {

					//parse fields
					flds = parser.ReadFields();

					string vCPO = string.Empty;

					//deparse the first field (CPO, params)
					if (flds.Length > 1) {
						// A line with a single field leaves vCPO empty. Its flds[1] access then
						// throws inside the try below, so the line is skipped. Only the text
						// before the first comma in the key is kept, for example "Title,x" becomes
						// "Title".
						string[] prms = DeparseParams(flds[0]);

						//initialize the variables
						vCPO = prms[0].Trim();
					}

					try {
						// Values are unescaped once, here at load time. Duplicate keys are
						// ignored, so the first occurrence wins.
						Dict.Add(vCPO, Conv(flds[1]));
					}
					catch (Exception ) {
					}

				}//while
			}

			return res;
		}

 		/// <summary>
		/// (Use Dict instead of Files excepting prefix)
        /// LoadFile (in pattern appname.language-COUNTRY.transl e.g. Transl.cs-CZ.transl)
        /// </summary>
        /// <param name="aPathName"></param>
        /// <param name="lang"></param>
        public virtual Boolean LoadFile(String aPathName,String lang) {

            Boolean ret= true;

            _CurrLang = lang;

            try
            {
                // Takes the first two characters, for example "cs-CZ" gives "cs". A null or
                // too-short lang throws and leaves the parent empty. A null lang then also reaches
                // the file lookup unchanged.
                _CurrParentLang = lang.Substring(0,2);
            }
            catch (Exception)
            {
                _CurrParentLang = string.Empty;
            }

            //strings and path to dirrectory
            if (_CurrLang != string.Empty | _CurrParentLang != string.Empty ) {

                //load text defined by language e.g. appname.cs-CZ.transl
                ret = LoadFileForLanguage(aPathName,_CurrLang);

                if (!ret) {
                    //load text defined by parent language e.g. appname.cs.transl
                    ret = LoadFileForParentLanguage(aPathName,_CurrParentLang);

                    if (!ret) {

                        ret = UseDefaultFile();
                    }
                }

            }
            else {
                ret = UseDefaultFile();
            }

            return ret;
        }

        protected virtual Boolean LoadFileForLanguage(string aFileName,string lang) {

            Boolean ret= false;

            //get current directory
            String applDir = Directory.GetCurrentDirectory();

            //... in pattern appname.language-COUNTRY.transl e.g. Transl.cs-CZ.transl
            applDir = string.Format("{0}.{1}.transl", aFileName, lang);

            //file pattern was found
            Boolean existFile = File.Exists(applDir);

            if (existFile) {
                ret = LoadFile(applDir);
            }

            return ret;
        }

        protected virtual Boolean LoadFileForParentLanguage(String aFileName,string lang) {

            Boolean ret= false;


            //... in pattern appname.language*-COUNTRY*.transl e.g. Transl.cs*-CZ*.transl
            string pattern = String.Format("{0}.{1}*.transl", aFileName, lang);

            ArrayList files = new ArrayList();

            //search a file
            DirSearch(".\\",pattern,ref files);

            if (files.Count > 0) {
                ret = LoadFile((string) files[0]);
            }
            else {
                ret = false;
            }

            return ret;
        }

		/// <summary>
		/// DeparseHeader (odděleno čárkami
		/// </summary>
		/// <param name="Header"></param>
		protected virtual bool DeparseHeader(string Header)
		{
			bool retVal = true;

			//split 
			string[] items = Header.Split(new Char [] {','},StringSplitOptions.RemoveEmptyEntries);
			foreach (string item in items) {

				//hode název trasl souboru a jazyk
				string[] val = item.Split(new Char [] {'='});

				//nastav proměnnou

				try {

					//rozděleno je to znakem "="
					switch (val[0]) {
							
						case "Version":  
							_Version = val[1]; 
							break;
							
						case "Language":
							_Language = val[1];
							break;

						default:
							break;
					}//switch


				}
					//nastavení proměnné nebylo úspěšné
				catch ( Exception) {
					//raise error
					ArgumentNullException errgen = new ArgumentNullException(val[0]);

					retVal = false;
						
					throw errgen;
				}

			}//foreach

			return retVal;
		}

		/// <summary>
		/// DeparseParams (odděleno čárkami
		/// </summary>
		/// <param name="aParams"></param>
		protected virtual string[] DeparseParams(string aParams) {
			return aParams.Split(new Char[] {','});
		}

		//convert 
		protected new virtual string Conv(string s) {

			//convert C escapes				
			s=s.Replace(@"\r", "\r");
			s=s.Replace(@"\n", "\n");
			s=s.Replace(@"\t", "\t");
			// now for double backslashes
			s=s.Replace(@"\\", "\\");
			s=s.Replace(@"\f", "\f");
			s=s.Replace(@"\b", "\b");
			s=s.Replace(@"\a", "\a");
			s=s.Replace(@"\'", "\'");
			s=s.Replace(@"\0", "\0");

			return s;
		}

        /// <summary>
        /// UseDefaultFile()
        /// </summary>
        /// <returns></returns>
        protected virtual bool UseDefaultFile(){

            Boolean ret = false;

            try {

                Stream defSr = this.executingAssembly.GetManifestResourceStream(DefTextFile);

                StreamReader sr = new StreamReader(defSr);

                // A missing resource makes the StreamReader constructor throw, and the exception
                // is rethrown. The fallback chain can therefore end in an exception rather than
                // false.
                ret = this.LoadFile(ref sr);
            }
            catch (Exception) {
                ret = false;

                throw;
            }

            return ret;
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

            foundText = Dict.TryGetValue(ID, out foundValue);

            if (foundText) {

                if (!UseIDOnly) {
                    // The stored text is returned as is, because it was already unescaped at load
                    // time.
                    retVal = foundValue;
                }
                else {
                    // In this mode the value is unescaped a second time, and it is shown together
                    // with its identifier.
                    retVal = ID + "=" + Conv(foundValue);
                }

            }
            else {
                retVal = ID;
            }

            return retVal;
        }

		/// <summary>
		/// dirSearch
		/// </summary>
		/// <param name="sDir"></param>
		/// <param name="aMask"></param>
		/// <param name="files"></param>

		protected void DirSearch(String sDir, string aMask, ref ArrayList files) {

			try {
				// Only the directory given is searched, with no subfolders. An error is written to
				// the console, and the list is left empty.
				foreach (String f in Directory.GetFiles(sDir, aMask)) {
					files.Add(f);
				}
			}
			catch ( Exception exc) {
				Console.WriteLine(exc.Message);
			}
		}


	}//class

}//namespace
