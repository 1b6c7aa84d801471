/*
 * Event argument that carries one cFolder, set once in the constructor and read back through
 * Folder.
 */
using System;
using CybeRa.UIBlocks.Interfaces;

namespace CybeRa.UIBlocks.SmsRepository
{
    public class FolderEventArgs : EventArgs
    {
        public cFolder Folder
        {
            get { return folder; }
        }
        protected cFolder folder;

        public FolderEventArgs(cFolder folder)
        {
            this.folder = folder;
        }
    }


}
