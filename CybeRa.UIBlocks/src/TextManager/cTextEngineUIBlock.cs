/*
 * Supplies localized UI text as a singleton block that builds a TextEngineAlterLang from
 * translation files. Start registers a language parameter and a hidden shortcut flag in the
 * configuration, then calls loadTextEngine. loadTextEngine first loads the default language file,
 * or the embedded resource, as the alternate set, then chooses the active language from a registry
 * value, the configured file path, the thread culture and finally the default file. When either
 * parameter changes, the engine is rebuilt or its UseIDOnly flag is switched, and every handler
 * registered through OnChanged runs between a layout suspend and resume on the main form, followed
 * by a refresh.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Localization;
using SOLRITOR.Utils;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.TextManager;
using LangSupport;
using Microsoft.Win32;
using System.Diagnostics;

namespace CybeRa.UIBlocks.TextManager
{
    /// <summary>
    /// Both required interfaces must be supplied through SetRequestedInterface before Start,
    /// because Start, Stop and loadTextEngine call configuration directly.
    /// </summary>
    public class cTextEngineUIBlock : cUIBlockApplication, iTextManager
    {
   

        private const string DEFAULT_LANGUAGE_FILE_CFG_LABEL = "DEFAULT_LANGUAGE_FILE";
        /// <summary>
        /// This name is appended to the translations directory, so the combined path contains a
        /// ".\" segment that resolves to the same folder. The regex in openTextFile matches it, so
        /// loading this file sets currentLanguageCode to "en".
        /// </summary>
        private const string DEFAULT_LANGUAGE_FILE = ".\\CybeRa.en.transl";
        /// <summary>
        /// Configuration group and parameter ID under which the chosen language file path is
        /// stored; they are used for registration, lookup and deregistration.
        /// </summary>
        private const string LANGUAGE_GROUP = "GENERAL";
        private const string LANGUAGE_ID = "LANGUAGEFILE";

        #region Singleton stuff

        /// <summary>
        /// Created during type initialization, so the constructor's grid localizer setup happens
        /// once, before first use of Instance.
        /// </summary>
        private static readonly cTextEngineUIBlock instance = new cTextEngineUIBlock();

        public static cTextEngineUIBlock Instance
        {
            get { return instance; }
        }

        #endregion

        /// <summary>
        /// Set by Start and cleared by Stop; while false, the TextEngine getter returns null and
        /// GetText returns IDs unchanged.
        /// </summary>
        private bool started = false;
        /// <summary>
        /// Reentrancy guard: if the configuration calls languageParameterChanged from inside the
        /// SetParameter calls in loadTextEngine, that handler returns instead of starting a nested
        /// reload.
        /// </summary>
        private bool loadingTextEngine = false;

        /// <summary>
        /// Replaced by a new instance on every loadTextEngine call, so handlers that re-read texts
        /// see the new language.
        /// </summary>
        private TextEngineAlterLang textEngine;

        /// <summary>
        /// The delegates are kept in fields so that the same instances are passed to
        /// RegisterParameter.
        /// </summary>
        private dParameterChanged languageConfigurationParameterChanged;
        private dParameterChanged languageShowShortcutConfigurationParameterChanged;
        private dParameterNotFound languageParameterNotFound;
        private dParameterNotFound languageShowShortcutParameterNotFound;

        /// <summary>
        /// Plain list of handlers: it allows duplicate registrations, and Remove drops only the
        /// first matching entry.
        /// </summary>
        private class EventHandlerList : List<EventHandler>
        {
        }

        /// <summary>
        /// Stays "en" until openTextFile sees a path matching the translation file pattern.
        /// </summary>
        private string currentLanguageCode = "en";
        EventHandlerList onChangedEventHandlerList = new EventHandlerList();

        public cTextEngineUIBlock()
        {
            // Routes grid text lookups through this block; RaiseActiveChanged notifies existing
            // grids of the new localizer.
            GridLocalizer.Active = new JTGridLocalizer(this);
            GridLocalizer.RaiseActiveChanged();

            languageShowShortcutConfigurationParameterChanged = new dParameterChanged(onLanguageShowShortcutParameterChanged);
            languageConfigurationParameterChanged = new dParameterChanged(languageParameterChanged);

            languageParameterNotFound = new dParameterNotFound(languageParameterNotFoundCallBack);
            languageShowShortcutParameterNotFound = new dParameterNotFound(onLanguageShowShortcutNotFoundCallBack);
        }

        /// <summary>
        /// Calls handlers in registration order on the caller's thread. An exception from one
        /// handler skips the remaining handlers and is logged at debug level, not rethrown.
        /// </summary>
        void onChanged(object sender, EventArgs e)
        {
            try
            {
                LOG4NET.LOGGER.DebugFormat("TextManagerUIBlock onChanged registered event handlers {0}", onChangedEventHandlerList.Count);
                int i = 0;
                foreach (EventHandler handler in onChangedEventHandlerList)
                {
                    LOG4NET.LOGGER.DebugFormat("TextManagerUIBlock onChanged handler id {0} START", i);
                    LOG4NET.LOGGER.DebugFormat(
                        "TextManagerUIBlock onChanged handler before call target={0} methodname={1}",
                        handler.Target.ToString(),
                        handler.Method.Name);
                    handler(sender, e);
                    LOG4NET.LOGGER.DebugFormat(
                        "TextManagerUIBlock onChanged handler after call target={0} methodname={1}",
                        handler.Target.ToString(),
                        handler.Method.Name);
                    LOG4NET.LOGGER.DebugFormat("TextManagerUIBlock onChanged handler id {0} STOP", i++);
                }
                LOG4NET.LOGGER.DebugFormat("TextManagerUIBlock onChanged registered event handlers FINISHED");
            }
            catch (Exception ex)
            {
                LOG4NET.LOGGER.Debug("TextManagerUIBlock onChanged Exception", ex);
            }
        }

        /// <summary>
        /// Custom accessors store handlers in onChangedEventHandlerList instead of a multicast
        /// delegate, so each call can be logged individually.
        /// </summary>
        public event EventHandler OnChanged
        {
            add
            {
                LOG4NET.LOGGER.DebugFormat(
                    "TextManagerUIBlock OnChanged handler registered target={0} methodname={1}",
                    value.Target.ToString(),
                    value.Method.Name);
                onChangedEventHandlerList.Add(value);
            }
            remove
            {
                LOG4NET.LOGGER.DebugFormat(
                    "TextManagerUIBlock OnChanged handler deregistered target={0} methodname={1}",
                    value.Target.ToString(),
                    value.Method.Name);
                onChangedEventHandlerList.Remove(value);
            }
        }

        /// <summary>
        /// Returns null before Start and after Stop. If it is started but no engine exists yet, the
        /// engine is loaded on first access.
        /// </summary>
        public TextEngine TextEngine
        {
            get
            {
                if (!started)
                {
                    return null;
                }
                if (textEngine == null)
                {
                    loadTextEngine();
                }
                return textEngine;
            }
        }

        CybeRa.UIBlocks.Interfaces.Configuration.iConfigurationAPP configuration;
        CybeRa.UIBlocks.Interfaces.iApplicationFrameInterface mainApplicationFrame;

        #region iTextManager Members

        /// <summary>
        /// With no engine, the ID itself is returned, so callers always get a non-null string when
        /// given a non-null ID.
        /// </summary>
        public string GetText(string _textId)
        {
            if (TextEngine == null) return _textId;
            return TextEngine.GetText(_textId);
        }

        public string GetCurrentLanguageCode()
        {
            return currentLanguageCode;
        }

        #endregion

        #region cUIBlockApplication Members

        /// <summary>
        /// The host supplies objects implementing these interfaces through SetRequestedInterface.
        /// </summary>
        public override String[] RequiredInterfaceNames
        {
            get
            {
                return new String[] { "iConfigurationAPP", "iApplicationFrameInterface" };
            }
        }

        public override bool Ready
        {
            get { return true; }
        }

        public override string Name
        {
            get { return "Text Engine"; }
        }

        /// <summary>
        /// Both checks run independently, so a single object implementing both interfaces fills
        /// both fields.
        /// </summary>
        public override void SetRequestedInterface(object _interface)
        {
            if (_interface is CybeRa.UIBlocks.Interfaces.Configuration.iConfigurationAPP)
            {
                configuration = _interface as CybeRa.UIBlocks.Interfaces.Configuration.iConfigurationAPP;
            }
            if (_interface is CybeRa.UIBlocks.Interfaces.iApplicationFrameInterface)
            {
                mainApplicationFrame = _interface as CybeRa.UIBlocks.Interfaces.iApplicationFrameInterface;
            }
        }

        #endregion

        /// <summary>
        /// The parameters are registered before loadTextEngine, because loadTextEngine reads them
        /// back through GetParameter and relies on the not-found callbacks for defaults.
        /// </summary>
        public override void Start()
        {

            LOG4NET.LOGGER.Debug("TextManagerUIBlock START");

            started = true;
            configuration.SetGroupPriority(LANGUAGE_GROUP, eGroupPriority.Maximum);
            configuration.RegisterParameter(
                LANGUAGE_GROUP,
                "JT_CFG_GROUP_GENERAL",
                LANGUAGE_ID,
                "JT_CFG_LANGUAGE",
                1, 1,
                eParameterType.String,
                new cLanguageEnum(),
                null,
                languageConfigurationParameterChanged,
                languageParameterNotFound);

            configuration.RegisterParameter(
                LANGUAGE_GROUP,
                "JT_CFG_GROUP_GENERAL",
                "LANGUAGESHORTCUTS",
                "JT_CFG_LANGUAGESHOWSHORTCUTS",
                1, 2,
                eParameterType.Bool,
                null,
                null,
                languageShowShortcutConfigurationParameterChanged,
                languageShowShortcutParameterNotFound);
            // The shortcut flag is registered like the language parameter but is hidden from the
            // configuration UI.
            configuration.SetParameterHidden(null, LANGUAGE_GROUP, "LANGUAGESHORTCUTS");


            LOG4NET.LOGGER.Debug("TextManagerUIBlock cfg parameter registered");
            loadTextEngine();
            LOG4NET.LOGGER.Debug("TextManagerUIBlock FINISHED");
        }

        /// <summary>
        /// After Stop, the TextEngine getter returns null even though textEngine is still held.
        /// </summary>
        public override void Stop()
        {
            configuration.DeregisterParameter(LANGUAGE_GROUP, LANGUAGE_ID);
            started = false;
        }

        /// <summary>
        /// Returns false for a null path, an unopenable file or any exception while loading. The
        /// stream is always closed in the finally block.
        /// </summary>
        bool openTextFile(string _filePath, bool _setDefaultFile)
        {
            if (_filePath == null)
            {
                return false;
            }
            // The greedy capture takes everything between "CybeRa." and ".transl", e.g.
            // "...\translations\CybeRa.de-AT.transl" yields "de-AT". currentLanguageCode is
            // updated before the file is opened, so it changes even when the open fails.
            Regex reg = new Regex(@"CybeRa\.(.*)\.transl", RegexOptions.IgnoreCase);
            Match m = reg.Match(_filePath);
            if (m.Success)
            {
                currentLanguageCode = m.Groups[1].Value.ToString();
            }



            FileStream aStream;
            try
            {
                aStream = new FileStream(_filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch
            {
                return false;
            }
            try
            {
                return loadTextFile(aStream, _setDefaultFile);
            }
            catch
            {
                return false;
            }
            finally
            {
                aStream.Close();
            }
        }
        /// <summary>
        /// The value is cast to bool. Layout is suspended and resumed only while the main form is
        /// visible, with the same check on both sides, so the two calls stay paired.
        /// </summary>
        void onLanguageShowShortcutParameterChanged(string _groupId, string _paramId, object _value)
        {
            LOG4NET.LOGGER.Debug("onLanguageShowShortcutParameterChanged START");
            textEngine.UseIDOnly = (bool)_value;
            LOG4NET.LOGGER.Debug("onLanguageShowShortcutParameterChanged textEngine UseIDOnly configured");
            if (mainApplicationFrame != null)
            {
                if (mainApplicationFrame.MainForm.Visible)
                {
                    cLayout.SuspendLayout(mainApplicationFrame.MainForm.Handle);
                }
            }
            LOG4NET.LOGGER.Debug("onLanguageShowShortcutParameterChanged SuspendLayout called");
            
            try
            {
                onChanged(this, EventArgs.Empty);
                LOG4NET.LOGGER.Debug("onLanguageShowShortcutParameterChanged onChanged event fired");
            }
            finally
            {
                if (mainApplicationFrame != null)
                {
                    if (mainApplicationFrame.MainForm.Visible)
                    {
                        cLayout.ResumeLayout(mainApplicationFrame.MainForm.Handle);
                    }
                }
                LOG4NET.LOGGER.Debug("onLanguageShowShortcutParameterChanged ResumeLayout called");
            }
            if (mainApplicationFrame != null)
            {
                mainApplicationFrame.MainForm.Refresh();
            }
            LOG4NET.LOGGER.Debug("onLanguageShowShortcutParameterChanged FINISHED");
        }
        /// <summary>
        /// _value is not read; loadTextEngine reads the language parameter back from the
        /// configuration. Unlike the shortcut handler, layout is suspended without checking whether
        /// the form is visible.
        /// </summary>
        void languageParameterChanged(string _groupId, string _paramId, object _value)
        {
            if (loadingTextEngine == true)
            {
                return;
            }
            loadTextEngine();
                if (mainApplicationFrame != null)
                {
                    cLayout.SuspendLayout(mainApplicationFrame.MainForm.Handle);
                }
                try
                {
                    onChanged(this, EventArgs.Empty);
                }
                finally
                {
                    if (mainApplicationFrame != null)
                    {
                        cLayout.ResumeLayout(mainApplicationFrame.MainForm.Handle);
                    }
                }
                if (mainApplicationFrame != null)
                {
                    mainApplicationFrame.MainForm.Refresh();
                }
        }

        /// <summary>
        /// Default when the language parameter is absent; loadTextEngine treats "[automatic]" as no
        /// explicit file and falls through to the thread culture.
        /// </summary>
        object languageParameterNotFoundCallBack(string _groupId, string _paramId)
        {
            return "[automatic]";
        }
        object onLanguageShowShortcutNotFoundCallBack(string _groupId, string _paramId)
        {
            return false;
        }

        bool loadTextEngineISO(string _languageCode, string _languageDirectory)
        {
            string languageFileName = null;
            return loadTextEngineISO(_languageCode, _languageDirectory, out languageFileName);
        }
        /// <summary>
        /// Tries the code as given, then the two-letter prefix only when the code has five
        /// characters, e.g. "pt-BR" tries CybeRa.pt-BR.transl and then CybeRa.pt.transl. _filePath
        /// holds the last path tried, even on failure.
        /// </summary>
        bool loadTextEngineISO(string _languageCode, string _languageDirectory, out string _filePath)
        {
            _filePath = "";
            if (openTextFile(_filePath = _languageDirectory + String.Format("CybeRa.{0}.transl", _languageCode), false))
            {
                return true;
            }
            else if (_languageCode.Length == 5)
            {
                _languageCode = _languageCode.Substring(0, 2);
                if (openTextFile(_filePath = _languageDirectory + String.Format("CybeRa.{0}.transl", _languageCode), false))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Builds a fresh engine in this order: alternate default texts, registry language value,
        /// configured file, culture-based file, default file, embedded resource. The first success
        /// returns early.
        /// </summary>
        void loadTextEngine()
        {
            LOG4NET.LOGGER.Debug("loadTextEngine START");
            loadingTextEngine = true;
            try
            {
                // Translations are looked up in a "translations" folder beside the executable.
                FileInfo fi = new FileInfo(Application.ExecutablePath);
                string languageDirectory = fi.DirectoryName + "\\translations\\";
                textEngine = new TextEngineAlterLang();
                LOG4NET.LOGGER.Debug("loadTextEngine - textEngine instance created");

                // Loaded as the alternate set via LoadAltFile; if the file is missing, the
                // embedded resource is used instead and a failure trips Trace.Assert.
                if (!openTextFile(languageDirectory + DEFAULT_LANGUAGE_FILE, true))
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    Stream s = assembly.GetManifestResourceStream("CybeRa.UIBlocks.TextManager.texts.transl");
                    Trace.Assert(loadTextFile(s, true), "Text default resource file not loaded!");
                    LOG4NET.LOGGER.Warn("loadTextEngine - Text default resource file not loaded!");
                }
                LOG4NET.LOGGER.Debug("loadTextEngine - default english file loaded");

                // Each load writes false to LANGUAGESHORTCUTS before reading the parameter into
                // UseIDOnly.
                configuration.SetParameter(LANGUAGE_GROUP, "LANGUAGESHORTCUTS", false);
                LOG4NET.LOGGER.Debug("loadTextEngine - configuration.SetParameter - LANGUAGESHORTCUTS");
                textEngine.UseIDOnly = (bool)configuration.GetParameter(LANGUAGE_GROUP, "LANGUAGESHORTCUTS");
                LOG4NET.LOGGER.Debug("loadTextEngine - before Registry.CurrentUser.OpenSubKey");
                // The registry Language value is consumed once. On success, the resolved file path
                // is stored in the configuration, saved, and the value is cleared. On failure, it
                // is cleared and loading continues. The key is opened writable for these SetValue
                // calls.
                RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\SolriTor\CybeRa", true);
                if (rk != null)
                {
                    object language = rk.GetValue("Language");
                    if (language != null && language.ToString().Length > 0)
                    {
                        string languageFile;
                        if (loadTextEngineISO(language.ToString(), languageDirectory, out languageFile))
                        {
                            if (configuration != null)
                            {
                                configuration.SetParameter(LANGUAGE_GROUP, LANGUAGE_ID, languageFile);
                                configuration.SaveConfiguration();
                                rk.SetValue("Language", "");
                                return;
                            }
                        }
                        else
                        {
                            rk.SetValue("Language", "");
                        }
                    }
                }

                Object languageFromConfig;

                if (configuration != null)
                {
                    // A stored path is opened directly, so it must be a full file path rather than
                    // a language code.
                    languageFromConfig = configuration.GetParameter(LANGUAGE_GROUP, LANGUAGE_ID);
                    if (languageFromConfig != null && languageFromConfig.ToString() != "[automatic]" && openTextFile(languageFromConfig.ToString(), false))
                    {
                        return;
                    }

                }
                // The IETF tag is tried as given and then cut to two letters, e.g. "de-AT" tries
                // CybeRa.de-AT.transl and then CybeRa.de.transl.
                string preferedLanguageCode = Thread.CurrentThread.CurrentCulture.IetfLanguageTag;
                if (loadTextEngineISO(preferedLanguageCode, languageDirectory))
                {
                    return;
                }

                // Loaded again, this time as the primary set, when no language-specific file was
                // found.
                if (openTextFile(languageDirectory + DEFAULT_LANGUAGE_FILE, false))
                {
                    return;
                }

                // Last resort: the embedded resource becomes the primary text set.
                Assembly emergeAssembly = Assembly.GetExecutingAssembly();
                Stream emergeStream = emergeAssembly.GetManifestResourceStream("CybeRa.UIBlocks.TextManager.texts.transl");
                Trace.Assert(loadTextFile(emergeStream, false), "Text resource file not loaded!");
                LOG4NET.LOGGER.Warn("loadTextEngine - Text resource file not loaded!");
            }
            finally
            {
                // Runs even if loading throws, so a failed load does not leave
                // languageParameterChanged permanently disabled.
                loadingTextEngine = false;
                LOG4NET.LOGGER.Debug("loadTextEngine FINISHED");
            }
        }
        /// <summary>
        /// Reads the stream as UTF-8. The flag selects LoadAltFile for alternate texts or LoadFile
        /// for primary texts. The reader is not disposed here; the caller owns and closes the
        /// stream.
        /// </summary>
        bool loadTextFile(Stream _stream, bool _setDefaultFile)
        {
            LOG4NET.LOGGER.DebugFormat("loadTextFile STARTED _setDefaultFile={0}", _setDefaultFile);
            try
            {
                StreamReader sr = new StreamReader(_stream, Encoding.UTF8);
                if (_setDefaultFile)
                {
                    return textEngine.LoadAltFile(ref sr);
                }
                return textEngine.LoadFile(ref sr);
            }
            finally
            {
                LOG4NET.LOGGER.Debug("loadTextFile FINISHED");
            }
        }


    }
}
