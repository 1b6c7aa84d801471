/*
 * Defines the contract of an AT command client, along with the delegates and enums its members
 * use. Each command is sent at an eATClientAccessLevel, which is weighed against the client's
 * eATClientState. Replies are classified by eATResponse bit flags, and the send overloads also
 * take their masks in that type. The phone book methods report eErrorCodeSIMPhoneBook results,
 * while numeric CMS and CME error codes each have their own enum with explicit values. The SIM
 * condition is exposed as combinable eSIMState flags.
 */
using System;
using System.Collections;


using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;

namespace SOLRITOR.Communication.ATCOMMANDS
{
    /// <summary>
    /// Handler signature for the OnResponseReceived event of iATClientInterface.
    /// </summary>
    public delegate void dResponseReceivedEventHandler(object sender, cResponseEventArgs e);
    /// <summary>
    /// Handler signature for the OnRequestedResponseReceived event of iATClientInterface.
    /// </summary>
    public delegate void dRequestedResponseReceivedEventHandler(object sender, cRequestedResponseEventArgs e);

    /// <summary>
    /// Each member carries an explicit numeric code, and the declaration order is not the numeric
    /// order. A cast gives the number directly: (int)INTERNATIONAL_FORMAT is 145 and
    /// (int)UNKNOWN_FORMAT is 129.
    /// </summary>
    public enum eATClientPhoneBookMemoryPhoneNumberType
    {
        INTERNATIONAL_FORMAT = 145, NATIONAL_FORMAT = 161, ASCII_FORMAT = 209,
        USSD_FORMAT = 255, UNKNOWN_FORMAT = 129
    }

    /// <summary>
    /// The values are implicit and follow declaration order, so FD is 0 and RC is 6. ToString()
    /// yields the two-letter storage name itself, for example "SM".
    /// </summary>
    public enum eATClientPhoneBookMemoryStorageType { FD, SM, ON, ME, LD, MC, RC }

    /// <summary>
    /// The values are implicit, 0 to 2, in the order written.
    /// </summary>
    public enum eATClientFAXMode { DATA, FAX_CLASS_1, FAX_CLASS_2 };

    public enum eATClientResultCodeFormat { Short, Long }

    /// <summary>
    /// Read and written through iATClientInterface.Enabled. The values are implicit, 0 to 3, so
    /// inserting a member in the middle shifts every later value.
    /// </summary>
    public enum eATClientState
    {
        ENABLED_FULL_CONTROL,		// All AT activity on the communication port enabled.
        ENABLED_RESTRICTED,		// Only seletcted AT activity on the communication port enabled.
        DISABLED,						// No AT activity on the communication port enabled.
        OFF							// Switched off: only FREE commands (the update tool's AT^JBOOT) are sent.
    }

    /// <summary>
    /// This is what the _accessLevel parameter of the SendATCommand and SendATCommandRepeated
    /// overloads takes. Whether a level gets through depends on the current Enabled state.
    /// </summary>
    public enum eATClientAccessLevel { FULL_CONTROL, RESTRICTED,
        FREE }	// needs no control: sent in any state but DISABLED (the update tool's AT^JBOOT, the "+++"/AT probe)

    /// <summary>
    /// Each member is a single bit, so members can be OR-ed into the _responseMask and _repeateMask
    /// arguments; for example, OK | ERROR is 3. NOT_DEFINED is 0 and selects nothing as a mask, and
    /// HasFlag(NOT_DEFINED) is true for every value, so test bits with &amp; instead.
    /// </summary>
    [Flags]
    public enum eATResponse
    {
        OK = 1, ERROR = 2, SIGNAL = 4, CMSERROR = 8, CMEERROR = 16,
        CUSTOMRESPONSE = 32,
        NOT_DEFINED = 0
    }


	/// <summary>
	/// The result type of the SIM phone book methods. SUCCESS sits first and is therefore 0, so an
	/// unset or default value of this type reads as success.
	/// </summary>
	public enum eErrorCodeSIMPhoneBook 
	{ 
		SUCCESS, 
		ERROR,
		PIN2_REQUIRED,
		PUK2_REQUIRED,
		INCORRECT_PASSWORD,
		SIM_BUSY,
		TEXT_STRING_TOO_LONG,
		INVALID_CHARACTERS_IN_TEXT_STRING,
		DIAL_STRING_TOO_LONG,
		INVALID_CHARACTERS_IN_DIAL_STRING,
		// names the drivers and the phone book blocks use
		FIXDIALMEM_FULL,
		READ_NOT_ALLOWED, WRITE_NOT_ALLOWED, ACCESS_CONDITION_NOT_FULLFILLED, SIM_PIN_REQUIRED
	}


	/// <summary>
	/// The explicit values are the numeric CMS error codes, which pair with the CMSERROR bit of
	/// eATResponse. A parsed number can be cast straight to this type, for example 310 becomes
	/// SIM_not_inserted. A number with no member still casts, just to an unnamed value, and
	/// UNDEFINED (-1) lies outside every listed code.
	/// </summary>
	public enum eCMSErrorCode
	{
		Unassigned_number = 1,
		Operator_determined_barring = 8,
		Call_barred = 10,
		Short_message_transfer_rejected = 21,
		Destination_out_of_service = 27,
		Unidentified_subscriber = 28,
		Facility_rejected = 29,
		Unknown_subscriber = 30,
		Network_out_of_order = 38,
		Temporary_failure = 41,
		Congestion = 42,
		Resources_unavailable = 43,
		_unspecified = 47,
		Requested_facility_not_subscribed = 50,
		Requested_facility_not_implemented = 69,
		Invalid_short_message_transfer_reference_value = 81,
		Invalid_message_unspecified = 95,
		Invalid_mandatory_information = 96,
		Message_type_non_existent_or_not_implemented = 97,
		Message_not_compatible_with_short_message_protocol_state = 98,
		Information_element_non_existent_or_not_implemented = 99,
		Protocol_error_unspecified = 111,
		Interworking_unspecified = 127,
		Telematic_interworking_not_supported = 128,
		Short_message_Type_0_not_supported = 129,
		Cannot_replace_short_message = 130,
		Unspecified_TP_PID_error = 142,
		Data_coding_scheme_alphabet_not_supported = 144,
		Message_class_not_supported = 145,
		Unspecified_TP_DCS_error = 159,
		Command_cannot_be_actioned = 160,
		Command_unsupported = 161,
		Unspecified_TP_Command_error = 175,
		TPDU_not_supported = 176,
		SC_busy = 192,
		No_SC_subscription = 193,
		SC_system_failure = 194,
		Invalid_SME_address = 195,
		Destination_SME_barred = 196,
		SM_Rejected_Duplicate_SM = 197,
		TP_VPF_not_supported = 198,
		TP_VP_not_supported = 199,
		D0_SIM_SMS_storage_full = 208,
		No_SMS_storage_capability_in_SIM = 209,
		Error_in_MS = 210,
		Memory_Capacity_Exceeded = 211,
		SIM_Application_Toolkit_Busy = 212,
		SIM_data_download_error = 213,
		Unspecified_error_cause = 255,
		ME_failure = 300,
		SMS_service_of_ME_reserved = 301,
		Operation_not_allowed = 302,
		Operation_not_supported = 303,
		Invalid_PDU_mode_parameter = 304,
		Invalid_text_mode_parameter = 305,
		SIM_not_inserted = 310,
		SIM_PIN_required = 311,
		PH_SIM_PIN_required = 312,
		SIM_failure = 313,
		SIM_busy = 314,
		SIM_wrong = 315,
		SIM_PUK_required = 316,
		SIM_PIN2_required = 317,
		SIM_PUK2_required = 318,
		Memory_failure = 320,
		Invalid_memory_index = 321,
		Memory_full = 322,
		SMSC_address_unknown = 330,
		no_network_service = 331,
		Network_timeout = 332,
		NO_CNMA_ACK_EXPECTED = 340,
		Unknown_error = 500,
		User_abort = 512,
		unable_to_store = 513,
		invalid_status = 514,
		invalid_character_in_address_string = 515,
		invalid_length = 516,
		invalid_character_in_pdu = 517,
		invalid_parameter = 518,
		invalid_length_or_character = 519,
		invalid_character_in_text = 520,
		timer_expired = 521,
		Operation_temporary_not_allowed = 522,
		// name the drivers use
		UNDEFINED = -1
	}

	/// <summary>
	/// The members are not in numeric order: codes 256 to 263 come before 0 to 27, so sort by
	/// value, not by position. Some names repeat those in eCMSErrorCode but with other numbers, for
	/// example no_network_service is 30 here and 331 there, so convert by name only with care.
	/// </summary>
	public enum eCMEErrorCode
	{
		no_network_service = 30,
		Network_timeout = 31,
		Network_not_allowed_egergency_calls_only = 32,
		Network_personalization_PIN_required = 40,
		Network_personalization_PUK_required = 41,
		Network_subset_personalization_PIN_required = 42,
		Network_subset_personalization_PUK_required = 43,
		service_provider_personalization_PIN_required = 44,
		service_provider_personalization_PUK_required = 45,
		Corporate_pe_sonalization_PIN_required = 46,
		Corporate_personalization_PUK_required = 47,
		Master_Phone_Code_required = 48,
		unknown = 100,
		service_option_not_supported = 132,
		requested_service_option_not_subscribed= 133,
		service_option_temporarily_out_of_order = 134,
		Operation_temporary_not_allowed = 256,
		call_barred = 257,
		phone_busy = 258,
		user_abort = 259,
		invalid_dial_string = 260,
		ss_not_executed = 261,
		SIM_blocked = 262,
		Invalid_Block = 263,
		phone_failure = 0,
		no_connection_to_phone = 1,
		phone_adapter_link_reserved = 2,
		Operation_not_allowed = 3,
		Operation_not_supported = 4,
		PH_SIM_PIN_required = 5,
		PH_FSIM_PIN_required = 6,
		PH_FSIM_PUK_required = 7,
		SIM_not_inserted = 10,
		SIM_PIN_required = 11,
		SIM_PUK_required = 12,
		SIM_failure = 13,
		SIM_busy = 14,
		SIM_wrong = 15,
		Incorrect_password = 16,
		SIM_PIN2_required = 17,
		SIM_PUK2_required = 18,
		Memory_full = 20,
		invalid_index = 21,
		not_found = 22,
		Memory_failure = 23,
		text_string_too_long = 24,
		invalid_characters_in_text_string = 25,
		dial_string_too_long = 26,
		invalid_characters_in_dial_string = 27,
		Illegal_MS = 103,
		Illegal_ME = 106,
		GPRS_services_not_allowed = 107,
		PLMN_not_allowed = 111,
		Location_area_not_allowed = 112,
		Roaming_not_allowed_in_this_location_area = 113,
		unspecified_GPRS_error = 148,
		PDP_authentication_failure = 149,
		invalid_mobile_class = 150,
		network_failure = 615,
		network_is_down = 616,
		service_type_not_yet_available = 639,
		operation_of_service_temporary_not_allowed = 640,
		missing_input_value = 764,
		invalid_input_value = 765,
		operation_failed = 767,
		// names the drivers use
		UNDEFINED = -1
	}

	/// <summary>
	/// Every member is a distinct bit, so states can be combined; for example, SIM_LOCKED |
	/// SIM_PIN_WANTED is 24. SIM_UNKNOWN is 0, meaning no bit is set, and HasFlag(SIM_UNKNOWN) is
	/// true for any value, so test with &amp; instead.
	/// </summary>
	[Flags]
	public enum eSIMState
	{
		SIM_UNKNOWN		= 0,
		SIM_OK			= 1,
		SIM_NO_SIM		= 2,
		SIM_FAILURE		= 4,
		SIM_LOCKED		= 8,
		SIM_PIN_WANTED	= 16,
		SIM_PUK_WANTED	= 32,
		// names the drivers and blocks use
		NO_READY = 64, PH_SIMLOCK = 128, PH_FSIMPIN = 256, SIM_NO_ONLINE = 512,
		UnknownGSM = 1024, NotAccessible = 2048, NotOK = 4096, NotDetected = 8192
	}

	/// <summary>
	/// Because it extends IDisposable, an instance can sit in a using block as well as being shut
	/// down through Close().
	/// </summary>
	public interface iATClientInterface : IDisposable
	{
		event dSMSEventHandler OnSMS;
		event dCommunicationPortDisconnected OnDisconnected;
		event dActiveCallListChanged OnActiveCallListChanged;
		event dRequestedResponseReceivedEventHandler OnRequestedResponseReceived;
		event dResponseReceivedEventHandler OnResponseReceived;
		event dSIMCardChangeEventHandler OnSIMCardChange;
		event dCommunicationProgressEventHandler OnProgress;

		/// <summary>
		/// This property is write-only, so callers cannot read the flag back through this
		/// interface.
		/// </summary>
		bool Closing { set; }
		eATClientState Enabled { get; set; }
		eSIMState SIMState { get; }
		string SMSCNumber { get; set; }
		/// <summary>
		/// An untyped ArrayList: the interface does not fix the element type, so entries need a
		/// cast when read.
		/// </summary>
		ArrayList RequestedResponses { get; set; }
		/// <summary>
		/// Write-only, like Closing.
		/// </summary>
		bool SignalsSendingEnabled { set; }
		bool Aborted { get; }

		void Abort();
		void Close();

		bool SetSIMPhoneBookStorageType(eATClientPhoneBookMemoryStorageType _storage);
		eErrorCodeSIMPhoneBook AddSIMPhoneBookRecord(cVCard _vcard);
		eErrorCodeSIMPhoneBook ChangeSIMPhoneBookRecord(cVCard _vcard, int _index);
		eErrorCodeSIMPhoneBook DeleteSIMPhoneBookRecord(int _index);
		/// <summary>
		/// Returns the outcome code and hands the supported storage types back through the out
		/// array.
		/// </summary>
		eErrorCodeSIMPhoneBook GetSIMPhoneBookSupportedTypes(out eATClientPhoneBookMemoryStorageType[] _phoneBookTypes);
		eErrorCodeSIMPhoneBook DeleteAllSIMPhoneBookRecord();
		eErrorCodeSIMPhoneBook GetAllSIMPhoneBookRecords(out cVCardArray _phoneBook);
		/// <summary>
		/// Returns the outcome code, with the FDN lock state passed out separately.
		/// </summary>
		eErrorCodeSIMPhoneBook FDNLockState(out bool _state);
		eErrorCodeSIMPhoneBook LockFDN(string _pin2);
		eErrorCodeSIMPhoneBook UnlockFDN(string _pin2);
		eErrorCodeSIMPhoneBook GetPhoneBookMemoryStorageInfo(out sATClientPhoneBookMemoryStorageInfo _info);

		bool HangUpCalls();
		bool DialPhoneNumber(string _phoneNumber);
		bool DialPhoneNumber(string _phoneNumber, eCallLine _line);

		/// <summary>
		/// The shortest overload takes only the command text. The longer ones add, in turn, an
		/// access level, a response mask of eATResponse bits, a time-out, the _addEndOfLine flag
		/// and finally a _dataFilter string.
		/// </summary>
		cATResponse SendATCommand(string _command);
		bool SendTestCommand();
		cATResponse SendATCommand(string _command, eATClientAccessLevel _accessLevel);
		cATResponse SendATCommand(string _command, eATClientAccessLevel _accessLevel, eATResponse _responseMask, int _timeOut, bool _addEndOfLine);
		cATResponse SendATCommand(string _command, eATClientAccessLevel _accessLevel, eATResponse _responseMask, int _timeOut, bool _addEndOfLine, string _dataFilter);
		/// <summary>
		/// Takes a second eATResponse mask, _repeateMask, alongside the response mask.
		/// </summary>
		cATResponse SendATCommandRepeated(string _command, eATClientAccessLevel _accessLevel, eATResponse _responseMask, eATResponse _repeateMask, int _timeOut, bool _addEndOfLine);
		/// <summary>
		/// Same as the overload above, plus an unsigned _attempts count.
		/// </summary>
		cATResponse SendATCommandRepeated(string _command, eATClientAccessLevel _accessLevel, eATResponse _responseMask, eATResponse _repeateMask, int _timeOut, bool _addEndOfLine, uint _attempts);

		bool AuthenticationPIN(string _pin);
		/// <summary>
		/// The PUK variants take the new PIN together with the unlock key.
		/// </summary>
		bool AuthenticationPUK(string _puk, string _newPin);
		bool AuthenticationPIN2(string _pin);
		bool AuthenticationPUK2(string _puk, string _newPin);
		/// <summary>
		/// The remaining count comes back through _attempts, and the bool reports whether it was
		/// obtained.
		/// </summary>
		bool PinPukAttemptsRemaining(out int _attempts);
		bool Pin2Puk2AttemptsRemaining(out int _attempts);
	}
}
