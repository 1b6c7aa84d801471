/*
 * Keeps a local SQLite contacts table in step with a device phone book, and serves filtered views,
 * text searches and number lookups over it. ReadAddressBookFromDevice compares every stored row
 * with the device's vCards by LUID. ImportPBFromDevice instead uses the device delete log and its
 * list of changed entries, and falls back to a full wipe and reread when that log has reached its
 * maximum length. WriteAddressBookInDevice pushes rows stored with PBID 0 to the device and saves
 * the LUID it returns. PBID, ActivePBMask and VFilter decide which rows the fill, search and
 * lookup methods read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CybeRa.UIBlocks.Interfaces;


namespace CybeRa.UIBlocks.AddressBook
{
    using Log = CybeRa.UIBlocks.Interfaces.Log;
  public class MultipleAddressBookEng : AddressBookEng
  {
    /// <summary>
    /// Returns the inherited _devABInfo. ImportPBFromDevice declares a local of the same name,
    /// which hides this property inside that method.
    /// </summary>
    public SOLRITOR.Communication.OBEX.cPhoneBookInfo PBInfo { get { return _devABInfo; } }

    /// <summary>
    /// Passed as the PBID argument to every fill and query below. The constructor sets it to 0.
    /// </summary>
    long _PBID;
    public long PBID { get { return _PBID; } set { _PBID = value; } }
    /// <summary>
    /// Only its sign and parity are tested. An odd positive value selects the non-strict PBID
    /// queries and allows synchronization.
    /// </summary>
    long _ActivePBMask;
    public long ActivePBMask { get { return _ActivePBMask; } set { _ActivePBMask = value; } }

    /// <summary>
    /// Only Paired changes behaviour in UpdateDataTable; All and Internal both use FillByPBID.
    /// </summary>
    public enum ViewFilter { All, Internal, Paired };
    ViewFilter vFilter;
    public ViewFilter VFilter { get { return vFilter; } set { vFilter = value; } }

    public MultipleAddressBookEng(SOLRITOR.Communication.Interfaces.iPhoneBookAdvanced addressBook, string aConnectionString)
      : base(addressBook, aConnectionString)
    {
      _PBID = 0;
    }

    public override bool InitData()
    {
      bool fOk = false;
      fOk = base.InitData();
      return fOk;
    }

    /// <summary>
    /// A null array or any exception while fetching from the device reaches the caller as an
    /// exception. A failure during the database stage is rolled back and gives a false return
    /// instead.
    /// </summary>
    public override bool ReadAddressBookFromDevice()
    {
      bool fOk = true;
      System.Data.SQLite.SQLiteTransaction trans = null;
      // Starts as Broken, so the closing step at the end runs unless the connection was seen open
      // on entry.
      ConnectionState connSatus = ConnectionState.Broken;
      SOLRITOR.Communication.OBEX.cVCardArray vCardArray;
      try
      {
        System.Diagnostics.Trace.WriteLine(string.Format(@"GetWholePhoneBook start : {0}", DateTime.Now.ToLongTimeString()));
        vCardArray = DevAddressBook.GetWholePhoneBook(SOLRITOR.Communication.OBEX.eFormatedNameOrder.FamilyGiven);
        System.Diagnostics.Trace.WriteLine(string.Format(@"GetWholePhoneBook stop : {0}", DateTime.Now.ToLongTimeString()));
        if (vCardArray == null)
        {
          System.Diagnostics.Trace.WriteLine("GetWholePhoneBook failed. cVCardArray is null.");
          Loger.Write("GetWholePhoneBook failed. cVCardArray is null.", CybeRa.UIBlocks.Interfaces.Log.eLogLevel.Error);
          // A null array becomes an exception, which the catch below rethrows to the caller.
          throw new System.Data.NoNullAllowedException("GetWholePhoneBook failed.");
        }
      }
      catch (Exception e)
      {
        throw e;
      }

      try
      {
        // Proverim da li su svi iz baze pronadjeni na uredjaju
        dsContacts.AB_ContactsDataTable abdt;
        // Empties the in-memory table, so the batch Update at the end writes only the rows queued
        // during this pass.
        dsMainAddressBook.AB_Contacts.Clear();
        dsMainAddressBook.AB_Contacts.AcceptChanges();
        // Records whether the connection was already open, so the method closes only a connection
        // it opened itself.
        connSatus = this.AB_ContactsTableAdapter.Connection.State;
        if (connSatus != ConnectionState.Open)
        {
          this.AB_ContactsTableAdapter.Connection.Open();
        }
        // abdt is a snapshot taken before any deletion. The second loop matches only LUIDs that
        // are on the device, so rows deleted in the first loop are never matched again.
        abdt = this.AB_ContactsTableAdapter.GetData(DeviceID);
        trans = this.AB_ContactsTableAdapter.Connection.BeginTransaction();

        // Uses a nested linear search. For example, 500 rows and 500 vCards take up to 250,000
        // LUID comparisons.
        foreach (dsContacts.AB_ContactsRow abr in abdt)
        {
          bool fFound = false;
          string LUID = abr.LUID;
          foreach (SOLRITOR.Communication.OBEX.cVCard item in vCardArray)
          {
            if (item.LUID == LUID)
            {
              fFound = true;
              break;
            }
          }
          if (!fFound)
          {
            // Obrisi
            this.AB_ContactsTableAdapter.DeleteByLUID(LUID, DeviceID);
          }
        }
        // Provera da su svi sa uredjaja u bazi
        foreach (SOLRITOR.Communication.OBEX.cVCard item in vCardArray)
        {
          bool fFound = false;
          JTAddressBookItem newItem = new JTAddressBookItem(item);
          foreach (dsContacts.AB_ContactsRow abr in abdt)
          {
            if (newItem.Phone_LUID == abr.LUID)
            {
              fFound = true;
              // A matched row is overwritten only when the vCard reports PhoneChanged. The fields
              // copied are the names, the three numbers and the ringtone, and the row is then
              // marked EDITED "T".
              if (newItem.PhoneChanged)
              {
                abr.FIRST_NAME = newItem.FirstName;
                abr.LAST_NAME = newItem.LastName;
                abr.HOME = newItem.PhoneHome;
                abr.BUSINESS = newItem.PhoneBusiness;
                abr.MOBILE = newItem.PhoneMobile;
                abr.RINGTONE = newItem.RingTone;
                abr.EDITED = "T";
                // Builds the full name with the configured name order before storing it, so
                // FULL_NAME matches the current setting.
                newItem.ComposeFullName(ConfigData.NameOrder);
                abr.FULL_NAME = newItem.FullName;
                this.AB_ContactsTableAdapter.Update(abr);
              }
              break;
            }
          }
          // A device entry with no matching stored LUID is added as a new contact.
          if (!fFound)
          {
            // Dodaj novi
            AddAddressBookContactSimply(newItem);
          }
        }
        try
        {
          // Writes the rows queued in the in-memory table, then commits them together with the
          // earlier per-row deletes and updates.
          this.AB_ContactsTableAdapter.Update(dsMainAddressBook.AB_Contacts);
          trans.Commit();
          Loger.Write(String.Format(@"ReadAddressBookFromDevice trans.Commit."), CybeRa.UIBlocks.Interfaces.Log.eLogLevel.Info);
        }
        catch (Exception te)
        {
          System.Diagnostics.Trace.WriteLine("Transaction exception : " + te.Message);
          Loger.Write(String.Format(@"ReadAddressBookFromDevice exception1 : {0}", te.Message), CybeRa.UIBlocks.Interfaces.Log.eLogLevel.Error);
          // Rethrows to the outer catch, which logs the error, rolls back and returns false.
          throw;
        }
      }
      catch (Exception e)
      {
        Loger.Write(String.Format(@"ReadAddressBookFromDevice exception2 : {0}", e.Message), CybeRa.UIBlocks.Interfaces.Log.eLogLevel.Error);
        // trans is still null when the failure came before BeginTransaction, so there is nothing
        // to roll back.
        if (trans != null)
        {
          Loger.Write(String.Format(@"ReadAddressBookFromDevice trans.Rollback."), CybeRa.UIBlocks.Interfaces.Log.eLogLevel.Error);
          trans.Rollback();
        }
        System.Diagnostics.Trace.WriteLine("ReadAddressBookFromDevice exception : " + e.Message);
        fOk = false;
      }

      if (connSatus != ConnectionState.Open)
      {
        Loger.Write(String.Format(@"ReadAddressBookFromDevice Connection.Close."), CybeRa.UIBlocks.Interfaces.Log.eLogLevel.Info);
        this.AB_ContactsTableAdapter.Connection.Close();
      }
      return fOk;
    }

    #region SimplyAdd
    /// <summary>
    /// Adds a row to the in-memory AB_Contacts table only. It reaches the database when a
    /// TableAdapter Update writes that table. Each row gets EDITED "T", a new GUID, the current
    /// tick count, and PBEditable stored as "T" or "F". An exception is logged and gives false.
    /// </summary>
    public override bool AddAddressBookContactSimply(JTAddressBookItem item, string aDeviceID)
    {
      bool fOk = true;
      try
      {
        // Must run before the row is built, so the FULL_NAME column gets the composed name.
        item.ComposeFullName(ConfigData.NameOrder);
        dsMainAddressBook.AB_Contacts.AddAB_ContactsRow(Support.AssertNull(item.FirstName),
              Support.AssertNull(item.LastName),
              Support.AssertNull(item.Company),
              Support.AssertNull(item.PhoneHome),
              Support.AssertNull(item.PhoneBusiness),
              Support.AssertNull(item.PhoneMobile),
              Support.AssertNull(item.Note),
              item.RingTone,
              item.Phone_LUID,
              "T",
              item.EXT_LUID,
              Support.AssertNull(item.HASH),
              DeviceID,
              Support.AssertNull(item.FullName),
              Guid.NewGuid().ToString(),
              DateTime.Now.Ticks,
              item.PBID,
              item.PBEditable ? "T" : "F",
              (int)item.PhoneHomeLine,
              (int)item.PhoneMobileLine,
              (int)item.PhoneBusinessLine);
      }
      catch (Exception err)
      {
        System.Diagnostics.Trace.WriteLine("AddAddressBookContact : " + err.Message);
        _loger.Write($"AddAddressBookContactSimply exception : {err.Message}", Log.eLogLevel.Error);
        fOk = false;
      }
      return fOk;
    }
    #endregion

    /// <summary>
    /// Refills the bound table for the current device and _PBID. Paired uses the strict fill; every
    /// other filter uses the plain one. It returns the fill's row count.
    /// </summary>
    public override int UpdateDataTable()
    {
      int aOk = -1;

      switch (vFilter)
      {
        case ViewFilter.Paired:
          aOk = AB_ContactsTableAdapter.FillByPBIDStrict(dsMainAddressBook.AB_Contacts, DeviceID, _PBID);
          break;
        default:
          aOk = AB_ContactsTableAdapter.FillByPBID(dsMainAddressBook.AB_Contacts, DeviceID, _PBID);
          break;
      }

      foreach (dsContacts.AB_ContactsRow row in dsMainAddressBook.AB_Contacts.Rows)
      {
        // Recomputes each display name from first and last name with the current name order. This
        // marks the rows modified, which is why ImportPBFromDevice calls AcceptChanges after this
        // method.
        row.FULL_NAME = ContactData.ComposeFormatedName(row.FIRST_NAME, row.LAST_NAME, ConfigData.NameOrder);
      }

      return aOk;
    }

    /// <summary>
    /// Runs an incremental import. Entries equal to "0" in the device delete log are ignored. Too
    /// many real deletions force a full reload. Otherwise the logged LUIDs are deleted and only the
    /// changed entries are pulled.
    /// </summary>
    public override bool ImportPBFromDevice()
    {
      bool fOk = true;
      int nDelLogCount = 0;
      System.Diagnostics.Trace.WriteLine("##########   ImportPBFromDevice");
      try
      {
        System.Collections.ArrayList deleteLog = DevAddressBook.GetPhoneBookDeleteLog();
        if (deleteLog != null)
        {
          foreach (string item in deleteLog)
          {
            if (item != "0")
            {
              nDelLogCount++;
            }
          }
        }
        SOLRITOR.Communication.OBEX.cPhoneBookInfo PBInfo = DevAddressBook.GetPhoneBookInfo();
        // Reloads fully once the count reaches the maximum length. For example, with a maximum of
        // 10, ten real entries gives 10 > 9 and a reload, while nine entries takes the incremental
        // path.
        if (nDelLogCount > (PBInfo.DeleteLogMaximumLength - 1))
        {
          AB_ContactsTableAdapter.DeleteAll(DeviceID);
          fOk = ReadAddressBookFromDevice();
          if (fOk)
          {
            // The log is cleared only after a successful reread, so a failed reread leaves the log
            // on the device.
            DevAddressBook.ClearPhoneBookDeleteLog();
          }
        }
        else
        {
          if (nDelLogCount > 0)
          {
            foreach (string delItem in deleteLog)
            {
              if (delItem != "0")
              {
                AB_ContactsTableAdapter.DeleteByLUID(delItem, DeviceID);
              }
            }
            // Cleared only after every logged LUID has been deleted locally.
            DevAddressBook.ClearPhoneBookDeleteLog();
          }
          SOLRITOR.Communication.OBEX.cVCardArray changedVCArray = DevAddressBook.GetChangedPhoneBook(ConfigData.NameOrder);
          if (changedVCArray != null)
          {
            foreach (SOLRITOR.Communication.OBEX.cVCard item in changedVCArray)
            {
              JTAddressBookItem newItem = new JTAddressBookItem(item);
              // Changed entries not flagged Edited are skipped.
              if (newItem.Edited)
              {
                try
                {
                  dsContacts.AB_ContactsDataTable tbl =
                    AB_ContactsTableAdapter.GetDataByLUID(newItem.Phone_LUID, DeviceID);
                  if (tbl != null)
                  {
                    // Every stored row with this LUID for the device is updated in place and
                    // written at once.
                    if (tbl.Rows.Count > 0)
                    {
                      // Nadjen (vec postoji)
                      foreach (dsContacts.AB_ContactsRow dr in tbl.Rows)
                      {
                        dr.FIRST_NAME = newItem.FirstName;
                        dr.LAST_NAME = newItem.LastName;
                        dr.COMPANY = newItem.Company;
                        dr.HOME = newItem.PhoneHome;
                        dr.BUSINESS = newItem.PhoneBusiness;
                        dr.MOBILE = newItem.PhoneMobile;
                        dr.RINGTONE = newItem.RingTone;
                        dr.EDITED = "T";
                        AB_ContactsTableAdapter.Update(dr);
                      }
                    }
                    else
                    {
                      // Novi
                      JTAddressBookItem setItem = new JTAddressBookItem(item);
                      // The new entry is flagged edited before it is added.
                      setItem.Edited = true;
                      AddAddressBookContact(setItem);
                    }
                  }
                }
                catch (Exception ex)
                {
                  System.Diagnostics.Trace.WriteLine("ImportPBFromDevice: " + ex.Message);
                  // Rethrowing reaches the general catch below, which stops the loop over the
                  // remaining entries and returns false.
                  throw;
                }
              }
            }
          }
        }
      }
      catch (SOLRITOR.Communication.ComLibraryException tex)
      {
        // Communication-library errors go back to the caller; the next catch turns any other error
        // into a false return. In both cases the finally block runs.
        fOk = false;
        throw tex;
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine("ImportPBFromDevice exception : " + ex.Message);
        fOk = false;
      }
      finally
      {
        // Refreshes the view and accepts all in-memory changes, including the FULL_NAME rewrites,
        // whether or not the import succeeded.
        UpdateDataTable();
        dsMainAddressBook.AB_Contacts.AcceptChanges();
      }
      return fOk;
    }

    /// <summary>
    /// Sends each row stored with PBID 0 to the device as a vCard, saves the LUID the device
    /// assigns, and then writes the changed rows back to the database.
    /// </summary>
    public override void WriteAddressBookInDevice()
    {
      bool fOk = true;

      if (fOk)
      {
        dsContacts.AB_ContactsDataTable newPBEntries = new dsContacts.AB_ContactsDataTable();
        newPBEntries = AB_ContactsTableAdapter.GetDataByPBIDStrict(DeviceID, 0);

        // *** WRITE PB ***
        string newLUID;
        foreach (dsContacts.AB_ContactsRow newEntry in newPBEntries)
        {
          // Only rows with PBID 0 are sent to the device.
          if (newEntry.PBID == 0)
          {
            JTAddressBookItem newItem = new JTAddressBookItem(newEntry);
            SOLRITOR.Communication.OBEX.cVCard vCard = newItem.GetvCard(ConfigData.NameOrder);
            // The device returns the LUID it assigned through the out parameter.
            fOk = DevAddressBook.AddPhoneBookItem(vCard, out newLUID);
            newItem.Phone_LUID = newLUID;
            // The new LUID reaches the database only through the Update below, which writes just
            // the rows that are not Unchanged.
            if (newEntry.LUID != newLUID)
            {
              newEntry.LUID = newLUID;
              if (newEntry.RowState == DataRowState.Unchanged)
              {
                newEntry.SetModified();
              }
            }
          }
        }

        AB_ContactsTableAdapter.Update(newPBEntries);
        // After the write, the device delete log is cleared and the view is refilled.
        DevAddressBook.ClearPhoneBookDeleteLog();
        UpdateDataTable();
      }
    }

    internal void DeleteMobilePB()
    {
      AB_ContactsTableAdapter.DeleteDeviceMobilePB(DeviceID);
    }
    /// <summary>
    /// A mask of -1 means use ActivePBMask. A mask of zero or less returns true with an empty list.
    /// Otherwise the result is true only when something matched. A null aText throws before the try
    /// block. Any later exception is only traced, gives false, and may leave a partial list.
    /// </summary>
    public override bool GetContactListForText(string aText, out List<ContactStruct> arr, SearchTextField searchField, long aPBMask)
    {
      bool res = false;
      arr = null;
      // Both the search text and the names are upper-cased with the invariant culture, so the
      // substring match ignores case.
      string searchText = aText.ToUpperInvariant();
      long pbMask = 0;
      ConnectionState connSatus = ConnectionState.Broken;
      try
      {
        pbMask = (aPBMask == -1) ? ActivePBMask : aPBMask;
        arr = new List<ContactStruct>();
        if (pbMask > 0)
        {
          connSatus = this.AB_ContactsTableAdapter.Connection.State;
          if (connSatus != ConnectionState.Open)
          {
            this.AB_ContactsTableAdapter.Connection.Open();
          }
          dsContacts.AB_ContactsDataTable tbl;
          // Only odd masks use the non-strict query. For example, mask 3 gives 3 % 2 = 1 and uses
          // GetDataByPBID, while mask 2 uses the strict query.
          if ((pbMask % 2) > 0)
          {
            // trazi i interni telefonski imenik
            tbl = AB_ContactsTableAdapter.GetDataByPBID(DeviceID, _PBID);
          }
          else
          {
            // ne gleda interni telefonski imenik
            tbl = AB_ContactsTableAdapter.GetDataByPBIDStrict(DeviceID, _PBID);
          }
          foreach (dsContacts.AB_ContactsRow row in tbl.Rows)
          {
            // Last name is checked before first name. The continue statements add each row at most
            // once, even when both names contain the text.
            if ((searchField == SearchTextField.Either) || (searchField == SearchTextField.LastName))
            {
              string lastName = row.LAST_NAME.ToUpperInvariant();
              if (lastName.Contains(searchText))
              {
                JTAddressBookItem searchItem = new JTAddressBookItem(row);
                arr.Add(searchItem.GetAsContactStruct());
                continue;
              }
            }

            if ((searchField == SearchTextField.Either) || (searchField == SearchTextField.FirstName))
            {
              string firstName = row.FIRST_NAME.ToUpperInvariant();
              if (firstName.Contains(searchText))
              {
                JTAddressBookItem searchItem = new JTAddressBookItem(row);
                arr.Add(searchItem.GetAsContactStruct());
                continue;
              }
            }
          }

          res = (arr.Count > 0);
        }
        else
        {
          res = true;
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine("Exception in GetContactListForText : " + ex.Message);
      }
      // Closes the connection only if it was not open on entry, including when a failure occurred.
      if (connSatus != ConnectionState.Open)
      {
        Loger.Write($"GetContactListForText Connection.Close.", CybeRa.UIBlocks.Interfaces.Log.eLogLevel.Info);
        this.AB_ContactsTableAdapter.Connection.Close();
      }
      return res;
    }

    /// <summary>
    /// Returns every row in the active view whose home, business or mobile number passes
    /// CheckPhoneNum. An exception is logged and the rows found so far are still returned.
    /// </summary>
    public override List<JTAddressBookItem> GetContactsForPhoneNum(string aPhoneNumber)
    {
      List<JTAddressBookItem> res = new List<JTAddressBookItem>();

      try
      {
        dsContacts.AB_ContactsDataTable ctable;
        // Reads the field directly, with no -1 handling. In C# the remainder keeps the dividend's
        // sign, so -1 % 2 = -1 and the strict query is used.
        if ((_ActivePBMask % 2) > 0)
        {
          // trazi i interni telefonski imenik
          ctable = AB_ContactsTableAdapter.GetDataByPBID(DeviceID, _PBID);
        }
        else
        {
          // ne gleda interni telefonski imenik
          ctable = AB_ContactsTableAdapter.GetDataByPBIDStrict(DeviceID, _PBID);
        }
        DataRowCollection coll = ctable.Rows;
        foreach (dsContacts.AB_ContactsRow item in coll)
        {
          // The conditions stop at the first matching number, so each row is added at most once.
          if (CheckPhoneNum(item.HOME, aPhoneNumber) ||
              CheckPhoneNum(item.BUSINESS, aPhoneNumber) ||
              CheckPhoneNum(item.MOBILE, aPhoneNumber))
          {
            // Prepoznat
            JTAddressBookItem searchItem = new JTAddressBookItem(item);
            res.Add(searchItem);
          }
        }
      }
      catch (Exception ex)
      {
        Loger.Write($"GetContactsForPhoneNum for number {Support.AssertNull(aPhoneNumber)} throws exception {ex.Message}", Log.eLogLevel.Error);
      }

      return res;
    }

    #region Overrides
    public override bool IsSynchronizationAllowed()
    {
      // Allowed only for odd positive masks. For example, 0 gives 0, and -1 gives -1 % 2 = -1, so
      // both return false.
      if ((_ActivePBMask % 2) <= 0)
      {
        return false;
      }

      return true;
    }
    #endregion
  }
}
