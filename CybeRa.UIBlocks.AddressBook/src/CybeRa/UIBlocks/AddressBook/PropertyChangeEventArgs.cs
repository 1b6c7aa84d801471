/*
 * Event data pairing a property's previous and new value as untyped objects; both start null,
 * since the constructor sets neither.
 */
using System;

namespace CybeRa.UIBlocks.AddressBook
{
    public class PropertyChangeEventArgs : System.EventArgs 
	{		
		private object _oldValue;
		private object _value;
		
		public object OldValue{get{return _oldValue;} set{ _oldValue = value;}}
		public object Value{get {return _value;}set { _value = value;}}		


		public PropertyChangeEventArgs()
		{
		}
	}
}
