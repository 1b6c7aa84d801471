/*
 * Event data for a synchronisation request naming two sources and the direction between them; by
 * default Source1 is the device, Source2 is SW, and data runs from Source1 to Source2.
 */
using System;
using SOLRITOR.AddressBooks;

namespace CybeRa.UIBlocks.AddressBook
{
	public class SyncDataEventArgs : EventArgs
	{
		private SyncSource _source1;
		private SyncSource _source2;

		
		
		public SyncSource Source1{get{return _source1;}set { _source1 = value;}}
		public SyncSource Source2{get{return _source2;} set { _source2 = value; }}
		
		private SyncDirection _Direction;

		public SyncDirection Direction
		{
			get { return _Direction; }
			set { _Direction = value; }
		}
	

		public SyncDataEventArgs()
		{
			this._source1 = SyncSource.Device;
			this._source2 = SyncSource.SW;
			this._Direction = SyncDirection.Source1_Source2;
		}
	}
}
