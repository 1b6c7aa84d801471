using System;

namespace SOLRITOR.Communication.Interfaces
    {
    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iSIMPinManagement
    ///////////////////////////////////////////////////////////////////////////
    public interface iSIMPINManagement
        {
        // store PIN and register for PIN removal
        bool RememberPIN(String _pin);

        // PIN code activation
        // unlock SIM with PIN1 code, retry count in case of false PIN
        bool AuthenticationPIN(String _pin);

        // unlock SIM with PUK1 and set new PIN1, retry count in case of false PUK
        bool AuthenticationPUK(String _puk, String _newPin);

        // unlock PIN2 service with PIN2 code, retry count in case of false PIN2
        bool AuthenticationPIN2(String _pin);
      
        // unlock PIN2 with PUK2 and set new PIN2, retry count in case of false PUK2
        bool AuthenticationPUK2(String _puk, String _newPin);

        // PIN remaining tries
        // Get SIM PIN1 and PUK1 remaining authentication tries
        bool PinPukAttemptsRemaining(out int _attemptsPIN, out int _attemptsPUK);

        // Get SIM PIN2 and PUK2 remaining authentication tries
        bool Pin2Puk2AttemptsRemaining(out int _attemptsPIN, out int _attemptsPUK);

        // Disable SIM authentication lock
        bool DisablePINProtection(String _PIN);
        }
    }
