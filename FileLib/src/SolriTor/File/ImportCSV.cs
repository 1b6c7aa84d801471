/*
 * Reads delimited text files with TextFieldParser and runs a dialog wizard that settles how one
 * file is split and which columns feed eight mapping lists. ImportDataWiz shows the preview,
 * delimiter, encloser, header and mapping dialogs in turn, giving each PreviewData as its data
 * callback. PreviewData turns the shared CSVConfiguration into delimiter and quote settings,
 * temporarily routes parsed lines to ProcessData, and lets ImportData read the first few lines.
 * ProcessData fills ColumnHeaders and DataLines, which each preview overwrites, and the mapping
 * lists are filled from whatever headers the latest preview left. LastCSVHeader and LastCSVAssign
 * remember a header set and its column choices, so a file with the same headers gets the same
 * mapping preselected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

namespace SolriTor.File
{
	public class ImportCSV : FileImport
	{
		/// <summary>
		/// Header names of the last mapped file, joined with ';'. They are compared against the
		/// current headers to decide whether LastCSVAssign applies.
		/// </summary>
		private string _LastCSVHeader;
		/// <summary>
		/// Comma-separated list of eight selected indexes, one per mapping list in order, with -1
		/// where nothing is chosen.
		/// </summary>
		private string _LastCSVAssign;
		
		private CSVConfiguration _CSVConfig;
		
		
		/// <summary>
		/// Receives each parsed line's fields and its zero-based line number; returning false stops
		/// ImportData.
		/// </summary>
		public delegate bool ProcessDataLine(string[] fields, int nline);
		public ProcessDataLine DataLineProcess;
		protected bool FirstLineHeader;
		protected List<CSVLine> DataLines;
		protected string[] ColumnHeaders;
		
		#region properties
		public string[] HeaderTexts
		{
			get{return ColumnHeaders;}
		}


		protected string LastCSVHeader
		{
			get
			{
				return _LastCSVHeader;
			}
			set
			{
				_LastCSVHeader=value;
			}
		}

		protected string LastCSVAssign
		{
			get
			{
				return _LastCSVAssign;
			}
			set
			{
				_LastCSVAssign=value;
			}
		}

	
		public CSVConfiguration CSVConfig
		{
			get
			{
				return _CSVConfig;
			}
			set
			{
				_CSVConfig=value;
			}
		}

		public LangSupport.TextEngine TextEng;

		private System.Windows.Forms.IWin32Window _Owner;
		
		public System.Windows.Forms.IWin32Window OwnerWindow
		{
			get
			{
				return(_Owner);
			}
			set
			{
				_Owner=value;
			}
		}
		

		private System.Drawing.Image _Banner;
		
		public System.Drawing.Image Banner
		{
			get
			{
				return(_Banner);
			}
			set
			{
				_Banner=value;
			}
		}
		#endregion
		#region public Methods
	public ImportCSV()
		{
			FirstLineHeader=true;
			this.DataLines = new List<CSVLine>();
		}
		
		/// <summary>
		/// Returns false when ImportData fails, with both out values null. Otherwise Header is the
		/// latest ColumnHeaders and Data holds the lines collected in DataLines.
		/// </summary>
		protected bool PreviewData(CSVConfiguration CSVConfig, out string[] Header, out CSVLine[] Data)
		{
			bool ret=true;
			string[] Delimiters;
			string EncloseString="";
			FirstLineHeader=CSVConfig.FirstLineHeader;
			switch(CSVConfig.Delimiter)
			{
				case CSVDelimiterType.Semicolon:
				Delimiters = new String[1];
					Delimiters[0]=";";
					break;
				case CSVDelimiterType.Comma:
				Delimiters = new String[1];
					Delimiters[0]=",";
					break;
				case CSVDelimiterType.Tab:
				Delimiters = new String[1];
					Delimiters[0]="\t";
					break;
				case CSVDelimiterType.Special:
				Delimiters = new String[1];
					Delimiters[0]=CSVConfig.SpecialDelimiter;
					break;
				case CSVDelimiterType.Unspecified:
				default:
				Delimiters = new String[1];
					Delimiters[0]=" ";
					break;
			}
			switch(CSVConfig.Encloser)
			{
				case CSVEncloseType.Doublequote:
					EncloseString="\"";
					break;
				case CSVEncloseType.Nothing:
				case CSVEncloseType.Unspecified:
				default:
					EncloseString=string.Empty;
					break;
			}
			
			// The caller's handler is swapped out for ProcessData during the preview read and put
			// back afterwards, so a preview leaves DataLineProcess as it was.
			ProcessDataLine OldDataLineProcess=this.DataLineProcess;
			this.DataLineProcess= new ProcessDataLine (this.ProcessData);
			bool dataGot=false;
			dataGot= ImportData(CSVConfig.FileName ,Delimiters, EncloseString, 3);//overwrites DataLines
			if (dataGot)
			{
				Header=this.ColumnHeaders;
				if(this.DataLines.Capacity>0)
				{
					Data = new CSVLine[this.DataLines.Count];
					int index=0;
					foreach(CSVLine line in this.DataLines)
					{
						Data[index++]=line;
					}
				}
				else
					Data=null;
			}
			else
			{
				Header=null;
				Data=null;
				ret=false;//Error
			}
			this.DataLineProcess=OldDataLineProcess;//restore old DataHandler
			return(ret);
		}


		
		
		public bool ImportData(string aFileName)
		{
			return(false);
		}

		/// <summary>
		/// Parses the file line by line, passing each record to DataLineProcess. lines is the
		/// highest zero-based line number to read, and a negative value means no limit. Returns
		/// false when the delimiters are rejected, a line stays malformed, or the callback returns
		/// false.
		/// </summary>
		protected virtual bool ImportData(string aFileName, string[] Delimiters, string Encaps,  int lines)
		{
			bool ret=true;
			string[] fields;
			int nline=0;
			this.DataLines.Clear( );
			// now read the fields

			// throw a FileNotFoundException if file isnt there.
			// we will propogate this out to the caller for now
			using(TextFieldParser TF=new TextFieldParser(aFileName))
			{
				try
				{
					TF.Delimiters=Delimiters;
				}
				catch(System.ArgumentException e)
				{
					// Reports the delimiter setting the parser rejected, by parameter name, and
					// gives up before reading anything.
					MessageBox.Show(string.Format(TextEng.GetText("FL0206"), e.ParamName) , TextEng.GetText("FL9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return(false);
				} 
			
				if(Encaps==string.Empty)
					TF.HasFieldsEnclosedInQuotes = false;
				else
					TF.HasFieldsEnclosedInQuotes = true;

				// now just iterate through our fields
				// to do this, we iterate until we reach the end of the data.
				nline=0;
				while(!TF.EndOfData)
				{

					// On a malformed line, that line is parsed again with the first delimiter
					// flipped between ';' and ','; other delimiters stay as they are. The third
					// failure in a row ends the import with false.
					int trys=1;
					string errorLine=null;
					// The retry copy is cloned, so flipping it does not change the delimiters TF
					// uses for the following lines.
					string[] retryDelimiters=(string[])TF.Delimiters.Clone();
					while(true)
					{
						try
						{
							if(errorLine==null)
								fields=TF.ReadFields();
							else
								fields=ParseLine(errorLine, retryDelimiters, TF.HasFieldsEnclosedInQuotes);
							break;
						}
						catch(Microsoft.VisualBasic.FileIO.MalformedLineException)
						{
							// The raw text is taken only on the first failure, because later
							// failures come from ParseLine, not TF. A second failure flips the
							// delimiter back, so the third attempt uses the original again.
							// Example: ';' fails, then ',' fails, then ';' fails, and the import
							// returns false.
							if(errorLine==null)
								errorLine=TF.ErrorLine;
							if(retryDelimiters[0]==";")
								retryDelimiters[0]=",";
							else if(retryDelimiters[0]==",")
								retryDelimiters[0]=";";
							if(trys++>2)
							{
								ret=false;
								return(ret);
							}

						}
					}
					// Without an encloser each field is trimmed of surrounding white space;
					// stripping an empty encloser removes nothing.
					if(Encaps==string.Empty)
					{
						for(int i=0; i < fields.Length; i++)
						{
							fields[i]=fields[i].Trim();
							if(fields[i].StartsWith(Encaps) && fields[i].EndsWith(Encaps) )
							{
								try
								{
									string HelpString=fields[i].Remove(0,Encaps.Length);
									HelpString=HelpString.Remove(HelpString.Length-Encaps.Length);
									fields[i]=HelpString;
								}
								catch(System.Exception)
								{
								}
							}
						}
					}
					if(!(ret=this.DataLineProcess(fields, nline++)))
						break;
					if(lines>-1 && nline>lines)
						break;//import only specified number of lines
				}//while(!TF.EndOfData)
				}//using(TextFieldParser TF=new TextFieldParser(aFileName))
				return(ret);
		}
		#endregion

		/// <summary>
		/// Seeds the remembered header and assignment strings, runs the wizard, and hands back what
		/// the mapping step stored. If mapping was not confirmed, the seeded values come back
		/// unchanged.
		/// </summary>
		public bool ImportDataWiz(string aFileName, ref string aLastCSVHeader, ref string aLastCSVAssign)
		{
			bool ret=false;
			this.LastCSVHeader=aLastCSVHeader;
			this.LastCSVAssign=aLastCSVAssign;
			ret= ImportDataWiz(aFileName);
			aLastCSVHeader=this.LastCSVHeader;
			aLastCSVAssign=this.LastCSVAssign;
			return (ret);
		}

		public bool ImportDataWiz(string aFileName)
		{
			
			bool ret=true;
			// The five dialogs are created once and reused as the user moves back and forth, so
			// each keeps its position and settings between visits.
			PreviewForm preview = new PreviewForm();
			DelimWizForm delim = new DelimWizForm();
			EncloseWizForm enclose = new EncloseWizForm();
			HeaderWizForm header = new HeaderWizForm();
			MapForm map = new MapForm();
			preview.TextEng=delim.TextEng=enclose.TextEng=header.TextEng=map.TextEng=this.TextEng;
			if(this.Banner!=null)
				preview.Banner=delim.Banner=enclose.Banner=header.Banner=map.Banner=this.Banner;
			preview.FileNameBox.Text=aFileName;
			preview.CSVConfig.Delimiter=CSVDelimiterType.Comma;
			preview.CSVConfig.Encloser=CSVEncloseType.Doublequote;
			preview.StartPosition=FormStartPosition.CenterScreen;
			DialogResult mret;
			// Each dialog answers Yes to go forward, No to go back and Cancel to abort with false;
			// any other result ends the wizard returning true. On the first page, No also ends it
			// returning true.
			while(true)//Wizard loop
			{
				bool showMap=false;
				preview.GetData =  new GetPreviewData(this.PreviewData);
				mret = preview.ShowDialog(this._Owner);
				switch(mret)
				{
					case DialogResult.Yes:
						// A confirmed preview skips the delimiter, encloser and header pages and
						// goes straight to mapping.
						if (preview.IsPreviewCorrect)
						{
							map.Location=preview.Location;
							map.CSVConfig=preview.CSVConfig;
							showMap=true;
							break;
						} //if (preview.IsPreviewCorrect)
						delim.CSVConfig=preview.CSVConfig;
						delim.Location=preview.Location;
						break;
					case DialogResult.No:
						return(ret);
					case DialogResult.Cancel:
						ret=false;
						return(ret);
					default:
						return(ret);
				} //switch(mret)
				while(!showMap)
				{
					delim.GetData =  new GetPreviewData(this.PreviewData );
					mret = delim.ShowDialog(this._Owner);
					switch(mret)
					{
						case DialogResult.Yes:
							enclose.Location=delim.Location;
							enclose.CSVConfig=delim.CSVConfig;
							break;
						case DialogResult.No:
							preview.Location=delim.Location;
							break;
						case DialogResult.Cancel:
							ret=false;
							return(ret);
						default:
							return(ret);
					}
					// Leaving this loop with showMap still false makes the outer loop show the
					// preview again.
					if(mret==DialogResult.No)
						break;//back to the preview
					while(!showMap)
					{
						enclose.GetData =  new GetPreviewData(this.PreviewData );
						mret = enclose.ShowDialog(this._Owner);
						switch(mret)
						{
							case DialogResult.Yes:
								header.Location=enclose.Location;
								header.CSVConfig=enclose.CSVConfig;
								break;
							case DialogResult.No:
								preview.Location=enclose.Location;
								break;
							case DialogResult.Cancel:
								ret=false;
								return(ret);
							default:
								return(ret);
						}
						if(mret==DialogResult.No)
							break;//back to the delimiter
						header.GetData =  new GetPreviewData(this.PreviewData );
						mret = header.ShowDialog(this._Owner);
						switch(mret)
						{
							case DialogResult.Cancel:
								ret=false;
								return(ret);
							case DialogResult.No:
								enclose.Location=header.Location;
								break;
							case DialogResult.Yes:
								map.CSVConfig=header.CSVConfig;
								map.Location=header.Location;
								showMap=true;
								break;
							default:
								return(ret);
						}//switch(mret)
					}//while (true)//the fourth loop
				}//while(true)//the third loop
				if(!showMap)
					continue;//back to the preview
				// The eight lists are refilled from ColumnHeaders as left by the most recent
				// PreviewData call.
				map.GetData =  new GetPreviewData(this.PreviewData );
				map.FirstNameBox.Items.Clear();
				map.LastNameBox.Items.Clear();
				map.CompanyNameBox.Items.Clear();
				map.PhoneHomeBox.Items.Clear();
				map.PhoneWorkBox.Items.Clear();
				map.PhoneMobileBox.Items.Clear();
				map.NoteBox.Items.Clear();
				map.RingToneBox.Items.Clear();
				map.FirstNameBox.Items.AddRange(this.ColumnHeaders);
				map.LastNameBox.Items.AddRange(this.ColumnHeaders);
				map.CompanyNameBox.Items.AddRange(this.ColumnHeaders);
				map.PhoneHomeBox.Items.AddRange(this.ColumnHeaders);
				map.PhoneWorkBox.Items.AddRange(this.ColumnHeaders);
				map.PhoneMobileBox.Items.AddRange(this.ColumnHeaders);
				map.NoteBox.Items.AddRange(this.ColumnHeaders);
				map.RingToneBox.Items.AddRange(this.ColumnHeaders);
				string headerString=string.Empty;
				ArrayList ColHeaders=new ArrayList();
				foreach (string str in this.ColumnHeaders)
				{
					headerString+=str+';';
				}
				// Headers are joined with ';' and the trailing separator removed; for example,
				// Name and Phone give "Name;Phone".
				headerString=headerString.Remove(headerString.Length-1);
				if(this.LastCSVHeader==headerString)
				{
					string LastAssign=this.LastCSVAssign;
					ArrayList Repeat=new ArrayList();
					int idx;
					string str;
					// Splits LastCSVAssign at commas into integers; for example, "0,1,-1" gives 0,
					// 1 and -1. On the last piece idx is -1, Substring(0) leaves LastAssign
					// unchanged and the loop ends. int.Parse throws on a non-numeric piece.
					do
					{
						idx=LastAssign.IndexOf(',');
						if(idx>-1)
							str=LastAssign.Substring(0, idx);
						else
							str=LastAssign;
						if(LastAssign.Length>0)
							LastAssign=LastAssign.Substring(idx+1);
						Repeat.Add(int.Parse(str));
					}while(LastAssign.Length>0 && idx>-1);
					// The i-th number selects in the i-th list, in the fixed order FirstNameBox
					// through RingToneBox. Numbers past the eighth are ignored, and -1 clears a
					// selection.
					for(int i=0;i<Repeat.Count;i++)
					{
						switch(i)
						{
							case 0:
								map.FirstNameBox.SelectedIndex=(int)Repeat[i];
								break;
							case 1:
								map.LastNameBox.SelectedIndex=(int)Repeat[i];
								break;
							case 2:
								map.CompanyNameBox.SelectedIndex=(int)Repeat[i];
								break;
							case 3:
								map.PhoneHomeBox.SelectedIndex=(int)Repeat[i];
								break;
							case 4:
								map.PhoneWorkBox.SelectedIndex=(int)Repeat[i];
								break;
							case 5:
								map.PhoneMobileBox.SelectedIndex=(int)Repeat[i];
								break;
							case 6:
								map.NoteBox.SelectedIndex=(int)Repeat[i];
								break;
							case 7:
								map.RingToneBox.SelectedIndex=(int)Repeat[i];
								break;
				
						}
					
					}//for

				}//if
				mret= map.ShowDialog(this._Owner);
				switch(mret)
				{
					case DialogResult.Cancel:
						ret=false;
						return(ret);
					case DialogResult.No:
						break;
					case DialogResult.Yes:
						// Confirmed: the mapping's configuration becomes CSVConfig, and the header
						// and assignment strings are rebuilt for the next import, for example
						// "0,1,-1,-1,2,-1,-1,-1" for the eight lists.
						this._CSVConfig= map.CSVConfig;//Last preview data
						//Building headers for write!
						string newHeader=string.Empty;
						ArrayList newAssign=new ArrayList();
						foreach (string str in this.ColumnHeaders)
						{
							newHeader+=str+';';
						}
						newHeader=newHeader.Remove(newHeader.Length-1);
						LastCSVHeader=newHeader;
						newHeader=string.Empty;
						newAssign.Clear();
						newAssign.Add(map.FirstNameBox.SelectedIndex);
						newAssign.Add(map.LastNameBox.SelectedIndex);
						newAssign.Add(map.CompanyNameBox.SelectedIndex);
						newAssign.Add(map.PhoneHomeBox.SelectedIndex);
						newAssign.Add(map.PhoneWorkBox.SelectedIndex);
						newAssign.Add(map.PhoneMobileBox.SelectedIndex);
						newAssign.Add(map.NoteBox.SelectedIndex);
						newAssign.Add(map.RingToneBox.SelectedIndex);
						foreach(int assign in newAssign)
						{
							newHeader+=assign.ToString()+',';
						}
						newHeader=newHeader.Remove(newHeader.Length-1);
						LastCSVAssign=newHeader;
						return(ret);
					default:
						return(ret);
				}//switch(mret)
				preview.CSVConfig=map.CSVConfig;
				preview.Location=map.Location;
			} //while(true)//the second loop
		}
		
		/// <summary>
		/// Re-parses one raw line with a separate parser and the given delimiters. It may throw
		/// MalformedLineException again, which the caller's retry loop handles.
		/// </summary>
		private static string[] ParseLine(string line, string[] delimiters, bool quoted)
		{
			using(TextFieldParser lineParser=new TextFieldParser(new StringReader(line)))
			{
				lineParser.Delimiters=delimiters;
				lineParser.HasFieldsEnclosedInQuotes=quoted;
				return lineParser.ReadFields();
			}
		}

		protected bool ProcessData(string[] fields, int nline)
		{
			bool ret=true;
			if(nline==0)
			{
				if(this.FirstLineHeader)
				{
					this.ColumnHeaders=fields;
				}
				else
				{
					CSVLine NewLine= new CSVLine(fields);
					this.DataLines.Add(NewLine);
					this.ColumnHeaders=new string[fields.Length];
					for(int i =0; i< fields.Length; i++)
					{
						this.ColumnHeaders[i]=string.Format("Column_{0}",i+1);
					}
				}

			}
			else
			{
				CSVLine NewLine= new CSVLine(fields);
				if(NewLine!=null)
					this.DataLines.Add(NewLine);
			}
			return(ret);
		}//private bool ProcessData(string[] fields, int nline)
	}


	public class CSVLine
	{
		public string[] fields;
		public CSVLine()
		{
			this.fields = new string[1];
		}
		public CSVLine(string[] aFields)
		{
			this.fields = aFields;
		}
		/// <summary>
		/// Every field is followed by ", ", so ["a","b"] gives "a, b, " with a trailing separator.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder newText=new System.Text.StringBuilder();
			foreach(string field in this.fields)
			{
				newText.Append(field);
				newText.Append(", ");
			}
			return newText.ToString();
		}
	}

}
