using System;
using SOLRITOR.Communication;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.Interfaces.Configuration
{
    /// <summary>
    /// A dConvertParameter receives the saved parameter version and the value by ref. Converters
    /// rewrite the value in place to match the current version and return nothing.
    /// </summary>
    public delegate void dConvertParameter(int _paramVesion, ref object _value);
    public delegate void dParameterChanged(string _groupId, string _paramId, object _newValue);
    public delegate object dParameterNotFound(string _groupId, string _paramId);

    /// <summary>
    /// A larger number means a higher priority: Maximum is 5 and Lowest is 1. Code that compares
    /// priorities numerically depends on this order.
    /// </summary>
    public enum eGroupPriority
    {
        Maximum = 5,
        High = 4,
        Middle = 3,
        Low = 2,
        Lowest = 1
    }

    
    /// <summary>
    /// The numeric values may be persisted or compared, so do not renumber existing members. Void
    /// is used for entries that hold no value.
    /// </summary>
    public enum eParameterType
    {
        Int    = 0,
        String = 1,
        Bool   = 2,
        Void   = 3
    }

    /// <summary>
    /// Specifies type of form component which represents parameter
    /// </summary>
    public enum eParameterViewType
    {
        /// <summary>
        /// Invisible is 0, which is the default value of this enum. A field of this type that is
        /// never set therefore hides the parameter.
        /// </summary>
        Invisible = 0,
        EditBox = 1,
        SpinEdit = 2,
        CheckBox = 3,
        DropDown = 4,
        Label_plus_Button = 5,
        Button            = 6
    }

    /// <summary>
    /// Application-wide settings registry. Parameters are addressed by a group id and a parameter
    /// id. The overloads that take an iDevice address a separate scope for each device.
    /// </summary>
    public interface iConfigurationAPP
    {
        
        /// <summary>
        /// Sets group Priority for all subsequently registered parameters, until next call to SetGroupPriority
        /// </summary>
        void SetGroupPriority(string _groupId, eGroupPriority _priority);

        /// <summary>
        /// Returns priority of group with specified ID
        /// </summary>
        eGroupPriority GetGroupPriority(string _groupId);


        /// <summary>
        /// Registers parameter with specified type.
        /// Parameters are prepared for configuration.
        /// </summary>
        /// <param name="_groupId">Id of group of parameters to be configured</param>
        /// <param name="_paramId">Id of parameter to be configured</param>
        /// <param name="_paramDescriptionShortcut">Shortcut to parameter description</param>
        /// <param name="_paramVersion">counter of changes made to the parameter algorithm, or default value</param>
        /// <param name="_paramType">Type of parameter value</param>
        /// <param name="_paramViewType">Type of parameter view</param>
        /// <param name="_paramViewDescriptor">Descriptor of parameter view</param>
        /// <param name="_convertParameterDelegate">Callback method on load of settings form with conversion according to saved parameter version</param>
        /// <param name="_parameterChangedDelegate">Callback method on modification of settings form</param>
        void RegisterParameter(string _groupId, string _groupDescriptionShortcut, string _paramId, string _paramDescriptionShortcut, int _paramVersion, int _paramPosition, 
                                    eParameterType _paramType, eParameterViewType _paramViewType, object _paramViewDescriptor, 
                                    dConvertParameter _convertParameterDelegate, dParameterChanged _parameterChangedDelegate, dParameterNotFound _parameterNotFoundDelegate);

        /// <summary>
        /// This overload takes an enum descriptor instead of a view type and descriptor, and it
        /// still accepts a converter and a not-found callback.
        /// </summary>
        void RegisterParameter(string _groupId, string _groupDescriptionShortcut, string _paramId, string _paramDescriptionShortcut, int _paramVersion, int _paramPosition,
                                    eParameterType _paramType, cEnum _enum, dConvertParameter _convertParameterDelegate, dParameterChanged _parameterChangedDelegate, dParameterNotFound _parameterNotFoundDelegate);

        /// <summary>
        /// This overload has no converter and no not-found callback. It supplies a default value
        /// directly.
        /// </summary>
        void RegisterParameter(string _groupId, string _groupDescriptionShortcut, string _paramId, string _paramDescriptionShortcut, int _paramVersion, int _paramPosition,
                                    eParameterType _paramType, cEnum _enum, dParameterChanged _parameterChangedDelegate, object _defaultValue);

        /// <summary>
        /// Registers Invisible parameter (without configuration UI component)
        /// </summary>
        void RegisterInvisibleParameter(string _groupId, string _paramId, int _paramVersion, eParameterType _paramType, object _defaultValue);

        /// <summary>
        /// Registers visual component with text description, for passive view
        /// </summary>
        void RegisterVisualComponent(string _groupId, string _groupDescriptionShortcut, string _id, string _componentDescriptionShortcut, int _position, eParameterViewType _visualComponentType, object _visualComponentViewDescriptor);
       
        /// <summary>
        /// Removes parameter with specified id from configuration parameter groop with id
        /// </summary>
        void DeregisterParameter(string _groupId, string _paramId);

        /// <summary>
        /// Gets value of parameter with specified type
        /// </summary>
        /// <param name="_groupId">Id of group of parameters to be retrieved</param>
        /// <param name="_paramId">Id of parameter to be retrieved</param>
        /// <returns></returns>
        object GetParameter(string _groupId, string _paramId);

        /// <summary>
        /// Sets value of parameter with specified type
        /// </summary>
        /// <param name="_groupId">Id of group of parameters to be set</param>
        /// <param name="_paramId">Id of parameter to be set</param>
        /// <param name="_value">value of parameter to be set</param>
        void SetParameter(string _groupId, string _paramId, object _value);

        /// <summary>
        /// Enables parameter, which is disabled
        /// </summary>
        /// <param name="_groupId">Id of group of parameter to be enabled</param>
        /// <param name="_paramId">Id of parameter to be enabled</param>
        void EnableParameter(string _groupId, string _paramId);

        /// <summary>
        /// Disables parameter, this causes disable of its view component
        /// </summary>
        /// <param name="_groupId">Id of group of parameter to be disabled</param>
        /// <param name="_paramId">Id of parameter to be disabled</param>
        void DisableParameter(string _groupId, string _paramId);

        /// <summary>
        /// Registers Parameter changed handler
        /// </summary>
        void RegisterParameterChangedHandler(string _groupId, string _paramId, dParameterChanged _handler);

        /// <summary>
        /// Parameter of specified group will not be visible in device views
        /// </summary>
        void SetParameterHidden(iDevice _device, string _groupId, string _paramId);

        #region Device specific methods

        /// <summary>
        /// Device-scoped counterparts of the overloads above. They take the same parameters,
        /// preceded by the device.
        /// </summary>
        void RegisterParameter(iDevice _device, string _groupId, string _groupDescriptionShortcut, string _paramId, string _paramDescriptionShortcut, int _paramVersion, int _paramPosition,
                                    eParameterType _paramType, eParameterViewType _paramViewType, object _paramViewDescriptor,
                                    dConvertParameter _convertParameterDelegate, dParameterChanged _parameterChangedDelegate, dParameterNotFound _parameterNotFoundDelegate);

        void RegisterParameter(iDevice _device, string _groupId, string _groupDescriptionShortcut, string _paramId, string _paramDescriptionShortcut, int _paramVersion, int _paramPosition,
                                    eParameterType _paramType, cEnum _enum, dConvertParameter _convertParameterDelegate, dParameterChanged _parameterChangedDelegate, dParameterNotFound _parameterNotFoundDelegate);

        void RegisterParameter(iDevice _device, string _groupId, string _groupDescriptionShortcut, string _paramId, string _paramDescriptionShortcut, int _paramVersion, int _paramPosition,
                                    eParameterType _paramType, cEnum _enum, dParameterChanged _parameterChangedDelegate, object _defaultValue);

        /// <summary>
        /// Registers Invisible parameter (without configuration UI component)
        /// </summary>
        void RegisterInvisibleParameter(iDevice _device, string _groupId, string _paramId, int _paramVersion, eParameterType _paramType, object _defaultValue);

        /// <summary>
        /// Removes parameter with specified id from configuration parameter groop with id
        /// </summary>
        void DeregisterParameter(iDevice _device, string _groupId, string _paramId);

        /// <summary>
        /// Gets value of parameter with specified type
        /// </summary>
        /// <param name="_groupId">Id of group of parameters to be retrieved</param>
        /// <param name="_paramId">Id of parameter to be retrieved</param>
        /// <returns></returns>
        object GetParameter(iDevice _device, string _groupId, string _paramId);

        /// <summary>
        /// Sets value of parameter with specified type
        /// </summary>
        /// <param name="_groupId">Id of group of parameters to be set</param>
        /// <param name="_paramId">Id of parameter to be set</param>
        /// <param name="_value">value of parameter to be set</param>
        void SetParameter(iDevice _device, string _groupId, string _paramId, object _value);

        /// <summary>
        /// Enables parameter, which is disabled
        /// </summary>
        /// <param name="_groupId">Id of group of parameter to be enabled</param>
        /// <param name="_paramId">Id of parameter to be enabled</param>
        void EnableParameter(iDevice _device, string _groupId, string _paramId);

        /// <summary>
        /// Disables parameter, this causes disable of its view component
        /// </summary>
        /// <param name="_groupId">Id of group of parameter to be disabled</param>
        /// <param name="_paramId">Id of parameter to be disabled</param>
        void DisableParameter(iDevice _device, string _groupId, string _paramId);

        /// <summary>
        /// Registers Parameter changed handler
        /// </summary>
        void RegisterParameterChangedHandler(iDevice _device, string _groupId, string _paramId, dParameterChanged _handler);
       
        #endregion

        /// <summary>
        /// Writes the settings to storage. SetParameter alone does not indicate that anything is
        /// saved.
        /// </summary>
        void SaveConfiguration();

    }
}
