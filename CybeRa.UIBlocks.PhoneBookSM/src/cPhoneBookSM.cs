/*
 * Keeps an in-memory table of SIM phone book entries (luid, name, number) in step with a device
 * reached through iSIMPhoneBook. Every device call runs in the same retry loop: SetResult sets a
 * budget of 20 tries, AnalyseError turns each reply into a result and adjusts the remaining count,
 * and AnalyseResult turns the final result into a bool and raises EventInfoError on failure.
 * StartFillData loads the whole book on a new thread and reports through EventDataCorrect, while
 * AddEditSim writes one entry and then updates the table. The retry state (repeat, result,
 * simErrorCode, vCard) lives in fields, so two operations running at the same time, such as the
 * fill thread and an edit, share one counter.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;

using DevExpress.XtraGrid;
using DevExpress.XtraEditors;

using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication.ATCOMMANDS;

namespace CybeRa.UIBlocks.PhoneBookSM
{
	public class cPhoneBookSM
	{
		/// <summary>
		/// Typed dataset whose phoneBookSM table backs PhoneBookSM and NextPosition; luid holds the
		/// SIM position used in device calls.
		/// </summary>
		private DS dSet;
		private bool dataCorrect;
		private bool dataLoaded;

		private iSIMPhoneBook simPhoneBook;
		private iSIMPINManagement simPinManagement;
		private iSIMManagement simManagement;
		private CybeRa.UIBlocks.Interfaces.Configuration.iConfigurationAPP configuration;

		private Thread threadAct;
		private eErrorCodeSIMPhoneBook simErrorCode;
		private sATClientPhoneBookMemoryStorageInfo sPhoneBookInfo;
		private bool deviceOn;
		private eResult result;
		/// <summary>
		/// Tries left in the current retry loop; each loop runs while it is above zero, and
		/// AnalyseError sets it to zero to stop.
		/// </summary>
		private int repeat;
		private cVCard vCard;

		/// <summary>
		/// Blocks the calling thread during a SIM_BUSY wait until the one-shot timer fires
		/// EventTimerSet.
		/// </summary>
		private ManualResetEvent evenTimer = new ManualResetEvent(false);
		TimerCallback timerCallback;
		System.Threading.Timer timer;

		public event EventHandler EventDataCorrect;
		public event EventHandlerInfoError EventInfoError;

		public cPhoneBookSM(iSIMPhoneBook _simPhoneBook, iSIMPINManagement _simPinManagement, iSIMManagement _simManagement)
		{
            dSet = new DS();
			simPhoneBook = _simPhoneBook;
			simPinManagement = _simPinManagement;
			simManagement = _simManagement;							
		}

		#region Properties
		public Thread ThreadAct
		{
			get { return threadAct; }
		}

		/// <summary>
		/// Lowest luid from 1 up that has no row, checking only 1 to Count; if all are present it
		/// returns Count+1. Example: rows 1, 2 and 4 give 3; rows 1, 2 and 3 give 4; an empty table
		/// gives 1.
		/// </summary>
		public int NextPosition
		{
			get 
			{
				int lastPosition;
				int newPosition;
				DataView dView = new DataView(dSet.phoneBookSM);

				lastPosition = dSet.phoneBookSM.Count;
				if (lastPosition == 0)
				{
					return 1;
				}
				else
				{
					newPosition = 0;
					for (int i = 1; i <= lastPosition; i++)
					{
						dView.RowFilter = "luid =" + i.ToString();
						if (dView.Count == 0)
						{
							newPosition = i;
							break;
						}
						else
						{
							newPosition = i + 1;
						}
					}

					return newPosition;
				}
			}
		}

		public bool DataLoaded
		{
			get { return dataLoaded; }
			set { dataLoaded = value; }
		}

		public bool DataCorrect
		{
			get { return dataCorrect; }
			set { dataCorrect = value; }
		}

		public bool DeviceOn
		{
			get { return deviceOn; }
		}

		/// <summary>
		/// Builds a new view sorted by luid on each get, so a filter set on one returned view does
		/// not affect another.
		/// </summary>
		public DataView PhoneBookSM
		{
			get
			{
				DataView dataView = new DataView(dSet.phoneBookSM);
				dataView.Sort = "luid";
				
				return dataView;
			}
		}

		public sATClientPhoneBookMemoryStorageInfo PhoneBookSMInfo
		{
			get { return sPhoneBookInfo; }
		}
		#endregion

		#region Metody
		public void SetAgain(iSIMPhoneBook _simPhoneBook, iSIMPINManagement _simPinManagement, iSIMManagement _simManagement)
		{
			simPhoneBook = _simPhoneBook;
			simPinManagement = _simPinManagement;
			simManagement = _simManagement;
		}

		/// <summary>
		/// Only the exact name of eLineState.ONLINE turns the device on; any other string, null
		/// included, turns it off.
		/// </summary>
		public void SetDeviceStatus(string _stav)
		{
			if (_stav == CybeRa.UIBlocks.Interfaces.DeviceManager.eLineState.ONLINE.ToString())
			{
				deviceOn = true;
			}
			else
			{
				deviceOn = false;
			}
		}
		
		/// <summary>
		/// Each call starts a new thread; the events it raises run on that thread, not on the
		/// caller's.
		/// </summary>
		public void StartFillData()
		{
			this.threadAct = new Thread(new ThreadStart(FillDSFromDev));
			this.threadAct.Start();
		}
		
		/// <summary>
		/// Writes one entry at a numeric position (Convert.ToInt32 throws on non-numeric text). If
		/// the device asked for it, the stored name and number are those AnalyseError shortened or
		/// stripped in vCard, not the original arguments. The method adds a table row when none has
		/// that luid and otherwise updates the rows whose luid text equals _position.
		/// </summary>
		public bool AddEditSim(string _position, string _phoneNumber, string _name)
		{
			DataView dView;

			vCard = new cVCard();
			cPhoneNumber vCardPhoneNumber = new cPhoneNumber(_phoneNumber, ePhoneNumberType.PREF);

			vCard.PhoneNumbers.Add(vCardPhoneNumber);
			vCard.FormattedName = _name;

			this.SetResult();
			// Repeats until AnalyseError sets repeat to zero; for a name that is too long, each
			// pass drops one character before the next write.
			while (this.repeat > 0)
			{
				this.simErrorCode = simPhoneBook.ChangeSIMPhoneBookItem(vCard, Convert.ToInt32(_position));
				result = this.AnalyseError(this.simErrorCode);
			}
			
			if (this.AnalyseResult(this.result, "JT_SPB_Error04", this.simErrorCode) == false)
			{
				return false;
			}
			else
			{
				dView = new DataView(dSet.phoneBookSM);
				dView.RowFilter = "luid = " + Convert.ToInt32(_position);
				if (dView.Count == 0)
				{
					// pridej radek
					DataRow dRow = dSet.phoneBookSM.NewRow();
					dRow["luid"] = _position;
					dRow["formattedName"] = vCard.FormattedName;
					dRow["phoneNumber"] = vCard.PhoneNumbers[0].PhoneNumber;
					dSet.phoneBookSM.Rows.Add(dRow);
				}
				else
				{
					foreach (DataRow dRow in dSet.phoneBookSM)
					{
						if (dRow["luid"].ToString() == _position)
						{
							dRow["formattedName"] = vCard.FormattedName;
							dRow["phoneNumber"] = vCard.PhoneNumbers[0].PhoneNumber;
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Removes the entry on the device only; the table rows stay as they are.
		/// </summary>
		public bool DeleteSim(int _position)
		{
			this.SetResult();
			while (this.repeat > 0)
			{
				this.simErrorCode = simPhoneBook.DeleteSIMPhoneBookItem(Convert.ToInt32(_position));
				result = this.AnalyseError(this.simErrorCode);
			}

			if (this.AnalyseResult(this.result, "JT_SPB_Error05", this.simErrorCode) == false)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// DataCorrect keeps its value; only the rows and DataLoaded are reset.
		/// </summary>
		public void ClearTable()
		{
			dSet.phoneBookSM.Clear();
			this.DataLoaded = false;
		}

		/// <summary>
		/// _lock receives the flag from the last try whatever the outcome; the return value tells
		/// whether that try succeeded.
		/// </summary>
		public bool LockState(out bool _lock)
		{
			bool tempLock = false;;
			this.SetResult();
			while (this.repeat > 0)
			{
				this.simErrorCode = simPhoneBook.FDNLockState(out tempLock);
				result = this.AnalyseError(this.simErrorCode);
			}
			_lock = tempLock;

			if (this.AnalyseResult(this.result, "JT_SPB_Error08", this.simErrorCode) == false)
			{
				return false;
			}
			return true;
		}
	
		/// <summary>
		/// Returns OFFLINE while the device is off. Otherwise the lock variants are chosen when
		/// selecting SM storage fails, and _activeForm picks the ACT or NOACT form of each.
		/// </summary>
		public eFormSimStatus FormSimStatus(bool _activeForm)
		{
			// 1. Device is online ?
			if (this.DeviceOn == false)
			{
				return eFormSimStatus.OFFLINE;
			}
			else 
			{
				// 2. Is Phone Book lock?
				bool lockStav;
				this.LockState(out lockStav);				
				
				// 3. Simple access to SIM Phone Book
				if (simPhoneBook.SetSIMPhoneBookStorageType(eATClientPhoneBookMemoryStorageType.SM) == true)
				{
					if (_activeForm == true)
					{
						return eFormSimStatus.ONLINE;
					}
					else
					{
						return eFormSimStatus.ONLINE_NOACT;
					}
				}
				else
				{								
					if (_activeForm == true)
					{
						return eFormSimStatus.ONLINE_LOCK_ACT;
					}
					else
					{
						return eFormSimStatus.ONLINE_LOCK_NOACT;
					}
				}
			}
		}
		#endregion


		/// <summary>
		/// Must run before each loop: it restores 20 tries and FALSE, so a loop that only ever sees
		/// SIM_BUSY ends FALSE after about 20 × 500 ms = 10 s.
		/// </summary>
		private void SetResult()
		{
			this.repeat = 20;
			this.result = eResult.FALSE;
		}

		/// <summary>
		/// Reads the storage info (exposed as PhoneBookSMInfo), then the whole book. A failure on
		/// the info step returns before the try, so EventDataCorrect is not raised. After that
		/// step, the finally raises it on every path, including when GetSIMPhoneBook fails. The
		/// table is cleared only on success, so a failed reload keeps the old rows and flags.
		/// </summary>
		private void FillDSFromDev()
		{
			System.Diagnostics.Trace.WriteLine(String.Format("FillDSFromDev start : {0}", DateTime.Now.ToLongTimeString()));
			this.SetResult();
			while (this.repeat > 0)
			{
				this.simErrorCode = simPhoneBook.GetSIMPhoneBookInfo(out this.sPhoneBookInfo);
				result = this.AnalyseError(this.simErrorCode);
			}
			System.Diagnostics.Trace.WriteLine(String.Format("GetSIMPhoneBookInfo done : {0}", DateTime.Now.ToLongTimeString()));

			if (this.AnalyseResult(this.result, "JT_SPB_Error03", this.simErrorCode) == false)
			{
				return;
			}
			else
			{
				try
				{
					cVCardArray arr = null;
					try
					{
						this.SetResult();
						while (this.repeat > 0)
						{
							this.simErrorCode = simPhoneBook.GetSIMPhoneBook(out arr);
							result = this.AnalyseError(this.simErrorCode);
						}
						System.Diagnostics.Trace.WriteLine(String.Format("GetSIMPhoneBook done : {0}", DateTime.Now.ToLongTimeString()));

						if (this.AnalyseResult(this.result, "JT_SPB_Error01", this.simErrorCode) == false)
						{
							return;
						}
						else
						{
							// A null or empty list leaves the table empty but still marks the
							// data correct and loaded.
							dSet.phoneBookSM.Clear();
							if (arr != null)
							{
								if (arr.Count != 0)
								{
									foreach (cVCard vCardItem in arr)
									{
										DataRow dRow;

										dRow = dSet.phoneBookSM.NewRow();
										dRow["luid"] = vCardItem.LUID;
										dRow["formattedName"] = vCardItem.FormattedName;
										// Takes the first number only; an entry with none gets an
										// empty number.
										dRow["phoneNumber"] = vCardItem.PhoneNumbers.Count > 0 ? vCardItem.PhoneNumbers[0].PhoneNumber : String.Empty;
										dSet.phoneBookSM.Rows.Add(dRow);
									}
								}
							}

							this.dataCorrect = true;
							this.dataLoaded = true;
						}
					}
					catch (ComLibraryException ex)
					{
						this.dataCorrect = false;
						this.dataLoaded = false;
						// Reported through EventInfoError on the worker thread; the finally still
						// raises EventDataCorrect.
						if (this.EventInfoError != null)
							this.EventInfoError(this, new EventArgsInfoError("JT_SPB_Error01", ex.Message));
					}
				}
				finally
				{
					if (this.EventDataCorrect != null)
						EventDataCorrect(this, new EventArgs());
				}
			}

			System.Diagnostics.Trace.WriteLine(String.Format("FillDSFromDev stop : {0}", DateTime.Now.ToLongTimeString()));
		}

		/// <summary>
		/// TRUE gives true. FALSE raises EventInfoError with a fixed key for read-not-allowed,
		/// access-condition and PIN-required codes, and otherwise with _textMessage plus the code
		/// name. It then returns false. CANCEL and any other value return false without an event.
		/// </summary>
		private bool AnalyseResult(eResult _result, string _textMessage, eErrorCodeSIMPhoneBook _simErrorCode)
		{
			switch (_result)
			{
				case eResult.TRUE:
					{
						return true;
					}
				case eResult.FALSE:
					{
						if (this.EventInfoError != null)
						{
							switch (_simErrorCode)
							{
								case eErrorCodeSIMPhoneBook.READ_NOT_ALLOWED:
									{
										this.EventInfoError(this, new EventArgsInfoError("JT_SPB_Error09", ""));
										break;
									}
								case eErrorCodeSIMPhoneBook.ACCESS_CONDITION_NOT_FULLFILLED:
									{
										this.EventInfoError(this, new EventArgsInfoError("JT_SPB_Error13", ""));
										break;
									}
								case eErrorCodeSIMPhoneBook.SIM_PIN_REQUIRED:
									{
										this.EventInfoError(this, new EventArgsInfoError("JT_SPB_Error11", ""));
										break;
									}
								case eErrorCodeSIMPhoneBook.WRITE_NOT_ALLOWED:
									{
										this.EventInfoError(this, new EventArgsInfoError(_textMessage, _simErrorCode.ToString()));
										break;
									}
								default:
									{
										this.EventInfoError(this, new EventArgsInfoError(_textMessage, _simErrorCode.ToString()));
										break;
									}
							}
						}
						return false;
					}
				case eResult.CANCEL:
					{
						//nothing
						return false;
					}
				default:
					{
						//nothing
						return false;
					}
			} 
		}

		/// <summary>
		/// Maps one device reply to a result; only SUCCESS yields TRUE, and each case decides
		/// whether the caller's loop goes on.
		/// </summary>
		private eResult AnalyseError(eErrorCodeSIMPhoneBook _simErrorCode)
		{
			eResult _result = eResult.FALSE;
			switch (_simErrorCode)
			{
				// Waits 500 ms on a one-shot timer (period 0), then uses up one try.
				case eErrorCodeSIMPhoneBook.SIM_BUSY:
					{
						this.timerCallback = new TimerCallback(this.EventTimerSet);
						this.timer = new System.Threading.Timer(this.timerCallback, null, 500, 0);
						evenTimer.Reset();
						evenTimer.WaitOne();
						repeat--;
						break;
					}
				case eErrorCodeSIMPhoneBook.SUCCESS:
					{
						repeat = 0;
						_result = eResult.TRUE;
						break;
					}
				// Drops the last character of vCard's name without using up a try. Example: a
				// 20-character name on a SIM that takes 14 needs six trims before the write
				// succeeds; an emptied name stops the loop.
				case eErrorCodeSIMPhoneBook.TEXT_STRING_TOO_LONG:
					{
						if (vCard.FormattedName.Length == 0)
						{
							repeat = 0;
						}
						else
						{
							vCard.FormattedName = vCard.FormattedName.Remove((vCard.FormattedName.Length-1));
						}
						break;
					}
				// The first time, this trims the number and removes spaces ("12 34 56" becomes
				// "123456"), then allows exactly one more try. If that try fails the same way,
				// repeat is 1 and the loop stops.
				case eErrorCodeSIMPhoneBook.INVALID_CHARACTERS_IN_DIAL_STRING:
					{
						if (repeat > 1)
						{
							string temp = vCard.PhoneNumbers[0].PhoneNumber;
							temp = temp.Trim();
							temp = temp.Replace(" ", String.Empty);
							vCard.PhoneNumbers[0].PhoneNumber = temp;
							repeat = 1;
						}
						else
						{
							repeat = 0;
						}
						break;
					}
				// Any other code stops the loop at once with FALSE.
				default :
					{
						repeat = 0;
						_result = eResult.FALSE;
						break;
					}
			}
			return _result;
		}

		/// <summary>
		/// Runs on a thread-pool thread when the timer fires and releases the loop waiting in
		/// AnalyseError.
		/// </summary>
		private void EventTimerSet(Object nic)
		{
			evenTimer.Set();
			timer = null;
		}
	}

	public delegate void EventHandlerInfoError(object sender, EventArgsInfoError e);
	/// <summary>
	/// ErrorMessage carries the key passed in, such as JT_SPB_Error01. ErrorType holds the error
	/// code name, the exception message, or an empty string.
	/// </summary>
	public class EventArgsInfoError : EventArgs
	{
		private string errorMessage;
		private string errorType;
		public EventArgsInfoError(string _errorMessage, string _errorType)
		{
			errorMessage = _errorMessage;
			errorType = _errorType;
		}
		public String ErrorMessage
		{
			get {return errorMessage;}
		}

		public String ErrorType
		{
			get {return errorType;}
		}
	}
}
