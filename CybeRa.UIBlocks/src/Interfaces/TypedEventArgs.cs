/*
 * Generic event arguments holding one value of type T, set once by the constructor and exposed
 * read-only.
 */
using System;


namespace CybeRa.UIBlocks.Interfaces
{
    public class TypedEventArgs<T> : EventArgs
    {
        private T value;

        public T Value
        {
            get
            {
                return value;
            }
        }

        public TypedEventArgs(T value)
        {
            this.value = value;
        }
    }
}
