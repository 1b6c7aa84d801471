using System;

namespace SOLRITOR.Communication.Interfaces
    {
    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iTexts
    ///////////////////////////////////////////////////////////////////////////
    public interface iTexts
        {
        // Get requested language, shortcut masks and texts in it
        cTextGroup GetTextGroup(UInt16 _groupId, bool _shortcuts);
        // Get language pack zero and the list of another language packs
        cZeroTextGroup GetZeroTextGroup();
        }
    }
