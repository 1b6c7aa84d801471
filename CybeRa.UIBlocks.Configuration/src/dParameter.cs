/*
 * Declares the handler type for a parameter's enabled state changing.
 */
using CybeRa.UIBlocks.Interfaces.Configuration;

namespace CybeRa.UIBlocks.Configuration
  {
  public delegate void dEnabledChanged(object _sender, bool _enabled);

  }
