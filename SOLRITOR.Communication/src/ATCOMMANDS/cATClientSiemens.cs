/*
 * Drives a mobile phone module by sending AT command strings through the base cATClient's
 * SendATCommand, SendATCommandRepeated and sendATCommand, and turns the text lines in each
 * cATResponse into booleans, phonebook error codes or a thrown ComLibraryException. Property
 * setters configure the module: echo, result code format, caller line reporting, SMS PDU mode and
 * SIM event reporting. Phonebook, PIN and FDN methods share PROCESS_SIM_PHONEBOOK_ACTION_RESULT to
 * turn CME error codes into eErrorCodeSIMPhoneBook values. A handler registered in the constructor
 * inspects each line passed to OnResponseReceived: call failure texts go to a worker thread that
 * raises OnCallError; CME and CMS error lines set the shared cmeErrorCode or cmsErrorCode and OR a
 * flag into atResponse; ^SCKS lines report SIM changes. SendSMS holds gsmLock for its whole retry
 * loop, and Close stops a running error thread before the base close.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.IO;
using SOLRITOR.Utils;

namespace SOLRITOR.Communication.ATCOMMANDS
{
    /// <summary>
    /// Client of AT commanding. It is responsible to send AT commands in both directions toolmodule<->mobilephone
    /// </summary>
    public class cATClientSiemens : cATClient
    {
        /// <summary>
        /// Timeout used only by SendSMS, for the step that sends the PDU body and its Ctrl-Z
        /// terminator. The other steps use the base fast or slow timeouts.
        /// </summary>
        protected const Int32 AT_RESPONSE_SMS_SENDING_TIMEOUT = 40000;

        /// <summary>
        /// Cached state of SendingSMSEnabled. It changes only after the setter's init commands
        /// succeed, so a failed enable leaves it false.
        /// </summary>
        private Boolean sendingSMSEnabled = false;
        /// <summary>
        /// Cached state of CatchingRingEnabled. It is written only after AT+CLIP succeeds, so a
        /// thrown exception leaves the previous value in place.
        /// </summary>
        private Boolean catchingRingEnabled = false;

        /// <summary>
        /// Worker that raises OnCallError. There is at most one at a time: onCallErrorFound
        /// replaces it only once it has reached Stopped, and Close aborts it while it is Running.
        /// </summary>
        Thread callErrorProcessThread;
        /// <summary>
        /// Hand-off slot between threads. onCallErrorFound writes it before starting
        /// callErrorProcessThread, and callErrorProcess reads it on that worker.
        /// </summary>
        eCallErrorCode lastCallErrorCode;

        /// <summary>
        /// regular expression for clip result code
        /// </summary>
        private Regex Regex_CLIP = new Regex(@"\A\+CLIP\:\ ""(.{0,21})""");

        /// <summary>
        /// regular expression for CMEERROR
        /// </summary>
        private Regex Regex_CME_ERROR = new Regex(@"\A\+CME\ ERROR\:\ *(\d{1,3})");

        /// <summary>
        /// regular expression for CMSERROR
        /// </summary>
        private Regex Regex_CMS_ERROR = new Regex(@"\A\+CMS\ ERROR\:\ *(\d{1,3})");

        /// <summary>
        /// regular expression for the SIM card state
        /// </summary>
        private Regex Regex_SCKS = new Regex(@"\A\^SCKS\:\ (0|1)\s*\z");

        /// <summary>
        /// supply with io port and logger
        /// </summary>
        /// <param name="_port"></param>
        /// <param name="_log"></param>
        public cATClientSiemens(iCybeRaPortInterface _port, cSyviRexMonitor _log)
            : base(_port, _log)
        {
            // Registered in the constructor so that error and ^SCKS lines are parsed from the
            // first command on. SendSMS and PROCESS_SIM_PHONEBOOK_ACTION_RESULT depend on the
            // cmsErrorCode, cmeErrorCode and atResponse flags this handler sets.
            base.OnResponseReceived += new dResponseReceivedEventHandler(cATClientSiemens_onResponseReceived);
        }

        /// <summary>
        /// Dialing phone call
        /// </summary>
        /// <param name="_phoneNumber"></param>
        /// <returns></returns>
        public override bool DialPhoneNumber(string _phoneNumber)
        {
            // The trailing semicolon in ATD asks the module for a voice call rather than a data
            // call, as in the standard AT dial syntax. For example, number 123 gives "ATD123;". A
            // null response, such as one after a timeout, yields false instead of an exception.
            cATResponse atResponse = SendATCommand("ATD" + _phoneNumber + ";", eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, AT_RESPONSE_SLOW_TIMEOUT);
            if (atResponse == null)
            {
                return false;
            }
            return atResponse.Result == eATResponse.OK;
        }

        /// <summary>
        /// Getting SIM Card State
        /// </summary>
        public override eSIMState SIMState
        {
            // Unlike the other queries in this class, this one expects only OK and passes 0 where
            // they pass ERROR. Any failure to get a usable first data line ends in a
            // ComLibraryException rather than a returned state.
            get
            {
                cATResponse atResponse = null;
                String atCommandText = "AT^SCKS?";
                atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK, 0);

                if (atResponse == null || atResponse.Result != eATResponse.OK || atResponse.Data.Length < 1)
                {
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "ATClient AT^SCKS? command execution failed, result:" + ((atResponse == null) ? "null" : atResponse.Result.ToString()));
                }

                // Only the first data line is examined; a ^SCKS line found later is not looked at.
                // A query reply that carries the reporting mode first has the SIM status second.
                Match perfectMatch = new Regex(@"\A\^SCKS\:\ (?:\d,)?(0|1)").Match(atResponse.Data[0]);
                if (perfectMatch.Success)
                {
                    // The status pattern accepts only 0 or 1, so any value other than 1 here means no SIM.
                    if (Convert.ToInt32(perfectMatch.Groups[1].Value) == 1)
                    {
                        return eSIMState.SIM_OK;
                    }
                    else
                    {
                        return eSIMState.SIM_NO_SIM;
                    }
                }

                // Reached when the first data line is not a ^SCKS line. At this point atResponse
                // is never null, so the message always carries its Result.
                throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "ATClient AT^SCKS? command execution failed, result:" + ((atResponse == null) ? "null" : atResponse.Result.ToString()));
            }
        }

        /// <summary>
        /// SMS service center number
        /// </summary>
        public override string SMSCNumber
        {
            // Returns the quoted text of the first data line containing +CSCA. For example,
            // '+CSCA: "+123",145' yields +123, because the greedy group runs to the last quote. No
            // match on any line throws.
            get
            {
                cATResponse atResponse = null;
                String atCommandText = "AT+CSCA?";
                atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR);

                if (atResponse == null || atResponse.Result != eATResponse.OK || atResponse.Data.Length < 1)
                {
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "ATClient AT+CSCA? command execution failed");
                }

                foreach (String data in atResponse.Data)
                {
                    // The pattern is not anchored, so +CSCA may appear anywhere in the line.
                    Regex perfectMatchRegExp = new Regex(@"\+CSCA:\x20\""(.*)\""");
                    Match perfectMatch = perfectMatchRegExp.Match(data);

                    if (perfectMatch.Success)
                    {
                        return perfectMatch.Groups[1].Value;
                    }
                }

                throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "ATClient AT+CSCA? command execution failed");
            }

            // The value is appended to AT+CSCA= exactly as given, so any quotes or type field the
            // module needs must already be part of the string.
            set
            {
                cATResponse atResponse = null;
                String atCommandText = "AT+CSCA=" + value;
                atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR);

                if (atResponse == null || atResponse.Result != eATResponse.OK)
                {
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "ATClient AT+CSCA=" + value + " command execution failed");
                }
            }
        }
        /// <summary>
        /// Setting signals reception from the tool
        /// </summary>
        public override bool SignalsSendingEnabled
        {
            // Write-only. The 1 or 0 is appended straight after AT^JSIGNAL with no '=' in between,
            // for example "AT^JSIGNAL1". Failure throws instead of returning.
            set
            {
                cATResponse atResponse = null;
                String atCommandText = "AT^JSIGNAL" + ((value == true) ? "1" : "0");
                atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR);

                if (atResponse == null || atResponse.Result != eATResponse.OK)
                {
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "ATClient AT^JSIGNAL command execution failed");
                }
            }
        }

        /// <summary>
        /// Setting monitoring of SIM Card events
        /// </summary>
        public Boolean SIMEvents
        {
            // Write-only. Enabling sends AT^SCKS=1, which expects only OK and passes 0. Disabling
            // sends AT^SCKS=0 with OK or ERROR, the slow timeout and the extra true flag. Either
            // failure throws, and the exception message carries the result.
            set
            {
                cATResponse atResponse = null;
                String atCommandText;
                if (value == true)
                {
                    atCommandText = "AT^SCKS=1";
                    atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK, 0);
                    if (atResponse == null || atResponse.Result != eATResponse.OK)
                    {
                        throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "ATClient AT^SCKS=1 command execution failed, result:" + ((atResponse == null) ? "null" : atResponse.Result.ToString()));
                    }
                }
                else
                {
                    atCommandText = "AT^SCKS=0";
                    atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR, AT_RESPONSE_SLOW_TIMEOUT, true);
                    if (atResponse == null || atResponse.Result != eATResponse.OK)
                    {
                        throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "ATClient AT^SCKS=0 command execution failed, result:" + ((atResponse == null) ? "null" : atResponse.Result.ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Setting fax mode (fax class 1, 2, 2.0)
        /// </summary>
        public eATClientFAXMode FAXMode
        {
            set
            {
                cATResponse atResponse = null;
                // The enum is sent as its integer value, so each eATClientFAXMode member's number
                // must be the class number the module accepts after AT+FCLASS=.
                String atCommandText = "AT+FCLASS=" + Convert.ToInt32(value).ToString();
                atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR);

                if (atResponse == null || atResponse.Result != eATResponse.OK)
                {
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "ATClient AT+FCLASS command execution failed");
                }
            }
        }

        /// <summary>
        /// Set phonebook memory storage type
        /// </summary>
        public eATClientPhoneBookMemoryStorageType PhoneBookMemoryStorageType
        {
            set
            {
                cATResponse atResponse = null;
                // Concatenation uses the enum member's name, so a member named SM produces
                // "AT+CPBS=SM". GetPhoneBookMemoryStorageInfo parses the same two-letter names
                // back with Enum.Parse, so member names must match the module's storage codes.
                String atCommandText = "AT+CPBS=" + value;
                atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR);

                if (atResponse == null || atResponse.Result != eATResponse.OK)
                {
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "ATClient AT+CPBS=" + value + " command execution failed");
                }
            }
        }

        /// <summary>
        /// Value of ATV command. If command is supported, at results are structured as follows: <CR><LF><result><CR><LF>
        /// Otherwise numeric code is retrieved
        /// </summary>
        public eATClientResultCodeFormat ResultCodeFormat
        {
            set
            {
                cATResponse atResponse = null;

                // The enum's integer value follows ATV directly, for example "ATV1". In the
                // standard V command, 1 selects verbose text result codes and 0 selects numeric
                // ones.
                String atCommandText = "ATV" + Convert.ToInt32(value);
                atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR);

                if (atResponse == null || atResponse.Result != eATResponse.OK)
                {
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "ATClient ATV command execution failed");
                }
            }
        }

        /// <summary>
        /// Enable or disable catching ring
        /// </summary>
        public Boolean CatchingRingEnabled
        {
            get
            {
                return catchingRingEnabled;
            }
            set
            {
                // AT+CLIP=1 turns on calling line identification, which appears as +CLIP result
                // lines. Both branches use the slow timeout and the extra true flag.
                if (value == true)
                {
                    cATResponse atResponse = SendATCommandRepeated("AT+CLIP=1", eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR, AT_RESPONSE_SLOW_TIMEOUT, true);
                    if (atResponse == null || atResponse.Result != eATResponse.OK)
                    {
                        throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "ATClient clip init failed");
                    }
                }
                else
                {
                    cATResponse atResponse = SendATCommandRepeated("AT+CLIP=0", eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR, AT_RESPONSE_SLOW_TIMEOUT, true);
                    if (atResponse == null || atResponse.Result != eATResponse.OK)
                    {
                        throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "ATClient ATV command execution failed");
                    }
                }
                // Reached only when the command for the requested value succeeded, so the cached
                // flag tracks what the module last accepted.
                catchingRingEnabled = value;
            }
        }

        /// <summary>
        /// Enable or disable sending SMS
        /// </summary>
        public Boolean SendingSMSEnabled
        {
            get
            {
                return sendingSMSEnabled;
            }
            set
            {
                if (value == true)
                {
                    // Enabling sends AT^SM20=0,0 and then AT+CMGF=0. AT+CMGF=0 selects PDU mode in
                    // the standard SMS command set, and SendSMS needs that mode because it sends
                    // raw PDU bytes. If the first command fails, the second is not sent.
                    cATResponse atResponse = SendATCommandRepeated("AT^SM20=0,0", eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR, AT_RESPONSE_SLOW_TIMEOUT, true);
                    if (atResponse == null || atResponse.Result != eATResponse.OK)
                    {
                        throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "ATClient AT^SM20 init failed");
                    }

                    atResponse = SendATCommandRepeated("AT+CMGF=0", eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR, AT_RESPONSE_SLOW_TIMEOUT, true);
                    if (atResponse == null || atResponse.Result != eATResponse.OK)
                    {
                        throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "ATClient AT+CMGF inifialization failed");
                    }
                }

                // Disabling sends nothing to the module; it only clears the cached flag.
                this.sendingSMSEnabled = value;
            }
        }

        /// <summary>
        /// Write-only setter that sends ATX followed by the value. Because Byte is unsigned, only
        /// values above 4 fail the range check; for example, 3 sends "ATX3" and 5 throws before
        /// anything is sent.
        /// </summary>
        public Byte SetCONNECTResultCodeFormatAndCallMonitoring
        {
            set
            {
                if (value < 0 || value > 4)
                {
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "value out of range 0..4");
                }

                cATResponse atResponse = SendATCommandRepeated("ATX" + value.ToString(), eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR, AT_RESPONSE_SLOW_TIMEOUT, true);
                if (atResponse == null || atResponse.Result != eATResponse.OK)
                {
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "ATClient AT^SM20 init failed");
                }
            }
        }

        /// <summary>
        /// disable or enable cellphone, when disabled the MT performs in normal mode
        /// The Disabled mode is the factory default
        /// </summary>
        public Boolean QuietMode
        {
            // Write-only. ATQ1 switches result codes off and ATQ0 back on, following the standard
            // Q command.
            set
            {
                cATResponse atResponse = null;
                String atCommandText;
                if (value == true)
                {
                    atCommandText = "ATQ1";
                    atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK, 0);
                    // The ATQ1 response is never checked and this path never throws. Once quiet
                    // mode is on, the module suppresses result codes under the standard, so an OK
                    // cannot be expected.
                    return;
                }
                else
                {
                    atCommandText = "ATQ0";
                    atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR, AT_RESPONSE_SLOW_TIMEOUT, true);
                }
                if (atResponse == null || atResponse.Result != eATResponse.OK)
                {
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "ATClient ATQ command execution failed, result:" + ((atResponse == null) ? "null" : atResponse.Result.ToString()));
                }
            }
        }

        /// <summary>
        /// Write-only. ATE1 or ATE0 switches the module's echo of received commands on or off. A
        /// failed or missing response throws.
        /// </summary>
        public Boolean Echo
        {
            set
            {
                cATResponse atResponse = null;
                String atCommandText;
                if (value == true)
                {
                    atCommandText = "ATE1";
                }
                else
                {
                    atCommandText = "ATE0";
                }
                atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR);
                if (atResponse == null || atResponse.Result != eATResponse.OK)
                {
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR, "ATClient setting off/on echo failed");
                }
            }
        }

        /// <summary>
        /// Returning CME error of the last response
        /// </summary>
        public eCMEErrorCode CMEErrorCode
        {
            // Returns the field that cATClientSiemens_onResponseReceived writes when a +CME ERROR
            // line arrives. Nothing in this class clears it.
            get
            {
                return cmeErrorCode;
            }
        }

        /// <summary>
        /// Returning CMS error of the last response
        /// </summary>
        public eCMSErrorCode CMSErrorCode
        {
            // Returns the field written by the response handler on a +CMS ERROR line. SendSMS also
            // reads it to choose its retry delay.
            get
            {
                return cmsErrorCode;
            }
        }

        /// <summary>
        /// evento que reporta errores de llamada
        /// </summary>
        public event dCallErrorHandler OnCallError;

        /// <summary>
        /// Call this method when the communication with the device has been closed
        /// Does all the classes changes inherent to being uninitialized
        /// </summary>
        public override void Close()
        {
            // The thread is aborted only while its state is exactly Running. callErrorProcess
            // catches the abort and calls ResetAbort, so Join returns once the handler has
            // unwound. The base close runs after the worker is gone.
            if (callErrorProcessThread != null)
            {
                if (callErrorProcessThread.ThreadState == ThreadState.Running)
                {
                    callErrorProcessThread.Abort();
                    callErrorProcessThread.Join();
                }
            }

            base.Close();
        }

        /// <summary>
        /// Asigna el tipo de almacenamiento interno de la agenda a utilizar
        /// </summary>
        /// <param name="_storage"></param>
        /// <returns></returns>
        public override bool SetSIMPhoneBookStorageType(eATClientPhoneBookMemoryStorageType _storage)
        {
            // Always returns true. A rejected storage type surfaces as the ComLibraryException
            // thrown by the PhoneBookMemoryStorageType setter.
            this.PhoneBookMemoryStorageType = _storage;
            return true;
        }

        /// <summary>
        /// Devuele informacion del tipo de almacenamiento actual de la agenda telefonica de la SIM
        /// </summary>
        /// <param name="_storageInfo"></param>
        /// <returns></returns>
        public override eErrorCodeSIMPhoneBook GetPhoneBookMemoryStorageInfo(out sATClientPhoneBookMemoryStorageInfo _storageInfo)
        {
            // Builds storage info from two queries, and either can end the method early with a
            // non-SUCCESS code while _storageInfo stays null. AT+CPBS? gives the active storage,
            // used count and total count; AT+CPBR=? gives the maximum number and name lengths.
            _storageInfo = null;
            cATResponse atResponse;
            eErrorCodeSIMPhoneBook error;

            String atCommandText = "AT+CPBS?";
            atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR);
            error = PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atResponse);
            if (error != eErrorCodeSIMPhoneBook.SUCCESS)
            {
                return error;
            }
            // An OK with no data lines still counts as an error, because the storage fields cannot
            // be filled.
            if (atResponse.Data.Length == 0)
            {
                return eErrorCodeSIMPhoneBook.ERROR;
            }
            //+CPBS: "SM",5,20
            //+CPBS: "ME",5,30
            Match perfectMatch = null;
            Regex perfectMatchRegExp = new Regex(@"\A\+CPBS\:\ ""([a-zA-Z]{2})"",(\d*),(\d*)");
            // Stops at the first data line that matches. If none matches, perfectMatch holds the
            // last failed match, and the check that follows rejects it.
            for (int i = 0; i < atResponse.Data.Length; i++)
            {
                perfectMatch = perfectMatchRegExp.Match(atResponse.Data[i]);
                if (perfectMatch.Success && perfectMatch.Groups.Count == 4)
                {
                    break;
                }
            }
            if (perfectMatch == null || perfectMatch.Success == false || perfectMatch.Groups.Count != 4)
            {
                return eErrorCodeSIMPhoneBook.ERROR;
            }

            sATClientPhoneBookMemoryStorageInfo storageInfo = new sATClientPhoneBookMemoryStorageInfo();
            // Worked example: '+CPBS: "SM",5,20' gives activeType SM, usedRecords 5 and
            // totalRecords 20. An unknown storage name makes Enum.Parse throw ArgumentException,
            // and an empty number field makes Convert.ToInt32 throw FormatException. Neither is
            // caught here.
            storageInfo.activeType = (eATClientPhoneBookMemoryStorageType)Enum.Parse(typeof(eATClientPhoneBookMemoryStorageType), perfectMatch.Groups[1].Value);
            storageInfo.totalRecords = Convert.ToInt32(perfectMatch.Groups[3].Value);
            storageInfo.usedRecords = Convert.ToInt32(perfectMatch.Groups[2].Value);

            atCommandText = "AT+CPBR=?";
            atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR);
            error = PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atResponse);
            if (error != eErrorCodeSIMPhoneBook.SUCCESS)
            {
                return error;
            }
            if (atResponse.Data.Length == 0)
            {
                return eErrorCodeSIMPhoneBook.ERROR;
            }
            //"+CPBR: (1-20),30,14"
            perfectMatch = null;
            // Worked example: "+CPBR: (1-20),30,14" gives maxPhoneNumberLen 30 and maxNameLen 14.
            // The upper index 20 is captured but not used; totalRecords keeps the count from
            // +CPBS.
            perfectMatchRegExp = new Regex(@"\A\+CPBR\:\ \(1-(\d*)\),(\d*),(\d*)");
            for (int i = 0; i < atResponse.Data.Length; i++)
            {
                perfectMatch = perfectMatchRegExp.Match(atResponse.Data[i]);
                if (perfectMatch.Success && perfectMatch.Groups.Count == 4)
                {
                    break;
                }
            }
            if (perfectMatch == null || perfectMatch.Success == false || perfectMatch.Groups.Count != 4)
            {
                return eErrorCodeSIMPhoneBook.ERROR;
            }

            storageInfo.maxPhoneNumberLen = Convert.ToInt32(perfectMatch.Groups[2].Value);
            storageInfo.maxNameLen = Convert.ToInt32(perfectMatch.Groups[3].Value);
            _storageInfo = storageInfo;
            // error is SUCCESS here, because every failure path has already returned.
            return error;
        }

        /// <summary>
        /// Solicita los tipos de almacenamientos soportados para la agenda telefonica
        /// </summary>
        /// <param name="_storageTypes"></param>
        /// <returns></returns>
        public override eErrorCodeSIMPhoneBook GetSIMPhoneBookSupportedTypes(out eATClientPhoneBookMemoryStorageType[] _storageTypes)
        {
            // Asks which storage types the module supports with AT+CPBS=? and converts each listed
            // code to an enum member.
            _storageTypes = null;
            cATResponse atResponse;
            eErrorCodeSIMPhoneBook error;

            String atCommandText = "AT+CPBS=?";
            atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR);
            error = PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atResponse);
            if (error != eErrorCodeSIMPhoneBook.SUCCESS)
            {
                return error;
            }
            if (atResponse.Data.Length == 0)
            {
                return eErrorCodeSIMPhoneBook.ERROR;
            }
            //+CPBS: ("SM","ME"
            //de esta respuesta hay que hacer un split y quitar las comillas y los parentesis
            //...y dejar solo los datos para hacer el parse y el enum de todos los strings

            String[] codedStorageStrList = null;
            // The loop does not break, so when several lines start with "+CPBS: " the last one
            // decides the list.
            for (int i = 0; i < atResponse.Data.Length; i++)
            {
                String data = atResponse.Data[i];
                // Lines shorter than the 7-character prefix are skipped before Substring, which
                // would otherwise throw.
                if (data.Length < 7)
                {
                    continue;
                }
                if (data.Substring(0, 7) != "+CPBS: ")
                {
                    continue;
                }
                String dataResultCodeRemoved = data.Substring(7, data.Length - 7);
                codedStorageStrList = dataResultCodeRemoved.Split(new char[] { ',' });
            }

            if (codedStorageStrList == null)
            {
                return eErrorCodeSIMPhoneBook.ERROR;
            }

            // Worked example: '+CPBS: ("SM","ME")' loses its prefix, splits on commas into '("SM"'
            // and '"ME")', and after removing quotes and parentheses gives SM and ME. If any entry
            // fails to parse, ERROR is returned, and _storageTypes keeps the array with only the
            // entries parsed so far.
            _storageTypes = new eATClientPhoneBookMemoryStorageType[codedStorageStrList.Length];
            int index = 0;
            try
            {
                foreach (String codedStorage in codedStorageStrList)
                {
                    _storageTypes[index] = (eATClientPhoneBookMemoryStorageType)Enum.Parse(typeof(eATClientPhoneBookMemoryStorageType), codedStorage.Replace("\"", "").Replace("(", "").Replace(")", ""));
                    index++;
                }
            }
            catch
            {
                return eErrorCodeSIMPhoneBook.ERROR;
            }

            return error;
        }

        /// <summary>
        /// Change a record with a vcard information in the current storage type(sim/phone) in the current index
        /// </summary>
        /// <param name="_vcard"></param>
        /// <returns>if -1 is selected an add operation is done in the first empty place </returns>
        public override eErrorCodeSIMPhoneBook ChangeSIMPhoneBookRecord(cVCard _vcard, Int32 _index)
        {
            // Only the vCard's first phone number is written. With no numbers, an empty number is
            // sent.
            String phoneNumber = "";
            eATClientPhoneBookMemoryPhoneNumberType phoneNumberFormat = eATClientPhoneBookMemoryPhoneNumberType.NATIONAL_FORMAT;
            if (_vcard.PhoneNumbers.Count > 0)
            {
                phoneNumber = _vcard.PhoneNumbers[0].PhoneNumber;
            }

            // The number type is chosen in order: a leading '+' means international, then the USSD
            // check, otherwise unknown. The type enum's integer value goes into the command.
            if (phoneNumber.Length > 0 && phoneNumber[0] == '+')
            {
                phoneNumberFormat = eATClientPhoneBookMemoryPhoneNumberType.INTERNATIONAL_FORMAT;
            }
            else if (cUSSD.CHECK_USSD_FORMAT(phoneNumber))
            {
                phoneNumberFormat = eATClientPhoneBookMemoryPhoneNumberType.USSD_FORMAT;
            }
            else
            {
                phoneNumberFormat = eATClientPhoneBookMemoryPhoneNumberType.UNKNOWN_FORMAT;
            }

            String name = _vcard.FormattedName;

            //AT+CPBW=[<index>][,<number>[,<type>[,<text>]]]
            String atCommandText = @"AT+CPBW={0},""{1}"",{2},""{3}""";
            // Worked example: index 3, number +123 and name Home give 'AT+CPBW=3,"+123",<type
            // value>,"Home"'. Index -1 leaves the first field empty, as in 'AT+CPBW=,"+123",...',
            // which the standard command treats as writing to the first free location. The name
            // and number are inserted verbatim between quotes.
            atCommandText = string.Format(
                atCommandText,
                _index == -1 ? "" : _index.ToString(),
                phoneNumber,
                (int)phoneNumberFormat,
                name
                );

            cATResponse atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, eATResponse.ERROR);
            return PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atResponse);
        }

        /// <summary>
        /// Converts any phonebook, FDN or similar command result into eErrorCodeSIMPhoneBook. A
        /// null response is ERROR. The CMEERROR flag is tested before OK, so a result carrying that
        /// bit maps to the specific CME code even if other bits are set. Only a result exactly
        /// equal to OK means SUCCESS.
        /// </summary>
        public static eErrorCodeSIMPhoneBook PROCESS_SIM_PHONEBOOK_ACTION_RESULT(cATResponse _atResponse)
        {
            if (_atResponse == null)
            {
                return eErrorCodeSIMPhoneBook.ERROR;
            }
            else if ((_atResponse.Result & eATResponse.CMEERROR) == eATResponse.CMEERROR)
            {
                switch (_atResponse.CMEErrorCode)
                {
                    case eCMEErrorCode.SIM_PIN2_required:
                        return eErrorCodeSIMPhoneBook.PIN2_REQUIRED;
                    case eCMEErrorCode.SIM_PUK2_required:
                        return eErrorCodeSIMPhoneBook.PUK2_REQUIRED;
                    case eCMEErrorCode.SIM_PIN_required:
                        return eErrorCodeSIMPhoneBook.SIM_PIN_REQUIRED;
                    case eCMEErrorCode.Incorrect_password:
                        return eErrorCodeSIMPhoneBook.INCORRECT_PASSWORD;
                    case eCMEErrorCode.SIM_busy:
                        return eErrorCodeSIMPhoneBook.SIM_BUSY;
                    case eCMEErrorCode.text_string_too_long:
                        return eErrorCodeSIMPhoneBook.TEXT_STRING_TOO_LONG;
                    case eCMEErrorCode.invalid_characters_in_text_string:
                        return eErrorCodeSIMPhoneBook.INVALID_CHARACTERS_IN_TEXT_STRING;
                    case eCMEErrorCode.dial_string_too_long:
                        return eErrorCodeSIMPhoneBook.DIAL_STRING_TOO_LONG;
                    case eCMEErrorCode.invalid_characters_in_dial_string:
                        return eErrorCodeSIMPhoneBook.INVALID_CHARACTERS_IN_DIAL_STRING;
                    // An invalid dial string is reported as invalid characters in the dial string,
                    // because the phonebook codes have no separate value for it.
                    case eCMEErrorCode.invalid_dial_string:
                        return eErrorCodeSIMPhoneBook.INVALID_CHARACTERS_IN_DIAL_STRING;
                    default:
                        return eErrorCodeSIMPhoneBook.ERROR;
                }
            }
            else if (_atResponse.Result == eATResponse.OK)
            {
                return eErrorCodeSIMPhoneBook.SUCCESS;
            }

            return eErrorCodeSIMPhoneBook.ERROR;
        }

        /// <summary>
        /// Elimina un registro en la agenda telefonica en el indice dado
        /// </summary>
        /// <param name="_index"></param>
        /// <returns></returns>
        public override eErrorCodeSIMPhoneBook DeleteSIMPhoneBookRecord(Int32 _index)
        {
            //AT+CPBW=[<index>][,<number>[,<type>[,<text>]]]
            String atCommandText = string.Format(@"AT+CPBW={0}", _index);

            // In the standard write command, giving only an index with no number clears that
            // location. CMEERROR is listed among the expected results here, unlike
            // ChangeSIMPhoneBookRecord.
            cATResponse atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR | eATResponse.CMEERROR, eATResponse.ERROR);
            return PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atResponse);
        }

        /// <summary>
        /// Añade/inserta un registro a la agenda telefonica
        /// </summary>
        /// <param name="_vcard"></param>
        /// <returns></returns>
        public override eErrorCodeSIMPhoneBook AddSIMPhoneBookRecord(cVCard _vcard)
        {
            // -1 makes ChangeSIMPhoneBookRecord leave the index empty, so the module picks the
            // first free location.
            return this.ChangeSIMPhoneBookRecord(_vcard, -1);
        }

        /// <summary>
        /// Borra todos los datos de la agenda telefonica de la SIM
        /// </summary>
        /// <returns></returns>
        public override eErrorCodeSIMPhoneBook DeleteAllSIMPhoneBookRecord()
        {
            // Reads totalRecords first and then clears locations 1 through totalRecords one by
            // one.
            eErrorCodeSIMPhoneBook error;
            sATClientPhoneBookMemoryStorageInfo memoryStorageInfo;
            error = GetPhoneBookMemoryStorageInfo(out memoryStorageInfo);
            if (error != eErrorCodeSIMPhoneBook.SUCCESS)
            {
                return error;
            }

            error = eErrorCodeSIMPhoneBook.SUCCESS;
            cATResponse atResponse;
            // Stops at the first location that fails and returns its code; locations already
            // cleared stay cleared. A totalRecords of 0 sends no command and returns SUCCESS.
            for (Int32 index = 1; index <= memoryStorageInfo.totalRecords; index++)
            {
                //AT+CPBW=[<index>][,<number>[,<type>[,<text>]]]
                String atCommandText = string.Format(@"AT+CPBW={0}", index);
                atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR | eATResponse.CMEERROR, eATResponse.ERROR);
                error = PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atResponse);
                if (error != eErrorCodeSIMPhoneBook.SUCCESS)
                {
                    return error;
                }
                else
                {
                    // Progress is raised only after a location is cleared successfully, and it
                    // carries that location's index, such as 1 to 20 for a 20-entry storage.
                    onProgressEvent(new cCommunicationProgressEventArgs(index));
                }
            }
            return error;
        }

        /// <summary>
        /// Devuelve todos los registros de la agenda telefonica de la sim
        /// </summary>
        /// <param name="_phoneBook"></param>
        /// <returns></returns>
        public override eErrorCodeSIMPhoneBook GetAllSIMPhoneBookRecords(out cVCardArray _phoneBook)
        {
            // Reads the storage info, then each location from 1 to totalRecords with AT+CPBR, and
            // builds a vCard for each record line found. On any failed read, _phoneBook stays
            // null.
            _phoneBook = null;
            cVCardArray phoneBook = new cVCardArray();

            sATClientPhoneBookMemoryStorageInfo memoryStorageInfo;
            eErrorCodeSIMPhoneBook error = GetPhoneBookMemoryStorageInfo(out memoryStorageInfo);
            if (error != eErrorCodeSIMPhoneBook.SUCCESS)
            {
                return error;
            }

            Match perfectMatch = null;
            // Groups are index, number, number type and name. For example, '+CPBR:
            // 2,"+123",145,"Home"' gives LUID 2, a CELL number +123 and name Home; the type group
            // is not used. The quoted groups are greedy, so they extend to the last quote that
            // still lets the line match.
            Regex perfectMatchRegExp = new Regex(@"\A\+CPBR\:\ (\d*),""(.*)"",(\d*),""(.*)""");

            cATResponse atResponse;
            for (Int32 index = 1; index <= memoryStorageInfo.totalRecords; index++)
            {
                //AT+CPBR=<index1>[,<index2>]
                String atCommandText = string.Format(@"AT+CPBR={0}", index);
                atResponse = SendATCommandRepeated(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR | eATResponse.CMEERROR, eATResponse.ERROR);
                error = PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atResponse);
                if (error != eErrorCodeSIMPhoneBook.SUCCESS)
                {
                    return error;
                }

                // An empty location returns OK with no matching line, so nothing is added and only
                // the progress event fires for it.
                for (int i = 0; i < atResponse.Data.Length; i++)
                {
                    perfectMatch = perfectMatchRegExp.Match(atResponse.Data[i]);
                    if (perfectMatch.Success == false || perfectMatch.Groups.Count != 5)
                    {
                        continue;
                    }

                    cVCard vcard = new cVCard();
                    vcard.LUID = perfectMatch.Groups[1].Value;
                    vcard.FormattedName = perfectMatch.Groups[4].Value;
                    vcard.PhoneNumbers.Add(new cPhoneNumber(perfectMatch.Groups[2].Value, ePhoneNumberType.CELL));
                    phoneBook.Add(vcard);

                    // Reading ends as soon as the count of collected records reaches usedRecords,
                    // so the locations after the last used one are not queried. For example, with
                    // 5 used out of 20, reading ends at the fifth record found.
                    if (phoneBook.Count >= memoryStorageInfo.usedRecords)
                    {
                        _phoneBook = phoneBook;
                        return eErrorCodeSIMPhoneBook.SUCCESS;
                    }
                }

                // Not raised for the location whose record caused the early return above.
                onProgressEvent(new cCommunicationProgressEventArgs(index));
            }

            _phoneBook = phoneBook;
            return eErrorCodeSIMPhoneBook.SUCCESS;
        }

        /// <summary>
        /// Authentication PIN
        /// </summary>
        /// <param name="_pin">
        /// </param>
        public override bool AuthenticationPIN(String _pin)
        {
            // The PIN goes into AT+CPIN unquoted. Any failed or missing response returns false
            // rather than throwing.
            cATResponse atResponse = null;
            String atCommandText = String.Format("AT+CPIN={0}", _pin);
            atResponse = SendATCommand(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, AT_RESPONSE_FAST_TIMEOUT);

            if (atResponse == null || atResponse.Result != eATResponse.OK)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Authentication PUK
        /// </summary>
        /// <param name="_puk">
        /// </param>
        public override bool AuthenticationPUK(String _puk, String _newPin)
        {
            cATResponse atResponse = null;
            // In the standard AT+CPIN command, giving the PUK first and a new PIN second unblocks
            // the SIM and sets that PIN.
            String atCommandText = String.Format("AT+CPIN={0},{1}", _puk, _newPin);
            atResponse = SendATCommand(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, AT_RESPONSE_FAST_TIMEOUT);

            if (atResponse == null || atResponse.Result != eATResponse.OK)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Authentication PIN2
        /// </summary>
        /// <param name="_pin">
        /// </param>
        public override bool AuthenticationPIN2(String _pin)
        {
            cATResponse atResponse = null;
            // Same as AuthenticationPIN but uses AT+CPIN2, with the same unquoted value and false
            // on failure.
            String atCommandText = String.Format("AT+CPIN2={0}", _pin);
            atResponse = SendATCommand(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, AT_RESPONSE_FAST_TIMEOUT);

            if (atResponse == null || atResponse.Result != eATResponse.OK)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Authentication PUK2
        /// </summary>
        /// <param name="_puk">
        /// </param>
        public override bool AuthenticationPUK2(String _puk, String _newPin)
        {
            cATResponse atResponse = null;
            // The PUK2 comes first and the new PIN2 second, matching the order of
            // AuthenticationPUK.
            String atCommandText = String.Format("AT+CPIN2={0},{1}", _puk, _newPin);
            atResponse = SendATCommand(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, AT_RESPONSE_FAST_TIMEOUT);

            if (atResponse == null || atResponse.Result != eATResponse.OK)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// metodo que extrae los datos del resultado ^SPIC
        /// </summary>
        /// <param name="_atResponse"></param>
        /// <param name="_attempts"></param>
        /// <returns></returns>
        public static bool PARSE_CSPIC_RESULT(cATResponse _atResponse, out Int32 _attempts)
        {
            // Reads the count from the first non-null ^SPIC line of an OK response. For example,
            // "^SPIC: 3" gives 3. If the digits are empty, Convert.ToInt32 throws FormatException,
            // which is caught and turned into false with _attempts left at 0.
            _attempts = 0;

            Regex perfectMatchRegExp = new Regex(@"\A\^SPIC\:\ (\d*)");
            Match perfectMatch;

            if (_atResponse == null || _atResponse.Result != eATResponse.OK)
            {
                return false;
            }

            for (int i = 0; i < _atResponse.Data.Length; i++)
            {
                if (_atResponse.Data[i] != null)
                {
                    perfectMatch = perfectMatchRegExp.Match(_atResponse.Data[i]);
                    if (perfectMatch.Success == true && perfectMatch.Groups.Count == 2)
                    {
                        try
                        {
                            _attempts = Convert.ToInt32(perfectMatch.Groups[1].Value);
                            return true;
                        }
                        catch
                        {
                            return false;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Like PARSE_CSPIC_RESULT, but returns all text after "^SPIC: " on the first such line
        /// instead of a number. A response that is not OK, or has no such line, gives false and an
        /// empty string.
        /// </summary>
        public static bool PARSE_CSPIC_CODE(cATResponse _atResponse, out String _requiredCode)
        {
            _requiredCode = "";

            Regex perfectMatchRegExp = new Regex(@"\A\^SPIC\:\ (.*)");
            Match perfectMatch;

            if (_atResponse == null || _atResponse.Result != eATResponse.OK)
            {
                return false;
            }

            for (int i = 0; i < _atResponse.Data.Length; i++)
            {
                if (_atResponse.Data[i] != null)
                {
                    perfectMatch = perfectMatchRegExp.Match(_atResponse.Data[i]);
                    if (perfectMatch.Success == true && perfectMatch.Groups.Count == 2)
                    {
                        try
                        {
                            _requiredCode = perfectMatch.Groups[1].Value;
                            return true;
                        }
                        catch
                        {
                            return false;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Numero de intentos de PIN y PUK
        /// </summary>
        /// <returns></returns>
        public override bool PinPukAttemptsRemaining(out Int32 _attempts)
        {
            cATResponse atResponse = null;
            // SC selects the SIM PIN/PUK counter; Pin2Puk2AttemptsRemaining sends the same command
            // with P2. String.Format with no arguments returns the text unchanged.
            String atCommandText = String.Format(@"AT^SPIC=""SC""");
            atResponse = SendATCommand(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, AT_RESPONSE_FAST_TIMEOUT);

            return PARSE_CSPIC_RESULT(atResponse, out _attempts);
        }

        /// <summary>
        /// Numero de intentos de PIN2 y PUK2
        /// </summary>
        /// <returns></returns>
        public override bool Pin2Puk2AttemptsRemaining(out Int32 _attempts)
        {
            cATResponse atResponse = null;
            String atCommandText = String.Format(@"AT^SPIC=""P2""");
            atResponse = SendATCommand(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, AT_RESPONSE_FAST_TIMEOUT);

            return PARSE_CSPIC_RESULT(atResponse, out _attempts);
        }

        /// <summary>
        /// dice si la tarjeta SIM esta bloqueada o no
        /// </summary>
        /// <returns></returns>
        public override eErrorCodeSIMPhoneBook FDNLockState(out Boolean _state)
        {
            _state = false;
            cATResponse atResponse = null;
            // Mode 2 of the standard AT+CLCK command queries the lock's status without changing
            // it. FD selects the fixed dialling facility.
            String atCommandText = String.Format(@"AT+CLCK=""FD"",2");
            atResponse = SendATCommand(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, AT_RESPONSE_FAST_TIMEOUT);

            eErrorCodeSIMPhoneBook error = PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atResponse);
            if (error != eErrorCodeSIMPhoneBook.SUCCESS)
            {
                return error;
            }

            //regular expression for clck result code
            Regex perfectMatchRegExp = new Regex(@"\A\+CLCK\:\ (\d*)");
            for (int i = 0; i < atResponse.Data.Length; i++)
            {
                if (atResponse.Data[i] != null)
                {
                    Match perfectMatch = perfectMatchRegExp.Match(atResponse.Data[i]);
                    if (perfectMatch.Success == true && perfectMatch.Groups.Count == 2)
                    {
                        try
                        {
                            // The status field is 1 when the facility is active and 0 when it is
                            // not, so any nonzero value sets _state to true. If no +CLCK line is
                            // found, the result is ERROR with _state false.
                            Int32 pinPukAttempts = Convert.ToInt32(perfectMatch.Groups[1].Value);
                            _state = pinPukAttempts != 0;
                            return eErrorCodeSIMPhoneBook.SUCCESS;
                        }
                        catch
                        {
                            return eErrorCodeSIMPhoneBook.ERROR;
                        }
                    }
                }
            }
            return eErrorCodeSIMPhoneBook.ERROR;
        }

        /// <summary>
        /// deshabilita la operacion con la tarjeta SIM
        /// </summary>
        /// <returns></returns>
        public override eErrorCodeSIMPhoneBook LockFDN(String _pin2)
        {
            cATResponse atResponse = null;
            // Mode 1 activates the FD facility and needs PIN2, which is placed in quotes.
            // UnlockFDN sends mode 0 with the same password format.
            String atCommandText = String.Format(@"AT+CLCK=""FD"",1,""{0}""", _pin2);
            atResponse = SendATCommand(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, AT_RESPONSE_FAST_TIMEOUT);

            return PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atResponse);
        }

        /// <summary>
        /// habilita la operacion con la tarjeta SIM
        /// </summary>
        /// <returns></returns>
        public override eErrorCodeSIMPhoneBook UnlockFDN(String _pin2)
        {
            cATResponse atResponse = null;
            String atCommandText = String.Format(@"AT+CLCK=""FD"",0,""{0}""", _pin2);
            atResponse = SendATCommand(atCommandText, eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, AT_RESPONSE_FAST_TIMEOUT);

            return PROCESS_SIM_PHONEBOOK_ACTION_RESULT(atResponse);
        }

        /// <summary>
        /// Hanging up the calls
        /// </summary>
        public override Boolean HangUpCalls()
        {
            // ATH ends the current call. The method returns true only for an OK, and false for a
            // null or ERROR response.
            cATResponse atResponse = SendATCommand("ATH", eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, AT_RESPONSE_SLOW_TIMEOUT);
            return atResponse != null && atResponse.Result == eATResponse.OK;
        }

        /// <summary>
        /// send an sms using the module
        /// </summary>
        /// <param name="_pduData"></param>
        /// <returns></returns>
        public virtual bool SendSMS(byte[] _pduData)
        {
            int retries;

            // gsmLock serves as the monitor and also carries the Locked flag. The flag is set
            // inside the lock and cleared in finally, so it is reset on success, on the false
            // return and on exceptions.
            lock (gsmLock)
            {
                try
                {
                    gsmLock.Locked = true;

                    retries = 0;
                    while (true)
                    {
                        //writing sms message, the parameter in the command is the len of the _pduDataToSend minus the first byte of the array
                        //which is the smsc length, that is our case is 0, because the phone will put the default smsc.
                        //pdu = smsc len + ddu len
                        //at command AT+CMGS=17

                        retries++;
                        // retries is incremented before this check, so there are at most 4 full
                        // attempts; the fifth pass returns false without sending anything.
                        if (retries > 4)
                            return false;

                        // Worked example: a 25-byte PDU whose first byte is 0 gives AT+CMGS=24,
                        // and one whose first byte is 7 gives 25-7-1=17. The count excludes the
                        // leading length byte and the service-centre bytes it counts, as the
                        // standard PDU-mode length requires.
                        String atCommandText = String.Format("AT+CMGS={0}", _pduData.Length - _pduData[0] - 1);
                        cATResponse atResponse = sendATCommand(atCommandText, eATResponse.SIGNAL, AT_RESPONSE_SLOW_TIMEOUT, true, eATClientAccessLevel.FULL_CONTROL);
                        if (atResponse == null || atResponse.Result != eATResponse.SIGNAL)
                        {
                            // Character 27 (ESC) cancels the pending message entry in the standard
                            // SMS command set, so the next attempt starts from a clean command
                            // state. Its own response is not checked.
                            sendATCommand(((char)27).ToString(), eATResponse.OK | eATResponse.ERROR, AT_RESPONSE_FAST_TIMEOUT, false, eATClientAccessLevel.FULL_CONTROL);
                            Thread.Sleep(3000); //3 sec
                            continue;
                        }

                        // The PDU is sent as text from cConversion.ConvertByteArray2String,
                        // followed by character 26 (Ctrl-Z), which ends PDU entry and triggers
                        // sending.
                        atCommandText = cConversion.ConvertByteArray2String(_pduData) + ((char)26).ToString();
                        atResponse = sendATCommand(atCommandText, eATResponse.OK | eATResponse.ERROR | eATResponse.CMSERROR, AT_RESPONSE_SMS_SENDING_TIMEOUT, true, eATClientAccessLevel.FULL_CONTROL);
                        if (atResponse == null || atResponse.Result != eATResponse.OK)
                        {
                            // cmsErrorCode is the value the response handler stored from the last
                            // +CMS ERROR line. This branch waits AT_RESPONSE_SLOW_TIMEOUT instead
                            // of 3 seconds before the next attempt.
                            if (atResponse != null && atResponse.Result == eATResponse.CMSERROR && this.cmsErrorCode == eCMSErrorCode.Unknown_error)
                            {
                                //this happens when there is no network coverage
                                Thread.Sleep(AT_RESPONSE_SLOW_TIMEOUT);
                            }
                            else
                            {
                                Thread.Sleep(3000); //3 sec
                            }
                            continue;
                        }

                        break;
                    }

                    return true;
                }
                finally
                {
                    gsmLock.Locked = false;
                }
            }          
        }

        /// <summary>
        /// raises the call error event
        /// </summary>
        /// <param name="e"></param>
        private void onCallError(cCallErrorEventArgs e)
        {
            // Called on callErrorProcessThread, so OnCallError subscribers run on that worker and
            // not on the thread that delivered the response line.
            if (OnCallError != null)
            {
                OnCallError(this, e);
            }
        }

        /// <summary>
        /// proceso que reporta errores de llamada
        /// </summary>
        private static void callErrorProcess(Object _data)
        {
            // Static entry point for callErrorProcessThread. The client instance arrives as the
            // thread argument, and the code is read from its lastCallErrorCode.
            try
            {
                cATClientSiemens client = (cATClientSiemens)_data;
                cCallErrorEventArgs args = new cCallErrorEventArgs(client.lastCallErrorCode);
                client.onCallError(args);
            }
            catch (ThreadAbortException)
            {
                // Cancels the abort raised by Close, so the worker ends normally instead of
                // rethrowing the ThreadAbortException.
                Thread.ResetAbort();
            }
        }

        private void onCallErrorFound(eCallErrorCode _callErrorCode)
        {
            // A new worker is created only when none exists or the last one has Stopped. While one
            // is still running, the new error code is dropped, not queued.
            if (callErrorProcessThread == null || callErrorProcessThread.ThreadState == ThreadState.Stopped)
            {
                callErrorProcessThread = null;
                callErrorProcessThread = new Thread(new ParameterizedThreadStart(callErrorProcess));
            }
            else
            {
                return;
            }

            // The code is stored before Start so the worker reads the value for this error.
            lastCallErrorCode = _callErrorCode;
            callErrorProcessThread.Start(this);
        }

        private void cATClientSiemens_onResponseReceived(object sender, cResponseEventArgs e)
        {
            Match errorMatch;

            // Call failure texts must match the whole line exactly. These cases return without
            // setting e.Processed.
            switch (e.Data)
            {
                case "NO DIALTONE":
                    this.onCallErrorFound(eCallErrorCode.NO_DIAL_TONE);
                    return;

                case "NO CARRIER":
                    this.onCallErrorFound(eCallErrorCode.NO_CARRIER);
                    return;

                case "BUSY":
                    this.onCallErrorFound(eCallErrorCode.BUSY);
                    return;
            }

            // Worked example: "+CME ERROR: 10" stores 10 as cmeErrorCode and ORs CMEERROR into
            // atResponse, which is what PROCESS_SIM_PHONEBOOK_ACTION_RESULT tests. At most three
            // digits are read, so the number cannot overflow Int32.
            errorMatch = Regex_CME_ERROR.Match(e.Data);
            if (errorMatch.Success == true)
            {
                this.cmeErrorCode = (eCMEErrorCode)Convert.ToInt32(errorMatch.Groups[1].Value);
                this.atResponse |= eATResponse.CMEERROR;
                e.Processed = true;
                return;
            }

            // A +CMS ERROR line stores its code for SendSMS and CMSErrorCode, and ORs CMSERROR
            // into atResponse.
            errorMatch = Regex_CMS_ERROR.Match(e.Data);
            if (errorMatch.Success == true)
            {
                this.cmsErrorCode = (eCMSErrorCode)Convert.ToInt32(errorMatch.Groups[1].Value);
                this.atResponse |= eATResponse.CMSERROR;
                e.Processed = true;
                return;
            }

            // Regex_SCKS requires the line to end after a single 0 or 1. A two-field query reply
            // such as "^SCKS: 0,1" does not match and is not reported, while "^SCKS: 1" is
            // reported as SIM_OK and "^SCKS: 0" as SIM_NO_SIM.
            errorMatch = Regex_SCKS.Match(e.Data);
            if (errorMatch.Success == true)
            {
                this.onSIMCardStateChanged(Convert.ToInt32(errorMatch.Groups[1].Value) == 1 ? (Int32)eSIMState.SIM_OK : (Int32)eSIMState.SIM_NO_SIM);
                e.Processed = true;
                return;
            }
        }
    }
}
