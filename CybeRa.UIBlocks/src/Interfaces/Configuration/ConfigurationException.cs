/*
 * Exception type that carries only a message text, passed to Exception.
 */
using System;

namespace CybeRa.UIBlocks.Interfaces.Configuration
{
    public class ConfigurationException : Exception
    {
        public ConfigurationException(string _text) : base(_text) { }
    }
}
