namespace SOLRITOR.Communication.ATCOMMANDS
{	
	/// <summary>
	/// Represents the storage of the phonebook
	/// </summary>
	public class sATClientPhoneBookMemoryStorageInfo
	{
		/// <summary>
		/// The four counts use -1 when not reported. The fields have no initializers, so a new
		/// instance holds 0 until they are set.
		/// </summary>
		public eATClientPhoneBookMemoryStorageType activeType;

		/// <summary> count of used records
		/// -1 => not used
		/// </summary>
		public int usedRecords;

		/// <summary> total count of records
		/// -1 => not used
		/// </summary>
		public int totalRecords;

		/// <summary> maximum length of a record's phone number
		/// -1 => not used
		/// </summary>
		public int maxPhoneNumberLen;

		/// <summary> maximum length of a record's name
		/// -1 => not used
		/// </summary>
		public int maxNameLen;  
	}
}
