/*
 * Builds one call record either from a fixed 69-byte binary record or from a text block of
 * property lines that ends at an END line naming VCALL. Both constructors fill the same private
 * fields, which are then exposed through read-only properties. ToString and Equals work from those
 * fields. Any decoding error in the binary constructor becomes an OBEX_PARSER_ERROR, while the
 * text constructor lets conversion errors escape to its caller.
 */
using System;
using System.IO;
using System.Text;
using SOLRITOR.Utils;

namespace SOLRITOR.Communication.OBEX
{
    /// <summary>
    /// Summary description for cCall.
    /// </summary>
    public class cCall : cVBase
    {

        /// <summary>
        /// Binary record layout: 5 single-byte fields, 32 bytes of number and 32 bytes of name, 5 +
        /// 32 + 32 = 69.
        /// </summary>
        internal const int MAX_NUMBER_LEN = 32;
        internal const int MAX_NAME_LEN = 32;
        internal const int STRUCTURE_CALL_LENGTH = 69;

        private byte id;

        private eCallDir dir;
        private eCallState state;
        private eCallMode mode;
        private eCallMultiparty multyparty;
        private eCallPhoneNumberType phoneNumberType;
        /// <summary>
        /// Only the LINE property of the text constructor changes this, so a call decoded from
        /// bytes always reports GSM; likewise id is never set from bytes and stays 0.
        /// </summary>
        private eCallLine line = eCallLine.GSM;
        private string phoneNumber;
        private string name;

        /// <summary>
        /// Decodes one binary record starting at _index; any failure, including a short buffer, is
        /// rethrown as OBEX_PARSER_ERROR.
        /// </summary>
        public cCall(byte[] _source, int _index)
        {
            try
            {
                // For a 100-byte buffer and _index 40, 60 bytes remain, which is fewer than 69, so
                // this throws; the catch below rewraps it, and the message ends up prefixed with
                // "wrong _source format: ".
                if (_source.Length - _index < STRUCTURE_CALL_LENGTH)
                {
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.OBEX_PARSER_ERROR, "cCall - wrong _source length");
                }

                // Byte values are cast directly into enums with no range check.
                dir = (eCallDir)Convert.ToInt32(_source[_index]);
                state = (eCallState)Convert.ToInt32(_source[_index + 1]);
                mode = (eCallMode)Convert.ToInt32(_source[_index + 2]);
                multyparty = (eCallMultiparty)Convert.ToInt32(_source[_index + 3]);
                phoneNumberType = (eCallPhoneNumberType)Convert.ToInt32(_source[_index + 4]);

                // The fixed 32-byte field is zero-padded, so the text is cut at the first NUL.
                phoneNumber = new string(Encoding.UTF8.GetChars(_source, _index + 5, MAX_NUMBER_LEN));

                int pos = phoneNumber.IndexOf("\0");

                if (pos != -1)
                {
                    phoneNumber = phoneNumber.Substring(0, pos);
                }

                // The name follows the number, at offset 5 + 32 = 37, and runs to the end of the
                // record at offset 68.
                name = new string(Encoding.UTF8.GetChars(_source, _index + 5 + MAX_NUMBER_LEN, MAX_NAME_LEN));

                pos = name.IndexOf("\0");

                if (pos != -1)
                {
                    name = name.Substring(0, pos);
                }

            }
            catch (Exception ex)
            {
                throw new ComLibraryException(
                    ComLibraryException.eComLibraryErrorCode.OBEX_PARSER_ERROR,
                    "cCall - wrong _source format: " + ex.Message);
            }
        }


        /// <summary>
        /// Unlike the ID field, the enum fields here have no fallback, so a bad number throws out
        /// of the constructor.
        /// </summary>
        public cCall(StreamReader _reader, bool _beginConsumed)
            : base(_reader, _beginConsumed)
        {
            string __temp;

            // Property names not handled by the switch are skipped. If the stream ends before the
            // END line, the object keeps whatever fields were read so far.
            while ((__temp = _reader.ReadLine()) != null)
            {
                cVPropertyParser _pb = new cVPropertyParser(__temp);

                // Both parts must match, so an END line naming any other block does not stop the
                // loop.
                if (_pb.Name == "END" && _pb.Value == NAME)
                {
                    break;
                }

                switch (_pb.Name)
                {
                    case "ID":
                        try
                        {
                            // A non-numeric value, or one outside 0 to 255, falls back to 0 rather
                            // than throwing.
                            id = Convert.ToByte(_pb.Value);
                        }
                        catch
                        {
                            id = 0;
                        }
                        break;
                    case "DIRECTION":
                        // A non-numeric value throws FormatException and one too large for Int32
                        // throws OverflowException; neither is caught here.
                        dir = (eCallDir)Convert.ToInt32(_pb.Value);
                        break;
                    case "STATUS":
                        state = (eCallState)Convert.ToInt32(_pb.Value);
                        break;
                    case "MODE":
                        mode = (eCallMode)Convert.ToInt32(_pb.Value);
                        break;
                    case "CONFERENCE":
                        multyparty = (eCallMultiparty)Convert.ToInt32(_pb.Value);
                        break;
                    case "FORMAT":
                        phoneNumberType = (eCallPhoneNumberType)Convert.ToInt32(_pb.Value);
                        break;
                    case "NAME":
                        name = _pb.Value;
                        break;
                    case "TEL":
                        phoneNumber = _pb.Value;
                        break;
                    case "LINE":
                        // Only FIXED_LINE is kept; INTERNAL and every unknown value are stored as
                        // GSM.
                        int ln = Convert.ToInt32(_pb.Value);
                        switch (ln)
                        {
                            case (int)eCallLine.FIXED_LINE:
                                line = eCallLine.FIXED_LINE;
                                break;
                            case (int)eCallLine.INTERNAL:
                            case (int)eCallLine.GSM:
                            default:
                                line = eCallLine.GSM;
                                break;
                        }
                        break;
                }
            }
        }

        protected override string NAME
        {
            get { return "VCALL"; }
        }

        public byte Id
        {
            get { return id; }
        }

        public string Name
        {
            get { return name; }
        }

        public eCallDir Dir
        {
            get { return dir; }
        }

        public eCallState State
        {
            get { return state; }
        }

        public eCallMode Mode
        {
            get { return mode; }
        }

        public eCallMultiparty Multiparty
        {
            get { return multyparty; }
        }

        public string PhoneNumber
        {
            get { return phoneNumber; }
        }

        public eCallPhoneNumberType PhoneNumberType
        {
            get { return phoneNumberType; }
        }

        public eCallLine Line
        {
            get
            {
                return line;
            }
        }

        public override string ToString()
        {
            // Line is not part of this text.
            return string.Format("phone:{0} name:{1} id:{2}; {3} {4} {5} {6} {7}", phoneNumber,
            name,
            id,
            dir,
            state,
            mode,
            multyparty,
            phoneNumberType);
        }

        /// <summary>
        /// Returns null if EOF reached
        /// </summary>
        /// <param name="_reader"></param>
        /// <returns></returns>
        public static cCall GetVCallFromStream(StreamReader _reader)
        {
            try
            {
                // Only ArgumentException becomes null, so a FormatException or OverflowException
                // from a property value still reaches the caller.
                return new cCall(_reader, false);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// Compares every field; a null Name or PhoneNumber only equals another null.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null argument fails this test and returns false.
            if (!(obj is cCall))
            {
                return false;
            }

            cCall call = (cCall) obj;

            if (call.Dir != this.Dir)
            {
                return false;
            }

            if (call.Id != this.Id)
            {
                return false;
            }

            if (call.Line != this.Line)
            {
                return false;
            }

            if (call.Mode != this.Mode)
            {
                return false;
            }

            if (call.Multiparty != this.Multiparty)
            {
                return false;
            }

            if (!string.Equals(call.Name, this.Name))
            {
                return false;
            }

            if (!string.Equals(call.PhoneNumber, this.PhoneNumber))
            {
                return false;
            }

            if (call.PhoneNumberType != this.phoneNumberType)
            {
                return false;
            }

            if (call.State != this.State)
            {
                return false;
            }

            return true;
        }
    }
}
