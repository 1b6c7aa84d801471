/*
 * An exception type for the communication library, carrying a code from its own enum, a message,
 * and optionally device details and an inner exception. The four constructors cover each mix of
 * device info and inner exception. Those taking no device info leave it null until a caller sets
 * DeviceInfo. Message is overridden so the code's name follows the text wherever the message is
 * shown or logged.
 */
using System;

using SOLRITOR.Communication.OBEX;

namespace SOLRITOR.Communication
{
	/// <summary>
	/// Library exception carrying an error code and, optionally, information on the device
	/// involved.
	/// </summary>
	public class ComLibraryException : Exception
	{	

		/// <summary>
		/// No values are assigned, so each code's number follows its position in the list from
		/// zero; inserting or reordering names changes the numbers of every later code.
		/// </summary>
		public enum eComLibraryErrorCode { NOT_SUPPORTED, COM_IO_ERROR, COM_TIMEOUT_ERROR, DRIVER_NOT_INITIALIZED, AT_CLIENT_ABORTED, AT_CLIENT_ERROR, OBEX_PARSER_ERROR, OBEX_START_FAILED, OBEX_ABORTED, OBEX_NOT_STARTED,
											  OBEX_RESP_UNAUTHORIZED, OBEX_RESP_INTERNAL_SERVER_ERROR, OBEX_RESP_SERVICE_UNAVAILABLE, OBEX_RESP_DEVICE_CONFLICT,  OBEX_RESP_DEVICE_ERROR, OBEX_RESP_DEVICE_FORBIDDEN, 
											  OBEX_RESP_DATABASE_FULL, OBEX_RESP_BAD_REQUEST, OBEX_RESP_NOT_FOUND, OBEX_RESP_DATA_STREAM_EXPECTED,
											  // names used by the drivers and blocks
											  OBEX_RESP_FORBIDDEN, OBEX_RESP_PRECONDITION_FAILED, OBEX_RESP_LOCKED, OBEX_ACCESS_DENIED, OBEX_NO_RESPONSE,
											  GenericCommunicationError, COM_ABORTED, COM_CONNECT_ERROR, ER_COMMANDTIMEOUT, ACCESS_RIGHT_ERROR,
											  ErrorAccessDenied, ErrorChecksum, DEVICE_NOT_RECOGNISED_INSIA_MODE, ItemNotStored,
											  GSM_GETSMS_CANCELED_BY_THE_USER, ReadingError, DEVICE_COMMUNICATION,
											  FailureInCommunication, ATCommunicationError, AlreadyOpen, EmInvalidFormat, eInvalidFormat,
											  AT_COMMAND_INVALID_RESPONSE, AT_CLIENT_INVALID_RESULT, INVALID_RESPONSE, UNEXPECTED_RESPONSE,
											  DATAFORMAT_MISMATCH };


		/// <summary>
		/// The only overload that sets all three: code, device info and inner exception.
		/// </summary>
		public ComLibraryException(eComLibraryErrorCode _errorCode, string _text, cDeviceInfo _deviceInfo, Exception _innerException) : base(_text, _innerException)
		{
			errorCode = _errorCode;
			deviceInfo = _deviceInfo;
		}

		public ComLibraryException(eComLibraryErrorCode _errorCode, string _text, cDeviceInfo _deviceInfo) : base(_text)
		{
			errorCode = _errorCode;
			deviceInfo = _deviceInfo;
		}

		/// <summary>
		/// Device info stays null here; set DeviceInfo afterwards if it becomes known.
		/// </summary>
		public ComLibraryException(eComLibraryErrorCode _errorCode, string _text) : base(_text)
		{
			errorCode = _errorCode;
		}

		public ComLibraryException(eComLibraryErrorCode _errorCode, string _text, Exception _innerException) : base(_text, _innerException)
		{
			errorCode = _errorCode;
		}

		/// <summary>
		/// Enum concatenation uses the name, so text "Timeout" with COM_TIMEOUT_ERROR reads
		/// "Timeout", a blank line, then "Error code = COM_TIMEOUT_ERROR".
		/// </summary>
		public override string Message
		{
			get
			{
				// Appends the code so it appears wherever Message is shown.
				return base.Message + "\r\n\r\nError code = " + errorCode;
			}
		}

		/// <summary>
		/// Read-only: the code is fixed by the constructor and cannot change afterwards.
		/// </summary>
		public eComLibraryErrorCode ErrorCode { get { return errorCode; } }
		/// <summary>
		/// Settable so the device can be attached after the exception is created.
		/// </summary>
		public cDeviceInfo DeviceInfo { get { return deviceInfo; } set { deviceInfo = value; } }

		/// <summary>
		/// Every constructor assigns this field.
		/// </summary>
		private eComLibraryErrorCode errorCode;
		private cDeviceInfo deviceInfo;
	}
}
