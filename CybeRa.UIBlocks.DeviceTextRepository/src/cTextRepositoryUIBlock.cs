/*
 * Serves a device's texts to the UI through iTextRepository, backed by a cTextDatabaseEngine for
 * that device. SetRequestedInterface hands in the device text interface and the text manager;
 * Start creates the engine and, with the device online, calls Load. Load reads the database and
 * then, once per instance, copies the zero group and every other listed group from the device.
 * Reads and writes go to the engine's in-memory table after a connection check, and Stop or Save
 * writes pending changes to the database.
 */
using System;
using CybeRa.UIBlocks;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.DeviceTextRepository.Exceptions;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.TextRepository;

namespace CybeRa.UIBlocks.DeviceTextRepository
{
    public class cTextRepositoryUIBlock : cUIBlockDevice, iTextRepository
    {

        private readonly String[] REQUIRED_INTERFACE_NAMES = { "iTexts" , "iTextManager"  };
        private cTextDatabaseEngine databaseEngine;
        private iTextManager textManager;
        private SOLRITOR.Communication.Interfaces.iTexts texts;

        /// <summary>
        /// Set only after every group has been read from the device, so a failed Load tries the
        /// device read again next time.
        /// </summary>
        private Boolean textsLoadedFromDevice = false;

        public cTextRepositoryUIBlock()
        {
        }

        /// <summary>
        /// Every text access except Save first requires a connected device, and throws with its
        /// type and serial number otherwise.
        /// </summary>
        private void checkIsDeviceReady()
        {
            if (!device.Connected)
                throw new cDeviceTextRepositoryException(String.Format("Device ({0},{1}) is not connected!", device.Type, device.SerialNumber));
        }

        public override String[] RequiredInterfaceNames
        {
	        get{	return	REQUIRED_INTERFACE_NAMES;	}
        }
        public override bool Ready
        {
            // Ready depends only on the device text interface; the text manager may still be
            // unset.
            get { return texts != null; }
        }
        public override void SetRequestedInterface(Object _interface)
        {
            if (_interface == null)
                throw new ArgumentNullException();
            // An object implementing both interfaces fills both fields; an object implementing
            // neither is ignored.
            if ((_interface as SOLRITOR.Communication.Interfaces.iTexts) != null)
                texts = (SOLRITOR.Communication.Interfaces.iTexts)_interface;
            if ((_interface as iTextManager) != null)
                textManager = (iTextManager)_interface;
        }
        public override String Name
        {
            get { return "Text Repository"; }
        }

        public override void Start()
        {
            databaseEngine = new cTextDatabaseEngine(databaseConnectionString, device.Id);
            // the device's texts are read into the database when the block starts on a device online
            if (device.LineState == eLineState.ONLINE)
                Load();
        }
        public override void Stop()
        {
            Save();
        }

        public int GetTextCount(int _groupId)
        {
            checkIsDeviceReady();
            return databaseEngine.GetTextCount(_groupId);
        }
        public String GetText(int _groupId, int _textId)
        {
            checkIsDeviceReady();

            String shortCut;
            String text = databaseEngine.GetText(_groupId, _textId, out shortCut);
            // A stored non-empty text wins; otherwise the text is built from the shortcut through
            // the text manager.
            if (text != null && text.Length > 0)
                return text;
            if (shortCut != null)
            {
                int shortcutCount;
                int position;
                databaseEngine.GetShortcutCountAndPosition(_groupId, shortCut, _textId, out shortcutCount, out position);   
                // When several texts of the group share the shortcut, a 1-based number tells them
                // apart. Example: position 1 of 3 returns the manager's text followed by a space
                // and 2.
                if (shortcutCount > 1)
                    return textManager.GetText(shortCut) + " " + (position + 1).ToString();
                return textManager.GetText(shortCut);
            }
            // Reached only when no row exists for the group and text id.
            return "";
        }
        public String GetShortcut(int _groupId, int _textId)
        {
            checkIsDeviceReady();

            String shortCut;
            // Null when the text does not exist.
            databaseEngine.GetText(_groupId, _textId, out shortCut);
            return shortCut;
        }
        public Boolean SetText(int _groupId, int _textId, String _text, String _shortCut)
        {
            checkIsDeviceReady();

            return databaseEngine.SetText(_groupId, _textId, _text, _shortCut);
        }

        public Boolean Load()
        {
            checkIsDeviceReady();
            switch (device.LineState)
            {
                case eLineState.ONLINE:
                    databaseEngine.LoadTextsFromDatabase();
                    // The device is read once; a later Load while online only reloads the database
                    // table, which is already loaded.
                    if (!textsLoadedFromDevice)
                    {
                        SOLRITOR.Communication.Interfaces.cZeroTextGroup tgZero;
                        try
                        {
                            tgZero = texts.GetZeroTextGroup();
                        }
                        catch
                        {
                            // A failed read returns false and leaves the flag unset so the next
                            // Load tries again; groups already saved stay pending in memory.
                            return false;
                        }
                        try
                        {
                            databaseEngine.SaveZeroDeviceGroup(tgZero);
                            SOLRITOR.Communication.Interfaces.cTextGroup tg;
                            SOLRITOR.Communication.Interfaces.cTextGroup tgShortCut;
                            
                            foreach (UInt16 group in tgZero.TextGroupes)
                                if (group != 0)
                                {
                                    try
                                    {
                                        tg = texts.GetTextGroup(group, false);
                                        // The second request passes true and supplies the
                                        // shortcuts; a null text group is skipped.
                                        tgShortCut = texts.GetTextGroup(group, true);
                                    }
                                    catch(Exception)
                                    {
                                        return false;
                                    }
                                    if(tg != null)
                                        databaseEngine.SaveDeviceGroup(tg, tgShortCut);
                                }
                            textsLoadedFromDevice = true;
                        }
                        catch(SOLRITOR.Communication.Interfaces.cTextParseException)
                        {
                            // A parse error while saving the groups also ends the load with false,
                            // with earlier groups kept in memory.
                            return false;
                        }
                    }
                    break;
                case eLineState.OFFLINE:
                    databaseEngine.LoadTextsFromDatabase();
                    break;
                // A communication error, or any other unlisted state, throws instead of returning
                // false.
                case eLineState.COMMUNICATIONERROR:
                default:
                    throw new cDeviceTextRepositoryException("Device LineState COMERROR - unable to load texts");                    
            }
            return true;
        }
        public Boolean Save()
        {
            // Errors from the flush propagate, so true is returned only after it succeeds; no
            // connection check is made here.
            databaseEngine.FlushChanges();
            return true;
        }
    }
}
