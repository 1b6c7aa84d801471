using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

namespace LangSupport
{
    /// <summary>
    /// Base engine: holds identifier-to-text pairs in Dict and returns the identifier itself for
    /// anything unknown.
    /// </summary>
    public class TextEngineSimple
    {
        protected Dictionary<string,string> Dict;

        private Boolean _UseIDOnly;
        public Boolean UseIDOnly {
          get {return _UseIDOnly;}
          set {_UseIDOnly=value;}
        }

        private String _DefTextFile;
        public String DefTextFile {
          get {return _DefTextFile;}
          set {_DefTextFile = value;}
        }

        public TextEngineSimple()
        {
          Dict = new Dictionary<string, string>();
          _UseIDOnly = false;
        }

        [System.Obsolete("Use 'bool LoadFile(string aPathName)' instead.", true)]
        public Boolean LoadFile() {
            
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetCallingAssembly();

            String[] resNames = asm.GetManifestResourceNames();

            return LoadFile("Transl.txt");
        }

		/// <summary>
		/// LoadFile (reads transl file and puts text in Dictionary)
		/// </summary>
		/// <param name="aPathName"></param>
		public virtual bool LoadFile(string aPathName) {

			bool res = true;

			bool fileexist = File.Exists(aPathName);

			if (fileexist) {

				try {

					string trFile = aPathName;

					//set the delimiters
					string[] delim = {"="};

					//a path to return strings back
					string[] flds;
					
                    //open the configuration file
                    using (TextFieldParser parser = new TextFieldParser(trFile, System.Text.Encoding.Default, true)) {
						parser.Delimiters = delim;

						while (!parser.EndOfData) {
							//parse fields
							flds = parser.ReadFields();

							try {
								// Keys already present are skipped silently, so the first line for
								// an identifier wins. A line with no "=" has one field, and the
								// index error it throws is swallowed too, so that line is dropped.
								Dict.Add(flds[0], flds[1]);
							}
							catch (Exception) {
							}
						}

						res = true;
					}
					
				}
				catch (Microsoft.VisualBasic.FileIO.MalformedLineException msg){
					// A malformed line ends the whole load, but res stays true, so callers still
					// see success with a partly filled Dict.
					MessageBox.Show(msg.Message,"Warning - Load Text File - Malformed Line", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				catch (ArgumentException msg) {

					MessageBox.Show(msg.Message,"Warning - Load Text File - Argument", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				catch (Exception ) {
					throw;
				}
			}
            // load resource file
            else {
                try {

                    System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetCallingAssembly();

                    // Runs only when the file is missing. The resource text is parsed the same
                    // way as the file and fills Dict. A null _DefTextFile or a missing
                    // resource makes the reader constructor throw.
                    Stream stream = myAssembly.GetManifestResourceStream(this._DefTextFile);
                    StreamReader reader = new StreamReader(stream);

                    using (TextFieldParser parser = new TextFieldParser(reader)) {
                        parser.Delimiters = new string[] {"="};
                        while (!parser.EndOfData) {
                            string[] flds = parser.ReadFields();
                            try {
                                Dict.Add(flds[0], flds[1]);
                            }
                            catch (Exception) {
                            }
                        }
                    }
                }
                catch (Exception) {
                    throw;
                }

            }

			return res;
		}

		/// <summary>
		/// GetText (find text in Dict for given ID)
		/// </summary>
		/// <param name="ID"></param>
		/// <returns></returns>
		public virtual string GetText(string ID) {

			//`TryGetValue` will not raise an exception when an element is not found for a key (this is only true for TryGetValue).

			bool foundText;
			string foundValue = string.Empty;
			string retVal = string.Empty;

		    // With UseIDOnly set, the identifier is returned without looking at Dict at all.
		    if (this._UseIDOnly) {
		        retVal = ID;
		    }
		    else {
		        foundText = Dict.TryGetValue(ID, out foundValue);
                if (!foundText)
                {
                    retVal = ID;
                }
                else
                {
                    retVal = Conv(foundValue);
                }
            }


			return retVal;
		}

		/// <summary>
		/// Identity conversion here. TextEngine hides it with "new", so calls made through a
		/// TextEngineSimple reference still use this version.
		/// </summary>
		protected virtual string Conv(string s) {
			string ret;

			ret = s;

			return ret;
		}

		public string GetCurrentLanguageName() {
			string ret = string.Empty;

			try{

				CultureInfo info = CultureInfo.CurrentCulture;

				//return (Language) name (e.g. cs-CZ, en-US)
				ret = info.Name;

			}
			catch (Exception) {
				throw;
			}

			return ret;
		}

		/// <summary>
		/// Clear text Dictionary
		/// </summary>
		public void ClearDict() {
			Dict.Clear();
		}

	}//class

}//namespace
