/*
 * Wraps a Redemption RDO session as a phone-book source backed by a contacts folder of the default
 * store. Initialize creates the session, registering the Redemption library once if its COM class
 * is missing, then logs on and makes the default contacts folder active. Every other public call
 * first checks both the initialized and logged-on flags. Reads and edits run through action
 * objects that are built with the session, and for some with the current progress handler, and
 * whose Process walks the active folder. Uninitialize or Dispose logs off and releases the
 * session.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using Redemption;
using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;
using System.Diagnostics;

namespace SOLRITOR.AddressBooks.MSOutlook
{
	public class cRedemptionWrapper : IDisposable, iPhoneBookInterface
	{
		private bool initialized = false;
		/// <summary>
		/// Set only after a successful Logon and cleared by logoff; Initialized and
		/// checkInitializationAndLogon require it alongside initialized.
		/// </summary>
		private bool logedOn = false;
		/// <summary>
		/// Folder that item reads and edits run against; its Tag holds the RDOFolder itself.
		/// </summary>
		private cPhoneBookFolder activeFolder;
		private RDOSession session;
		private event dPhoneBookProgressEventHandler _OnPhoneBookProgress;

		#region  init

		/// <summary>
		/// The loop runs at most twice: a class-not-registered failure triggers one registration
		/// attempt and a retry, and the same failure after that attempt is rethrown. initialized is
		/// set before Logon, so after a failed logon this returns EmailClientNotDefault with the
		/// message kept for GetErrorDetails, and later calls throw the not-logged-on exception.
		/// </summary>
		public eInitializeResult Initialize()
		{
			bool shouldRetry = false;
			bool registrationTried = false;
			initialized = false;
			do
			{
				shouldRetry = false;
				try
				{
					session = new RDOSessionClass();
				}
				catch (COMException ex)
				{
					Trace.WriteLine(String.Format("Initialize RDOSession exception : {0}", ex.Message));
					if (ex.ErrorCode == -2147221164)
					{//Class not registered
						if (!registrationTried)
						{
							// If registration cannot run, shouldRetry stays false and the loop
							// ends without another attempt.
							if (RegisterRedemption())
							{
								registrationTried = true;
								shouldRetry = true;
							}
						}
						else
						{
							throw ex;
						}					
					}
				}
			}
			while (shouldRetry);

			initialized = true;
			try
			{
				session.Logon(null, null, false, false, null, false);
			}
			catch(Exception ex)
			{
				this.lastError = ex.Message;
				return eInitializeResult.EmailClientNotDefault;
			}

			logedOn = true;
			RDOFolder folder = (RDOFolder)session.GetDefaultFolder(rdoDefaultFolders.olFolderContacts);
			this.activeFolder = new cPhoneBookFolder(
				folder.EntryID,
				folder,
				folder.Name,
				null);
			return eInitializeResult.Success;
		}

		/// <summary>
		/// Returns true once regsvr32 has been started on the DLL under the common program files
		/// folder and has exited; its exit code is not read. A missing file or any exception gives
		/// false.
		/// </summary>
		private bool RegisterRedemption()
		{
			bool result = false;
			try
			{
				string programFilesLocation = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonProgramFiles);
				string redemption = @"Redemption\Redemption.dll";

				string fullRedemptionPath = Path.Combine(programFilesLocation, redemption);

				bool redemptionExists = File.Exists(fullRedemptionPath);

				if (redemptionExists)
				{
					// The path is quoted so spaces in the program files path survive, and /s keeps
					// regsvr32 from showing dialogs.
					string regServerArgument = "/s \"" + fullRedemptionPath + "\"";

					System.Diagnostics.Process redemptionRegisterer = new System.Diagnostics.Process();
					redemptionRegisterer.StartInfo.FileName = "regsvr32.exe";
					redemptionRegisterer.StartInfo.Arguments = regServerArgument;
					redemptionRegisterer.StartInfo.UseShellExecute = false;
					redemptionRegisterer.StartInfo.CreateNoWindow = true;
					redemptionRegisterer.StartInfo.RedirectStandardOutput = true;
					redemptionRegisterer.Start();
					redemptionRegisterer.WaitForExit();
					redemptionRegisterer.Close();
					result = true;
				}
			}
			catch (Exception)
			{}
			return result;
		}

		/// <summary>
		/// Acts only while logged on; the session is released as a COM object and dropped so a
		/// later Initialize creates a fresh one, and repeated calls do nothing.
		/// </summary>
		private void logoff()
		{
			if (this.logedOn)
			{
				if (this.session != null)
				{
					if (this.session.LoggedOn)
					{
						this.session.Logoff();
					}
					this.logedOn = false;
					if (Marshal.IsComObject(session)) Marshal.ReleaseComObject(session);
					this.session = null;
					System.GC.Collect();
				}
			}
		}

		public void Uninitialize()
		{
			this.logoff();
			if (this.initialized)
			{
				this.initialized = false;
			}
		}

		/// <summary>
		/// Same as Uninitialize, so disposing after an explicit Uninitialize is harmless.
		/// </summary>
		public void Dispose()
		{
			this.Uninitialize();
		}
		#endregion

		/// <summary>
		/// Guard used by every public phone-book call; initialized alone is not enough, as it stays
		/// true after a failed logon.
		/// </summary>
		private void checkInitializationAndLogon()
		{
			if(!this.initialized)
			{
				throw new RedemptionWrapperException("Redemption is not initialized.");
			}
			if(!this.logedOn)
			{
				throw new RedemptionWrapperException("Redemption is not loged on.");
			}
		}

		/// <summary>
		/// Add and remove are serialized on the instance lock. Actions receive the delegate as it
		/// is when they are built, so handlers added during a run are not called by that run.
		/// </summary>
		public event dPhoneBookProgressEventHandler OnPhoneBookProgress
		{
			add
			{
				lock (this)
				{
					this._OnPhoneBookProgress += value;
				}
			}
			remove
			{
				lock (this)
				{
					this._OnPhoneBookProgress -= value;
				}
			}
		}

		/// <summary>
		/// Filled only when Logon fails in Initialize.
		/// </summary>
		private string lastError = "";

		public string GetErrorDetails()
		{
			return this.lastError;
		}

		public int GetPhoneBookItemCount()
		{
			checkInitializationAndLogon();
			RDOFolder folder = this.activeFolder.Tag as RDOFolder;
			return folder.Items.Count;
		}

		public cVCardArray GetPhoneBook()
		{
			checkInitializationAndLogon();
			cVCardArray vcards = new cVCardArray();
			cContactsVCardsFiller filler = new cContactsVCardsFiller(this.session, this._OnPhoneBookProgress, vcards);
			filler.Process(this.activeFolder);
			return vcards;
		}

		public bool DeletePhoneBook()
		{
			checkInitializationAndLogon();
			return true;
		}
		
		/// <summary>
		/// The result is the eraser's Found flag after it has walked the active folder.
		/// </summary>
		public bool DeletePhoneBookItem(string _luid)
		{
			checkInitializationAndLogon();
			cContactEreaser eraser = new cContactEreaser(this.session, _luid);
			eraser.Process(this.activeFolder);
			return eraser.Found;
		}
		
		public bool ChangePhoneBookItem(cVCard _item)
		{
			checkInitializationAndLogon();
			cContactChanger changer = new cContactChanger(this.session, _item);
			changer.Process(this.activeFolder);
			return changer.Found;
		}
		
		public int ChangeOrAddPhoneBookItems(cVCardArray _items)
		{
			checkInitializationAndLogon();
			cBulkContactsChanger changer = new cBulkContactsChanger(this.session, this._OnPhoneBookProgress, _items);
			changer.Process(this.activeFolder);
			return changer.ChangedItemsCount;
		}
		
		public bool AddPhoneBookItem(cVCard _item, out string _luid)
		{
			checkInitializationAndLogon();
			return cContactHelpers.AddAddressBookItem(this.activeFolder, _item, out _luid);
			
		}
		
		internal const string GUID_JBC_FIELDS = "{D6E363F4-8956-428a-A082-48A80C6E0417}";
				
		/// <summary>
		/// Lists only direct children of the default store's IPM root whose default message class
		/// is IPM.Contact, each with its whole subtree attached by fillChildFolders. RDO
		/// collections are 1-based, hence the loop from 1 to Count. Example: a root holding Inbox
		/// and Contacts, where Contacts has a subfolder Family, yields one entry, Contacts, with
		/// Family as its child.
		/// </summary>
		public cPhoneBookFolderList GetContactFolders()
		{
			checkInitializationAndLogon();
			cPhoneBookFolderList folderList = new cPhoneBookFolderList();

			RDOStore defaultStore = this.session.Stores.DefaultStore;
			RDOFolder rootFolder = defaultStore.IPMRootFolder;
			for (int indFolder = 1; indFolder <= rootFolder.Folders.Count; indFolder++)
			{
				RDOFolder oneFolder = rootFolder.Folders[indFolder];

				if (oneFolder.DefaultMessageClass == "IPM.Contact")
				{
					cPhoneBookFolder myFolder = new cPhoneBookFolder(oneFolder.EntryID, oneFolder, oneFolder.Name, null);
					this.fillChildFolders(myFolder);
					folderList.Add(myFolder);
				}
			}
			return folderList;
		}
		
		/// <summary>
		/// Returns false whenever it falls back to the default contacts folder, that is for a null
		/// or empty id or when no folder with that EntryID is found; the fallback still becomes
		/// active.
		/// </summary>
		public bool SetActiveFolder(string _folderId)
		{
			bool result = true;
			checkInitializationAndLogon();
			if (_folderId == null || _folderId.Length == 0)
			{
				RDOFolder defaultFolder = this.session.GetDefaultFolder(rdoDefaultFolders.olFolderContacts);
				this.activeFolder = new cPhoneBookFolder(
					defaultFolder.EntryID, 
					defaultFolder, 
					defaultFolder.Name, 
					null);
				result = false;
			}
			else
			{
				RDOStore defaultStore = this.session.Stores.DefaultStore;
				RDOFolder rootFolder = defaultStore.IPMRootFolder;
				// A match comes back without parent or children.
				cPhoneBookFolder folder = this.findChildFolders(_folderId, rootFolder);
				if (folder == null)
				{
					RDOFolder defaultFolder = this.session.GetDefaultFolder(rdoDefaultFolders.olFolderContacts);
					folder = new cPhoneBookFolder(
						defaultFolder.EntryID, 
						defaultFolder, 
						defaultFolder.Name, 
						null);
					result = false;
				}
				this.activeFolder = folder;
			}
			return result;
		}

		public string GetActiveFolderId()
		{
			checkInitializationAndLogon();
			// Restores the default contacts folder if none is active, so an id is returned even
			// when nothing was set.
			if (this.activeFolder == null)
			{
				RDOFolder defaultFolder = this.session.GetDefaultFolder(rdoDefaultFolders.olFolderContacts);
				this.activeFolder = new cPhoneBookFolder(
					defaultFolder.EntryID,
					defaultFolder,
					defaultFolder.Name,
					null);
			}
			return this.activeFolder.Id;
		}
		
		public string GetActiveFolderName()
		{
			checkInitializationAndLogon();
			if (this.activeFolder == null)
			{
				RDOFolder defaultFolder = this.session.GetDefaultFolder(rdoDefaultFolders.olFolderContacts);
				this.activeFolder = new cPhoneBookFolder(
					defaultFolder.EntryID,
					defaultFolder,
					defaultFolder.Name,
					null);
			}
			return this.activeFolder.Text;
		}

		public bool Initialized
		{
			get
			{
				return this.initialized && this.logedOn;
			}
		}

		/// <summary>
		/// Depth-first: each child has its own subtree filled before it is added to its parent.
		/// Unlike GetContactFolders, it adds every subfolder regardless of message class.
		/// </summary>
		void fillChildFolders(cPhoneBookFolder _folder)
		{
			RDOFolder parentFolder = _folder.Tag as RDOFolder;
			for (int indFolder = 1; indFolder <= parentFolder.Folders.Count; indFolder++)
			{
				RDOFolder oneFolder = parentFolder.Folders[indFolder];
				if (oneFolder != null)
				{
					cPhoneBookFolder myFolder = new cPhoneBookFolder(
						oneFolder.EntryID, 
						oneFolder, 
						oneFolder.Name, 
						_folder);
					fillChildFolders(myFolder);
					_folder.AddChild(myFolder);
				}
			}
		}

		/// <summary>
		/// Checks the given folder first, then descends only into subfolders whose default message
		/// class is IPM.Contact, returning the first match in depth-first order or null.
		/// </summary>
		private cPhoneBookFolder findChildFolders(string _folderId, RDOFolder _folder)
		{
			if (_folder.EntryID == _folderId)
			{
				return new cPhoneBookFolder(
					_folder.EntryID, 
					_folder, 
					_folder.Name, 
					null);
			}
			else
			{
				for (int indFolder = 1; indFolder <= _folder.Folders.Count; indFolder++)
				{
					RDOFolder oneFolder = _folder.Folders[indFolder];

					if (oneFolder.DefaultMessageClass == "IPM.Contact")
					{
						cPhoneBookFolder folder = this.findChildFolders(_folderId, oneFolder);
						if (folder != null)
						{
							return folder;
						}
					}
				}
			}
			return null;
		}
	}
}
