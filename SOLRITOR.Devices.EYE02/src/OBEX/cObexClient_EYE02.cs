/*
 * Wraps each device operation as an OBEX get or put of a named object, such as
 * "telecom/events.vef", "sdcard"+name or "setting/ident.ide". Request parameters are packed into
 * small byte arrays, mostly 32-bit values from BitConverter, and are sent with the request.
 * Replies are parsed into typed objects, or handed back as raw bytes. Some OBEX error codes that
 * arrive as ComLibraryException are turned into result values such as eSDCardResult,
 * eCPStateResult or false, and any other code is rethrown. For long transfers a handler is
 * attached to the base OnInternalProgress for the length of one call and removed in a finally
 * block, and it forwards progress to EventStoreProgress or SDCardReadFileProgress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Threading;

using SOLRITOR.Utils;
using SOLRITOR.Communication;
using SOLRITOR.IO;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.ATCOMMANDS;

namespace SOLRITOR.Devices.EYE02.OBEX
{
    /// <summary>
    /// Implementation of OBEX client for EYE2 unit
    /// </summary>
	public class cObexClient_EYE02 : cObexClient
	{
		/// <summary>
		/// Timeout in milliseconds; in this class it is used only by LockGSM, which waits 20 s
		/// where UnlockGSM waits 10 s.
		/// </summary>
		protected const Int32 OBEX_RESPONSE_SMS_SENDING_TIMEOUT = 20000;

		/// <summary>
		/// Backing delegate for the EventStoreProgress event; eventsProgress checks it for null and
		/// does nothing when no one is subscribed.
		/// </summary>
		private dEventStoreProgress eventStoreProgress;

		/// <summary>
		/// Matches "+CME ERROR:" only at the very start of a line, then any number of spaces, and
		/// captures 1 to 3 digits; "+CME ERROR: 10" gives group 1 = "10", and a fourth digit is
		/// left out of the capture.
		/// </summary>
		private Regex Regex_CME_ERROR = new Regex(@"\A\+CME\ ERROR:\ *(\d{1,3})");
		/// <summary>
		/// Same pattern for "+CMS ERROR:"; SendATCommand2GSM tries it only on lines that the CME
		/// pattern did not match.
		/// </summary>
		private Regex Regex_CMS_ERROR = new Regex(@"\A\+CMS\ ERROR:\ *(\d{1,3})");

		public cObexClient_EYE02 ( iCybeRaPortInterface _port )
			:
			base ( _port )
		{
		}

        /// <summary>
        /// Sends V-stream command
        /// </summary>
        private bool vStreamCommand(eVStreamCommand _commandId, Byte[] _data)
        {
            // Message layout is one command byte followed by the optional payload; with null data
            // the message is a single byte, e.g. ENABLE_STREAMING, and with one payload byte it is
            // two bytes.
            Byte[] start_msg = new Byte[1 + (_data != null ? _data.Length : 0)];
            start_msg[0] = (byte)_commandId;
            if (_data != null)
                _data.CopyTo(start_msg, 1);

            // send command
            cObexServerPacket serverResponse = putObexObject(10000, "telecom/vstream.cmd", start_msg);

            // check result
            if (serverResponse == null)
                return false;

            // Only an OK response code counts as success; a null packet or any other code gives
            // false.
            if (serverResponse.ResponseCode == eResponseCode.OBEX_RESP_OK)
                return true;

            return false;
        }


		/// <summary>
		/// Gets arrays of avaiable exceptions
		/// </summary>
		public cVExceptionArray GetExceptions ()
		{
			// response pariables
			eResponseCode responseCode;

			// The response code written to responseCode is not checked; the reply bytes are parsed
			// as they are, with a 1 s timeout.
			Byte[] response = getObexObject
				(
				"telecom/exceptions.txt",
				out responseCode,
				1000
				);
			// constract array from response
			cVExceptionArray events = new cVExceptionArray ( new MemoryStream ( response ) );
			return events;
		}

		/// <summary>
		/// Gets events from the EYE2 (old version)
		/// </summary>
		public cVEventArray GetEvents ()
		{
			// Fetches the whole event file with the base class's default request settings and
			// parses it from a MemoryStream.
			Byte[] response = getObexObject ( "telecom/events.vef" );

			// constract array from response
			cVEventArray events = new cVEventArray ( new MemoryStream ( response ) );

			return events;
		}

		public cVEventArray GetEvents(UInt32 _fistEventId)
		{
			// The first event id goes as 4 bytes in host byte order (little-endian on usual .NET
			// platforms); id 5 is sent as 05 00 00 00.
			Byte[] uintBytes = BitConverter.GetBytes(_fistEventId);
			Byte[] response = getObexObject("telecom/events.vef", uintBytes);

			// constract array from response
			cVEventArray events = new cVEventArray(new MemoryStream(response));

			return events;
		}

		protected void eventsProgress(object sender, cProgressEventArgs e)
		{
			// Progress is parsed only when someone listens, so without subscribers the partial
			// data is left alone.
			if (eventStoreProgress == null) return;

			// Only bytes past e.Position are new. Parsing starts there and then Position moves to
			// the end, so the same events are not counted twice on the next progress call.
			if (e.Data.Length > e.Position)
			{
				// init events
                cEventList events = new cEventList();
				events.ParseAndAddEvents(e.Data, e.Position);
				// it is last response, so we can read whole data stream
				e.Position = e.Data.Length;

                // ItemCount adds up across progress calls. After batches of 10 and 7 events the
                // listener gets 10 and then 17.
                e.ItemCount += events.Count;

                // Reports the Counter of the last event parsed in this batch, or UInt32.MaxValue
                // when the new bytes held no complete event.
                UInt32 lastnum = ( events.Count > 0 ) ? events[events.Count - 1].Counter : UInt32.MaxValue;

                eventStoreProgress(lastnum, e.ItemCount);
			}
		}

        /// <summary>
        /// Custom accessors pass subscriptions straight to the private delegate that eventsProgress
        /// invokes.
        /// </summary>
        public event dEventStoreProgress EventStoreProgress
        {
            add
            {
                eventStoreProgress += value;
            }
            remove
            {
                eventStoreProgress -= value;
            }
        }

		public cEventList GetEventsNew()
		{
			// eventsProgress is attached only during the transfer. The finally block detaches it
			// even when getObexObject throws, so it does not stay on the base event for later
			// requests.
			base.OnInternalProgress += eventsProgress;
			try
			{
                cEventList events = new cEventList();
				Byte[] response = getObexObject("telecom/events.vef");
				// The events built in eventsProgress go only to the progress listener; the
				// returned list is parsed again from the complete response.
				events.ParseAndAddEvents(response);
				return events;
			}
			finally
			{
				base.OnInternalProgress -= eventsProgress;
			}
		}

		public cEventList GetEventsNew(UInt32 _fistEventId, UInt32 _maximumEvents, UInt32 _level)
		{
			base.OnInternalProgress += eventsProgress;
			try
			{
				Byte[] intArray1 = BitConverter.GetBytes(_fistEventId);
				Byte[] intArray2 = BitConverter.GetBytes(_maximumEvents);
				Byte[] intArray3 = BitConverter.GetBytes(_level);
                // The 12-byte request holds first event id, maximum count and level, 4 bytes each
                // in that order; (5, 100, 2) gives 05 00 00 00 64 00 00 00 02 00 00 00.
                Byte[] fullArray = new byte[12];
				Array.Copy(intArray1, fullArray, 4);
				Array.Copy(intArray2, 0, fullArray, 4, 4);
				Array.Copy(intArray3, 0, fullArray, 8, 4);  
				eResponseCode returnCode;
				// 45 s timeout, against 15 s in GetEventsNew_ShortTimeout, which sends the same
				// request otherwise.
				Byte[] response = getObexObject("telecom/events_level.vef", fullArray, out returnCode, 45000); //short to long time out - due to delay which comes from pretrigger

				// init events
				cEventList events = new cEventList();
				events.ParseAndAddEvents(response);


				return events;
			}
			finally
			{
				base.OnInternalProgress -= eventsProgress;
			}
		}

		public cEventList GetEventsNew_ShortTimeout(UInt32 _fistEventId, UInt32 _maximumEvents, UInt32 _level)
		{
			base.OnInternalProgress += eventsProgress;
			try
			{
				Byte[] intArray1 = BitConverter.GetBytes(_fistEventId);
				Byte[] intArray2 = BitConverter.GetBytes(_maximumEvents);
				Byte[] intArray3 = BitConverter.GetBytes(_level);
				Byte[] fullArray = new byte[12];
				Array.Copy(intArray1, fullArray, 4);
				Array.Copy(intArray2, 0, fullArray, 4, 4);
				Array.Copy(intArray3, 0, fullArray, 8, 4);
				eResponseCode returnCode;
				// Same request layout as GetEventsNew(UInt32, UInt32, UInt32); only the timeout
				// differs.
				Byte[] response = getObexObject("telecom/events_level.vef", fullArray, out returnCode, 15000); //short timeout 23.10.2013

				// init events
				cEventList events = new cEventList();
				events.ParseAndAddEvents(response);


				return events;
			}
			finally
			{
				base.OnInternalProgress -= eventsProgress;
			}
		}

        public Byte[] GetEventThumbnailHead()
		{
			// Returns the raw bytes unparsed, as GetEventThumbnailBody does too.
			Byte[] response = getObexObject("telecom/event_thumbnail_head.jpg");

			return response;
		}

        public Byte[] GetEventThumbnailBody(UInt32 _fistEventId, UInt32 _maxCount)
        {
            Byte[] intArray1 = BitConverter.GetBytes(_fistEventId);
            Byte[] intArray2 = BitConverter.GetBytes(_maxCount);
            // 8 bytes: first event id, then maximum count, each 4 bytes in host byte order.
            Byte[] fullArray = new byte[8];
            Array.Copy(intArray1, fullArray, 4);
            Array.Copy(intArray2, 0, fullArray, 4, 4);

            Byte[] response = getObexObject("telecom/event_thumbnail_body.jpg", fullArray);

            return response;
        }

		public eSDCardResult GetEventMediaDescriptorFile(UInt32 _mediaId, out Byte[] _fileData)
		{
			Byte[] intArray = BitConverter.GetBytes(_mediaId);

			// Set before the request so that the out value is defined on the early error returns.
			_fileData = null;

			// perform command
			eResponseCode returnCode;
			try
			{
				_fileData = getObexObject("telecom/event.mds", intArray, out returnCode);
			}
			catch (ComLibraryException exception)
			{
				// NOT_FOUND gives FILE_NOT_FOUND, PRECONDITION_FAILED and FORBIDDEN give
				// FILE_ACCESS_DENIED, and any other code is rethrown.
				switch (exception.ErrorCode)
				{
					case ComLibraryException.eComLibraryErrorCode.OBEX_RESP_NOT_FOUND:
						return eSDCardResult.FILE_NOT_FOUND;

					case ComLibraryException.eComLibraryErrorCode.OBEX_RESP_PRECONDITION_FAILED:
					case ComLibraryException.eComLibraryErrorCode.OBEX_RESP_FORBIDDEN:
						return eSDCardResult.FILE_ACCESS_DENIED;

					default: throw exception;
				}
			}

			return eSDCardResult.OK;
		}

		public eSDCardResult GetEventMediaDescriptorFile(UInt32 _mediaId, UInt32 _eventId, out Byte[] _fileData)
		{
			Byte[] intArray1 = BitConverter.GetBytes(_mediaId);
			Byte[] intArray2 = BitConverter.GetBytes(_eventId);
			// Media id in bytes 0 to 3 and event id in bytes 4 to 7; the error mapping below
			// matches the one-argument overload.
			Byte[] fullArray = new byte[8];
			Array.Copy(intArray1, fullArray, 4);
			Array.Copy(intArray2, 0, fullArray, 4, 4);

			_fileData = null;

			// perform command
			eResponseCode returnCode;
			try
			{
				_fileData = getObexObject("telecom/event.mds", fullArray, out returnCode);
			}
			catch (ComLibraryException exception)
			{
				switch (exception.ErrorCode)
				{
					case ComLibraryException.eComLibraryErrorCode.OBEX_RESP_NOT_FOUND:
						return eSDCardResult.FILE_NOT_FOUND;

					case ComLibraryException.eComLibraryErrorCode.OBEX_RESP_PRECONDITION_FAILED:
					case ComLibraryException.eComLibraryErrorCode.OBEX_RESP_FORBIDDEN:
						return eSDCardResult.FILE_ACCESS_DENIED;

					default: throw exception;
				}
			}

			return eSDCardResult.OK;
		}

		public bool SetJpegVideoResolution(eResolution _resolution)
		{
			Byte jpegResolution = 0;
			// Turns the resolution enum into the one-byte picture-size code sent with
			// SETRESOLUTION: 160x120 becomes CIF and 640x480 becomes VGA.
			switch (_resolution)
			{
				case eResolution._160_120:
					jpegResolution = (Byte)ePictureSize.CIF;
					break;

				case eResolution._640_480:
					jpegResolution = (Byte)ePictureSize.VGA;
					break;

				// 320x240 and any value not listed both map to QVGA.
				case eResolution._320_240:
				default:
					jpegResolution = (Byte)ePictureSize.QVGA;
					break;
			}


			// Returns vStreamCommand's result, so false means a null reply or a code other than
			// OK.
			return vStreamCommand(eVStreamCommand.SETRESOLUTION, new byte[] { jpegResolution });
		}

		public bool SetJpegVideoCompression(Byte _compression)
		{
			return vStreamCommand(eVStreamCommand.SETCOMPRESSION, new byte[] { _compression });
		}

		public bool StartJpegStreaming()
		{
			return vStreamCommand(eVStreamCommand.ENABLE_STREAMING, null);
		}

		public bool StopJpegStreaming()
		{
			return vStreamCommand(eVStreamCommand.DISABLE_STREAMING, null);
		}

		public Byte[] GetJpegVideoStreamSample(Int32 _bytesPerSample)
		{
			Byte[] buf = new Byte[6];
			// Only the low 16 bits of the sample size are sent, low byte first; 1000 gives E8 03
			// and 70000 gives 4464. Bytes 2 to 5 stay zero.
			buf[0] = (Byte)(_bytesPerSample & 0xFF);
			buf[1] = (Byte)((_bytesPerSample & 0xFF00) >> 8);


			// get data from device
			Byte[] response;
			eResponseCode responseCode;
			// Short 2 s timeout, and the response code is not checked; the bytes are returned as
			// they are.
			response = getObexObject("telecom/vstream.jpg", buf, out responseCode, 2000);

			return response;
		}

        public Byte[] GetVideoSharpnessPacket(UInt32 _param)
        {
            Byte[] response;
            Byte[] buf = BitConverter.GetBytes(_param);        
            
            response = getObexObject("telecom/sharpness.dat", buf);        

            return response;
        }

		public Byte[] GetDeviceConfiguration()
		{
			Byte[] response = getObexObject("telecom/getcfg.ini");
			return response;
		}

		public bool SetDeviceConfiguration(Byte[] _data, Int32 _position, Int32 _length)
		{
			// copy relevant data to new buffer
			Byte[] dataToSet = new Byte[_length];
			// Sends only the slice [_position, _position + _length); Array.Copy throws
			// ArgumentException when that range runs past the end of _data.
			Array.Copy(_data, _position, dataToSet, 0, _length);
            cObexServerPacket serverResponse;
            try
            {
                serverResponse = base.putObexObject(10000, "telecom/setcfg.ini", dataToSet);
            }
            catch ( ComLibraryException ex )
            {
			    // A BAD_REQUEST reply is reported through the info event and then treated as
			    // success; any other error is rethrown.
			    if ( ex.ErrorCode == ComLibraryException.eComLibraryErrorCode.OBEX_RESP_BAD_REQUEST )
			    {
			    	this.onInfoEvent(new cSerialPortInfoEventArgs("Save configuration - returned code - ComLibraryException.eComLibraryErrorCode.OBEX_RESP_BAD_REQUEST"));
			    	return true;
			    }
			    throw ex;
            }
			// check result
			if ( serverResponse == null )
				return false;

			if ( serverResponse.ResponseCode == eResponseCode.OBEX_RESP_OK )
				return true;

			return false;
		}

		public bool MassStorageCommand(eMassStorageCommand _command)
		{
			Byte[] msgBytes = new Byte[1];
			// The whole payload is the command value cast to one byte.
			msgBytes[0] = (Byte)_command;

			// send command
			cObexServerPacket serverResponse = putObexObject(10000, "telecom/msd.cmd", msgBytes);

			// check result
			if ( serverResponse == null )
				return false;

			if ( serverResponse.ResponseCode == eResponseCode.OBEX_RESP_OK )
				return true;

			return false;
		}

		public cTextGroup GetTextGroup(Byte _groupId, bool _shortCuts)
		{
			Byte[] request, response;
			cTextGroup returnVal;
			
			{ // init request buffer
				Byte[] tmp = new Byte[2];
				tmp[0] = _groupId;
				// Request is [group id, shortcut flag 0 or 1].
				tmp[1] = _shortCuts ? (byte)1 : (byte)0;
				request = tmp;
			}

			response = getObexObject("telecom/texts.tx0", request);

			returnVal = new cTextGroup(response, _groupId);

			return returnVal;
		}

		public cZeroTextGroup GetZeroTextGroup()
		{
			Byte[] request, response;
			cZeroTextGroup returnVal;

			{ // init request buffer
				// Two zero bytes, the same request GetTextGroup sends for group 0 without
				// shortcuts, but parsed as a cZeroTextGroup.
				request = new Byte[2];
			}

			response = getObexObject("telecom/texts.tx0", request);

			returnVal = new cZeroTextGroup(response);

			return returnVal;
		}


		public cVErrorIndicators GetErrorIndicators()
		{
			Byte[] response = getObexObject("telecom/error_indicators.txt");

			Stream data = new MemoryStream(response);
			// The reply is read as text through a StreamReader with its default encoding
			// detection; GetBatery, GetCPState and GetGSMState follow the same pattern.
			StreamReader reader = new StreamReader(data);

			cVErrorIndicators indicatorsArray = new cVErrorIndicators(reader, false);

			return indicatorsArray;
		}

		public cVBatery GetBatery()
		{
			Byte[] response = getObexObject("telecom/state_bat.txt");

			Stream data = new MemoryStream(response);
			StreamReader reader = new StreamReader(data);

			cVBatery indicatorsArray = new cVBatery(reader, false);

			return indicatorsArray;
		}

		public cVCPState GetCPState()
		{
			Byte[] response = getObexObject("telecom/state_cp.txt");

			Stream data = new MemoryStream(response);
			StreamReader reader = new StreamReader(data);

			cVCPState indicatorsArray = new cVCPState(reader);

			return indicatorsArray;
		}

		public cVGSMState GetGSMState()
		{
			Byte[] response = getObexObject("telecom/state_gsm.txt");

			Stream data = new MemoryStream(response);
			StreamReader reader = new StreamReader(data);

			cVGSMState indicatorsArray = new cVGSMState(reader);

			return indicatorsArray;
		}

		public cWC8PacketArray GetWC8Packets()
		{
			Byte[] response = getObexObject("telecom/wc8_packet.txt");

			Stream data = new MemoryStream(response);

			cWC8PacketArray indicatorsArray = new cWC8PacketArray(data);

			return indicatorsArray;
		}

		public bool SendWC8Packet(UInt32 _address, Byte[] _data)
		{
			// A null _data fails here with NullReferenceException before the length check can
			// throw.
			if ( _data.Length != 4 )
				throw new ArgumentException("_data lenght has to be 4 bytes");

			// Layout is 4 address bytes in host byte order, then the 4 data bytes.
			Byte[] request = new Byte[4 + 4];
			Byte[] addr = BitConverter.GetBytes(_address);
			addr.CopyTo(request, 0);
			_data.CopyTo(request, 4);

			putObexObject(1000, "telecom/wc8_packet.cmd", request);

			// Returns true whenever putObexObject returns; failures show up only as exceptions.
			return true;
		}

		public eCPStateResult SetCPState(eCPState _cpState)
		{
            Byte[] payload = new Byte[1];
            payload[0] = (Byte)_cpState;

            try
            {
                putObexObject(15000, "telecom/setstate.cmd", payload);
            }
            catch (ComLibraryException ex)
            {
                switch (ex.ErrorCode)
                {
                    // LOCKED is reported as AUTHORIZATION_ERROR; every other OBEX error is
                    // rethrown.
                    case ComLibraryException.eComLibraryErrorCode.OBEX_RESP_LOCKED:
                        return eCPStateResult.AUTHORIZATION_ERROR;

                    default:
                        throw ex;
                }
            }

            return eCPStateResult.OK;
		}

		public bool CheckPassword( string _password, out Int32 _authorizationLevel )
		{
			// -1 is the level left in place whenever the method returns false.
			_authorizationLevel = -1;

			// perform request
			cObexServerPacket response;
			try
			{
				// The password is upper-cased before it is sent, so "abc" and "ABC" send the same
				// request.
				response = putObexObject(15000, "telecom/check_pass.cmd", _password.ToUpper(), false);
			}
			catch (ComLibraryException exception)
			{
				switch ( exception.ErrorCode )
				{
					case ComLibraryException.eComLibraryErrorCode.OBEX_RESP_UNAUTHORIZED:
						return false;

					default: throw exception;
				}
			}

			// check response
			if ( response[eHeaderCode.AppParameters] == null )
				return false;

			Byte[] outData = response[eHeaderCode.AppParameters].HeaderValue as Byte[];
			// The level is the third byte of the AppParameters header, so 0 to 255; a header
			// shorter than 3 bytes throws IndexOutOfRangeException.
			_authorizationLevel = outData[2];
			return true;
		}

		public bool Authorize( string _password, out Int32 _authorizationLevel )
		{
			_authorizationLevel = -1;

			// perform request
			cObexServerPacket response;
			try
			{
				// Same request shape as CheckPassword, sent to authorize.cmd.
				response = putObexObject(15000, "telecom/authorize.cmd", _password.ToUpper(), false);
			}
			catch (ComLibraryException exception)
			{
				switch (exception.ErrorCode)
				{
					case ComLibraryException.eComLibraryErrorCode.OBEX_RESP_UNAUTHORIZED:
						return false;

					default: throw exception;
				}
			}

			// check response
			if ( response[eHeaderCode.AppParameters] == null )
				throw new ComLibraryException ( ComLibraryException.eComLibraryErrorCode.INVALID_RESPONSE, "Authorization response doesn't contain AppParameters!" );

			Byte[] outData = response[eHeaderCode.AppParameters].HeaderValue as Byte[];
			_authorizationLevel = outData[2];
			return true;
		}


		/// <summary>
		/// Sends AT command to gsm module and return response
		/// </summary>
		/// <param name="_atCommand">command to send</param>
		/// <param name="_commandTimeOut">command timeout</param>
		/// <param name="_repeateCount">number of repetition due to error</param>
		/// <returns>gsm module response</returns>
		public virtual cATResponse SendATCommand2GSM(String _atCommand, Int32 _commandTimeOut, Int32 _repeateCount)
		{
            eResponseCode responseCode1;
            // Counts every pass through the loop. A failed attempt is retried while _repeateCount
            // >= attempt, so _repeateCount = 2 allows attempts 1, 2 and 3, and a third failure
            // throws.
            Int32 attempt = 0;
            eCMEErrorCode error_code;
            eCMSErrorCode sms_error_code;
            eATResponse atresp;
            String[] responseLines;
            ArrayList outLines;
            
            while (true)
            {
                attempt++;
                Byte[] resp;
            	try
            	{
            		// The command gets a trailing carriage return and a 40 s timeout.
            		resp = putObexObject(40000, "telecom/atcmdsend.dat", _atCommand + "\r", out responseCode1);
            	}
            	catch ( ComLibraryException ex )
            	{
            		// Only PRECONDITION_FAILED is retried; every other OBEX error leaves the
            		// method at once.
            		if ( ex.ErrorCode == ComLibraryException.eComLibraryErrorCode.OBEX_RESP_PRECONDITION_FAILED )
            			if ( _repeateCount >= attempt )
            			{
            				SOLRITOR.IO.cSerialPortInfoEventArgs args=new cSerialPortInfoEventArgs(String.Format("AT command repeated ({0})",_atCommand));
                            this.onInfoEvent(args);
            				continue;
            			}
            			else
            				throw ex;
            		else
            			throw ex;
            	}           
            	// A null reply or a code other than OK is retried under the same attempt limit,
            	// and once the limit is reached it becomes DATAFORMAT_MISMATCH.
            	if (resp == null || responseCode1 != eResponseCode.OBEX_RESP_OK)
                        if (_repeateCount >= attempt)
                            continue;
                        else 
                        {
                            throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.DATAFORMAT_MISMATCH, "wrong at command (" + _atCommand + ") response; respdata=" + (resp == null ? "null" : resp.ToString()) + " respCode=" + responseCode1.ToString());
                        }
                
                // An empty reply is retried in the same way; this check also keeps resp.Length - 1
                // below from going negative.
                if (resp.Length == 0)                    
                        if (_repeateCount >= attempt)
                        {
                            continue;
                        }
                        else
                        {
                            throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.DATAFORMAT_MISMATCH, "wrong at command (" + _atCommand + ") response; respdata=" + (resp == null ? "length0" : resp.ToString()) + " respCode=" + responseCode1.ToString());
                        }

                // Reset on every attempt so that codes and flags from a retried reply do not carry
                // into the final result.
                error_code = eCMEErrorCode.UNDEFINED;
                sms_error_code = eCMSErrorCode.UNDEFINED;
                atresp = new eATResponse();

                // A one-byte reply becomes an empty string and so yields no lines.
                string finalResponse = System.Text.Encoding.ASCII.GetString(resp, 0, resp.Length - 1); // -1 satart length, because '\r' will be on end all the times
                // Line feeds are dropped and the text is split on carriage returns. "\r\n+CSQ:
                // 20,0\r\n\r\nOK\r" becomes "", "+CSQ: 20,0", "" and "OK"; the OK flag is set, and
                // the two non-empty lines both go into outLines.
                responseLines = finalResponse.Replace("\n", "").Split("\r".ToCharArray());
                outLines = new ArrayList();
                bool retryLater = false;
                foreach (String responseLine in responseLines)
                {
                    // check incomming strings
                    if (responseLine == "OK")
                        atresp |= eATResponse.OK;
                    if (responseLine == "ERROR")
                        atresp |= eATResponse.ERROR;
                    Match match = Regex_CME_ERROR.Match(responseLine);
                    if (match.Success)
                    {
                        // Code 515 ends parsing of this reply and, after a 100 ms pause, sends the
                        // command again. This path does not consult _repeateCount.
                        if (Convert.ToInt32(match.Groups[1].Value) == 515)
                        {
                            // CME ERROR: 515 - send the command again
                            Thread.Sleep(100);
                            retryLater = true;
                            break;
                        }
                        // Any other CME code is cast straight to eCMEErrorCode; if several CME
                        // lines arrive, the last one is kept.
                        error_code = (eCMEErrorCode)Convert.ToInt32(match.Groups[1].Value);
                        atresp |= eATResponse.CMEERROR;
                    }
                    else
                    {
                        match = Regex_CMS_ERROR.Match(responseLine);
                        if (match.Success)
                        {
                            sms_error_code = (eCMSErrorCode)Convert.ToInt32(match.Groups[1].Value);
                            atresp |= eATResponse.CMSERROR;
                        }
                        else
                        {
                            // Every non-empty line that is not a CME or CMS error is kept,
                            // including "OK" and "ERROR" lines.
                            if (responseLine.Length != 0)
                                outLines.Add(responseLine);
                        }
                    }
                }
                if (retryLater)
                    continue;
                // Leaves the loop after the first reply that was fully parsed without a 515 code.
                break;
            }

			// remove ok and error(+CME ERROR:) from response
			responseLines = (string[])outLines.ToArray(typeof(string));
			cATResponse response = new cATResponse(atresp, responseLines, error_code, sms_error_code);
			return response;  
		}

		public override Byte[] GetIdentificators()
		{
			// Raw identification bytes, unparsed.
			Byte[] response = getObexObject("setting/ident.ide");
			return response;
		}

		/// <summary>
		/// Write file to external SD card.
		/// It can be used for both configuration file and fonts.
		/// </summary>
		/// <param name="_fileName">relative path to a file from root of SD card like "//configuration.ini"</param>
		/// <param name="_fileStream">stream to source</param>
		public virtual eSDCardResult WriteFile( String _fileName, Stream _fileStream )
		{
			try
			{
				// "sdcard" is joined to the name with no separator, so the name has to begin with
				// one, as in the example path above.
				eResponseCode responseCode = putObexObject(10000, "sdcard" + _fileName, _fileStream);
				
				// A code other than OK is thrown as UNEXPECTED_RESPONSE; that exception falls to
				// the default case below and leaves the method.
				if (responseCode == eResponseCode.OBEX_RESP_OK)
					return eSDCardResult.OK;
				else
					throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.UNEXPECTED_RESPONSE, "Response code: " + responseCode);
			}
			catch (ComLibraryException ex)
			{
				switch ( ex.ErrorCode )
				{
					case ComLibraryException.eComLibraryErrorCode.OBEX_RESP_NOT_FOUND:
						return eSDCardResult.FILE_NOT_FOUND;

					default:
						throw ex;
				}
			}
		}

		#region SD_EYE2

		protected void sdCardReadFileProgress(object sender, cProgressEventArgs e)
		{
			// Forwards each base progress tick as a plain EventArgs with this client as sender;
			// the byte counts are not passed on.
			if(SDCardReadFileProgress != null)
			{
				SDCardReadFileProgress(this, new EventArgs());
			}
		}
        
        /// <summary>
        /// A public delegate field rather than an event, so outside code can also assign or invoke
        /// it directly.
        /// </summary>
        public System.EventHandler SDCardReadFileProgress;

        /// <summary>
        /// OBEX area of the external SD card; WriteFile and GetFile(name, out data) put it in front
        /// of the name themselves.
        /// </summary>
        protected const String SDArea = "sdcard";

		/// <summary>
		/// Read file from external SD card
		/// </summary>
		/// <param name="_fileName">relative path to file from root of SD card like \\configuration.ini</param>
		/// <param name="_outputStream">opened stream where data will be copied from card</param>
		/// <returns>operation result</returns>
		public virtual eSDCardResult GetFile ( String _fileName, Stream _outputStream, Int32 _position, Int32 _length )
		{
			// The handler is kept in a variable so that finally removes the same delegate that was
			// added.
			dProgressEventHandler encapsulatedEventHandler = null;

            try
            {
                // Attached first, so even the ArgumentException from the writability check below
                // still passes through the finally that detaches it.
                base.OnInternalProgress += encapsulatedEventHandler = sdCardReadFileProgress;

                if (!_outputStream.CanWrite)
                    throw new ArgumentException("_outputStream is not writable");

                // A negative position puts the output stream at 0, but the header below still
                // carries the negative value; -1 is sent as FF FF FF FF.
                if (_position < 0)
                    _outputStream.Position = 0;
                else
                    _outputStream.Position = _position;

                // header info
                Byte[] header = new Byte[8]; // 4 bytes - position, 4 bytes - length
                Byte[] intPosition = BitConverter.GetBytes(_position);
                Byte[] intLength = BitConverter.GetBytes(_length);
                Array.Copy(intPosition, 0, header, 0, 4);
                Array.Copy(intLength, 0, header, 4, 4);

                try
                {
                    // The read goes straight into _outputStream starting at the position set
                    // above; the path comes from cObexUtils.CombineObexPath rather than plain
                    // concatenation.
                    base.getObexObject(cObexUtils.CombineObexPath( SDArea, _fileName ), header, _outputStream);
                }
                catch (ComLibraryException ex)
                {
                    switch (ex.ErrorCode)
                    {
                        case ComLibraryException.eComLibraryErrorCode.OBEX_RESP_NOT_FOUND:
                            return eSDCardResult.FILE_NOT_FOUND;

                        case ComLibraryException.eComLibraryErrorCode.OBEX_RESP_FORBIDDEN:
                            return eSDCardResult.FILE_ACCESS_DENIED;

                        default:
                            throw ex;
                    }
                }

                return eSDCardResult.OK;
            }
            finally
            {
                base.OnInternalProgress -= encapsulatedEventHandler;
            }
		}

		public virtual eSDCardResult GetFile ( String _fileName, out Byte[] _file )
		{
			_file = null;
			
			eResponseCode head;
			try
			{
				// The whole file is read into memory with a 1 s timeout; the path is formed as in
				// WriteFile.
				_file = getObexObject ( "sdcard" + _fileName, out head, 1000 );
				return eSDCardResult.OK;
			}
			catch ( ComLibraryException ex )
			{
				switch ( ex.ErrorCode )
				{
					case ComLibraryException.eComLibraryErrorCode.OBEX_RESP_NOT_FOUND:
						return eSDCardResult.FILE_NOT_FOUND;
					case ComLibraryException.eComLibraryErrorCode.OBEX_RESP_FORBIDDEN:
						return eSDCardResult.FILE_ACCESS_DENIED;
					default: throw ex;
				}
			}
		}

		/// <summary>
		/// Reads the event mask from the device.
		/// </summary>
		public virtual Int32[] GetEventMask()
		{
			eResponseCode response;
			Byte[] responseData = getObexObject("telecom/getcfg_ev_mask.txt", out response, 1000);

			// convert response to Int32[]
			String responseString = System.Text.Encoding.ASCII.GetString(responseData);
			// The reply is split on line feeds only. Int32.TryParse accepts trailing white space,
			// so "3\r" still parses as 3.
			String[] responseIntStrings = responseString.Split('\n');
			// The array has one entry per line; lines that do not parse become zero.
			Int32[] responseInts = new Int32[responseIntStrings.Length];
			for (Int32 i = 0; i < responseIntStrings.Length; ++i)
			{
				String item = responseIntStrings[i];
				Int32 number;
				// Unparsable lines, including the empty entry after a trailing newline, become 0;
				// "3\n5\n" gives {3, 5, 0}.
				if (Int32.TryParse(item, out number) == false)
					number = 0;
				responseInts[i] = number;
			}

			return responseInts;
		}

		public virtual cCallList GetActiveCalls()
		{
            // The base class's standard progress handler is attached just for this download and
            // removed in finally.
            base.OnInternalProgress += standardProgressEventHandler;
            try
            {
                Byte[] response = getObexObject("telecom/ach.cal");
                return new cCallList(new MemoryStream(response));
            }
            finally
            {
                base.OnInternalProgress -= standardProgressEventHandler;
            }
		}

		public virtual Boolean LockGSM()
		{
            // Returns true once the put returns; errors come only as exceptions.
            putObexObject(OBEX_RESPONSE_SMS_SENDING_TIMEOUT, "telecom/gsm_lock.cmd");

			return true;
		}

		public virtual Boolean UnlockGSM()
		{
			putObexObject(10000, "telecom/gsm_unlock.cmd");

			return true;
		}

		public virtual DateTime GetRealTimeClock()
		{
			Byte[] resp = getObexObject("telecom/rtc.txt");
			String data = System.Text.Encoding.ASCII.GetString(resp);

			// The reply is decoded as ASCII and parsed by cVDateTime, which SetRealTimeClock also
			// uses to build the text it writes.
			DateTime dt = cVDateTime.ParseDateTime(data);
			return dt;
		}

		public virtual Boolean SetRealTimeClock(DateTime _dateTime)
		{
			String dt = cVDateTime.CreateVDateTimeString(_dateTime);

			putObexObject(10000, "telecom/rtc.txt", dt, false);

			return true;
		}

		public virtual Boolean GetVideoStreamH263(Stream _outputStream)
		{
			eResponseCode responseCode = getObexObjectStream("telecom/vstream.263", null, _outputStream, Int32.MinValue);
			// Success here means the server answered CONTINUE; an OK response code gives false.
			return responseCode == eResponseCode.OBEX_RESP_CONTINUE;
		}

		#endregion
	}
}
