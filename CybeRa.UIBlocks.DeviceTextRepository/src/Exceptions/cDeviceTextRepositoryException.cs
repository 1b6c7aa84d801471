/*
 * Exception carrying only a message, thrown when a device's texts cannot be accessed or loaded.
 */
using System;

namespace CybeRa.UIBlocks.DeviceTextRepository.Exceptions
{
    public class cDeviceTextRepositoryException : Exception
    {
        public cDeviceTextRepositoryException(String _text)
            : base(_text)
        {

        }
    }
}
