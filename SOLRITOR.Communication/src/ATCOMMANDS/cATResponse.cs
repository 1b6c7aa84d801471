/*
 * Holds the outcome of one AT command as read-only values: the result kind, the returned data
 * lines, and the CME and CMS error codes, all fixed by the constructor.
 */
namespace SOLRITOR.Communication.ATCOMMANDS
{
	/// <summary>
	/// the _response of a command
	/// </summary>
	public class cATResponse
	{
		private eATResponse result;
		private string[] data;
		private eCMEErrorCode cmeErrorCode;
		private eCMSErrorCode cmsErrorCode;


		public cATResponse(eATResponse _result, string[] _data, eCMEErrorCode _cmeErrorCode, eCMSErrorCode _cmsErrorCode )
		{
			result = _result;
			// The array is stored as passed, so the caller and Data share the same instance.
			data = _data;
			cmeErrorCode = _cmeErrorCode;
			cmsErrorCode = _cmsErrorCode;
		}

		public string[] Data { get {return data; } }
		public eATResponse Result { get {return result; } }
		public eCMEErrorCode CMEErrorCode { get {return cmeErrorCode; } }
		public eCMSErrorCode CMSErrorCode { get {return cmsErrorCode; } }
	}
}
