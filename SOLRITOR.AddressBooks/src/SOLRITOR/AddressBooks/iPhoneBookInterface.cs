using System;

namespace SOLRITOR.AddressBooks
{
	/// <summary>
	/// iPhoneBookInterface - Interface allowing to exchange PhoneBook info from various format to vCards
	/// </summary>
    public interface iPhoneBookInterface
    {
        /// <summary>
        /// Must be called before the other members. Some implementations throw when they are used
        /// uninitialised.
        /// </summary>
        eInitializeResult Initialize();
        void Uninitialize();
        int GetPhoneBookItemCount();
        SOLRITOR.Communication.OBEX.cVCardArray GetPhoneBook();
        /// <summary>
        /// Returns success even if some items were not removed.
        /// </summary>
        bool DeletePhoneBook();
        bool DeletePhoneBookItem(string _luid);
        bool ChangePhoneBookItem(SOLRITOR.Communication.OBEX.cVCard _item);
        /// <summary>
        /// On success, _luid holds the store id of the new entry, for later change or delete calls.
        /// </summary>
        bool AddPhoneBookItem(SOLRITOR.Communication.OBEX.cVCard _item, out string _luid);
        string GetErrorDetails();
        cPhoneBookFolderList GetContactFolders();
        /// <summary>
        /// An empty id selects the root or default folder in both implementations.
        /// </summary>
        bool SetActiveFolder(string _folderId);
        string GetActiveFolderId();
        string GetActiveFolderName();
        bool Initialized
        {
            get;
        }
        /// <summary>
        /// Raised with a running item count, which callers may treat as a percentage.
        /// </summary>
        event dPhoneBookProgressEventHandler OnPhoneBookProgress;
    }

    public enum eInitializeResult
    {
        Success,
        EmailClientNotDefault,
        LogonFailed,
        Timeout,
        UserCancel,
        UnspecifiedError,
        // the MAPI start-up errors and session states the synchronisation (CybeRa.UIBlocks.AddressBookSync) tells apart
        CO_CREATEINSTANCE_ERROR,
        GET_PROFILE_MANAGER_ERROR,
        GET_PROFILES_ERROR,
        GET_ADDRESS_BOOK_ERROR,
        GET_DEFAULT_FOLDER_ERROR,
        začalaNovárelace,
        zmizelaRelace,
        beznáRelace,
        použitáRelace,
        chybaInicializacepráceSotlookem,
        nedostatecnaVerzeMAPI
    }

    /// <summary>
    /// Specifiy how this phonebook progress event is made
    /// </summary>
    public delegate void dPhoneBookProgressEventHandler(object sender, cPhoneBookProgressEventArgs e);

    /// <summary>
    /// define a phone book folder
    /// </summary>
    public class cPhoneBookFolderList : System.Collections.Generic.List<cPhoneBookFolder> 
    {
        public cPhoneBookFolderList()
        {
        }
    }



    /// <summary>
    /// One node in the folder tree. Tag carries the store object behind the id: an Outlook folder
    /// or a directory path, depending on the backend.
    /// </summary>
    public class cPhoneBookFolder
    {
        // Multiple folders :
        private object tag;
        // entryId
        private string id;
        // name of folder
        private string text;
        // children folders : 
        private cPhoneBookFolderList children = new cPhoneBookFolderList();
        // parent folder : 
        internal cPhoneBookFolder parent;

        

        public cPhoneBookFolder(string _id, object _tag, string _text, cPhoneBookFolder _parent)
        {
            // set variables :
            this.id = _id;
            this.tag = _tag;
            this.text = _text;
            this.parent = _parent;

            
        }

        
        public cPhoneBookFolderList Children
        {
            get { return this.children; }
        }

        public cPhoneBookFolder Parent
        {
            get { return this.parent; }
        }

        public string Text
        {
            get { return this.text; }
        }

        public object Tag
        {
            get { return this.tag; }
        }

        public string Id
        {
            get { return this.id; }
        }

        /// <summary>
        /// Re-parents the folder, overwriting any parent given to the constructor. It always
        /// returns true.
        /// </summary>
        public bool AddChild(cPhoneBookFolder _folder)
        {
            _folder.parent = this;
            this.children.Add(_folder);
            return true;
        }
    }

    /// <summary>
    /// Specifies progress event arguments, progress from 0 to 100 during imports/exports
    /// </summary>
    public class cPhoneBookProgressEventArgs : EventArgs
    {
        /// <summary>
        /// current progress value
        /// </summary>
        private int value;
        /// <summary>
        /// Value of the progress, from 0 to 100
        /// </summary>
        public int Value
        {
            get { return this.value; }
        }
        /// <summary>
        /// creates the event with the right value.
        /// </summary>
        /// <param name="_value">current progress value</param>
        public cPhoneBookProgressEventArgs(int _value)
        {
            this.value = _value;
        }
    }

}
