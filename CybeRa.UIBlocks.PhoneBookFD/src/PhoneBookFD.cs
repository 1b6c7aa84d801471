using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.Data;
using System.Windows.Forms;
using CybeRa.UIBlocks;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication.ATCOMMANDS;
using CybeRa.UIBlocks.AddressBookSync;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;

namespace CybeRa.UIBlocks.PhoneBookFD
{
    /// <summary>
    /// Holds the interfaces the forms and managers use.
    /// </summary>
    public struct IFs
    {
        public iDeviceManagerInterface _deviceManager;
        public iAddressBookInterface _dbAddressBook;

        public iConfigurationAPP _configManager;
        public iCallManager _callManager;
        public iDevice _device;
        public iSIMFormInterface _simForm;
        public iFDNFormInterface _fdnForm;
        public iAddressBookFormInterface _abForm;
        public iAddressBookSyncFormInterface _absForm;
        public iTextManager _textManager;
    } // public struct IFs

    public enum eResult { TRUE, FALSE, CANCEL };

    public enum eFormSimStatus { OFFLINE, ONLINE, ONLINE_NOACT };

    /// <summary>
    /// One fixed-dialling entry. luid is the position of the entry on the card.
    /// </summary>
    public struct sPhoneBookFD
    {
        public string luid;
        public string formattedName;
        public string phoneNumber;
    }

    public delegate bool dOneStringParamBool(string aText);

    public delegate void EventHandlerInfoError(object sender, EventArgsInfoError e);

    /// <summary>
    /// Poskytuje metodu pro vyvolani informace pro FormSimService.cs.
    /// </summary>
    public class cPhoneBookFD
    {
        /// <summary>
        /// Dataset pro informace z telefonniho seznamu v SIM.
        /// </summary>
        private DS dSet;

        /// <summary>
        /// Uchovava informaci, zda data jsou v poradku nactena.
        /// </summary>
        private bool dataCorrect;

        /// <summary>
        /// Uchovava informaci, zda uz jsou data nactena.
        /// </summary>
        private bool dataLoaded;

        /// <summary>
        /// Framework pro telefonni seznam v SIM.
        /// </summary>
        private iSIMPhoneBook simPhoneBook;

        /// <summary>
        /// Framework pro hlidani a nastaveni PIN2 v SIM.
        /// </summary>
        public iSIMPINManagement simPinManagement;

        /// <summary>
        /// Framework pro obecnou informaci o SIM 
        /// </summary>
        private iSIMManagement simManagement;

        private iTextManager textManager;

        /// <summary>
        /// Manazer pro konfiguraci aplikace.
        /// </summary>
        private iConfigurationAPP configuration;

        /// <summary>
        /// Vlakno, ve kterem bezi metoda pro nacitani tel. seznamu z SIM.
        /// </summary>
        private Thread threadAct;

        /// <summary>
        /// Posledni chybovy kod z telefonniho seznamu v SIM.
        /// </summary>
        private eErrorCodeSIMPhoneBook simErrorCode;

        /// <summary>
        /// Struktura s info o telefonnim seznamu mistnim na SIM.
        /// </summary>
        private sATClientPhoneBookMemoryStorageInfo sPhoneBookInfo;

        /// <summary>
        /// Informace o modemu, jestli je zapnuty (ONLINE).
        /// </summary>
        private bool deviceOn;

        /// <summary>
        /// Vratova hodnota metody AnalyseError.
        /// </summary>
        private eResult result;

        /// <summary>
        /// Pocitadlo pro opakovani.
        /// </summary>
        private int repeat;

        /// <summary>
        /// Udalost pro EventaDelegata.
        /// </summary>
        public event EventHandler EventDataCorrect;

        /// <summary>
        /// Udalost pro EventaDelegata.
        /// </summary>
        public event EventHandlerInfoError EventInfoError;

        /// <summary>
        /// Signalizace pro Timer.
        /// </summary>
        private ManualResetEvent evenTimer = new ManualResetEvent(false);

        /// <summary>
        /// Vizitka.
        /// </summary>
        private cVCard vCard;

        /// <summary>
        /// Heslo pro FDN zamek.
        /// </summary>
        private string passwd;

        /// <summary>
        /// CallBack metoda.
        /// </summary>
        private TimerCallback timerCallback;

        /// <summary>
        /// Casovac.
        /// </summary>
        private System.Threading.Timer timer;



        /// <summary>
        /// Konstruktor nastavi frameworky pro praci s tel. seznamem v SIM.
        /// </summary>
        /// <param name="_simPhoneBook">Framework pro telefonni seznam v SIM.</param>
        /// <param name="_simPinManagement">Framework pro PIN v SIM.</param>
        /// <param name="_simManagement">Framework pro obecnou informaci o SIM.</param>
        /// <param name="_textManager">Manazer textu.</param>
        /// <param name="_configuration">Manazer pro konfiguraci aplikace.</param>
        public cPhoneBookFD(
            iSIMPhoneBook _simPhoneBook
            , iSIMPINManagement _simPinManagement
            , iSIMManagement _simManagement
            , iTextManager _textManager
            , iConfigurationAPP _configuration)
        {
            this.dSet = new DS();

            this.simPhoneBook = _simPhoneBook;
            this.simPinManagement = _simPinManagement;
            this.simManagement = _simManagement;
            this.textManager = _textManager;
            this.configuration = _configuration;
        }

        /// <summary>
        /// Postarame se o vlakno thread ve kterem bezi nacitajici metoda.
        /// </summary>
        public Thread ThreadAct
        {
            get { return threadAct; }
        }

        /// <summary>
        /// Najde index kde je prázné místo a vráti jeho hodnotu.
        /// </summary>
        public int NextPosition
        {
            // The lowest luid from 1 to the row count that has no row, or the row count plus 1 if
            // none is missing. With rows 1, 2, 4 and a count of 3, the answer is 3. With rows 1,
            // 2, 3, it is 4. An empty table gives 1.
            get
            {
                int nextPosition;

                int numRow = this.dSet.phoneBookFD.Count;
                if (numRow == 0)
                {
                    nextPosition = 1;
                }
                else
                {
                    int indexRow = 0;
                    for (int i = 1; i <= numRow; i++)
                    {
                        DataView tdView = new DataView(this.dSet.phoneBookFD);
                        // The filter compares as a number, so the luid column has to hold values
                        // that can be compared with an integer.
                        tdView.RowFilter = "luid =" + i.ToString();

                        if (tdView.Count == 0)
                        {
                            indexRow = i;
                            break;
                        }
                        else
                        {
                            indexRow = i + 1;
                        }
                    }
                    nextPosition = indexRow;
                }

                return nextPosition;
            } // this.NextPosition
        }

        /// <summary>
        /// Zaskakuje, zda je data nactena.
        /// </summary>
        public bool DataLoaded
        {
            get { return this.dataLoaded; }
            set { this.dataLoaded = value; }
        }

        /// <summary>
        /// Vraci informaci, ze se spravne nacetla DataSet, pokud ne user muze
        /// opakovat nacitani.
        /// </summary>
        public bool DataCorrect
        {
            get { return this.dataCorrect; }
            set { this.dataCorrect = value; }
        }

        /// <summary>
        /// Vraci informaci, ze je modem zapnuty.
        /// </summary>
        public bool DeviceOn
        {
            get { return this.deviceOn; }
        }

        /// <summary>
        /// Vraci pohled na telefonni seznam serazeny podle luid.
        /// </summary>
        public DataView PhoneBookFD
        {
            get
            {
                // A new view on each call, so changing its sort or filter does not affect other
                // callers.
                DataView view = new DataView(this.dSet.phoneBookFD);
                view.Sort = "luid";
                return view;
            }
        }

        /// <summary>
        /// Vraci info o telefonnim seznamu na SIM.
        /// </summary>
        public sATClientPhoneBookMemoryStorageInfo PhoneBookFDInfo
        {
            get { return this.sPhoneBookInfo; }
        }

        #region TEST METODY
        /// <summary>
        /// Swaps the SIM frameworks without creating a new instance. The configuration manager is
        /// left unchanged.
        /// </summary>
        public void SetAgain(iSIMPhoneBook _simPhoneBook
            , iSIMPINManagement _simPinManagement
            , iSIMManagement _simManagement
            , iTextManager _textManager)
        {
            this.simPhoneBook = _simPhoneBook;
            this.simPinManagement = _simPinManagement;
            this.simManagement = _simManagement;
            this.textManager = _textManager;
         }
        #endregion

        #region DEFINICE NOVYCH POTOMKU
        public class AttemptsCountStruct
        {

            private int _PIN1Attempts;
            /// <summary>
            /// Pocet zbyvajicich pokusu o zadani spravneho pinu. (pro nastaveni/zruseni) zamku
            /// </summary>
            public int PIN1Attempts
            {
                get { return _PIN1Attempts; }
                set { _PIN1Attempts = value; }
            }

            private int _PUK1Attempts;
            /// <summary>
            /// Pocet zbyvajicich pokusu o zadani spravneho pukna. 
            /// </summary>
            public int PUK1Attempts
            {
                get { return _PUK1Attempts; }
                set { _PUK1Attempts = value; }
            }

            private int _PIN2Attempts;
            /// <summary>
            /// Pocet zbyvajicich pokusu o zadani spravneho pin2, コ.j. zrブseni nastavenチ (pro nastavenチ) FDN zほmku. 
            /// </summary>
            public int PIN2Attempts
            {
                get { return _PIN2Attempts; }
                set { _PIN2Attempts = value; }
            }

            private int _PUK2Attempts;
            /// <summary>
            /// Pocet zbyvajicich pokusu o zadani puku2. (pro nastaveni/zruseni) zamku
            /// </summary>
            public int PUK2Attempts
            {
                get { return _PUK2Attempts; }
                set { _PUK2Attempts = value; }
            }

            /// <summary>
            /// -1 marks a count that has not been read.
            /// </summary>
            public AttemptsCountStruct()
            {
                _PIN1Attempts = -1;
                _PUK1Attempts = -1;
                _PIN2Attempts = -1;
                _PUK2Attempts = -1;
            }
        }
        #endregion

        public void SetSimType()
        {
            // Selects the fixed-dialling storage on the card. On failure a message is raised and no
            // exception is thrown.
            if (!simPhoneBook.SetSIMPhoneBookStorageType(eATClientPhoneBookMemoryStorageType.FD))
            {
                if (EventInfoError != null)
                    EventInfoError(this, new EventArgsInfoError("JT_SPB_Error02", ""));
                return;
            }
        }

        public void SetDeviceStatus(string _stav)
        {
            // Only the name of the ONLINE line state turns the device on. Any other text, including null,
            // turns it off.
            if (_stav == eLineState.ONLINE.ToString())
                deviceOn = true;
            else
                deviceOn = false;
        }

        /// <summary>
        /// Returns only the PIN2 count. Whether the query succeeded, and the PUK2 count, are
        /// discarded.
        /// </summary>
        public int AttemptsCount()
        {
            int PIN2Attempts, PUK2Attempts;
            simPinManagement.Pin2Puk2AttemptsRemaining(out PIN2Attempts, out PUK2Attempts);
            return PIN2Attempts;
        }

        /// <summary>
        /// The PIN1 and PUK1 counts from PinPukAttemptsRemaining are stored in the PIN2 and PUK2
        /// fields. The PIN1 fields stay at -1.
        /// </summary>
        public bool AttemptsP1Count(out AttemptsCountStruct anAC)
        {

            anAC = new AttemptsCountStruct();
            int PIN2Attempts, PUK2Attempts;
            bool result = simPinManagement.PinPukAttemptsRemaining(out PIN2Attempts, out PUK2Attempts);
            anAC.PIN2Attempts = PIN2Attempts;
            anAC.PUK2Attempts = PUK2Attempts;
            return result;
        }

        public bool AttemptsP2Count(out AttemptsCountStruct anAC)
        {

            anAC = new AttemptsCountStruct();
            int PIN2Attempts, PUK2Attempts;
            bool result = simPinManagement.Pin2Puk2AttemptsRemaining(out PIN2Attempts, out PUK2Attempts);
            anAC.PIN2Attempts = PIN2Attempts;
            anAC.PUK2Attempts = PUK2Attempts;
            return result;
        }

        /// <summary>
        /// Metoda vyvola metodu pro nacteni tel. seznamu v SIM 
        /// na nove vlakno, aby neblokovalo cinnost teto aplikace.
        /// </summary>
        public void StartFillData()
        {
            // Each call starts a new thread and replaces threadAct. Nothing here stops an earlier
            // load that is still running.
            ThreadStart readAct = new ThreadStart(this.FillDSFromDev);
            this.threadAct = new Thread(readAct);
            this.threadAct.Start();
        }

        /// <summary>
        /// Pridej novy zaznam nebo edituj a uloz do SIM.
        /// </summary>
        /// <param name="_position">Pozice</param>
        /// <param name="_phoneNumber">Telefonni cislo.</param>
        /// <param name="_name">Jmeno.</param>
        public bool AddEditSim(string _position, string _phoneNumber, string _name)
        {
            //Hodnoty pro vizitku.
            this.vCard = new cVCard();
            cPhoneNumber phoneNumber = new cPhoneNumber(_phoneNumber, ePhoneNumberType.CELL);
            vCard.PhoneNumbers.Add(phoneNumber);
            vCard.FormattedName = _name;

            // Ulozeni do SIM.
            this.SetResult();
            // Each pass calls the card once; AnalyseError decides whether to try again by changing
            // repeat, so the loop ends only when a case sets repeat to 0 or NOTREADY counts it
            // down from 20.
            while (this.repeat > 0)
            {
                // _position has to be an integer string. Convert.ToInt32 throws on anything else
                // before the card is called.
                this.simErrorCode = this.simPhoneBook.ChangeSIMPhoneBookItem(vCard, Convert.ToInt32(_position));
                this.result = this.AnalyseError(this.simErrorCode);
            }

            // Preda chybovou hlasku.
            if (!this.AnalyseResult(this.result, "JT_SPB_Error04", this.simErrorCode))
            {
                return false;
            }

            // Ihned prida a zobrazi jen co se ulozilo do SIM pokud tam je a jestli se rovna PhoneBookLUID.
            DataView rowView = new DataView(dSet.phoneBookFD);
            rowView.RowFilter = "luid = " + Convert.ToInt32(_position);
            if (rowView.Count == 0)
            {
                DataRow Irow = dSet.phoneBookFD.NewRow();
                Irow["luid"] = _position;
                Irow["formattedName"] = vCard.FormattedName;
                Irow["phoneNumber"] = vCard.PhoneNumbers[0].PhoneNumber;
                dSet.phoneBookFD.Rows.Add(Irow);
            }
            else
            {
                foreach (DataRow rowX in dSet.phoneBookFD)
                {
                    // The match is made on the text form, so "05" finds no row here, although the
                    // numeric filter above found one.
                    if (rowX["luid"].ToString() == _position)
                    {
                        rowX["formattedName"] = vCard.FormattedName;
                        rowX["phoneNumber"] = vCard.PhoneNumbers[0].PhoneNumber;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Smaze zaznam v SIM.
        /// </summary>
        /// <param name="_position">Zadam pozici, kterou chci smazat.</param>
        public bool DeleteSim(int _position)
        {
            this.SetResult();
            while (this.repeat > 0)
            {
                this.simErrorCode = this.simPhoneBook.DeleteSIMPhoneBookItem(Convert.ToInt32(_position));
                this.result = this.AnalyseError(this.simErrorCode);
            }
            return this.AnalyseResult(this.result, "JT_SPB_Error05", this.simErrorCode);
        }

        /// <summary>
        /// _lock is valid only when true is returned. On failure it stays false.
        /// </summary>
        public bool LockState(out bool _lock)
        {
            bool Lock = false;

            this.SetResult();
            while (this.repeat > 0)
            {
                this.simErrorCode = this.simPhoneBook.FDNLockState(out Lock);
                result = AnalyseError(simErrorCode);
            }

            _lock = Lock;

            return this.AnalyseResult(this.result, "JT_SPB_Error08", this.simErrorCode);
        }

        public bool LockFDN(string _pin2, dOneStringParamBool adChangePIN2Delegate)
        {
            bool saveOK = false;

            this.SetResult();
            while (this.repeat > 0)
            {
                this.simErrorCode = this.simPhoneBook.LockFDN(_pin2);
                result = AnalyseError(simErrorCode);
            }

            // After PUK2_REQUIRED, the delegate's result is ignored and false is returned, even if
            // the delegate reset PIN2.
            if (simErrorCode == eErrorCodeSIMPhoneBook.PUK2_REQUIRED)
            {
                adChangePIN2Delegate(_pin2);
            }
            else
            {
                saveOK = this.AnalyseResult(this.result, "JT_SPB_Error08", this.simErrorCode);
            }

            return saveOK;
        }

        public bool UnlockFDN(string _pin2, dOneStringParamBool adChangePIN2Delegate)
        {
            bool saveOK = false;

            this.SetResult();
            while (this.repeat > 0)
            {
                this.simErrorCode = this.simPhoneBook.UnlockFDN(_pin2);
                result = AnalyseError(simErrorCode);
            }

            if (simErrorCode == eErrorCodeSIMPhoneBook.PUK2_REQUIRED)
            {
                adChangePIN2Delegate(_pin2);
            }
            else
            {
                saveOK = this.AnalyseResult(this.result, "JT_SPB_Error08", this.simErrorCode);
            }

            return saveOK;
        }

        /// <summary>
        /// Meatoda nastavi PIN2.
        /// </summary>
        private bool ChangePIN2(string _puk2)
        {
            bool repeatOK = false;

            // The PIN2 dialog is shown twice, and the new PIN2 is sent with the PUK only when both
            // entries match. A mismatch raises the same message as a wrong password.
            FPIN2 fPIN2 = new FPIN2(this, textManager, true);

            FormSkin fSkin = new FormSkin(configuration);
            fPIN2.Skin = fSkin;

            // Zadam stejny Pin2.
            if (fPIN2.ShowDialog()
                == DialogResult.OK)
            {
                string Pin2 = fPIN2.Pin2;
                fPIN2.ClearPin2();
                fPIN2.RepeatPIN2 = true;

                if (fPIN2.ShowDialog() == DialogResult.OK)
                {
                    string RepPin2 = fPIN2.Pin2;
                    if (Pin2 == RepPin2)
                    {
                        Trace.WriteLine("Oba PINZ jsou stejne. Muzu s tim neco udelat.");
                        repeatOK = this.simPinManagement.AuthenticationPUK2(_puk2, RepPin2);
                    }
                    else
                    {
                        if (EventInfoError != null)
                            EventInfoError(this, new EventArgsInfoError("JT_SPB_Error15", ""));
                    }
                }
            }
            return repeatOK;
        }

        /// <summary>
        /// Vola metody z obecne tridy pro zobrazeni informace na displej.
        /// </summary>
        /// <param name="errMsgID">Text pro zobrazeni.</param>
        public void DisplayInfoError(string errMsgID)
        {
            if (EventInfoError != null)
                EventInfoError(this, new EventArgsInfoError(errMsgID, ""));
        }

        /// <summary>
        /// Vymazat obsah kontaktnich informaci o SIM karte.
        /// </summary>
        public void ClearTable()
        {
            // Empties the local copy only. Nothing on the card is changed.
            dSet.phoneBookFD.Clear();
            this.DataLoaded = false;
            return;
        }

        /// <summary>
        /// Zjisteni stavu o pripojeni modemu SIM, popr. redukovani textu k ToolStripLA ve FormSimService.
        /// - OFFLINE - odpoji se z modemu SIM.
        /// - ONLINE - odpoji se z modemu SIM.
        /// - ONLINE_NOACT - pokud je puvodni form FormSimService jen schovany ale aplikace bezi.
        /// </summary>
        /// <param name="_activeForm">Informace o tom, zda ma form promennou ve WindowState.Normal.</param>
        public eFormSimStatus FormSimStatus(bool _activeForm)
        {
            if (!this.DeviceOn)
                return eFormSimStatus.OFFLINE;

            else
            {
                if (_activeForm)
                    return eFormSimStatus.ONLINE;
                else
                    return eFormSimStatus.ONLINE_NOACT;
            }
        }


        #region METODY TRIDY
        /// <summary>
        /// Metoda se provede v extra vlaknu, aby nekazila jine ovladani apliakce.
        /// Naplni DataSet daty z SIML. EventHandler tx_Event.
        /// Preda chybove hlasky.
        /// </summary>

        private void FillDSFromDev()
        {
            // This runs on threadAct. EventDataCorrect is raised on this thread in finally, so
            // handlers that touch controls have to marshal to the UI thread.
            try
            {
                // Nastaveni objektu na zaklade parametru.
                this.SetResult();
                while (this.repeat > 0)
                {
                    this.simErrorCode = this.simPhoneBook.GetSIMPhoneBookInfo(out this.sPhoneBookInfo);
                    this.result = this.AnalyseError(this.simErrorCode);
                }

                // Preda chybovou hlasku.
                if (!this.AnalyseResult(this.result, "JT_SPB_Error03", this.simErrorCode))
                {
                    return;
                }



                // Naplni datovou strukturu.
                cVCardArray array = null;
                this.SetResult();
                while (this.repeat > 0)
                {
                    this.simErrorCode = this.simPhoneBook.GetSIMPhoneBook(out array);
                    this.result = this.AnalyseError(this.simErrorCode);
                }

                // Preda chybovou hlasku.
                if (!this.AnalyseResult(this.result, "JT_SPB_Error01", this.simErrorCode))
                {
                    return;
                }





                // Naplni DataSet daty.
                this.dSet.phoneBookFD.Clear();
                if (array != null && array.Count != 0)
                {
                    foreach (cVCard vCard in array)
                    {
                        DataRow Irow = this.dSet.phoneBookFD.NewRow();
                        Irow["luid"] = vCard.LUID;
                        Irow["formattedName"] = vCard.FormattedName;
                        // Takes the first number only; an entry with none gets an empty number.
                        Irow["phoneNumber"] = vCard.PhoneNumbers.Count > 0 ? vCard.PhoneNumbers[0].PhoneNumber : String.Empty;
                        this.dSet.phoneBookFD.Rows.Add(Irow);
                    }
                }


                this.dataCorrect = true;
                this.dataLoaded = true;
            }
            catch (ComLibraryException ex)
            {
                // The flags are set to false before the event in finally, so handlers see the
                // failed state. The exception is traced and not thrown again on the worker thread.
                this.dataCorrect = false;
                this.dataLoaded = false;
                Trace.WriteLine(ex.ToString());
            }
            finally
            {
                if (this.EventDataCorrect != null)
                    this.EventDataCorrect(this, new EventArgs());
            }
        }

        /// <summary>
        /// Nastaveni vychozi hodnoty v metode.
        /// </summary>
        private void SetResult()
        {
            // Called before each loop. repeat and result are fields shared by every operation, so
            // two operations running at once, such as loading and an edit, would overwrite each
            // other's count.
            this.repeat = 20;
            this.result = eResult.FALSE;
        }

        /// <summary>
        /// Metoda analyzuje vysledek z predchozi metody.
        /// Pouze jeden parametr se muze dostat z predchoziho upraveni urovne informace parametru.
        /// </summary>
        /// <param name="_result">Vysledek predchozi metody.</param>
        /// <param name="_textMessage">Textova zprava pro ukazani.</param>
        /// <param name="_simErrorCode">Chybovy kod.</param>
        private bool AnalyseResult(eResult _result, string _textMessage, eErrorCodeSIMPhoneBook _simErrorCode)
        {
            // TRUE is the only success. FALSE raises one error event, chosen by the code, and only
            // when there is a subscriber. CANCEL is a silent false.
            switch (_result)
            {
                case eResult.TRUE:
                    return true;

                case eResult.FALSE:
                    if (EventInfoError != null)
                    {
                        switch (_simErrorCode)
                        {
                            case eErrorCodeSIMPhoneBook.INVALID_CHARACTERS_IN_TEXT_STRING:
                                EventInfoError(this, new EventArgsInfoError("JT_SPB_Error09", ""));
                                break;
                            case eErrorCodeSIMPhoneBook.FIXDIALMEM_FULL:
                                EventInfoError(this, new EventArgsInfoError("JT_SPB_Error13",""));
                                break;
                            case eErrorCodeSIMPhoneBook.INCORRECT_PASSWORD:
                                EventInfoError(this, new EventArgsInfoError("JT_SPB_Error15",""));
                                break;
                            case eErrorCodeSIMPhoneBook.SIM_BUSY:
                                EventInfoError(this, new EventArgsInfoError("JT_SPB_Error11",""));
                                break;
                            default:
                                // Codes without a message of their own use the caller's message
                                // ID, with the code name as the extra text.
                                EventInfoError(this, new EventArgsInfoError(_textMessage, _simErrorCode.ToString()));
                                break;
                        }
                    }
                    return false;

                case eResult.CANCEL:
                    return false;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Metoda analyzuje _parametr ajestli se jedna o chybu nebo o okamzitou akci OK, pred odeslanim
        /// vystupuni informace ze se metoda provedla v poradku.
        /// </summary>
        /// <param name="_simErrorCode">Error Kod.</param>
        private eResult AnalyseError(eErrorCodeSIMPhoneBook _simErrorCode)
        {
            // Every case except OK and CANCEL returns FALSE. While repeat stays above 0, the
            // caller's loop sends the request again.
            eResult result = eResult.FALSE;

            switch (_simErrorCode)
            {
                // The card is not ready yet: block this thread for 500 ms on evenTimer, then use
                // up one of the 20 tries, so at most about 10 seconds of waiting before the loop
                // gives up with FALSE.
                case eErrorCodeSIMPhoneBook.SIM_BUSY:
                    this.timerCallback = new TimerCallback (this.EventTimerSet);
                    this.timer = new System.Threading.Timer(this.timerCallback, null, 500, 0);
                    // Reset comes after the timer is created, but the timer fires only after 500
                    // ms, so the Set from EventTimerSet normally lands after this Reset and
                    // WaitOne returns.
                    this.evenTimer.Reset();
                    this.evenTimer.WaitOne();
                    --this.repeat;
                    break;

                case eErrorCodeSIMPhoneBook.SUCCESS:
                    this.repeat = 0;
                    result = eResult.TRUE;
                    break;

                // The name is too long for the card: drop its last character and let the loop send
                // it again. Each try takes one character off, so "Anna" goes to "Ann" and then
                // "An". An empty name stops the loop with FALSE. This case uses the vCard made by
                // AddEditSim.
                case eErrorCodeSIMPhoneBook.TEXT_STRING_TOO_LONG:
                    if (this.vCard.FormattedName.Length == 0)
                    {
                        this.repeat = 0;
                    }
                    else
                    {
                        this.vCard.FormattedName = this.vCard.FormattedName.Remove(this.vCard.FormattedName.Length - 1);
                    }
                    break;

                // The card wants PIN2. The dialog runs on the calling thread. After OK, the loop
                // tries the operation again whatever AuthenticationPIN2 returned. Cancel ends the
                // loop with CANCEL, which AnalyseResult turns into false without any message.
                case eErrorCodeSIMPhoneBook.PIN2_REQUIRED:
                    Trace.WriteLine("AnalyseError : PIN2_REQUIRED");
                    FPIN2 fPIN2 = new FPIN2(this, this.textManager);
                    FormSkin fSkin = new FormSkin(this.configuration);
                    fPIN2.Skin = fSkin;
                    if (fPIN2.ShowDialog() 
                        == DialogResult.OK)
                    {
                        simPinManagement.AuthenticationPIN2(fPIN2.Pin2);
                    }
                    else
                    {
                        this.repeat = 0;
                        result = eResult.CANCEL;
                    }
                    break;

                // The first time the list reports full, spaces are taken out of the number and
                // exactly one more try is allowed by setting repeat to 1. For example, "+420 123
                // 456" becomes "+420123456". If that try also reports full, repeat goes to 0 and
                // the result stays FALSE.
                case eErrorCodeSIMPhoneBook.FIXDIALMEM_FULL:
                    if (this.repeat > 1)
                    {
                        string number = this.vCard.PhoneNumbers[0].PhoneNumber;
                        number = number.Trim();
                        number = number.Replace(" ", String.Empty);
                        this.vCard.PhoneNumbers[0].PhoneNumber = number;
                        this.repeat = 1;
                    }
                    else
                    {
                        this.repeat = 0;
                    }

                    break;

                // PUK2_REQUIRED ends the loop with FALSE. LockFDN and UnlockFDN look for this code
                // after the loop and hand the case to the PIN2 delegate instead of showing an
                // error.
                case eErrorCodeSIMPhoneBook.PUK2_REQUIRED:
                    Trace.WriteLine("AnalyseError : PUK2_REQUIRED");
                    this.repeat = 0;
                    result = eResult.FALSE;
                    break;

                case eErrorCodeSIMPhoneBook.INCORRECT_PASSWORD:
                    Trace.WriteLine("AnalyseError : INCORRECT_PASSWORD");

                    this.repeat = 0;
                    result = eResult.FALSE;
                    break;

                default:
                    this.repeat = 0;
                    result = eResult.FALSE;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Runs on a thread-pool thread 500 ms after AnalyseError starts the timer, and wakes the
        /// thread waiting in WaitOne.
        /// </summary>
        private void EventTimerSet(Object nic)
        {
            this.evenTimer.Set();
            this.timer = null;
        }

        #endregion
    }// public class cPhoneBookFD
}
