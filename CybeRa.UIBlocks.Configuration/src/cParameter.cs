/*
 * Holds one configuration value with its UI description, and lets many callers register it, each
 * giving type, version, view settings and a change handler. The first registration takes the value
 * from a not-found delegate or a default. Later ones check that the type matches and, when the
 * version differs, convert the value or reset it to the default. A reference count tracks
 * registrations, and when deregistration brings it to zero the change handlers are dropped.
 * Setting Value raises ParameterChanged, and CompareTo sorts parameters by position.
 */
using System;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.Configuration
{
  public class cParameter : cBaseParameter, IComparable
  {
    public event dParameterChanged ParameterChanged;
    public event dEnabledChanged EnabledChanged;

    #region Fields

    /// <summary>
    /// When set, the description properties pass their shortcuts through it; when null, the
    /// shortcuts are shown as they are.
    /// </summary>
    private CybeRa.UIBlocks.TextManager.iTextManager textManager = null;
    private string groupDescriptionShortcut;
    private string paramDescriptionShortcut;
    private bool enabled = true;
    /// <summary>
    /// Number of callers currently registered; raised by the visible RegisterParameter overloads
    /// and lowered by DeregisterParameter.
    /// </summary>
    private int refrences = 0;
    private int position = 0;
    private bool hidden = false;
    private object paramViewDescriptor = null;
    private eParameterViewType paramViewType;
    private object tag;
    #endregion Fields

    public cParameter() : base()
      {        
      }

    public void SetTextManager(CybeRa.UIBlocks.TextManager.iTextManager _textManager)
      {
      textManager = _textManager;
      }

    public void RegisterParameter(iDevice _device, string _groupId, string _groupDescriptionShortcut, string _paramId, string _paramDescriptionShortcut, int _paramVersion, int _paramPosition,
                                  eParameterType _paramType, eParameterViewType _paramViewType, object _paramViewDescriptor, dConvertParameter _convertParameterDelegate, dParameterChanged _parameterChangedDelegate, dParameterNotFound _parameterNotFoundDelegate)
      {
        // A null GroupId sends control to the not-found delegate; otherwise the stored value is
        // checked against the new type and version.
        if (GroupId == null)
        {
          // Void parameters start without a value; every other type needs the not-found
          // delegate to supply one, or registration throws.
          if (_paramType != eParameterType.Void)
          {
            if (_parameterNotFoundDelegate != null)
              Value = _parameterNotFoundDelegate(_groupId, _paramId);
            else 
              throw new ConfigurationException("ParameterNotFoundDelegate is null");
            }
          }
        else
          {          
          // A type mismatch throws before any state is changed, so the earlier registration stays
          // intact.
          if (ParamType != _paramType)
            throw new ConfigurationException(String.Format("Parameter has been allready registered with different value type; groupId={0}; paramId={1}; newtype={2}; oldtype={3}", _groupId, _paramId, _paramType, ParamType));

          if (_paramVersion != ParamVersion)
            {
            // With no converter, a version change leaves the stored value as it is.
            if (_convertParameterDelegate != null)
              {
              object readValue = Value;
              // The converter gets the old version and rewrites the value through ref; writing it
              // back goes through the Value setter, so handlers from earlier registrations may
              // fire, while this caller's handler is only added further down.
              _convertParameterDelegate(ParamVersion, ref readValue);
              Value = readValue;
              }
            }
          }

        // Called only after the value has been settled, and with the new version.
        loadBaseParameter(_device, _groupId, _paramId, _paramVersion, _paramType);


      // A null group shortcut keeps the one given by an earlier registration.
      if (_groupDescriptionShortcut != null)
        groupDescriptionShortcut = _groupDescriptionShortcut;

      paramDescriptionShortcut = _paramDescriptionShortcut;
      paramViewDescriptor = _paramViewDescriptor;
      paramViewType = _paramViewType;


      // Each view type is checked against its descriptor or value type; EditBox, Invisible and any
      // other type are accepted without a check. ParamType is read here, after loadBaseParameter.
      switch (_paramViewType)
        {
        case (eParameterViewType.DropDown):
          if ((paramViewDescriptor as cEnum) == null) throw new ConfigurationException("eParameterViewType.DropDown - paramViewDescriptor has to be type cEnum");
          break;

        case (eParameterViewType.CheckBox):
          if (ParamType != eParameterType.Bool)            throw new ConfigurationException("eParameterViewType.CheckBox - ParamType has to be type eParameterType.Bool");
          break;

        case (eParameterViewType.Label_plus_Button):
          if ((paramViewDescriptor as cLabelPlusButtonDesc) == null)            throw new ConfigurationException("eParameterViewType.Label_plus_Button - paramViewDescriptor has to be type cLabelPlusButtonDesc");
          break;

        case (eParameterViewType.SpinEdit):
          if (ParamType != eParameterType.Int)            throw new ConfigurationException("eParameterViewType.SpinEdit - ParamType has to be type eParameterType.Int");
          if ((paramViewDescriptor as cSpinEditDesc) == null)            throw new ConfigurationException("eParameterViewType.SpinEdit - paramViewDescriptor has to be type cSpinEditDesc");
          break;
        }

      position = _paramPosition;
      // Every registration adds its handler, so a delegate registered twice is called twice per
      // change.
      ParameterChanged += _parameterChangedDelegate;

      refrences += 1;
      }


    /// <summary>
    /// An enum always wins: a Bool with an enum gets DropDown, not CheckBox. Each pair chosen here
    /// passes the checks in the main RegisterParameter.
    /// </summary>
    private eParameterViewType selectBestViewType(eParameterType _parameterType , cEnum _enum, out object _viewDescriptor)
      {
      _viewDescriptor = null;
      eParameterViewType vt;
      if (_enum != null)
        {
        vt = eParameterViewType.DropDown;
        _viewDescriptor = _enum;
        }
      else
        {
        switch (_parameterType)
          {
          case (eParameterType.Bool):
            vt = eParameterViewType.CheckBox;
            break;

          case (eParameterType.Int):
            vt = eParameterViewType.SpinEdit;
            // Every Int without an enum gets a fresh descriptor with these fixed arguments.
            _viewDescriptor = new cSpinEditDesc(0, 100, 50, "");
            break;

          default:          
          vt = eParameterViewType.EditBox;
            break;
          }
        }

      return vt;
    }


    /// <summary>
    /// Picks the view type from the type and enum, then forwards; the two delegates swap places in
    /// the forwarded call to match the main overload's order.
    /// </summary>
    public void RegisterParameter(iDevice _device, string _groupId, string _groupDescriptionShortcut, string _paramId, string _paramDescriptionShortcut, int _paramVersion, int _paramPosition,
                                  eParameterType _paramType, cEnum __enum, dConvertParameter _convertParameterDelegate, dParameterNotFound _parameteNotFoundDelegate, dParameterChanged _parameterChangedDelegate)
      {
      object viewDescriptor;
      eParameterViewType vt = this.selectBestViewType(_paramType, __enum, out viewDescriptor);
      RegisterParameter(_device, _groupId, _groupDescriptionShortcut, _paramId, _paramDescriptionShortcut, _paramVersion, _paramPosition, _paramType, vt,  viewDescriptor, _convertParameterDelegate, _parameterChangedDelegate, _parameteNotFoundDelegate );

      }

    /// <summary>
    /// Unlike the other overloads, uses a default value instead of delegates: it is taken on first
    /// registration and whenever the version differs, with no conversion.
    /// </summary>
    public void RegisterParameter(iDevice _device, string _groupId, string _groupDescriptionShortcut, string _paramId, string _paramDescriptionShortcut, int _paramVersion, int _paramPosition,
                                  eParameterType _paramType, cEnum __enum, dParameterChanged _parameterChangedDelegate, object _defaultValue)
      {
      object viewDescriptor;
      eParameterViewType vt = this.selectBestViewType(_paramType, __enum, out viewDescriptor);

      if (GroupId == null)
        Value = _defaultValue;
      else 
        {
        if (ParamType != _paramType)
          throw new ConfigurationException(String.Format("Parameter has been allready registered with different value type; groupId={0}; paramId={1}; newtype={2}; oldtype={3}", _groupId, _paramId, _paramType, ParamType));

        if (_paramVersion != ParamVersion)
          Value = _defaultValue;
        }

      loadBaseParameter(_device, _groupId, _paramId, _paramVersion, _paramType);

      if (_groupDescriptionShortcut != null)
        groupDescriptionShortcut = _groupDescriptionShortcut;
      paramDescriptionShortcut = _paramDescriptionShortcut;
      paramViewType = vt;
      paramViewDescriptor = viewDescriptor;
      position = _paramPosition;
      ParameterChanged += _parameterChangedDelegate;

      refrences += 1;
      }


    /// <summary>
    /// Marks the parameter Invisible even if the type check below throws. It sets no description,
    /// position or handler, and leaves the reference count unchanged.
    /// </summary>
    public void RegisterInvisibleParameter(iDevice _device, string _groupId, string _paramId, int _paramVersion, eParameterType _paramType, object _defaultValue)
      {
      this.paramViewType = eParameterViewType.Invisible;

      if (GroupId == null)
        Value = _defaultValue;
      else
        {
        if (ParamType != _paramType)
          throw new ConfigurationException(String.Format("Parameter has been allready registered with different value type; groupId={0}; paramId={1}; newtype={2}; oldtype={3}", _groupId, _paramId, _paramType, ParamType));

        if (_paramVersion != ParamVersion)
          Value = _defaultValue;
        }

      loadBaseParameter(_device, _groupId, _paramId, _paramVersion, _paramType);
      }

    /// <summary>
    /// The count never goes below zero, so extra calls are harmless; EnabledChanged is never
    /// cleared here.
    /// </summary>
    public void DeregisterParameter()
      {
      if (refrences > 0)
        refrences -= 1;
      // With no registered caller left, no change handler is kept.
      if (refrences == 0)
        ParameterChanged = null;
      }

    /// <summary>
    /// Resets the count to zero without removing any ParameterChanged handlers already attached.
    /// </summary>
    public void LoadParameter(string _devId, string _groupId, string _paramId, int _paramVersion, eParameterType _paramType)
      {
      loadBaseParameter(_devId, _groupId, _paramId, _paramVersion, _paramType);
      refrences = 0;
      }

    #region Properties


    public object Tag 
      {
      get { return tag; }
      set { tag = value; }
      }

    public bool Enabled
      {
      // Raises EnabledChanged on every assignment, even when the value does not change.
      set
        {
        enabled = value;
        if (EnabledChanged != null)
          EnabledChanged(this, enabled);
        }
      get
        {
        return enabled;
        }
      }

    /// <summary>
    /// SHOULD we show it, independend from Enabled - just for UI
    /// </summary>
    public bool Hidden
      {
      set
        {
        hidden = value;
        }
      get
        {
        return hidden;
        }
      }


    public int References
      {
      get
        {
        return refrences;
        }
      }

    /// <summary>
    /// just for UI
    /// </summary>
    public string GroupDescription
      {
      get
        {
        // A shortcut never registered is still null here and is passed to GetText as null.
        if (textManager != null)
          return textManager.GetText(groupDescriptionShortcut);
        else
          return groupDescriptionShortcut;
        }
      }

    /// <summary>
    /// just for UI
    /// </summary>
    public string ParamDescription
      {
      get
        {
        if (textManager != null)
          return textManager.GetText(paramDescriptionShortcut);
        else
          return paramDescriptionShortcut;
        }
      }


    public eParameterViewType ParamViewType
      {
        get
        {
        return paramViewType;
        }
      }

    public object ParamViewDescriptor
      {
      get
        {
          return paramViewDescriptor;
        }
      }

    public override object Value
      {
      get
        {
        return base.Value;
        }
      set
        {
          // The logged value is the one before the change.
          LOG4NET.LOGGER.DebugFormat("CybeRa.Configuration.SetParameter Set START, groupId={0}, paramId={1}, value={2}", GroupId, ParamId, Value);
        // On object, != compares references, so two separately boxed equal numbers count as a
        // change and raise the event.
        if (base.Value != value)
          {
          base.Value = value;
          if (ParameterChanged != null)
            {
              LOG4NET.LOGGER.DebugFormat("CybeRa.Configuration.SetParameter ParameterChanged Event handler START, groupId={0}, paramId={1}, value={2}", GroupId, ParamId, Value);
            // The handler receives the new value, since base.Value was already updated.
            ParameterChanged(GroupId, ParamId, Value);
              LOG4NET.LOGGER.DebugFormat("CybeRa.Configuration.SetParameter ParameterChanged Event handler FINISHED, groupId={0}, paramId={1}, value={2}", GroupId, ParamId, Value);
          }
          }
        LOG4NET.LOGGER.DebugFormat("CybeRa.Configuration.SetParameter Set FINISHED, groupId={0}, paramId={1}, value={2}", GroupId, ParamId, Value);
        }
      }

    /// <summary>
    /// just for UI
    /// </summary>
    public int Position
      {
      get
        {
        return position;
        }
      }
    #endregion Properties




    /// <summary>
    /// Sorts by Position in ascending order: positions 3 and 5 give -1, and equal positions give 0.
    /// Anything that is not a cParameter, null included, throws.
    /// </summary>
    public int CompareTo(object obj)
      {
      if (!(obj is cParameter))
        throw new ArgumentException("obj is not the same type as this instance");

      cParameter other = obj as cParameter;

      if (other.Position == Position)
        return 0;
      else if (Position < other.Position)
        return -1;
      else
        return 1;
      }
    }
}
