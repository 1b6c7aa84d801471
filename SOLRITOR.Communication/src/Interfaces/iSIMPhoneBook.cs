using System;

using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication.ATCOMMANDS;

namespace SOLRITOR.Communication.Interfaces
    {
    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iSIMPhoneBook
    ///////////////////////////////////////////////////////////////////////////
    public interface iSIMPhoneBook
        {
        // Set the storage type for SIM memory
        bool SetSIMPhoneBookStorageType(eATClientPhoneBookMemoryStorageType _storage);

        // Get SIM phone book info
        eErrorCodeSIMPhoneBook GetSIMPhoneBookInfo(out sATClientPhoneBookMemoryStorageInfo _phoneBookInfo);

        // Get currently supported phonebook storage types
        eErrorCodeSIMPhoneBook GetSIMPhoneBookSupportedTypes(out eATClientPhoneBookMemoryStorageType[] _supportedTypes);

        // Delete SIM phonebook
        eErrorCodeSIMPhoneBook DeleteSIMPhoneBook();
        // Get SIM phonebook list as VCards
        eErrorCodeSIMPhoneBook GetSIMPhoneBook(out cVCardArray _phoneBook);
        // Add SIM phonebook item
        eErrorCodeSIMPhoneBook AddSIMPhoneBookItem(cVCard _item);
        // Update SIM phonebook item
        eErrorCodeSIMPhoneBook ChangeSIMPhoneBookItem(cVCard _item, int _position);
        // Delete SIM phonebook item
        eErrorCodeSIMPhoneBook DeleteSIMPhoneBookItem(int _position );

        //  FDN section
        // Enable FDN
        eErrorCodeSIMPhoneBook LockFDN(String _pin2);
        // Disable FDN
        eErrorCodeSIMPhoneBook UnlockFDN(String _pin2);
        // Get current FDN state
        eErrorCodeSIMPhoneBook FDNLockState(out bool _state);
        }
    }
