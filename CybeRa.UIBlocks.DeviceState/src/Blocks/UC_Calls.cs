/*
 * Shows the device's recent calls in a small grid with a context menu to call back or send an SMS.
 * LoadData reads grouped call rows from the call history, resolves each number to a contact name
 * through the phone book, sorts the items newest first and binds that list to the grid. The
 * history's list-changed event, the phone book's change event and active-call changes from the
 * call manager all lead back to LoadData, which marshals itself onto the grid's thread. The grid's
 * unbound columns and both menu handlers read CallList by row index, so CallList must stay the
 * list the grid is bound to.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.DeviceState;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication;
using CybeRa.UIBlocks.AddressBook;

namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
	public partial class UC_Calls : UC_Empty
	{
		/// <summary>
		/// One grid row. LoadData builds these from history rows and re-reads them through the
		/// grid's unbound columns.
		/// </summary>
		public class CallItem
		{
			private string		_DisplayName	= null;
			private string		_FormatedName	= null;
			private string		_PhoneNumber	= null;

			private DateTime	_CallTime		= new DateTime();
			private eCallListType	_Direction	= new eCallListType();
			private TimeSpan	_Duration		= new TimeSpan();
			private Int32		_CallCount		= new Int32();
			private UInt32		_CallListID		= new uint();

			public CallItem() { }
			public CallItem(String aFormatedName, String aPhoneNumber, DateTime aCallTime, eCallListType aDirection, 
							TimeSpan aDuration, Int32 aCallCount, UInt32 aCallListID)
			{
				// The constructor gives DisplayName and FormatedName the same value; only the
				// setters can make them differ.
				this._DisplayName = this._FormatedName	= aFormatedName;
				this._PhoneNumber		= aPhoneNumber;
				this._CallTime			= aCallTime;
				this._Direction			= aDirection;
				this._Duration			= aDuration;
				this._CallCount			= aCallCount;
				this._CallListID		= aCallListID;
			}

			public string DisplayName
			{
				get { return this._DisplayName; }
				set { this._DisplayName = value; }
			}

			public String FormatedName
			{
				get { return this._FormatedName; }
				set { this._FormatedName = value; }
			}

			public String PhoneNumber
			{
				get { return this._PhoneNumber; }
				set { this._PhoneNumber = value; }
			}


			public DateTime CallTime
			{
				get { return this._CallTime; }
				set { this._CallTime = value; }
			}

			public eCallListType Direction
			{
				get { return this._Direction; }
				set { this._Direction = value; }
			}

			public TimeSpan Duration
			{
				get { return this._Duration; }
				set { this._Duration = value; }
			}

			public Int32 CallCount
			{
				get { return this._CallCount; }
				set { this._CallCount = value; }
			}

			/// <summary>
			/// Sort key in LoadData: a non-zero ID orders rows by ID, and zero on both sides falls
			/// back to CallTime.
			/// </summary>
			public UInt32 CallListID
			{
				get { return this._CallListID; }
				set { this._CallListID = value; }
			}
		}

		public delegate void dActiveCallsChanged(object _sender, CallChangeEventArgs _e);
		private delegate void dNoParam();
		public Interfaces.DeviceManager.dDeviceLineStateChanged deviceLineStateChanged;
		/// <summary>
		/// Points at the same handler the call manager event uses, so a holder of this control can
		/// forward active-call changes to it.
		/// </summary>
		public dActiveCallsChanged activeCallsChanged;

		#region Fields
		/// <summary>
		/// Collaborators passed to the constructor. Each one is checked for null before use, except
		/// _CallHistory, which UpdateData, LoadData and the history button call directly.
		/// </summary>
		private iCallStore		_CallStore		= null;
		private iAddressBookInterface _PhoneBook = null;
		private iCallManager	_CallManager	= null;
		private iSmsEditor		_SMSEditor		= null;
		private ICallHistoryInterface		 _CallHistory = null;

		#endregion

		#region Propertis
		public iCallStore CallStore
		{
			get { return this._CallStore; }
			set { this._CallStore = value; }
		}

		public iAddressBookInterface PhoneBook
		{
			get { return this._PhoneBook; }
			set { this._PhoneBook = value; }
		}

		public iCallManager CallManager
		{
			get { return this._CallManager; }
			set 
            {
                // While the control is reloading, neither the
                // old nor the new manager has the handler attached.
                if ( this._CallManager != null )
                {
                   this._CallManager.ActiveCallsChanged -= _CallManager_ActiveCallsChanged;
                }
				this._CallManager = value;
				// Reloads the list before the new manager's event is attached, so the reload
				// cannot run twice from the same change.
				LoadData();
                if ( this._CallManager != null )
                {
                   this._CallManager.ActiveCallsChanged += _CallManager_ActiveCallsChanged;
               }
            }
		}

		public iSmsEditor SMSEditor
		{
			get { return this._SMSEditor; }
			set { this._SMSEditor = value; }
		}

		public ICallHistoryInterface CallHistory
		{
			get { return this._CallHistory; }
			set { this._CallHistory = value; }
		}
		#endregion
		/// <summary>
		/// Sorted list that the grid is bound to; the unbound-column and menu handlers index it by
		/// grid row handle.
		/// </summary>
		List<CallItem> CallList = null;
		
		public UC_Calls( iTextManager aTextManager, iDevice aDevice, iCallStore aCallStore,
				iAddressBookInterface aPhoneBook, iCallManager aCallManager, iSmsEditor aSMSEditor, ICallHistoryInterface aCallHistory )
			: base( aTextManager, aDevice )
		{
			InitializeComponent();
			// Fields are set directly rather than through the properties, so the CallManager
			// setter's reload and re-subscription do not run here.
			this._CallStore		= aCallStore;
			this._PhoneBook		= aPhoneBook;
			this._CallManager	= aCallManager;
			this._SMSEditor		= aSMSEditor;
			this._CallHistory	= aCallHistory;

			this.Title			= "Call history";

			this.LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;

			if ( this._PhoneBook != null )
			{
				this._PhoneBook.AddressBookChanged += _PhoneBook_AddressBookChanged;
			}

			this.activeCallsChanged = new dActiveCallsChanged( _CallManager_ActiveCallsChanged );
			if ( this._CallManager != null )
			{
				this._CallManager.ActiveCallsChanged += _CallManager_ActiveCallsChanged;
			}

			if ( this._CallHistory != null )
			{
				this._CallHistory.CallListChanged += _CallHistory_CallListChanged;
			}

			// Also performs the first LoadData, so the grid is filled before the control is shown.
			InitFormTexts();
		}

		private void _CallHistory_CallListChanged( object sender, EventArgs e )
		{
			System.Diagnostics.Trace.WriteLine( " UC_Calls chytl zmenu CallHistory." );

			try
			{
				// The event can be raised off the UI thread. An Invoke failure, such as a control
				// whose handle does not exist yet, is only logged.
				this.gridControl1.Invoke( new dNoParam( LoadData ) );
			}
			catch ( Exception exc )
			{
				System.Diagnostics.Trace.WriteLine( string.Format( "_CallHistory_CallListChanged zachytil vyjimku : {0}", exc.Message ) );
			}
		}

		private void _PhoneBook_AddressBookChanged(object sender, EventArgs e)
		{
			System.Diagnostics.Trace.WriteLine("UC_Calls chytl zmenu v adresari.");
			this.LoadData();
		}

		/// <summary>
		/// Goes through UpdateData, which reloads only when the history reports it is ready.
		/// </summary>
		private void _CallManager_ActiveCallsChanged(object sender, CallChangeEventArgs e)
		{
			this.UpdateData();
		}

		/// <summary>
		/// Marshals itself onto the UI thread if needed, then applies localized texts and reloads
		/// the list.
		/// </summary>
		protected override void InitFormTexts()
		{
			if (InvokeRequired)
			{
				dNoParam d = new dNoParam(InitFormTexts);
				this.Invoke(d);
			}
			else
			{
				// Nastaveni nazvu okna
				Title = _textManager.GetText( "JT_CH_fmCallHistoryT" );
				this.CallHistoryBut.Text	= _textManager.GetText("JT_DS_PhoneMoreCalls");
				this.callItem.Text			= _textManager.GetText( "JT_AB0133" );
				this.sendSMSItem.Text		= _textManager.GetText( "JT_AB0134" );
				this.LoadData();

				this.Refresh();
			}
		}

		private void UC_Calls_Load(object sender, EventArgs e)
		{
			System.Diagnostics.Trace.WriteLine(string.Format("UpdateData start : {0}",DateTime.Now.ToString()));
			this.UpdateData();
			System.Diagnostics.Trace.WriteLine(string.Format("UpdateData stop : {0}",DateTime.Now.ToString()));
		}

		/// <summary>
		/// Reloads at once if the call history is ready. Otherwise it asks the history to update,
		/// and the reload comes later through the CallListChanged handler.
		/// </summary>
		private void UpdateData()
		{
			if ( this._CallHistory.IsFormReady() )
			{
				this.gridControl1.Invoke(new dNoParam( LoadData ) );
			}
			else
			{
				this._CallHistory.UpdateData();
			}
		}

		/// <summary>
		/// Re-enters itself on the grid's thread when called from another thread, so the grid and
		/// CallList are only changed on the UI thread.
		/// </summary>
		private void LoadData()
		{
			if ( this.gridControl1.InvokeRequired)
			{
				this.gridControl1.Invoke( new dNoParam( LoadData ) );
				return;
			}
			System.Diagnostics.Trace.WriteLine("UC_Calls LoadData.");

			// Rebuilds a copy of the previous list with names and numbers passed through
			// PrepareCallParams again, and shows it before the rows are read from the history.
			if ( CallList != null )
			{
				List<CallItem> cl = new List<CallItem>( CallList.Capacity );
				foreach ( CallItem ci in CallList )
				{
					String formattedName	= string.Empty;
					String phoneNumber		= string.Empty;
					
					this.PrepareCallParams( ci.FormatedName, ci.PhoneNumber, ref formattedName, ref phoneNumber );

					var newCi = new CallItem(
						aFormatedName:		formattedName,
						aPhoneNumber:		phoneNumber,
						aCallTime:			ci.CallTime,
						aDirection:			ci.Direction,
						aDuration:			ci.Duration,
						aCallCount:			ci.CallCount,
						aCallListID:		ci.CallListID
					);
					cl.Add( newCi );
				}

				this.gridControl1.DataSource = cl;
			}

			System.Diagnostics.Trace.WriteLine("UC_Calls load data from DB.");
			// From here the list is rebuilt from scratch, so no earlier item survives a reload.
			this.CallList = null;
			this.CallList = new List<CallItem>();
			
			// Each row is expected to hold number, callsCount, lastCallDate, duration and callID.
			// A value that does not parse throws out of LoadData.
			DataRow[] drs = CallHistory.GetCalls();
            foreach (DataRow dr in drs)
            {
				string number	= dr["number"].ToString();

				// Without a phone book, or when no contact matches, the number itself becomes the
				// shown name.
				string contactName	= ( this._PhoneBook != null ) ? this._PhoneBook.GetFullNameForPhoneNum( number ) : string.Empty;
				if ( contactName == string.Empty )
				{
					contactName = number;
				}

				string formattedName	= string.Empty;
				string phoneNumber		= string.Empty;

				this.PrepareCallParams( contactName, number, ref formattedName, ref phoneNumber );

				int callsCount		= int.Parse( dr["callsCount"].ToString() );
				DateTime lastCall	= DateTime.Parse( dr["lastCallDate"].ToString() );
				long lduration		= long.Parse( dr["duration"].ToString() );
				// Duration is stored in whole seconds; for example, 90 becomes 90 × 10,000,000
				// ticks, which is 1 minute 30 seconds.
				TimeSpan tduration	= new TimeSpan( lduration * TimeSpan.TicksPerSecond );
				uint callId			= uint.Parse( dr["callID"].ToString() );
				// History rows carry no direction here, so every item is marked ITEM_IN.
				CallItem ci			= new CallItem(
					aFormatedName:		formattedName,
					aPhoneNumber:		phoneNumber,
					aCallTime:			lastCall,
					aDirection:			eCallListType.ITEM_IN,
					aDuration:			tduration,
					aCallCount:			callsCount,
					aCallListID:		callId
				);
				CallList.Add( ci );
			}

			// seradit pole sestupne
			CallList.Sort( delegate( CallItem ci1, CallItem ci2 )
			{
				// Sorts in descending order. IDs 5 and 3 give (5 − 3) × −1 = −2, so 5 comes first.
				// When only one ID is zero, the ID branch still applies: 0 against 7 gives 7, so
				// the zero item goes after.
				if ( ( ci1.CallListID == 0 ) && ( ci2.CallListID == 0 ) )
				{
					// nejsou z JAB230, lze porovnavat podle celkoveho casu hovoru
					return ci1.CallTime.CompareTo( ci2.CallTime ) * -1;
				}

				// z JAB230 lze porovnavat podle ID
				long id1 = ci1.CallListID;
				long id2 = ci2.CallListID;
				return ( int )( id1 - id2 ) * -1;
			} );

			// Naplni list polozkami
			gridControl1.DataSource = CallList;
			
			// Nastavi barvy
			SetColors();
		}

		/// <summary>
		/// A number equal to the literal "H" is replaced by the text for key JT_CM0023 and the name
		/// is cleared. Any other pair passes through unchanged. The result is always true.
		/// </summary>
		private bool PrepareCallParams( String aFormatedName, String aPhoneNumber, ref string formatedName, ref string phoneNumber )
		{
			bool result = true;
			if ( aPhoneNumber == "H" )
			{
				formatedName	= string.Empty;
				phoneNumber		= _textManager.GetText( "JT_CM0023" );
			}
			else
			{
				formatedName	= aFormatedName;
				phoneNumber		= aPhoneNumber;
			}
			return result;
		}

		/// <summary>
		/// Same "H" substitution as above, but for the number alone.
		/// </summary>
		private bool PrepareCallParams( String aPhoneNumber, ref string phoneNumber )
		{
			bool result = true;
			if ( aPhoneNumber == "H" )
			{
				phoneNumber		= _textManager.GetText( "JT_CM0023" );
			}
			else
			{
				phoneNumber		= aPhoneNumber;
			}
			return result;
		}

		private void LookAndFeel_StyleChanged(object sender, EventArgs e)
		{
			SetColors();
		}

		/// <summary>
		/// Nastaveni barev pro list hovoru
		/// </summary>
		private void SetColors()
		{
			if (InvokeRequired)
			{
				dNoParam d = new dNoParam(SetColors);
				this.Invoke(d);
			}
			else
			{
				// Takes the current skin's version of the control background and applies it to
				// rows and the empty grid area. LoadData and style changes both call this.
				DevExpress.Skins.Skin skin = DevExpress.Skins.CommonSkins.GetSkin(LookAndFeel);
				Color clBack = skin.TranslateColor(SystemColors.Control);
				this.gridView2.Appearance.Row.BackColor		= clBack;
				this.gridView2.Appearance.Empty.BackColor	= clBack;
			}
		}

		/// <summary>
		/// Appends vCard call entries to CallList. Each card uses only its first phone number, and
		/// a card that throws is logged and skipped, so the remaining cards still get added.
		/// </summary>
		private void AddCallsToList( cVCardArray CallsArr, eCallListType aCallType )
		{
			if ( CallsArr != null )
			{
				foreach ( cVCard VCard in ( ArrayList )CallsArr )
				{
					try
					{
						TimeSpan tDuration	= new TimeSpan( VCard.CallDuration * TimeSpan.TicksPerSecond );
						string displayName	= string.Empty;
						string phoneNumber	= string.Empty;
					
						if ( this._PhoneBook != null )
						{
							ContactStruct cs = new ContactStruct();
							// The contact's first and last names replace the card's formatted
							// name. An empty result makes the shown name fall back to the prepared
							// number.
							this._PhoneBook.GetContactForPhoneNum( VCard.PhoneNumbers[ 0 ].PhoneNumber, out cs ); 
							VCard.FormattedName = ContactData.ComposeFormatedName( cs.FirstName, cs.LastName, eFormatedNameOrder.FirstName );
							this.PrepareCallParams( VCard.PhoneNumbers[ 0 ].PhoneNumber, ref phoneNumber );

							if ( VCard.FormattedName == string.Empty )
							{
								displayName = phoneNumber;
							}
							else
							{
								displayName = VCard.FormattedName;
							}
						}
						else
						{
							// Without a phone book, no lookup or "H" substitution happens; the raw
							// number serves as name and number.
							phoneNumber		= displayName = VCard.FormattedName = VCard.PhoneNumbers[ 0 ].PhoneNumber;
						}

						var ci = new CallItem(
							aFormatedName:		displayName,
							aPhoneNumber:		phoneNumber,
							aCallTime:			VCard.LastCallDateTime,
							aDirection:			aCallType,
							aDuration:			tDuration,
							aCallCount:			VCard.CallsCount,
							aCallListID:		VCard.CallListId
						);
						CallList.Add( ci );
					}
					catch ( Exception e )
					{
						System.Diagnostics.Trace.WriteLine( string.Format( "UC_Calls_Load exception : {0}", e.Message ) );
					}
				}
			}
		}

		/// <summary>
		/// Shows an icon by call direction. An unknown direction gives an empty string instead of
		/// an image.
		/// </summary>
		private void gridView1_CustomUnboundColumnData( object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e )
		{
			if ( e.Column.FieldName == "dirIcon" )
			{
				e.Value = Properties.Resources.missedCall;
				switch ( CallList[ e.RowHandle ].Direction )
				{
					case eCallListType.ITEM_IN:
						e.Value = Properties.Resources.inCall;
						break;
					case eCallListType.ITEM_OUT:
						e.Value = Properties.Resources.outCall;
						break;
					case eCallListType.ITEM_MISSED:
						e.Value = Properties.Resources.missedCall;
						break;
					default:
						e.Value = "";
						break;
				}
			}
		}

		private void gridView2_CustomUnboundColumnData( object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e )
		{
			if ( e.Column.FieldName == "dirIcon2" )
			{
				e.Value = Properties.Resources.missedCall;
				switch (CallList[e.RowHandle].Direction )
				{
					case eCallListType.ITEM_IN:
						e.Value = Properties.Resources.inCall;
						break;
					case eCallListType.ITEM_OUT:
						e.Value = Properties.Resources.outCall;
						break;
					case eCallListType.ITEM_MISSED:
						e.Value = Properties.Resources.missedCall;
						break;
					default:
						e.Value = "";
						break;
				}
			}

			// Builds the visible Caller text as "name [number]". With no matching contact, a row
			// shows as "555 0100 [555 0100]" because the name fell back to the number.
			if ( e.Column.FieldName == "caller" )
			{
				e.Value = string.Format( "{0} [{1}]", CallList[e.RowHandle].DisplayName, CallList[e.RowHandle].PhoneNumber );
			}
		}

		/// <summary>
		/// Acts only on the first selected row and dials only when a number and a call manager are
		/// present.
		/// </summary>
		private void callItem_Click( object sender, EventArgs e )
		{
			int[] sel = this.gridView2.GetSelectedRows();
			if ( sel.Length > 0 )
			{
				string phone = CallList[ sel[ 0 ] ].PhoneNumber;
				if ( phone != string.Empty && this._CallManager != null )
				{
					this._CallManager.Dial( phone );
				}
			}
		}

		private void sendSMSItem_Click(object sender, EventArgs e)
		{
			int[] sel = this.gridView2.GetSelectedRows();
			if ( sel.Length > 0 )
			{
				string phone = CallList[sel[ 0 ] ].PhoneNumber;
				if ( phone != string.Empty && this._SMSEditor != null )
				{
					this._SMSEditor.NewMessage( phone );
				}
			}
		}

		/// <summary>
		/// Opens the full call history view through the history interface.
		/// </summary>
		private void CallHistoryBut_Click( object sender, EventArgs e )
		{
			this._CallHistory.ShowForm();
		}


		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Pokud pripojeni neni v poradku, konec
			if (_device.LineState != eLineState.ONLINE)
			{
				// Cancelling keeps the menu closed entirely while the device line is not ONLINE.
				e.Cancel = true;
				return;
			}

			System.Diagnostics.Trace.WriteLine( string.Format( "this.CallList.Count : {0}", this.CallList.Count.ToString() ) );
			if (this.CallList == null)
			{
				this.callItem.Enabled = false;
				return;
			}

			if ( this.CallList.Count < 1 )
			{
				this.callItem.Enabled = false;
				return;
			}

			// Call is available only with a call manager. It is then switched off when the
			// selected number is the JT_CM0023 text that PrepareCallParams put in place of "H".
			this.callItem.Enabled = ( this._CallManager != null );

			// Pokud je Call enable, musi zjistit, zda neni volany znama
			if ( this.callItem.Enabled == true )
			{
				// Zjisti cislo
				int[] sel = this.gridView2.GetSelectedRows();
				if ( sel.Length > 0 )
				{
					string phone = CallList[ sel[ 0 ] ].PhoneNumber;
					if ( phone == _textManager.GetText( "JT_CM0023" ) )
					{
						this.callItem.Enabled	= false;
					}
				}
			}

			// SMS follows the same rule with the SMS editor in place of the call manager.
			this.sendSMSItem.Enabled = ( this._SMSEditor != null );
			if ( this.sendSMSItem.Enabled == true )
			{
				// Zjisti cislo
				int[] sel = this.gridView2.GetSelectedRows();
				if ( sel.Length > 0 )
				{
					string phone = CallList[ sel[ 0 ] ].PhoneNumber;
					if ( phone == _textManager.GetText( "JT_CM0023" ) )
					{
						this.sendSMSItem.Enabled	= false;
					}
				}
			}
		}

		/// <summary>
		/// Blanks the time cell for the default DateTime, 1 January of year 1, which CallItem holds
		/// when no time was given.
		/// </summary>
		private void gridView2_CustomColumnDisplayText( object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e )
		{
			if ( e.Column.FieldName == "CallTime" )
			{
				DateTime dt = ( DateTime )e.Value;
				if ( dt.Year == 1 && dt.Month == 1 && dt.Day == 1 )
				{
					e.DisplayText = string.Empty;
				}
			}
		}

	}
}
