using SOLRITOR.Communication.OBEX;

namespace CybeRa.UIBlocks.SmsManager
{
    /// <summary>
    /// Rozhraní pro telefonní seznam
    /// </summary>
    public interface iPBook
    {
        /// <summary>
        /// Kolik jich v telefonním seznamu je
        /// </summary>
        int ItemCount { get; }


        /// <summary>
        /// Vrací idx-tý záznam v telefonním seznamu
        /// </summary>
        cVCard this[int index]
        {
            get;
        }
        /// <summary>
        /// Looks up the phonebook entry for a phone number.
        /// </summary>
        cVCard FindItemInPhonebook(string phoneNumber);
    }
}
