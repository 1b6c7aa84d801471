using System;

namespace SOLRITOR.Communication.Interfaces
    {
    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iSDCardFilesChecker
    ///////////////////////////////////////////////////////////////////////////
    public interface iSDCardFilesChecker
        {
        // Comparison enabled
        bool CFC_Enabled { get; }
        // Compare SD card and PC files  Error - false
        bool CFC_CheckFiles();
        }
    }
