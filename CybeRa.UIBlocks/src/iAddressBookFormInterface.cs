/*
 * SubFormInterface extension whose GetABForm returns its form typed as Object.
 */
using System;

using CybeRa.UIBlocks.Interfaces.SIM;


namespace CybeRa.UIBlocks
{
    public interface iAddressBookFormInterface : SubFormInterface
    {
        Object GetABForm();
    }
}
