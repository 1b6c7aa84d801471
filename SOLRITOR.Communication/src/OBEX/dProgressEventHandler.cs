using System;

namespace SOLRITOR.Communication.OBEX
    {
    // Progress event handler
    public delegate void dProgressEventHandler(object sender, cProgressEventArgs e);
    }
