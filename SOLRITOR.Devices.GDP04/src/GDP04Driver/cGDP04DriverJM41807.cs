using System;
using System.Reflection;
using System.Text;
using System.Threading;
using SOLRITOR.Communication;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Devices.Configuration;
using SOLRITOR.Devices.GDP04.ATCOMMANDS;
using SOLRITOR.Devices.GDP04.OBEX;
using ATCOMMANDS = SOLRITOR.Communication.ATCOMMANDS;

namespace GDP04Driver
{
   /// <summary>
   /// Implements cellular IoT module JM41807
   /// </summary>
   public class cGDP04DriverJM41807 : cGDP04DriverJM41806, iCallManagementAdvanced, iCallManagement, iATCommandsAdvanced, iATCommands
   {
      #region public

      internal const int AT_RESPONSE_FAST_TIMEOUT = 5000;

      /// <summary>
      /// class constructor
      /// </summary>
      public cGDP04DriverJM41807() : base()
      {

      }


      /// <summary>
      /// initializes communication with GDP04 module over serial port
      /// </summary>
      /// <param name="_openFailureDetails"></param>
      /// <returns></returns>
      protected override bool GDP04Inicialization(out string _openFailureDetails)
      {
         _openFailureDetails = "";

         // "+++" is sent with a zero timeout. The last argument is true and the result is not
         // checked, so initialization goes on whatever the module answers.
         atClient.SendATCommand("+++", ATCOMMANDS.eATClientAccessLevel.FULL_CONTROL, ATCOMMANDS.eATResponse.NOT_DEFINED, 0, true);

         atClient.SignalsSendingEnabled = true; //enables monitoring of unmasked AT signals
         assembly = System.Reflection.Assembly.GetAssembly(typeof(cGDP04DriverJM41803));
         // The returned stream is discarded. The assembly is taken from cGDP04DriverJM41803's type
         // and not from this class's type.
         assembly.GetManifestResourceStream("GDP04Driver.memory_map.xml");
         //Loads memory_map.xml from defined assembly and ressource

         atClient.OnActiveCallListChanged += new dActiveCallListChanged(atClient_OnActiveCallListChanged);
         atClient.OnSMS += new dSMSEventHandler(atClient_OnSMS);

         ////OBEX event progress set
         obexClient.OnProgress += new dCommunicationProgressEventHandler(communicationProgress);
         atClient.OnProgress   += new dCommunicationProgressEventHandler(communicationProgress);

         // -1 switches off the periodic connection check for this module.
         ConnectionCheckPeriod = -1; //connection check not needed for GDP04

         //sleep cca 100 miliseconds to finish GDP04's initialization
         Thread.Sleep(100);
         // Always returns true and leaves _openFailureDetails empty, so no failure is reported
         // from here.
         return true;
      }

      /// <summary>
      /// creates proper AtClient instace for communication with GDP04
      /// </summary>
      /// <returns></returns>
      protected override ATCOMMANDS.iATClientInterface createATClient()
      {
         return new SOLRITOR.Devices.GDP04.ATCOMMANDS.cATClientSolriTor(serialPort, log);
      }

      /// <summary>
      /// creates proper instance of OBEX client for communication with GDP04
      /// </summary>
      /// <returns></returns>
      protected override SOLRITOR.Communication.OBEX.cObexClient createObexClient()
      {
         return new cObexClient_GDP04_NEW(serialPort);
      }

      /// <summary>
      /// Change call based on call operation AT setting
      /// </summary>
      /// <param name="_callOperation">Describe formated AT<JCALL> value</param>
      /// <returns></returns>
      protected bool changeCall(int _callOperation)
      {
         string atCommand = string.Format("AT^JCALL{0}", _callOperation);
         // The timeout of 100000 is much longer than AT_RESPONSE_FAST_TIMEOUT. The call counts as
         // successful only on OK; a null or any other response returns false.
         cATResponse rslt = base.SendATCommand(atCommand, ATCOMMANDS.eATResponse.OK, ATCOMMANDS.eATResponse.ERROR, 100000, 0);
         if (rslt != null && rslt.Result == ATCOMMANDS.eATResponse.OK)
            return true;

         return false;
      }

      /// <summary>
      /// method for checking device compatibility listed under compatibility list in configuration file

      /// <param name="_devModel">gsm device model (e.g GDP04e)</param>
      /// <param name="_devProtocol">device protocol (e.g. GDP04)</param>
      /// <returns></returns>
      public override bool IsDeviceSupported(string _devModel, string _devProtocol)
      {
         // The match ignores case in the inputs, but a null model or protocol throws when ToUpper
         // is called.
         return _devModel.ToUpper() == DEVICE_TYPE_NAME && _devProtocol.ToUpper() == "JM41807";
      }

      #region sms
      //[27.9.2013] Bug - 23
      private object sendSMS(object[] _params, ref object _result1)
      {
         // Runs inside runOBEXCommunication, so obexClient is assumed to be a
         // cObexClient_GDP04_NEW. With any other client the 'as' cast gives null and the call
         // throws.
         return (obexClient as SOLRITOR.Devices.GDP04.OBEX.cObexClient_GDP04_NEW).SendSMSMessage((byte[])_params[0]);
      }
      /// <summary>
      /// sends SMS message
      /// </summary>
      /// <param name="_pduData">data to be sent in PDU format</param>
      /// <returns>result of operation</returns>
      public override bool SendSMS(byte[] _pduData)
      {
         return (bool)base.runOBEXCommunication(sendSMS, _pduData);
      }
      #endregion sms

      #region implementation of iCallManagementAdvanced

      /// <summary>
      /// changes the call state of the active call (AT^JCALL)
      /// </summary>
      /// <param name="_callOperation">call operation to be done</param>
      /// <returns>operation active</returns>
      public bool ChangeCall(eCallOperation _callOperation)
      {
         return changeCall((int)_callOperation);
      }

      /// <summary>
      /// releases the call (AT^JCALL10-15)
      /// </summary>
      /// <param name="_callId">identification number of call, that should be released</param>
      /// <returns>result of operation</returns>
      public bool ReleaseCall(byte _callId)
      {
         // Packs the operation and the call into one value: the low nibble 0x0A selects release
         // and the high nibble holds _callId + 1, so the ID is shifted to start at 1. Example:
         // _callId 0 gives 0x0A | (1 << 4) = 0x1A = 26, which is sent as AT^JCALL26.
         int param = 0x0A | (((_callId + 1) & 0x0F) << 4);
         return changeCall(param);
      }

      /// <summary>
      /// toggles the call between private mode and release state (AT^JCALL11-16)
      /// </summary>
      /// <param name="_callId">identification number of call, that should be toggled</param>
      /// <returns></returns>
      public bool PrivateCall(byte _callId)
      {
         // Same packing as ReleaseCall but with low nibble 0x0B. Example: _callId 2 gives 0x0B |
         // (3 << 4) = 0x3B = 59, which is sent as AT^JCALL59.
         int param = 0x0B | (((_callId + 1) & 0x0F) << 4);
         return changeCall(param);
      }
      #endregion implementation of iCallManagementAdvanced

      #region implementation of iATCommandsProvider
      private object sendATCommandDirectly2GSM(object[] _params, ref object _result1)
      {
         return (obexClient as SOLRITOR.Devices.GDP04.OBEX.cObexClient_GDP04_NEW).SendATCommand2GSM((string)_params[0], (int)_params[1], (int)_params[2]);
      }
      /// <summary>
      /// Send AT command directly to GSM modem (without driver intelligence for parsing etc.) - closes OBEX session before sending the AT command and resumes it after the response
      /// </summary>
      /// <param name="_command">AT command to be sent</param>
      /// <param name="_commandTimeOut">Max. time to wait for AT response or data</param>
      /// <param name="_repeateCount">how many time AT command should be repeated until response is received</param>
      /// <returns>Response to the AT command sent</returns>
      public ATCOMMANDS.cATResponse SendATCommandDirectly2GSM(string _command, int _commandTimeOut, int _repeateCount)
      {
         return (ATCOMMANDS.cATResponse)base.runOBEXCommunication(sendATCommandDirectly2GSM, _command, _commandTimeOut, _repeateCount);
      }

      /// <summary>
      /// Send AT command directly to GSM modem (without driver intelligence for parsing etc.) - keeps OBEX session opened before and after sending the AT command
      /// NOTE: Use only when absolutely certain that sending the AT command when OBEX session if opened doesn't cause the AT command to fail!
      /// </summary>
      /// <param name="_command">AT command to be sent</param>
      /// <param name="_commandTimeOut">Max. time to wait for AT response or data</param>
      /// <param name="_repeateCount">how many time AT command should be repeated until response is received</param>
      /// <returns>Response to the AT command sent</returns>
      public ATCOMMANDS.cATResponse SendATCommandDirectly2GSM_DoNotStopObexSession(string _command, int _commandTimeOut, int _repeateCount)
      {
         return (ATCOMMANDS.cATResponse)base.runOBEXCommunication_DoNotStopObexSession(sendATCommandDirectly2GSM, _command, _commandTimeOut, _repeateCount);
      }
      #endregion implementation of iATCommandsProvider

      #region SMSC number
      public override bool SetSMSCNumber(string _SMSCNumber)
      {
         // The SMSC number is sent as 16-bit hex in GSM data form, not as plain digits. One
         // attempt only.
         string atCommand = string.Format("AT+CSCA=\"{0}\"", string2GSMData(_SMSCNumber));
         ATCOMMANDS.cATResponse atRslt = SendATCommandDirectly2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 1);
         if (atRslt == null || atRslt.Result != eATResponse.OK)
         {
            return false;
         }
         return true;
      }

      public override string GetSMSCNumber()
      {
         string atCommand = "AT+CSCA?";
         ATCOMMANDS.cATResponse atRslt = SendATCommandDirectly2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);
         // A failed, null or empty response throws instead of returning an empty number.
         if (atRslt == null || atRslt.Result != eATResponse.OK || atRslt.Data.Length < 1)
         {
            //format errors
            throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.EmInvalidFormat, "AT+CSCA? failed1");
         }

         System.Text.RegularExpressions.Regex regEx;
         System.Text.RegularExpressions.Match match;

         string _number=""; bool bfNumber = false;
         foreach (string data in atRslt.Data)
         {
            // Takes the text between the first quote after "+CSCA: " and the last quote on the
            // line, then decodes it from GSM hex. Only the first matching line is used.
            regEx = new System.Text.RegularExpressions.Regex("\\+CSCA:\\x20\\\"(.*)\\\"");
            match = regEx.Match(data);

            if (match.Success)
            {
               _number = gsmData2String(match.Groups[1].Value);
               bfNumber = true;
               break;
            }
         }
         if (!bfNumber) //format errors
            throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.EmInvalidFormat, "AT+CSCA? failed2");

         return _number;
      }
      #endregion SMSC number

      #region SIM phone book
      /// <summary>
      /// retrieves name (encoded as GSM data), first non-empty phone number and its type from the vCard
      /// </summary>
      /// <param name="_item">source vCard</param>
      /// <param name="_name">name encoded as GSM data</param>
      /// <param name="_pn">phone number</param>
      /// <param name="_type">phone number type</param>
      protected virtual void getSIMNamePhoneNumberType(SOLRITOR.Communication.OBEX.cVCard _item, out string _name, out string _pn, out ATCOMMANDS.eATClientPhoneBookMemoryPhoneNumberType _type)
      {
         string pn = ""; ATCOMMANDS.eATClientPhoneBookMemoryPhoneNumberType pnType = ATCOMMANDS.eATClientPhoneBookMemoryPhoneNumberType.UNKNOWN_FORMAT;

         foreach (SOLRITOR.Communication.OBEX.cPhoneNumber number in (System.Collections.ArrayList)_item.PhoneNumbers)
         {
            if (number.PhoneNumber.Length > 0)
            {
               pn = number.PhoneNumber;
               break;
            }
         }

         //any character other than digits, '+', '*' and '#' makes the number alphanumeric
         bool alphanumeric = false;
         foreach (char c in pn)
         {
            // Digits, '+', '*' and '#' keep a number dialable. Any other character, including a
            // space or '-', makes it alphanumeric.
            if ((c < '0' || c > '9') && c != '+' && c != '*' && c != '#')
            {
               alphanumeric = true;
               break;
            }
         }

         if (alphanumeric)
         {
            pnType = ATCOMMANDS.eATClientPhoneBookMemoryPhoneNumberType.ASCII_FORMAT;
         }
         else if (pn.Length > 0 && pn[0] == '+')
         {
            pnType = ATCOMMANDS.eATClientPhoneBookMemoryPhoneNumberType.INTERNATIONAL_FORMAT;
         }
         else if (SOLRITOR.Communication.ATCOMMANDS.cUSSD.CHECK_USSD_FORMAT(pn))
         {
            pnType = ATCOMMANDS.eATClientPhoneBookMemoryPhoneNumberType.USSD_FORMAT;
         }
         else
         {
            pnType = ATCOMMANDS.eATClientPhoneBookMemoryPhoneNumberType.NATIONAL_FORMAT;
         }

         _name = string2GSMData(_item.FormattedName);
         _pn = pn;
         _type = pnType;
      }

      /// <summary>
      /// converts GSM data type to string: GSM data type are 16-bit chars encoded into hex (i.e. 54768342)
      /// </summary>
      /// <param name="_gsmData">GSM data encoded in hex string</param>
      /// <returns>decoded string</returns>
      protected virtual string gsmData2String(string _gsmData)
      {
         // Decodes hex into UTF-16 big-endian. Example: "0041" decodes to "A".
         return Encoding.BigEndianUnicode.GetString(SOLRITOR.Utils.cConversion.ConvertString2ByteArray(_gsmData));         
      }

      /// <summary>
      /// converts string to GSM data type: GSM data type are 16-bit chars encoded into hex (i.e. 54768342)
      /// </summary>
      /// <param name="_string">string to encode</param>
      /// <returns>encoded string</returns>
      protected virtual string string2GSMData(string _string)
      {
         // A null _string throws here. Example: "A" is encoded as "0041".
         return SOLRITOR.Utils.cConversion.ConvertByteArray2String(Encoding.BigEndianUnicode.GetBytes(_string.ToCharArray()));
      }

      /// <summary>
      /// method for deleting complete content of SIM phone book on GSM module
      /// </summary>
      public override ATCOMMANDS.eErrorCodeSIMPhoneBook DeleteSIMPhoneBook()
      {
         ATCOMMANDS.cATResponse atRslt;
         ATCOMMANDS.eErrorCodeSIMPhoneBook rslt;

         //get number of total records
         ATCOMMANDS.sATClientPhoneBookMemoryStorageInfo phoneBookInfo;
         rslt = GetSIMPhoneBookInfo(out phoneBookInfo);
         if (rslt != ATCOMMANDS.eErrorCodeSIMPhoneBook.SUCCESS)
            return rslt;

         // Preset to Failed so an empty phone book is not reported as Success.
         rslt = ATCOMMANDS.eErrorCodeSIMPhoneBook.ERROR;

         // Records are cleared one index at a time, from 1 to totalRecords inclusive, by sending
         // AT+CPBW with an index only. The first failure stops the loop and its code is returned,
         // so earlier entries stay deleted.
         for (int index = 1; index <= phoneBookInfo.totalRecords; index++)
         {
            string atCommand = string.Format("AT+CPBW={0}", index);
            // Uses the variant that keeps the OBEX session open, so each record costs one command
            // and the session is not closed and reopened every time.
            atRslt = SendATCommandDirectly2GSM_DoNotStopObexSession(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);
            rslt = cATClientSiemens.PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atRslt);
            if (rslt != ATCOMMANDS.eErrorCodeSIMPhoneBook.SUCCESS)
               return rslt;

            base.atClient_OnCommunicationProgress(this, new cCommunicationProgressEventArgs(index));
         }
         // A plain AT is sent after the loop. Its response is ignored and does not change the
         // returned result.
         SendATCommand("AT", ATCOMMANDS.eATResponse.OK, ATCOMMANDS.eATResponse.ERROR, 1000, 1);
         return rslt;
      }

      /// <summary>
      /// delets item of SIM phonebook of given index
      /// </summary>
      /// <param name="_index">index of item to be deleted</param>
      /// <returns>result of operation</returns>
      public override ATCOMMANDS.eErrorCodeSIMPhoneBook DeleteSIMPhoneBookItem(int _index)
      {
         ATCOMMANDS.cATResponse atRslt;
         ATCOMMANDS.eErrorCodeSIMPhoneBook rslt = ATCOMMANDS.eErrorCodeSIMPhoneBook.ERROR;

         string atCommand = string.Format("AT+CPBW={0}", _index);
         atRslt = SendATCommandDirectly2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);
         rslt = cATClientSiemens.PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atRslt);
         return rslt;
      }

      /// <summary>
      /// helper method for retrieving phone book items from GSM module, selects GSM or USIM depending on active phone book SIM type
      /// </summary>
      /// <param name="_params">_params[1] - GSM module phone book type (GSM or USIM based)</param>
      /// <param name="_result1">contains phoneBook list AND returns result as eErrorCodeSIMPhoneBook</param>
      /// <returns>operation result, NEVER NULL</returns>
      private object getSIMPhoneBook(object[] _params, ref object _result1)
      {
         _result1 = null;
         SOLRITOR.Communication.OBEX.cVCardArray phoneBook = new SOLRITOR.Communication.OBEX.cVCardArray();

         object getSIMPhoneBookInfoObj = null;
         // Calls the private helper rather than GetSIMPhoneBookInfo so the outer
         // runOBEXCommunication is not entered a second time.
         ATCOMMANDS.eErrorCodeSIMPhoneBook result = (ATCOMMANDS.eErrorCodeSIMPhoneBook)this.getSIMPhoneBookInfo(new object[]{}, ref getSIMPhoneBookInfoObj);

         if (result != ATCOMMANDS.eErrorCodeSIMPhoneBook.SUCCESS)
            return result;

         ATCOMMANDS.sATClientPhoneBookMemoryStorageInfo phoneBookInfo = (ATCOMMANDS.sATClientPhoneBookMemoryStorageInfo)getSIMPhoneBookInfoObj;

         System.Text.RegularExpressions.Match match = null;
         System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex(@"\A\+CPBR:\ (\d*),""(.*)"",(\d*),""(.*)""");
         // The loop requests the records in blocks of ten. The last block always ends at
         // totalRecords, and setting index past totalRecords ends the loop. Example: with 25
         // records it sends 1-10, 11-20 and then 21-25.
         for (int index = 1; index <= phoneBookInfo.totalRecords; ) 
         {
            string atCommand;
            // When fewer than ten records remain, the final range is clamped to totalRecords.
            // Example: index 21 with 25 records gives "AT+CPBR=21,25".
            if (index + 10 > phoneBookInfo.totalRecords)
            {
               atCommand = string.Format("AT+CPBR={0},{1}", index, phoneBookInfo.totalRecords);
               index = phoneBookInfo.totalRecords + 1;
            }
            else
            {
               // In this branch index + 9 never exceeds totalRecords, so the ternary always picks
               // index + 10 - 1.
               atCommand = string.Format("AT+CPBR={0},{1}", index, ((index + 10 - 1) > phoneBookInfo.totalRecords ? phoneBookInfo.totalRecords : index + 10 - 1));
               index += 10;
            }
            // The GSM client is called directly here, without runOBEXCommunication, because this
            // helper already runs inside runOBEXCommunication from GetSIMPhoneBook.
            ATCOMMANDS.cATResponse atRslt = (obexClient as SOLRITOR.Devices.GDP04.OBEX.cObexClient_GDP04_NEW).SendATCommand2GSM(atCommand, 10000, 3);
            result = cATClientSiemens.PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atRslt);
            if (result != ATCOMMANDS.eErrorCodeSIMPhoneBook.SUCCESS)
               return result;

            for (int j = 0; j < atRslt.Data.Length; j++)
            {
               match = regEx.Match(atRslt.Data[j]);
               // Lines that do not match the pattern are skipped without an error. Group 1 is the
               // index, 2 the number, 3 the type (not used here) and 4 the name in GSM hex.
               if (match.Success && match.Groups.Count == 5)
               {
                  SOLRITOR.Communication.OBEX.cVCard card = new SOLRITOR.Communication.OBEX.cVCard();
                  card.LUID = match.Groups[1].Value;
                  card.FormattedName = gsmData2String(match.Groups[4].Value);
                  card.PhoneNumbers.Add(new SOLRITOR.Communication.OBEX.cPhoneNumber(match.Groups[2].Value, ePhoneNumberType.VOICE));
                  phoneBook.Add(card);
               }
            }

            base.atClient_OnCommunicationProgress(this, new cCommunicationProgressEventArgs(index));
         }
         _result1 = phoneBook;

         return ATCOMMANDS.eErrorCodeSIMPhoneBook.SUCCESS;
      }

      /// <summary>
      /// method for download phone book from SIM card in GSM module
      /// </summary>  
      /// <param name="_phoneBook">list of all items in phone book</param>
      /// <returns>directly send atCommand response</returns>
      public override ATCOMMANDS.eErrorCodeSIMPhoneBook GetSIMPhoneBook(out SOLRITOR.Communication.OBEX.cVCardArray _phoneBook)
      {
         object result1 = null;
         ATCOMMANDS.eErrorCodeSIMPhoneBook rslt = (ATCOMMANDS.eErrorCodeSIMPhoneBook)runOBEXCommunication(new cBasicDriver.dCommunicationRequest(getSIMPhoneBook), null, ref result1);
         _phoneBook = (SOLRITOR.Communication.OBEX.cVCardArray)result1;
         return rslt;
      }

      /// <summary>
      /// helper method, defining EN only phone book way of operation for changeSIMPhoneBookItem() and allowSIMPhoneBookUnicodeData()
      /// </summary>  
      /// <param name="_params">_params[0] - vCard to be send, _params[1] - index of item to be replaced, or -1 if adding a new item</param>
      /// <param name="_result1"></param>
      /// <returns></returns>
      private object changeSIMPhoneBookItem(object[] _params, ref object _result1)
      {
         ATCOMMANDS.cATResponse atRslt;
         SOLRITOR.Communication.OBEX.cVCard _item = (SOLRITOR.Communication.OBEX.cVCard)_params[0];
         int _index = (int)_params[1];
         string pn = ""; ATCOMMANDS.eATClientPhoneBookMemoryPhoneNumberType pnType = ATCOMMANDS.eATClientPhoneBookMemoryPhoneNumberType.UNKNOWN_FORMAT;

         foreach (SOLRITOR.Communication.OBEX.cPhoneNumber number in (System.Collections.ArrayList)_item.PhoneNumbers)
         {
            if (number.PhoneNumber.Length > 0)
            {
               pn = number.PhoneNumber;
               break;
            }
         }

         // Unlike getSIMNamePhoneNumberType, there is no alphanumeric check here, so a number with
         // letters is written as national unless it starts with '+' or matches USSD.
         if (pn.Length > 0 && pn[0] == '+')
         {
            pnType = ATCOMMANDS.eATClientPhoneBookMemoryPhoneNumberType.INTERNATIONAL_FORMAT;
         }
         else if (SOLRITOR.Communication.ATCOMMANDS.cUSSD.CHECK_USSD_FORMAT(pn))
         {
            pnType = ATCOMMANDS.eATClientPhoneBookMemoryPhoneNumberType.USSD_FORMAT;
         }
         else
         {
            pnType = ATCOMMANDS.eATClientPhoneBookMemoryPhoneNumberType.NATIONAL_FORMAT;
         }

         string formattedName = string2GSMData(_item.FormattedName);

         string atCommand = "AT+CPBW={0},\"{1}\",{2},\"{3}\"";

         // An _index of -1 leaves the index field empty ("AT+CPBW=,...") so the module picks the
         // slot; this is the path AddSIMPhoneBookItem uses. The number is sent as plain text and
         // the name as GSM hex.
         atCommand = string.Format(atCommand, _index == -1 ? "" : _index.ToString(), pn, (int)pnType, formattedName);
         atRslt = (obexClient as SOLRITOR.Devices.GDP04.OBEX.cObexClient_GDP04_NEW).SendATCommand2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);
         return cATClientSiemens.PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atRslt);
      }

      /// <summary>
      /// changes item in SIM phonebook on the GSM module
      /// </summary>
      /// <param name="_index">index of item to be replaced,. is either phone book index (for BT multimedia and PC sync SIM profiles) or autonumber (for SIM access profile)</param>
      /// <param name="_item">item to be replaced</param>
      /// <returns>result of operation</returns>
      public override SOLRITOR.Communication.ATCOMMANDS.eErrorCodeSIMPhoneBook ChangeSIMPhoneBookItem(cVCard _item, int _index)
      {
         return (ATCOMMANDS.eErrorCodeSIMPhoneBook)runOBEXCommunication(new cBasicDriver.dCommunicationRequest(changeSIMPhoneBookItem), _item, _index);
      }

      /// <summary>
      /// adds new item in SIM phonebook on the GSM module
      /// </summary>
      /// <param name="_vcard">item to be added</param>
      /// <returns>result of operation</returns>
      public override SOLRITOR.Communication.ATCOMMANDS.eErrorCodeSIMPhoneBook AddSIMPhoneBookItem(cVCard _vcard)
      {
         return (ATCOMMANDS.eErrorCodeSIMPhoneBook)runOBEXCommunication(new cBasicDriver.dCommunicationRequest(changeSIMPhoneBookItem), _vcard, -1);
      }

      /// <summary>
      /// sets storage type on GSM module SIM phone book
      /// </summary>
      /// <param name="_params">_params[1] - storage type</param>
      /// <param name="_result"></param>
      /// <returns></returns>
      private object setSIMPhoneBookStorage(object[] _params, ref object _result1)
      {
         ATCOMMANDS.cATResponse atRslt;
         // The enum name is written into the command as text, so the names in
         // eATClientPhoneBookMemoryStorageType must match the module's storage codes.
         string atCommand = string.Format("AT+CPBS=\"{0}\"", (SOLRITOR.Communication.ATCOMMANDS.eATClientPhoneBookMemoryStorageType)_params[0]);
         atRslt = (obexClient as SOLRITOR.Devices.GDP04.OBEX.cObexClient_GDP04_NEW).SendATCommand2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);
         return atRslt != null && atRslt.Result == SOLRITOR.Communication.ATCOMMANDS.eATResponse.OK;
      }

      /// <summary>
      /// sets storage type on GSM module SIM phone book
      /// </summary>
      /// <param name="_storage">storage type</param>
      /// <returns>operation result</returns>
      public override bool SetSIMPhoneBookStorageType(ATCOMMANDS.eATClientPhoneBookMemoryStorageType _storage)
      {
         return (bool)runOBEXCommunication(new cBasicDriver.dCommunicationRequest(setSIMPhoneBookStorage), _storage);
      }

      /// <summary>
      /// helper method for retrieving supported types of phone book from GSM module
      /// </summary>
      /// <param name="_storageTypes"></param>
      /// <returns></returns>
      private object getSIMPhoneBookSupportedTypes(object[] _params, ref object _result1)
      {
         ATCOMMANDS.cATResponse atRslt;
         ATCOMMANDS.eErrorCodeSIMPhoneBook result;

         //AT - response expected in less than 5 secs!
         ATCOMMANDS.eATClientPhoneBookMemoryStorageType[] tempStorageTypes = new ATCOMMANDS.eATClientPhoneBookMemoryStorageType[0];
         // An empty array is set first so callers never get a null array when a later step fails.
         _result1 = tempStorageTypes;

         string atCommand = "AT+CPBS=?";
         atRslt = (obexClient as SOLRITOR.Devices.GDP04.OBEX.cObexClient_GDP04_NEW).SendATCommand2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);
         result = cATClientSiemens.PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atRslt);
         if (result != ATCOMMANDS.eErrorCodeSIMPhoneBook.SUCCESS)
            return result;

         if (atRslt.Data.Length == 0)
         {
            return ATCOMMANDS.eErrorCodeSIMPhoneBook.ERROR;
         }

         int i;
         string data;
         string[] tempStrings = null;
         // When several lines start with "+CPBS: ", the last one wins.
         for (i = 0; i < atRslt.Data.Length; i++)
         {
            data = atRslt.Data[i];
            if (data.Length >= 7)
            {
               if (data.Substring(0, 7) == "+CPBS: ")
               {
                  string tmp = data.Substring(7, data.Length - 7);

                  tempStrings = tmp.Split(',');
               }
            }
         }

         if (tempStrings == null)
            return ATCOMMANDS.eErrorCodeSIMPhoneBook.ERROR;

         tempStorageTypes = new ATCOMMANDS.eATClientPhoneBookMemoryStorageType[tempStrings.Length];
         i = 0;
         try
         {
            foreach (string tempString in tempStrings)
            {
               // Quotes and parentheses are removed from each item before Enum.Parse. An unknown
               // name, or a spaced item, makes the whole call return Failed.
               tempStorageTypes[i] = (ATCOMMANDS.eATClientPhoneBookMemoryStorageType)Enum.Parse(typeof(ATCOMMANDS.eATClientPhoneBookMemoryStorageType), tempString.Replace("\"", "").Replace("(", "").Replace(")", ""));
               i++;
            }
         }
         catch
         {
            return ATCOMMANDS.eErrorCodeSIMPhoneBook.ERROR;
         }
         _result1 = tempStorageTypes;
         return (ATCOMMANDS.eErrorCodeSIMPhoneBook)result;
      }

      /// <summary>
      /// returns supported types of phone book from GSM module
      /// </summary>
      /// <param name="_storageTypes">supported GSM phone book types</param>
      /// <returns>operation result</returns>
      public override ATCOMMANDS.eErrorCodeSIMPhoneBook GetSIMPhoneBookSupportedTypes(out ATCOMMANDS.eATClientPhoneBookMemoryStorageType[] _storageTypes)
      {
         object result1 = null;
         ATCOMMANDS.eErrorCodeSIMPhoneBook rslt = (ATCOMMANDS.eErrorCodeSIMPhoneBook)runOBEXCommunication(new cBasicDriver.dCommunicationRequest(getSIMPhoneBookSupportedTypes), null, ref result1);
         _storageTypes = (ATCOMMANDS.eATClientPhoneBookMemoryStorageType[])result1;
         return rslt;
      }

      /// <summary>
      /// method for retrieving phone book memory storage info
      /// </summary>
      /// <param name="_params"></param>
      /// <param name="_result1"></param>
      /// <returns></returns>
      private object getSIMPhoneBookInfo(object[] _params, ref object _result1)
      {
         ATCOMMANDS.cATResponse atRslt;
         ATCOMMANDS.eErrorCodeSIMPhoneBook result;

         string atCommand = "AT+CPBS?";
         atRslt = (obexClient as SOLRITOR.Devices.GDP04.OBEX.cObexClient_GDP04_NEW).SendATCommand2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);
         result = cATClientSiemens.PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atRslt);
         if (result != ATCOMMANDS.eErrorCodeSIMPhoneBook.SUCCESS)
         {
            return result;
         }

         if (atRslt.Data.Length == 0)
         {
            return ATCOMMANDS.eErrorCodeSIMPhoneBook.ERROR;
         }

         System.Text.RegularExpressions.Match match = null;
         // The storage name must be exactly two letters. Group 2 is the used count and group 3 the
         // total count; the assignment below relies on this order.
         System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex(@"\A\+CPBS:\ ""([a-zA-Z]{2})"",(\d*),(\d*)");
         int i;
         for (i = 0; i < atRslt.Data.Length; i++)
         {
            match = regEx.Match(atRslt.Data[i]);
            if (match.Success && match.Groups.Count == 4)
               break;
         }

         if (match == null || !match.Success || match.Groups.Count != 4)
            return ATCOMMANDS.eErrorCodeSIMPhoneBook.ERROR;

         ATCOMMANDS.sATClientPhoneBookMemoryStorageInfo phoneBookInfo = new ATCOMMANDS.sATClientPhoneBookMemoryStorageInfo();

         phoneBookInfo.activeType = (ATCOMMANDS.eATClientPhoneBookMemoryStorageType)Enum.Parse(typeof(ATCOMMANDS.eATClientPhoneBookMemoryStorageType), match.Groups[1].Value);
         phoneBookInfo.totalRecords = Convert.ToInt32(match.Groups[3].Value);
         phoneBookInfo.usedRecords = Convert.ToInt32(match.Groups[2].Value);

         //now get information about bytes used by entries in phone book (atClient_AT_RESPONSE_FAST_TIMEOUT has to be high enough)
         atCommand = "AT+CPBR=?";
         atRslt = (obexClient as SOLRITOR.Devices.GDP04.OBEX.cObexClient_GDP04_NEW).SendATCommand2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);
         result = cATClientSiemens.PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atRslt);
         if (result != ATCOMMANDS.eErrorCodeSIMPhoneBook.SUCCESS)
         {
            return result;
         }

         if (atRslt.Data.Length == 0)
         {
            return ATCOMMANDS.eErrorCodeSIMPhoneBook.ERROR;
         }

         match = null;
         // Reads the "(1-N),numberLen,nameLen" form. The N captured in group 1 is not used;
         // totalRecords still comes from AT+CPBS?.
         System.Text.RegularExpressions.Regex regEx2 = new System.Text.RegularExpressions.Regex(@"\A\+CPBR:\ \(1-(\d*)\),(\d*),(\d*)");
         for (i = 0; i < atRslt.Data.Length; i++)
         {
            match = regEx2.Match(atRslt.Data[i]);
            if (match.Success && match.Groups.Count == 4)
               break;
         }

         if (match == null || !match.Success || match.Groups.Count != 4)
            return ATCOMMANDS.eErrorCodeSIMPhoneBook.ERROR;

         phoneBookInfo.maxPhoneNumberLen = Convert.ToInt32(match.Groups[2].Value);
         phoneBookInfo.maxNameLen = Convert.ToInt32(match.Groups[3].Value);


         _result1 = phoneBookInfo;
         return result;
      }

      /// <summary>
      /// method for retrieving phone book memory storage info
      /// </summary>
      /// <param name="_phoneBookInfo"></param>
      /// <returns></returns>
      public override ATCOMMANDS.eErrorCodeSIMPhoneBook GetSIMPhoneBookInfo(out ATCOMMANDS.sATClientPhoneBookMemoryStorageInfo _storageInfo)
      {
         object result1 = null;
         ATCOMMANDS.eErrorCodeSIMPhoneBook rslt = (ATCOMMANDS.eErrorCodeSIMPhoneBook)runOBEXCommunication(new cBasicDriver.dCommunicationRequest(getSIMPhoneBookInfo), null, ref result1);
         _storageInfo = (ATCOMMANDS.sATClientPhoneBookMemoryStorageInfo)result1;
         return rslt;
      }

      /// <summary>
      /// method for locking FDN 
      /// </summary>
      /// <param name="_pin2">pin2</param>
      /// <returns>directly send atCommand response</returns>
      private ATCOMMANDS.eErrorCodeSIMPhoneBook lockFDN(string _pin2)
      {
         ATCOMMANDS.cATResponse atRslt;
         // PIN2 is put into the command as it is given, with no check of its length.
         string atCommand = string.Format("AT+CLCK=\"FD\",1,\"{0}\"", _pin2);
         atRslt = SendATCommandDirectly2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);
         return cATClientSiemens.PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atRslt);
      }

      /// <summary>
      /// method for unlocking FDN
      /// </summary>
      /// <param name="_pin2">pin2</param>
      /// <returns>directly send atCommand response</returns>
      private ATCOMMANDS.eErrorCodeSIMPhoneBook unlockFDN(string _pin2)
      {
         ATCOMMANDS.cATResponse atRslt;
         string atCommand = string.Format("AT+CLCK=\"FD\",0,\"{0}\"", _pin2);
         atRslt = SendATCommandDirectly2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);
         return cATClientSiemens.PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atRslt);
      }

      /// <summary>
      /// method for retrieving FDN lock state
      /// </summary>
      /// <param name="_params"></param>
      /// <param name="_result1">TRUE if locked, FALSE otherwise</param>
      /// <returns></returns>
      private object fdnLockState(object[] _params, ref object _result1)
      {
         _result1 = false;
         ATCOMMANDS.cATResponse atRslt;
         string atCommand = string.Format("AT+CLCK=\"FD\",2", new object[] { });
         atRslt = (obexClient as SOLRITOR.Devices.GDP04.OBEX.cObexClient_GDP04_NEW).SendATCommand2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);
         ATCOMMANDS.eErrorCodeSIMPhoneBook result = ATCOMMANDS.cATClientSiemens.PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atRslt);
         if (result != ATCOMMANDS.eErrorCodeSIMPhoneBook.SUCCESS)
         {
            return result;
         }

         System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex(@"\A\+CLCK:\ (\d*)");
         for (int index = 0; index < atRslt.Data.Length; index++)
         {
            if (atRslt.Data[index] != null)
            {
               System.Text.RegularExpressions.Match match = regEx.Match(atRslt.Data[index]);
               if (match.Success && match.Groups.Count == 2)
               {
                  try
                  {
                     // Any nonzero status counts as locked. _result1 keeps false on every failure
                     // path, so FDNLockState's cast to bool does not throw.
                     _result1 = !(Convert.ToInt32(match.Groups[1].Value) == 0);
                     return ATCOMMANDS.eErrorCodeSIMPhoneBook.SUCCESS;
                  }
                  catch
                  {
                     return ATCOMMANDS.eErrorCodeSIMPhoneBook.ERROR;
                  }
               }
            }
         }

         return ATCOMMANDS.eErrorCodeSIMPhoneBook.ERROR;
      }
      /// <summary>
      /// method for retrieving FDN lock state
      /// </summary>
      /// <param name="_state">TRUE if locked, FALSE otherwise</param>
      /// <returns>operation result</returns>
      public override ATCOMMANDS.eErrorCodeSIMPhoneBook FDNLockState(out bool _state)
      {
         object result1 = null;
         ATCOMMANDS.eErrorCodeSIMPhoneBook rslt = (ATCOMMANDS.eErrorCodeSIMPhoneBook)runOBEXCommunication(new cBasicDriver.dCommunicationRequest(fdnLockState), null, ref result1);
         _state = (bool)result1;
         return rslt;
      }

      /// <summary>
      /// method for locking FDN 
      /// </summary>
      /// <param name="_pin2">pin2</param>
      /// <returns>operation result</returns>
      public override ATCOMMANDS.eErrorCodeSIMPhoneBook LockFDN(string _pin2)
      {
         return lockFDN(_pin2);
      }

      /// <summary>
      /// method for unlocking FDN
      /// </summary>
      /// <param name="_pin2">pin2</param>
      /// <returns>operation result</returns>
      public override ATCOMMANDS.eErrorCodeSIMPhoneBook UnlockFDN(string _pin2)
      {
         return unlockFDN(_pin2);
      }
      #endregion SIM phone book

      #region SIM authentication

      /// <summary>
      /// method that performs PIN authentication (AT+CPIN).
      /// </summary>
      /// <param name="_pin">PIN</param>
      /// <returns>directly send atCommand response</returns>
      private bool authenticationPIN(string _pin)
      {
         ATCOMMANDS.cATResponse atRslt;
         string atCommand = string.Format("AT+CPIN={0}", _pin);
         atRslt = SendATCommandDirectly2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);
         // atRslt is used without a null check, so a missing response throws a
         // NullReferenceException.
         if (atRslt.Result == ATCOMMANDS.eATResponse.CMEERROR && atRslt.CMEErrorCode == ATCOMMANDS.eCMEErrorCode.Incorrect_password)
         {
            //incorrect PIN
            return false;
         }
         else if (atRslt.Result == ATCOMMANDS.eATResponse.OK || (atRslt.Result == ATCOMMANDS.eATResponse.CMEERROR && atRslt.CMEErrorCode == ATCOMMANDS.eCMEErrorCode.Operation_not_allowed))
         {
            //don't need PIN or already verified
            return true;
         }
         else
         {
            throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.EmInvalidFormat, "wrong " + atCommand + " response");
         }
      }

      /// <summary>
      /// method that performs PUK authentication (AT+CPIN==).
      /// </summary>
      /// <param name="_puk">PUK</param>
      /// <param name="_newPin">new PIN</param>
      private bool authenticationPUK(string _puk, string _newPin)
      {
         ATCOMMANDS.cATResponse atRslt;
         string atCommand = string.Format("AT+CPIN={0},{1}", _puk, _newPin);
         atRslt = SendATCommandDirectly2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);
         if (atRslt.Result == ATCOMMANDS.eATResponse.CMEERROR && atRslt.CMEErrorCode == ATCOMMANDS.eCMEErrorCode.Incorrect_password)
         {
            //incorrect PUK
            return false;
         }
         else if (atRslt.Result == ATCOMMANDS.eATResponse.OK)
         {
            return true;
         }
         else
         {
            throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.EmInvalidFormat, "wrong " + atCommand + " response");
         }
      }

      /// <summary>
      /// method that performs PIN2 authentication (AT+CPIN2).
      /// </summary>
      /// <param name="_pin">PIN2</param>
      private bool authenticationPIN2(string _pin)
      {
         // Only PIN2 values of 4 to 8 characters after trimming are sent. Anything else returns
         // false without contacting the module. The untrimmed value is what gets sent.
         if (_pin == null || ((_pin.Trim().Length < 4) || (_pin.Trim().Length > 8)))
         {
            return false;
         }

         ATCOMMANDS.cATResponse atRslt;
         string atCommand = string.Format("AT+CPIN2={0}", _pin);
         atRslt = SendATCommandDirectly2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);
         if (atRslt.Result == ATCOMMANDS.eATResponse.CMEERROR && atRslt.CMEErrorCode == ATCOMMANDS.eCMEErrorCode.Incorrect_password)
         {
            //incorrect PIN2
            return false;
         }
         else if (atRslt.Result == ATCOMMANDS.eATResponse.OK)
         {
            return true;
         }
         else
         {
            throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.EmInvalidFormat, "wrong " + atCommand + " response");
         }
      }

      /// <summary>
      /// method that performs PUK2 authentication (AT+CPIN2==).
      /// </summary>
      /// <param name="_puk">PUK2</param>
      /// <param name="_newPin">new PIN2</param>
      private bool authenticationPUK2(string _puk, string _newPin)
      {
         ATCOMMANDS.cATResponse atRslt;
         string atCommand = string.Format("AT+CPIN2={0},{1}", _puk, _newPin);
         atRslt = SendATCommandDirectly2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);
         if (atRslt.Result == ATCOMMANDS.eATResponse.CMEERROR && atRslt.CMEErrorCode == ATCOMMANDS.eCMEErrorCode.Incorrect_password)
         {
            //incorrect PUK2
            return false;
         }
         else if (atRslt.Result == ATCOMMANDS.eATResponse.OK)
         {
            return true;
         }
         else
         {
            throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.EmInvalidFormat, "wrong " + atCommand + " response");
         }
      }


      /// <summary>
      /// method for disable PIN protection
      /// </summary>
      /// <param name="_pin"></param>
      private bool disablePINProtection(string _pin)
      {
         ATCOMMANDS.cATResponse atRslt;
         string atCommand = string.Format("AT+CLCK=\"SC\",0,{0}", _pin);
         // Uses a 10000 ms timeout instead of AT_RESPONSE_FAST_TIMEOUT.
         atRslt = SendATCommandDirectly2GSM(atCommand, 10000, 3);  //According to the SPEC
         if (atRslt.Result == ATCOMMANDS.eATResponse.CMEERROR && atRslt.CMEErrorCode == ATCOMMANDS.eCMEErrorCode.Incorrect_password)
         {
            //incorrect PIN
            return false;
         }
         else if (atRslt.Result == ATCOMMANDS.eATResponse.OK)
         {
            return true;
         }
         else
         {
            throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.EmInvalidFormat, "wrong " + atCommand + " response");
         }
      }

      public override bool AuthenticationPIN(string _pin)
      {
         return authenticationPIN(_pin);
      }

      public override bool AuthenticationPUK(string _puk, string _newPin)
      {
         return authenticationPUK(_puk, _newPin);
      }

      public override bool AuthenticationPIN2(string _pin)
      {
         return authenticationPIN2(_pin);
      }

      public override bool AuthenticationPUK2(string _puk, string _newPin)
      {
         return authenticationPUK2(_puk, _newPin);
      }

      public override bool DisablePINProtection(string _pin)
      {
         return disablePINProtection(_pin);
      }

      private bool pinPukAttemptsRemaining(out int _attemptsPIN, out int _attemptsPUK)
      {
         _attemptsPIN = 0;
         _attemptsPUK = 0;
         
         ATCOMMANDS.cATResponse atRslt;
         string atCommand;

         atCommand = "AT^SPIC?";
         atRslt = SendATCommandDirectly2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);

         string rsltString = null;
         cATClientSiemens.PARSE_CSPIC_CODE(atRslt, out rsltString);
         int attempts = 0;
         if (rsltString == "SIM PIN")
         {
            atCommand = string.Format("AT^SPIC=\"SC\"", new object[] { });
            atRslt = SendATCommandDirectly2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);

            if (!cATClientSiemens.PARSE_CSPIC_RESULT(atRslt, out attempts))
               return false;

            _attemptsPIN = attempts;
            // The PUK count is not asked for in the PIN state; 8 is reported as a fixed value.
            _attemptsPUK = 8;
            return true;
         }
         else if (rsltString == "SIM PUK")
         {
            atCommand = string.Format("AT^SPIC=\"SC\"", new object[] { });
            atRslt = SendATCommandDirectly2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);

            if (!cATClientSiemens.PARSE_CSPIC_RESULT(atRslt, out attempts))
               return false;

            _attemptsPIN = 0;
            // In the PUK state the PIN count is reported as 0 and only the PUK count comes from
            // the module.
            _attemptsPUK = attempts;
            return true;
         }
         else
         {
            //if SIM OK or other error exists codes, simply return 3 for PIN and 8 for PUK
            _attemptsPIN = 3;
            _attemptsPUK = 8;
            return true;
         }
      }

      private bool pin2Puk2AttemptsRemaining(out int _attemptsPIN, out int _attemptsPUK)
      {
         _attemptsPIN = 0;
         _attemptsPUK = 0;

         ATCOMMANDS.cATResponse atRslt;
         string atCommand;

         atCommand = "AT^SPIC?";
         atRslt = SendATCommandDirectly2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);

         string rsltString = null;
         cATClientSiemens.PARSE_CSPIC_CODE(atRslt, out rsltString);
         int attempts = 0;
         if (rsltString == "SIM PIN2")
         {
            // PIN2 counters are asked for with the "PS" facility. The PIN/PUK method uses "SC".
            atCommand = string.Format("AT^SPIC=\"PS\"", new object[] { });
            atRslt = SendATCommandDirectly2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);

            if (!cATClientSiemens.PARSE_CSPIC_RESULT(atRslt, out attempts))
               return false;

            _attemptsPIN = attempts;
            _attemptsPUK = 8;
            return true;
         }
         else if (rsltString == "SIM PUK2")
         {
            atCommand = string.Format("AT^SPIC=\"PS\"", new object[] { });
            atRslt = SendATCommandDirectly2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 3);

            if (!cATClientSiemens.PARSE_CSPIC_RESULT(atRslt, out attempts))
               return false;

            _attemptsPIN = 0;
            _attemptsPUK = attempts;
            return true;
         }
         else
         {
            //if SIM OK or other error exists codes, simply return 3 for PIN and 8 for PUK
            _attemptsPIN = 3;
            _attemptsPUK = 8;
            return true;
         }
      }

      public override bool PinPukAttemptsRemaining(out int _attemptsPIN, out int _attemptsPUK)
      {
         return pinPukAttemptsRemaining(out _attemptsPIN, out _attemptsPUK);
      }

      public override bool Pin2Puk2AttemptsRemaining(out int _attemptsPIN, out int _attemptsPUK)
      {
         return pin2Puk2AttemptsRemaining(out _attemptsPIN, out _attemptsPUK);
      }
      #endregion SIM authentication

      #region module search
      /// <summary>
      /// parses gsm version from cATClientCommunication response
      /// </summary>
      /// <param name="_response"></param>
      /// <returns></returns>
      public override string GSMVersion
      {
         get
         {
            string atCommand = "AT+CGMR";
            ATCOMMANDS.cATResponse atRslt = null;
            // One attempt only. Parsing of a null or failed response is left to
            // parseGSMVersionResponse.
            atRslt = SendATCommandDirectly2GSM(atCommand, cGDP04DriverJM41807.AT_RESPONSE_FAST_TIMEOUT, 1);
            return parseGSMVersionResponse(atRslt);
         }
      }

      /// <summary>
      /// detects if module is GSM or USIM module
      /// </summary>
      /// <param name="_imsi">returned IMSI</param>
      /// <returns>result of detection</returns>
      public override bool GetIMSI(out string _imsi)
      {
         _imsi = String.Empty;

         string atCommand = "AT+CIMI";
         ATCOMMANDS.cATResponse atRslt = null;

         try
         {
            // Only ComLibraryException is caught here. Other exceptions still reach the caller.
            atRslt = SendATCommandDirectly2GSM(atCommand, 1000, 1);
         }
         catch (ComLibraryException)
         {
            return false;
         }

         return parseIMSIResponse(atRslt, out _imsi);
      }
      #endregion module search
      #endregion public
   }
}
