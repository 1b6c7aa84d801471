using System;
using System.Xml.XPath;
using System.Collections;
using System.Windows.Forms;

using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Configuration.Forms;

using static CybeRa.UIBlocks.LOG4NET;

namespace CybeRa.UIBlocks.Configuration
{
    public class cConfigurationUIBlock : cUIBlockApplication, iConfigurationAPP, iWindowInterface
    {
        #region constants
            private const string CONFIGURATION_FILE_NAME = @".\CybeRa.config";
        #endregion

        #region private
            private iTextManager textManager;
            private cConfigurationFile configurationFile;
            private Hashtable groupPriorities = new Hashtable();
            private int registeredGroupsCount;
            private cMenuItemList menuItemList;
            private FConfig fConfig;
        #endregion

        #region constructor
            public cConfigurationUIBlock()
            {
            }
        #endregion

        #region private methods
            private cParameter getParameter(iDevice _device, string _groupId, string _paramId)
            {
                LOGGER.DebugFormat("CybeRa.Configuration.getParameter START, groupId={0}, paramId={1}", _groupId, _paramId);

                // The finally block logs FINISHED even when the parameter is not found. A
                // not-found lookup therefore logs both NOT FOUND and FINISHED, and the exception
                // still reaches the caller.
                try
                {
                    //
                    //  Search configuration file for the requested parameter.
                    //
                    cParameter parameter = configurationFile.Parameters[_device, _groupId, _paramId];

                    //
                    //  If the requested parameter does not exist, then an exception is thrown.
                    //
                    if (parameter == null)
                    {
                        LOGGER.DebugFormat("CybeRa.Configuration.getParameter PARAMETER NOT FOUND, groupId={0}, paramId={1}", _groupId, _paramId);
                        // Every public accessor that goes through getParameter (get, set, enable,
                        // disable, hide, deregister, change handler) throws this exception for an
                        // unregistered or unloaded key; none of them returns null or a default.
                        throw new ConfigurationException(string.Format("Parameter not found; groupId={0}; paramId={1}", _groupId, _paramId));
                    }

                    //
                    //  Return parameter object reference.
                    //
                    return parameter;
                }
                finally
                {
                    //
                    //  Log exit only.
                    //
                    LOGGER.DebugFormat("CybeRa.Configuration.getParameter FINISHED, groupId={0}, paramId={1}", _groupId, _paramId);
                }
            }
        #endregion
        
        #region iConfiguration
            public void SetGroupPriority(string _groupId, eGroupPriority _priority)
            {
                //
                //  If the requested group already exists, then its priority is changed.
                //
                if (groupPriorities.ContainsKey(_groupId))
                {
                    // The last call wins. A group's priority can be set before or after any of its
                    // parameters are registered.
                    groupPriorities[_groupId] = _priority;
                }
                //
                //  If the requested group does not exist, it is created.
                //
                else
                {
                    groupPriorities.Add(_groupId, _priority);
                }
            }

            public eGroupPriority GetGroupPriority(string _groupId)
            {
                //
                //  The priority of a requested group will be always returned. If the group is unknown, then the normal priority will be returned.
                //
                if (groupPriorities.ContainsKey(_groupId))
                {
                    return (eGroupPriority)groupPriorities[_groupId];
                }
                else
                {
                    // An unknown group reports NORMAL without being added, so querying never
                    // changes the table.
                    return eGroupPriority.Middle;
                }
            }

            public void RegisterVisualComponent(string _groupId, string _groupDescriptionShortcut, string _id, string _componentDescriptionShortcut, int _position, eParameterViewType _visualComponentType, Object _visualComponentViewDescriptor)
            {
                //
                //  Attempt to obtain the parameter from the configuration file.
                //
                cParameter parameter = configurationFile.Parameters[null, _groupId, _id];

                //
                //  If the requested parameter does not exist, then it is created.
                //
                if (parameter == null)
                {
                    parameter = new cParameter();
                    // The new object is stored under its key before RegisterParameter fills it in,
                    // so the configuration file holds the same reference that is being configured.
                    configurationFile.Parameters[null, _groupId, _id] = parameter;
                }
            
                //
                //  Set the parameters of a new parameter.
                //
                parameter.SetTextManager(textManager);
                parameter.RegisterParameter(null, _groupId, _groupDescriptionShortcut, _id, _componentDescriptionShortcut, 0, _position, eParameterType.Void, _visualComponentType, _visualComponentViewDescriptor, null, null, null);
            }

            public void RegisterParameter(string _groupId, string _groupDescriptionShortcut, string _paramId, string _paramDescriptionShortcut, int _paramVersion, int _position, eParameterType _paramType, cEnum _enum, dConvertParameter _convertParameterDelegate, dParameterChanged _parameterChangedDelegate, dParameterNotFound _parameterNotFoundDelegate)
            {
                RegisterParameter(null, _groupId, _groupDescriptionShortcut, _paramId, _paramDescriptionShortcut, _paramVersion, _position, _paramType, _enum, _convertParameterDelegate, _parameterChangedDelegate, _parameterNotFoundDelegate);
            }

            public void RegisterParameter(string _groupId, string _groupDescriptionShortcut, string _paramId, string _paramDescriptionShortcut, int _paramVersion, int _paramPosition, eParameterType _paramType, eParameterViewType _paramViewType, object _paramViewDescriptor, dConvertParameter _convertParameterDelegate, dParameterChanged _parameterChangedDelegate, dParameterNotFound _parameterNotFoundDelegate)
            {
                RegisterParameter(null, _groupId, _groupDescriptionShortcut, _paramId, _paramDescriptionShortcut, _paramVersion, _paramPosition, _paramType, _paramViewType, _paramViewDescriptor, _convertParameterDelegate, _parameterChangedDelegate, _parameterNotFoundDelegate);
            }

            public void RegisterParameter(string _groupId, string _groupDescriptionShortcut, string _paramId, string _paramDescriptionShortcut, int _paramVersion, int _position, eParameterType _paramType, cEnum _enum, dParameterChanged _parameterChangedDelegate, object _defaultValue)
            {
                RegisterParameter(null, _groupId, _groupDescriptionShortcut, _paramId, _paramDescriptionShortcut, _paramVersion, _position, _paramType, _enum, _parameterChangedDelegate, _defaultValue);
            }

            public void RegisterInvisibleParameter(string _groupId, string _paramId, int _paramVersion, eParameterType _paramType, object _defaultValue)
            {
                RegisterInvisibleParameter(null, _groupId, _paramId, _paramVersion, _paramType, _defaultValue);
            }
            
            public void DeregisterParameter(string _groupId, string _paramId)
            {
                DeregisterParameter(null, _groupId, _paramId);
            }
            public object GetParameter(string _groupId, string _paramId)
            {
                return GetParameter(null, _groupId, _paramId);
            }
            public void SetParameter(string _groupId, string _paramId, object _value)
            {
                SetParameter(null, _groupId, _paramId, _value);
            }
            public void EnableParameter(string _groupId, string _paramId)
            {
                EnableParameter(null, _groupId, _paramId);
            }
            public void DisableParameter(string _groupId, string _paramId)
            {
                DisableParameter(null, _groupId, _paramId);
            }
            public void RegisterParameterChangedHandler(string _groupId, string _paramId, dParameterChanged _handler)
            {
                RegisterParameterChangedHandler(null, _groupId, _paramId, _handler);
            }
        #endregion

        #region iConfigurationDevice
            public void RegisterParameter(iDevice _device, string _groupId, string _groupDescriptionShortcut, string _paramId, string _paramDescriptionShortcut, int _paramVersion, int _position, eParameterType _paramType, cEnum _enum, dConvertParameter _convertParameterDelegate, dParameterChanged _parameterChangedDelegate, dParameterNotFound _parameterNotFoundDelegate)
            {
                //
                //  Attempt to obtain the parameter from the configuration file.
                //
                cParameter parameter = configurationFile.Parameters[_device, _groupId, _paramId];

                //
                //  If the requested parameter does not exist, then it is created.
                //
                if (parameter == null)
                {
                    parameter = new cParameter();
                    configurationFile.Parameters[_device, _groupId, _paramId] = parameter;
                }

                //
                //  Set the parameters of a new parameter.
                //
                parameter.SetTextManager(textManager);
                // This shares the create-or-reuse rule of the other registrations: a parameter
                // already read from the configuration file is reused, so a value stored on disk
                // takes effect again and only the registration data is applied on top of it.
                parameter.RegisterParameter(_device, _groupId, _groupDescriptionShortcut, _paramId, _paramDescriptionShortcut, _paramVersion, _position, _paramType, _enum, _convertParameterDelegate, _parameterNotFoundDelegate, _parameterChangedDelegate);
            }

            public void RegisterParameter(iDevice _device, string _groupId, string _groupDescriptionShortcut, string _paramId, string _paramDescriptionShortcut, int _paramVersion, int _paramPosition, eParameterType _paramType, eParameterViewType _paramViewType, object _paramViewDescriptor, dConvertParameter _convertParameterDelegate, dParameterChanged _parameterChangedDelegate, dParameterNotFound _parameterNotFoundDelegate)
            {
                //
                //  Attempt to obtain the parameter from the configuration file.
                //
                cParameter parameter = configurationFile.Parameters[_device, _groupId, _paramId];

                //
                //  If the requested parameter does not exist, then it is created.
                //
                if (parameter == null)
                {
                    parameter = new cParameter();
                    configurationFile.Parameters[_device, _groupId, _paramId] = parameter;
                }

                //
                //  Set the parameters of a new parameter.
                //
                parameter.SetTextManager(textManager);
                // The argument order differs from the cEnum overloads: this one passes a view type
                // and a view descriptor in place of an enum.
                parameter.RegisterParameter(_device, _groupId, _groupDescriptionShortcut, _paramId, _paramDescriptionShortcut, _paramVersion, _paramPosition, _paramType, _paramViewType, _paramViewDescriptor, _convertParameterDelegate, _parameterChangedDelegate, _parameterNotFoundDelegate);
            }

            public void RegisterParameter(iDevice _device, string _groupId, string _groupDescriptionShortcut, string _paramId, string _paramDescriptionShortcut, int _paramVersion, int _position, eParameterType _paramType, cEnum _enum, dParameterChanged _parameterChangedDelegate, object _defaultValue)
            {
                //
                //  Attempt to obtain the parameter from the configuration file.
                //
                cParameter parameter = configurationFile.Parameters[_device, _groupId, _paramId];

                //
                //  If the requested parameter does not exist, then it is created.
                //
                if (parameter == null)
                {
                    parameter = new cParameter();
                    configurationFile.Parameters[_device, _groupId, _paramId] = parameter;
                }

                //
                //  Set the parameters of a new parameter.
                //
                parameter.SetTextManager(textManager);
                // This overload takes a default value instead of the convert and not-found
                // delegates.
                parameter.RegisterParameter(_device, _groupId, _groupDescriptionShortcut, _paramId, _paramDescriptionShortcut, _paramVersion, _position, _paramType, _enum, _parameterChangedDelegate, _defaultValue);
            }

            public void RegisterInvisibleParameter(iDevice _device, string _groupId, string _paramId, int _paramVersion, eParameterType _paramType, object _defaultValue)
            {
                //
                //  Attempt to obtain the parameter from the configuration file.
                //
                cParameter parameter = configurationFile.Parameters[_device, _groupId, _paramId];

                //
                //  If the requested parameter does not exist, then it is created.
                //
                if (parameter == null)
                {
                    parameter = new cParameter();
                    configurationFile.Parameters[_device, _groupId, _paramId] = parameter;
                }

                //
                //  Set the invisible parameter.
                //
                parameter.RegisterInvisibleParameter(_device, _groupId, _paramId, _paramVersion, _paramType, _defaultValue);
            }
    
            public void DeregisterParameter(iDevice _device, string _groupId, string _paramId)
            {
                //
                //  Obtain the requested parameter; an exception will be thrown if requested parameter does not exist.
                //
                cParameter parameter = getParameter(_device, _groupId, _paramId);
            
                //
                //  Deregister parameter.
                //
                parameter.DeregisterParameter();
            }
            
            public object GetParameter(iDevice _device, string _groupId, string _paramId)
            {
                //
                //  Obtain the requested parameter; an exception will be thrown if requested paramater does not exist.
                //
                cParameter parameter = getParameter(_device, _groupId, _paramId);
            
                //
                //  Return parameter value.
                //
                return parameter.Value;
            }

            public void SetParameter(iDevice _device, string _groupId, string _paramId, object _value)
            {
                LOGGER.DebugFormat("CybeRa.Configuration.SetParameter START, groupId={0}, paramId={1}, value={2}", _groupId, _paramId, _value);

                //
                //  Obtain the requested parameter; an exception will be thrown if requested paramater does not exist.
                //
                cParameter parameter = getParameter(_device, _groupId, _paramId);
            
                //
                //  Set parameter value.
                //
                parameter.Value = _value;

                LOGGER.DebugFormat("CybeRa.Configuration.SetParameter FINISHED, groupId={0}, paramId={1}, value={2}", _groupId, _paramId, _value);
            }
            
            public void EnableParameter(iDevice _device, string _groupId, string _paramId)
            {
                //
                //  Obtain the requested parameter; an exception will be thrown if requested paramater does not exist.
                //
                cParameter parameter = getParameter(_device, _groupId, _paramId);
            
                //
                //  Enable parameter.
                //
                parameter.Enabled = true;
            }
            
            public void DisableParameter(iDevice _device, string _groupId, string _paramId)
            {
                //
                //  Obtain the requested parameter; an exception will be thrown if requested paramater does not exist.
                //
                cParameter parameter = getParameter(_device, _groupId, _paramId);
            
                //
                //  Disable parameter.
                //
                parameter.Enabled = false;
            }
            public void SetParameterHidden(iDevice _device, string _groupId, string _paramId)
            {
                //
                //  Obtain the requested parameter; an exception will be thrown if requested paramater does not exist.
                //
                cParameter parameter = getParameter(_device, _groupId, _paramId);

                //
                //  Hide parameter.
                //
                parameter.Hidden = true;
            }
            
            public void RegisterParameterChangedHandler(iDevice _device, string _groupId, string _paramId, dParameterChanged _handler)
            {
                //
                //  Obtain the requested parameter; an exception will be thrown if requested paramater does not exist.
                //
                cParameter parameter = getParameter(_device, _groupId, _paramId);
            
                //
                //  Register callback
                //
                parameter.ParameterChanged += _handler;
            }

            public void SaveConfiguration()
            {
                // The null check lets callers save before Start() without failing. Stop() has no
                // such check.
                if (configurationFile != null)
                {
                    configurationFile.Save();
                }
            }
        #endregion

        #region cUIBlockApplication
            #region cUIBlockBase
                public override string[] RequiredInterfaceNames
                {
                    get
                    {
                        // The one name listed here must match the only interface that
                        // SetRequestedInterface handles. Ready stays false until that interface
                        // arrives.
                        return new string[1] { "iTextManager"};
                    }
                }

                public override bool Ready
                {
                    get
                    {
                        // Ready depends only on the text manager. The configuration file is not
                        // yet loaded at this point; that happens in Start().
                        return (textManager != null);
                    }
                }

                public override string Name
                {
                    get
                    {
                        return "Configuration Engine";
                    }
                }

                public override void SetRequestedInterface(object _interface)
                {
                    if (_interface is iTextManager)
                    {
                        // Any later iTextManager that is supplied replaces the current one and
                        // rebuilds the menu list. Parameters already registered keep the text
                        // manager they were given.
                        textManager = _interface as iTextManager;
                    
                        //
                        //  Add menu item for FConfig
                        //
                        dMenuItemClick menuClickHandler = new dMenuItemClick(showConfigForm_EventHandler);
                        // The menu list exists only after the text manager arrives. MenuItemList
                        // returns null until then.
                        menuItemList = new cMenuItemList();
                        // The menu caption is given as a text-manager shortcut, not as literal
                        // text.
                        menuItemList.Add(new cMenuItem(textManager, eMenuType.MAINFORM_CONFIGURATION, eMenuItemPriority.PREFERRED, null, "JT_CFG_FORM_NAME", menuClickHandler, null));
                    }
                }

                public override void Start()
                {
                    // The file name begins with ".\", so the resulting path depends on how
                    // dataDirectory ends.
                    configurationFile = new cConfigurationFile(dataDirectory + CONFIGURATION_FILE_NAME);
                    // The file is loaded before any part of the tool registers, so a registration
                    // finds and reuses the stored parameter instead of creating a new one.
                    configurationFile.Load();
                }

                public override void Stop()
                {
                    // Stop() saves unconditionally, so it must follow a successful Start().
                    configurationFile.Save();
                }

            #endregion

            #region iApplicationFrameControlAddable
                /// <summary>
                /// Gets the menu item list.
                /// </summary>
                public cMenuItemList MenuItemList
                {
                    get
                    {
                        // Null until SetRequestedInterface has received an iTextManager.
                        return menuItemList;
                    }
                }
            #endregion

            #region iApplicationFrameControlAddable
                /// <summary>
                /// Sets the application frame interface.
                /// </summary>
                /// <param name="_applicationFrameInterface">The _application frame interface.</param>
                public void SetApplicationFrameInterface(iApplicationFrameInterface _applicationFrameInterface)
                {
                }
            #endregion
        #endregion
        

        #region button event handler
            /// <summary>
            /// Show device configuration form.
            /// </summary>
            /// <param name="_sender">The _sender.</param>
            /// <param name="_e">The <see cref="CybeRa.UIBlocks.Interfaces.cMenuItemClickEventArgs"/> instance containing the event data.</param>
            public void showConfigForm_EventHandler(Object _sender, cMenuItemClickEventArgs _e)
            {
                //
                //  If the device configuration window does not exist or is closed, it will open one.
                //
                if (fConfig == null || fConfig.Disposing || fConfig.IsDisposed)
                {
                    // The window receives the live parameter collection, not a copy built here,
                    // and is created only on the first click after Start(), because
                    // configurationFile must exist.
                    fConfig = new FConfig(configurationFile.Parameters, textManager, this);
                }

                //
                //  Show device configuration form.
                //
                fConfig.Show();

                //
                //  Make device configuration form active.
                //
                fConfig.Activate();
            }
        #endregion
    }
}
