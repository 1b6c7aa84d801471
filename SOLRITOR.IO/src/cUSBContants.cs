namespace SOLRITOR.IO
{
	public static class cUSBContants
    {
		/// <summary>
		/// VID of solritor USB devices
		/// </summary>
		public const ushort SOLRITOR_VID = 0x16D6;

		/// <summary>
		/// Lowest product id of this vendor's range, equal to eSolritorUSB_PID.GDP04.
		/// </summary>
		public const ushort SOLRITOR_PID_START = 0x8000;

		public const uint CINTERION_VID = 0x1E2D;

	}
}
