/*
 * Compares a PC-side contact list (PBList) with an external phone book (ExtPBList) and sets a
 * SyncAction on each PC-side item, adding new items for external-only or deleted entries. Both
 * lists come from vCard arrays, through the second constructor or the PBookPC and PBookExtern
 * setters. LoopOverExtPhoneBook must run before LoopOverDelExtPhoneBook, because it fills
 * ExtExistLogList, which the latter reads. PhoneDelPB and PhoneBookTableAdapter must be assigned
 * before the loops and GetGeneralPBList use them. Change detection compares an MD5 digest of the
 * external card with the HASH stored on the PC item. GetGeneralPBList then merges PC, external and
 * database data into display rows.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Windows.Forms;

using SOLRITOR.Communication.OBEX;
using CybeRa.UIBlocks.AddressBook;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Log;

namespace CybeRa.UIBlocks.AddressBookSync
{
    public class SynchronizationEngineExt2SW : SynchronizationEngine
    {
        #region Class FindItem

        /// <summary>
        /// Holds one search key for List&lt;T&gt;.Find predicates. Each constructor fills only its
        /// own key, so the other fields stay null or 0. A predicate on an unset key therefore
        /// matches items whose field is null or 0: for example, new
        /// FindItem("A1").ExistsItemInPCPBookByInternalID matches any item with InternID 0.
        /// </summary>
        internal protected class FindItem
        {
            string FirstName, LastName, LUID;
            int InternID;

            public FindItem(string aFirstName, string aLastName)
            {
                FirstName = aFirstName;
                LastName = aLastName;
            }

            public FindItem(string aLUID)
            {
                LUID = aLUID;
            }

            public FindItem(int aInternalID)
            {
                InternID = aInternalID;
            }

            public bool ExistsItemInExternPBook(ExtPhoneBookItem aExtItem)
            {
                // String == compares by value and treats two nulls as equal, so a finder built
                // from a LUID matches only items whose first and last names are both null.
                return (aExtItem.FirstName == FirstName) && (aExtItem.LastName == LastName);
            }

            public bool ExistsItemInExternPBookByExtLUID(ExtPhoneBookItem aExtItem)
            {
                // Compares the external item's EXT_LUID with the stored LUID; a null LUID matches
                // external items whose EXT_LUID is null.
                return (aExtItem.EXT_LUID == LUID);
            }

            public bool ExistsItemInPCPBook(JTAddressBookItem aJSItem)
            {
                return ((aJSItem.FirstName == FirstName) && (aJSItem.LastName == LastName));
            }

            public bool ExistsItemInPCPBookByLUID(JTAddressBookItem aJSItem)
            {
                // Matches on Phone_LUID, not EXT_LUID; SetAction uses this predicate.
                return (aJSItem.Phone_LUID == LUID);
            }

            public bool ExistsItemInPCPBookByExtLUID(JTAddressBookItem aJSItem)
            {
                bool result = false;

                result = (aJSItem.EXT_LUID == LUID);

                return result;
            }

            /// <summary>
            /// Works on plain strings so it can be passed to PhoneDelList.Find.
            /// </summary>
            public bool ExistsItemInPCBookDeletedByLUID(string aLUID)
            {
                return (aLUID == LUID);
            }

            public bool ExistsItemInPCPBookByInternalID(JTAddressBookItem aJSItem)
            {
                bool result = false;

                result = (aJSItem.InternID == InternID);
                
                return result;
            }
        }
        #endregion

        #region Enum HashMethod

        /// <summary>
        /// Hashovaci metody - zatim pouze pro odladeni MD5, SHA1
        /// </summary>
        public enum HashMethod { MD5, SHA1, SHA384 };
        #endregion
               
        /// <summary>
        /// Used both for building ContactDataOutlook in GetHash and for composing full names in
        /// GetGeneralPBList.
        /// </summary>
        protected eFormatedNameOrder NameOrder;
        protected SyncPriority SyncPrior;
        /// <summary>
        /// Working list whose items carry the SyncAction chosen by the loop methods; new items are
        /// appended here, and GetJSTable returns this same instance.
        /// </summary>
        protected List<JTAddressBookItem> PBList;
                
        /// <summary>
        /// Only read during synchronization: iterated by LoopOverExtPhoneBook and searched by
        /// EXT_LUID in GetGeneralPBList.
        /// </summary>
        protected List<ExtPhoneBookItem> ExtPBList;
        /// <summary>
        /// Written by LoopOverExtPhoneBook and read by LoopOverDelExtPhoneBook; it is never
        /// cleared, so a second pass adds repeated LUIDs, which the membership test in
        /// LoopOverDelExtPhoneBook ignores.
        /// </summary>
        protected List<string> ExtExistLogList;
        /// <summary>
        /// Neither constructor creates this list, so PhoneDelPB must be set before
        /// LoopOverExtPhoneBook meets an external item with no linked PC item, where
        /// PhoneDelList.Find is called.
        /// </summary>
        protected List<string> PhoneDelList;

    

        #region Interface *Log*

        /// <summary>
        /// Optional; WriteLog does nothing while it is null.
        /// </summary>
        private iLogInterface _loger = null;

        public iLogInterface Loger
        {
            get
            {
                return _loger;
            }
            set
            {
                _loger = value;
            }
        }
        #endregion
        #region Zprostredkovani TA - workaround

        /// <summary>
        /// Must be assigned through PhoneBookTableAdapter before GetGeneralPBList runs, since that
        /// method queries it once per PC item.
        /// </summary>
        private CybeRa.UIBlocks.AddressBook.dsContactsTableAdapters.AB_ContactsTableAdapter ab_ContactsTableAdapter;

        public CybeRa.UIBlocks.AddressBook.dsContactsTableAdapters.AB_ContactsTableAdapter PhoneBookTableAdapter
        {
            get
            {
                return ab_ContactsTableAdapter;
            }
            set
            {
                ab_ContactsTableAdapter = value;
            }
        }
        #endregion
        #region Properties *PCPBList*, *PBookPC*, *PBookExtern*, *PhoneDelPB*

        public List<JTAddressBookItem> PCPBList
        {
            get
            {
                return PBList;
            }
            set
            {
                PBList = value;
            }
        }

        public cVCardArray PBookPC
        {
            get
            {
                return PCData;
            }
            set
            {
                // Appends to PBList without clearing it, so assigning twice leaves the items of
                // both arrays in the list; the PBookExtern setter behaves the same way with
                // ExtPBList.
                PCData = value;
                ContactData ctData;
                JTAddressBookItem item;

                foreach (cVCard current in PCData)
                {
                    ctData = new ContactData(current);
                    item = new JTAddressBookItem(ctData);
                    PBList.Add(item);
                }
            }
        }

        public cVCardArray PBookExtern
        {
            get
            {
                return PhoneData;
            }
            set
            {
                PhoneData = value;
                ContactData tmp;
                ExtPhoneBookItem item;

                foreach (cVCard current in PhoneData)
                {
                    tmp = new ContactData(current);
                    item = new ExtPhoneBookItem(tmp);
                    ExtPBList.Add(item);
                }
            }
        }

        public List<string> PhoneDelPB
        {
            get
            {
                return PhoneDelList;
            }
            set
            {
                PhoneDelList = value;
            }
        }
        #endregion

        /// <summary>
        /// Leaves PCData and PhoneData unset; the lists stay empty until the PBookPC and
        /// PBookExtern setters fill them.
        /// </summary>
        public SynchronizationEngineExt2SW(eFormatedNameOrder aNameOrder, SyncPriority aSyncPriority)
        {
            NameOrder = aNameOrder;
            SyncPrior = aSyncPriority;
            PBList = new List<JTAddressBookItem>(); 
            ExtPBList = new List<ExtPhoneBookItem>();
            
            ExtExistLogList = new List<string>();
        }

        /// <summary>
        /// The vCard arrays are stored directly, and the loops below add one item for each card
        /// to PBList and ExtPBList.
        /// </summary>
        public SynchronizationEngineExt2SW(cVCardArray aPBookPC, cVCardArray aPBookExtern, eFormatedNameOrder aNameOrder, SyncPriority aSyncPriority)
        {                        
            NameOrder = aNameOrder;
            SyncPrior = aSyncPriority;
            PBList = new List<JTAddressBookItem>(); 
            ExtPBList = new List<ExtPhoneBookItem>();                      
            ExtExistLogList = new List<string>();
            
            PCData = aPBookPC;
            PhoneData = aPBookExtern;

            JTAddressBookItem itemPB;
            foreach (cVCard current in this.PBookPC)
            {
                itemPB = new JTAddressBookItem(new ContactData(current));                
                PBList.Add(itemPB);
            }

            ExtPhoneBookItem itemExt;
            foreach (cVCard current in this.PBookExtern)
            {
                itemExt = new ExtPhoneBookItem(new ContactData(current));               
                ExtPBList.Add(itemExt);
            }            
        }
        
        /// <summary>
        /// Builds a ContactDataOutlook with NameOrder, concatenates eight fields and returns their
        /// MD5 digest in Base64 (24 characters for the 16-byte digest). Any exception is shown in a
        /// message box, and the method then returns an empty string instead of throwing.
        /// </summary>
        public string GetHash(cVCard avCard)
        {
            string result = string.Empty;            
            string source = string.Empty;            

            try
            {
                ContactData ctData = new ContactDataOutlook(avCard, NameOrder);
                
                source = ctData.FirstName + ctData.LastName + ctData.Company + ctData.PhoneHome + ctData.PhoneBusiness + ctData.PhoneMobile + ctData.Note + ctData.RingTone;
                result = GenerateHashDigest(source, SynchronizationEngineExt2SW.HashMethod.MD5);
                
            }
            catch (Exception oExc)
            {
                MessageBox.Show(oExc.Message, "Exception in GetHash", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                result = string.Empty;
            }            

            return result;
        }

        /// <summary>
        /// Encodes the text as UTF-8, hashes it and returns Base64. Digest sizes are 16, 20 and 48
        /// bytes for MD5, SHA1 and SHA384, giving 24, 28 and 64 characters. Both GetHash overloads
        /// pass MD5.
        /// </summary>
        protected virtual string GenerateHashDigest(string source, HashMethod algorithm)
        {
            HashAlgorithm cryptographer = null;

            switch (algorithm)
            {
                case HashMethod.MD5: cryptographer = new MD5CryptoServiceProvider();
                    break;
                case HashMethod.SHA1: cryptographer = new SHA1CryptoServiceProvider();
                    break;
                case HashMethod.SHA384: cryptographer = new SHA384Managed();
                    break;
            }

            byte[] input = Encoding.UTF8.GetBytes(source);
            byte[] output = cryptographer.ComputeHash(input);

            return Convert.ToBase64String(output);
        }        
        
        #region Metody pro operace s prvky ve 4 seznamech

        /// <summary>
        /// List.Find returns the first match or null, so the result only says whether at least one
        /// PC item carries this EXT_LUID.
        /// </summary>
        public bool ExistsItemInPCPBookByExtLUID(string aExtLUID)
        {
            bool result = false;

            FindItem fiJS = new FindItem(aExtLUID);
            JTAddressBookItem temp = PBList.Find(fiJS.ExistsItemInPCPBookByExtLUID);
            result = (temp != null);

            return result; 
        }
        
        /// <summary>
        /// Returns the first PC item with this EXT_LUID, or null; a null argument matches an item
        /// whose EXT_LUID is null.
        /// </summary>
        public JTAddressBookItem  GetItemInPCPBookByExtLUID(string aExtLUID)
        {
            FindItem fiLUID = new FindItem(aExtLUID);
            JTAddressBookItem result = PBList.Find(fiLUID.ExistsItemInPCPBookByExtLUID);            

            return result;
        }

        /// <summary>
        /// Reads the fields straight from the item and returns an empty string for a null item.
        /// GetGeneralPBList uses this overload, while LoopOverExtPhoneBook hashes via the vCard
        /// overload.
        /// </summary>
        public string GetHash(ExtPhoneBookItem aExtItem)
        {
            string result = string.Empty;
            string source = string.Empty;

            if (aExtItem != null)
            {
                try
                {                    
                    source = aExtItem.FirstName + aExtItem.LastName + aExtItem.Company + aExtItem.PhoneHome + aExtItem.PhoneBusiness + aExtItem.PhoneMobile + aExtItem.Note + aExtItem.RingTone.ToString();
                    result = GenerateHashDigest(source, SynchronizationEngineExt2SW.HashMethod.MD5);
                    
                }
                catch (Exception oExc)
                {
                    MessageBox.Show(oExc.Message, "Exception in GetHash", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    result = string.Empty;
                }
            }

            return result;
        }

        /// <summary>
        /// Looks the item up by Phone_LUID and changes only the first match; an unknown LUID leaves
        /// everything unchanged.
        /// </summary>
        public void SetAction(string aJSLUID, SyncAction aAction)
        {
            FindItem fi = new FindItem(aJSLUID);
            JTAddressBookItem jsItem = PBList.Find(fi.ExistsItemInPCPBookByLUID);
            
            if (jsItem != null)
            {
                jsItem.Action = aAction;                
            }
        }
        #endregion

        /// <summary>
        /// For each relevant external item, either inserts a new PC item, sets an update action on
        /// the linked one, or adds an UpdateFromOutlookImpossible entry. Linking is by EXT_LUID
        /// only.
        /// </summary>
        public void LoopOverExtPhoneBook()
        {
            WriteLog("LoopOverExtPhoneBook");
            foreach (ExtPhoneBookItem extItem in ExtPBList)
            {
                WriteLog(string.Format("{1} {2} - {0}", Support.AssertNull(extItem.EXT_LUID), Support.AssertNull(extItem.FirstName), Support.AssertNull(extItem.LastName)));
                
                if (IsRelevant(extItem))
                {                    
                    // Logged before the compatibility check, so incompatible items also count as
                    // still present and are not marked DeleteFromPhone later.
                    ExtExistLogList.Add(extItem.EXT_LUID);
                                        
                   if (extItem.IsJSCompatible())
                   {                        
                       if (!this.ExistsItemInPCPBookByExtLUID(extItem.EXT_LUID))
                       {
                           FindItem fi;
                           WriteLog("     Jeste zkontrolovat, jestli nema byt vymazan z Outlooku");
                           fi = new FindItem(extItem.EXT_LUID);                        
                           
                           string inDeleted = string.Empty;                                                                                        
                           // Find returns null when the LUID is not in the deleted log; an
                           // external item found there gets no PC item in this pass.
                           inDeleted = PhoneDelList.Find(fi.ExistsItemInPCBookDeletedByLUID);
                           inDeleted = Support.AssertNull(inDeleted);
                           
                           // v deletelog neni takova polozka -> vložit do PC
                           if (inDeleted == string.Empty)
                           {
                               WriteLog("     Nema byt vymazan - vlozit do telefonu");
                               // Adding to PBList here is allowed because the foreach runs over
                               // ExtPBList.
                               JTAddressBookItem ti = new JTAddressBookItem(extItem);
                               ti.Action = SyncAction.Insert2Phone;
                               WriteLog("     this.SetAction(SyncAction.Insert2Phone)");                               
                               PBList.Add(ti);                               
                           }
                       }
                       else
                       {                                                        
                           WriteLog("     Jiz existuje porovnat priznaky zmen");                        
                           // Cannot be null here, because ExistsItemInPCPBookByExtLUID just found
                           // an item with the same EXT_LUID.
                           JTAddressBookItem jsItem = this.GetItemInPCPBookByExtLUID(extItem.EXT_LUID);
                           cVCard vCard = extItem.GetvCard();

                           string extHash = GetHash(vCard);

                           WriteLog(string.Format("     JSItem.HASH = {0}, ExtHash = {1}, JSItem.Edited = {2}", jsItem.HASH, extHash, jsItem.Edited));                           
                           
                           // Four-way decision: hash differs and not edited gives
                           // UpdateFromOutlook; differs and edited gives UpdateConflict; equal and
                           // edited gives UpdateFromPhone; equal and not edited gives NoChange.
                           // For example, HASH "abc", extHash "xyz" and Edited true give
                           // UpdateConflict.
                           if ((jsItem.HASH != extHash) && (jsItem.Edited == false))
                           {                               
                               // The action is set on the matched item itself.
                               jsItem.Action = SyncAction.UpdateFromOutlook;
                               WriteLog("     this.SetAction(SyncAction.UpdateFromOutlook)");                               
                           }
                           else if ((jsItem.HASH != extHash) && (jsItem.Edited == true))
                           {                               
                               jsItem.Action = SyncAction.UpdateConflict;
                               WriteLog("     this.SetAction(SyncAction.UpdateConflict)");                               
                           }
                           else if ((jsItem.HASH == extHash) && (jsItem.Edited == true))
                           {                               
                               jsItem.Action = SyncAction.UpdateFromPhone;
                               WriteLog("     this.SetAction(SyncAction.UpdateFromPhone)");
                           }
                           else
                           {                               
                               jsItem.Action = SyncAction.NoChange;
                               WriteLog("     this.SetAction(SyncAction.NoChange)");
                           }                           
                       }
                   }
                   else
                   {
                       // Added as a new entry without looking for an existing PC item with the
                       // same EXT_LUID.
                       JTAddressBookItem item = new JTAddressBookItem(extItem);
                       item.Action = SyncAction.UpdateFromOutlookImpossible;
                       WriteLog("     this.SetAction(SyncAction.UpdateFromOutlookImpossible)");
                       PBList.Add(item);
                   }
                }       
            }
        }

        /// <summary>
        /// Marks DeleteFromPhone on every PC item that has an EXT_LUID not recorded in
        /// ExtExistLogList, overwriting its earlier action. It must run after LoopOverExtPhoneBook,
        /// or the log is empty and every linked item is marked for deletion.
        /// </summary>
        public void LoopOverDelExtPhoneBook()
        {
            WriteLog("LoopOverDelExtPhoneBook");
            PBList.ForEach(delegate(JTAddressBookItem item)
            {
                if (Support.AssertNull(item.EXT_LUID) != string.Empty)
                {
                    bool iteminLog = false;

                    // Linear search; for example, with EXT_LUID "17" and a log of {"5","17"}, the
                    // loop stops at the second entry and the item is kept.
                    foreach (string extItemLUID in ExtExistLogList)
                    {
                        if (item.EXT_LUID == extItemLUID)
                        {
                            iteminLog = true;
                            break;
                        }

                    }

                    if (!iteminLog)
                    {
                        WriteLog(string.Format("{1} {2} - {0}", Support.AssertNull(item.EXT_LUID), Support.AssertNull(item.FirstName), Support.AssertNull(item.LastName)));

                        item.Action = SyncAction.DeleteFromPhone;
                        WriteLog("     item.Action = SyncAction.DeleteFromPhone");
                    }
                }
                
            });
        }

        /// <summary>
        /// Sets Insert2Outlook on every PC item with an empty EXT_LUID, replacing whatever action
        /// an earlier pass gave it.
        /// </summary>
        public void LoopOverJSPhoneBook()
        {
            WriteLog("LoopOverJSPhoneBook - Pro ty, co maji v JS prazdne EXTLUID - pridany do telefonu jako nove");            
            foreach (JTAddressBookItem item in PBList)
            {
                WriteLog(string.Format("{1} {2} - EXT_LUID = {0}", Support.AssertNull(item.EXT_LUID), Support.AssertNull(item.FirstName), Support.AssertNull(item.LastName)));
                
                if (Support.AssertNull(item.EXT_LUID) == string.Empty)
                {
                    WriteLog("     Pravdepodobne nova polozka - pridat");                    
                    item.Action = SyncAction.Insert2Outlook;
                    WriteLog("     item.Action = SyncAction.Insert2Outlook");
                }                
            }
        }

        /// <summary>
        /// Metoda pouze pro ucely upravy, kam je PCPhone OOB-zcela zvlast
        /// </summary>
        public List<JTAddressBookItem> GetJSTable()
        {
            // Returns the live list, not a copy, so changes made by the caller alter the engine's
            // state.
            return this.PBList;
        }        

        /// <summary>
        /// Adds one DeleteFromOutlook placeholder per LUID that no PC item carries as EXT_LUID. The
        /// list is never reassigned. A repeated LUID finds the placeholder added for its first
        /// occurrence, so each distinct LUID yields one placeholder.
        /// </summary>
        public void LoopOverDelJSPhoneBook(ref List<string> DelLUIDList)
        {
            WriteLog("LoopOverDelJSPhoneBook");
            DelLUIDList.ForEach(delegate(string luid)
            {
                FindItem finder = new FindItem(luid);
                JTAddressBookItem item = PBList.Find(finder.ExistsItemInPCPBookByExtLUID);                

                if (item == null)
                {
                    JTAddressBookItem newItem = new JTAddressBookItem();
                    newItem.EXT_LUID = luid;
                 
                    WriteLog(string.Format("{1} {2} - EXT_LUID = {0}", Support.AssertNull(newItem.EXT_LUID), Support.AssertNull(newItem.FirstName), Support.AssertNull(newItem.LastName)));
                    newItem.Action = SyncAction.DeleteFromOutlook;
                    WriteLog("     nitem.Action = SyncAction.DeleteFromOutlook");
                    PBList.Add(newItem);
                }

            });
        }

        /// <summary>
        /// Appends one row per PC item to GPBList without clearing it. Each row combines the PC
        /// item, the matching external item and the matching database row.
        /// </summary>
        public void GetGeneralPBList(ref BindingList<GeneralPhoneBookItem> GPBList)
        {
            foreach (JTAddressBookItem item in this.PBList)
            {
                GeneralPhoneBookItem newGItem = new GeneralPhoneBookItem(item);

                FindItem finder = new FindItem(item.EXT_LUID);
                // A null EXT_LUID matches an external item whose EXT_LUID is also null.
                ExtPhoneBookItem temp = ExtPBList.Find(finder.ExistsItemInExternPBookByExtLUID);

                if (temp != null)
                {
                   string HASH = GetHash(temp);
                   newGItem.SetEXTPart(temp);
                   newGItem.HASH = HASH;
                }

                // Issues one query per PC item; with no row, all PH fields keep their defaults.
                CybeRa.UIBlocks.AddressBook.dsContacts.AB_ContactsDataTable dilcidata = ab_ContactsTableAdapter.GetByContactID(item.ContactID);

                if (dilcidata.Rows.Count > 0)
                {
                    newGItem.PHFirstName = dilcidata[0].FIRST_NAME;
                    newGItem.PHLastName = dilcidata[0].LAST_NAME;
                    // For the two orders handled in the switch below, this value is replaced; it
                    // remains only for any other NameOrder value.
                    newGItem.PHFullName = ContactData.ComposeFormatedName(newGItem.PHFirstName, newGItem.PHLastName, NameOrder);
                    newGItem.PHCompany = dilcidata[0].COMPANY;
                    newGItem.PHPhoneHome = dilcidata[0].HOME;
                    newGItem.PHPhoneBusiness = dilcidata[0].BUSINESS;
                    newGItem.PHPhoneMobile = dilcidata[0].MOBILE;
                    newGItem.PHNote = dilcidata[0].NOTE;
                    newGItem.PHRingTone = dilcidata[0].RINGTONE;        
                    // EDITED is stored as the text "T" or "F".
                    newGItem.PHEdited = dilcidata[0].EDITED == "T";

                    newGItem.PH_LUID = dilcidata[0].LUID;
                    newGItem.PHContactID = dilcidata[0].CONTACT_ID;
                }

                // Example: with FirstNameLastName, EXTFirstName "Jan" and a null EXTLastName give
                // "Jan ", which the Trim calls below reduce to "Jan".
                switch (NameOrder)
                {
                    case eFormatedNameOrder.FirstNameLastName:
                        newGItem.EXTFullName = newGItem.EXTFirstName + " " + newGItem.EXTLastName;
                        newGItem.JSFullName = newGItem.JSFirstName + " " + newGItem.JSLastName;
                        newGItem.PHFullName = newGItem.PHFirstName + " " + newGItem.PHLastName;
                        
                        break;
                    case eFormatedNameOrder.LastNameFirstName:
                        newGItem.EXTFullName = newGItem.EXTLastName + " " + newGItem.EXTFirstName;
                        newGItem.JSFullName = newGItem.JSLastName + " " + newGItem.JSFirstName;
                        newGItem.PHFullName = newGItem.PHLastName + " " + newGItem.PHFirstName;
                        break;
                }
                // Trim also removes the lone space left when both name parts are null or empty.
                newGItem.EXTFullName = newGItem.EXTFullName.Trim();
                newGItem.JSFullName = newGItem.JSFullName.Trim();
                newGItem.PHFullName = newGItem.PHFullName.Trim();

                GPBList.Add(newGItem);
            }
        }

        /// <summary>
        /// Metoda pouze pro ucely odstraneni nesmyslnych zaznamu - tj. externich zaznamu (outlook) se ktery nemaji cisla
        /// </summary>
        protected bool IsRelevant(ExtPhoneBookItem aItem)
        {
            bool result = false;

            // An external item is relevant when it has at least one of the three phone numbers.
            result = ((Support.AssertNull(aItem.PhoneHome) != string.Empty) || (Support.AssertNull(aItem.PhoneBusiness) != string.Empty) || (Support.AssertNull(aItem.PhoneMobile) != string.Empty));

            // Metoda protoze interni zaznamy, kdyz nemaji vysilat do externi PB maji EXT_LUID=0
            if (!result)
            {
                string extLUID = aItem.EXT_LUID;                

                // Failing that, it is still relevant if a PC item shares its EXT_LUID, so
                // number-less contacts that are already linked continue to be compared and logged.
                foreach (JTAddressBookItem PBItem in PBList)
                {
                    if (PBItem.EXT_LUID == aItem.EXT_LUID)
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Metoda pouze pro ucely odstraneni nesmyslnych zaznamu - zde CYBERA verze
        /// </summary>
        public static bool IsPhonesVoid(cVCard vcData)
        {
            bool result;
            
            JTAddressBookItem ctData = new JTAddressBookItem(vcData);
            
            string ph = Support.AssertNull(ctData.PhoneHome);
            string pb = Support.AssertNull(ctData.PhoneBusiness);
            string pm = Support.AssertNull(ctData.PhoneMobile);
            
            // True only when home, business and mobile numbers are all empty after AssertNull.
            result = (((Support.AssertNull(ctData.PhoneHome) == string.Empty) && (Support.AssertNull(ctData.PhoneBusiness) == string.Empty) && (Support.AssertNull(ctData.PhoneMobile) == string.Empty)) ? result = true : result = false);
            
            return result;
        }
                
        #region Metoda WriteLog

        // Metoda WriteLog
        protected void WriteLog(string aText)
        {
            // All messages go out at eLogLevel.Data.
            if (Loger != null)
            {
                Loger.Write(aText, UIBlocks.Interfaces.Log.eLogLevel.Data);
            }
        }
        #endregion
    }
}
