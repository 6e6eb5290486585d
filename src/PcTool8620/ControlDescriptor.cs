/*
 * Pairs a UI control with the single project data object it shows, plus a type tag naming the role
 * the control fills. Each constructor first runs Init, which clears every reference and flag, and
 * then stores at most one data object. The parameter and module IO constructors also copy help
 * text from that object's data definition. Value descriptor lists, data link lists, help text and
 * the two context menu flags can be set afterwards through properties.
 */
using System;
using DevExpress.XtraEditors;

namespace PcTool8620
{
  // Describes a control and the project data it represents
  //
  internal class ControlDescriptor
  {
    #region Types

    // Control descriptor types
    //
    public enum CDType
    {
      /// <summary>
      /// Zero, so a default-initialised CDType reads as Undefined.
      /// </summary>
      Undefined                                               = 0,

      FormProjectGeneric_Stat_ComboBoxEdit_Type,
      FormProjectGeneric_Stat_CheckEdit_Enabled,
      FormProjectGeneric_Stat_ScrollContainer_Config,
      FormProjectGeneric_Stat_ScrollContainer_Param,
      FormProjectGeneric_Dyn_TableLayoutPanel_Config,
      FormProjectGeneric_Dyn_TableLayoutPanel_Param,
      FormProjectGeneric_Dyn_PanelControl_AbsPos_Config,
      FormProjectGeneric_Dyn_PanelControl_AbsPos_Param,
      FormProjectGeneric_Dyn_LabelControl_Param,
      FormProjectGeneric_Dyn_TextEdit_Param,
      FormProjectGeneric_Dyn_ComboBoxEdit_Param,
      FormProjectGeneric_Dyn_GroupControl_ParamGroup,
      FormProjectGeneric_Dyn_TableLayoutPanel_ParamGroup,
      FormProjectGeneric_Dyn_GroupControl_ParamDosingEvent_Week,
      FormProjectGeneric_Dyn_CheckEdit_ParamDosingEvent_DayEnabled,
      FormProjectGeneric_Dyn_CheckEdit_ParamDosingEvent_EventEnabled,
      FormProjectGeneric_Dyn_DateEdit_ParamDosingEvent_EventStart,
      FormProjectGeneric_Dyn_SpinEdit_ParamDosingEvent_EventDuration,
      FormProjectGeneric_Dyn_ComboBoxEdit_ModuleIO
    }

    #endregion
    #region Attributes

    /// <summary>
    /// Null when the descriptor was built with the type-only constructor.
    /// </summary>
    private BaseControl m_Parent;
    private CDType m_Type;
    private MxParameter m_MxParameter;
    private MxParameterGroup m_MxParameterGroup;
    private MxDosingEventWeek m_MxDosingEventWeek;
    private MxDosingEventDay m_MxDosingEventDay;
    private MxDosingEvent m_MxDosingEvent;
    private MxModuleIOBase m_MxModuleIO;
    /// <summary>
    /// Starts empty after Init and stays empty unless a parameter or module IO with a definition
    /// supplies help, or the setter assigns it.
    /// </summary>
    private String m_HelpText;
    private MxParameterValueDescriptorList m_ParameterValueDescriptorList;
    private MxDataLinkDescriptorList m_DataLinkDescriptorList;

    /// <summary>
    /// Both flags start false and are only changed through their setters.
    /// </summary>
    private bool m_ShowContextMenuItemsForTabConfig;
    private bool m_ShowContextMenuItemsForTabParam;

    #endregion
    #region Initialization, Finalization

    public ControlDescriptor(CDType Type)
    {
      Init(null, Type);
    }
    public ControlDescriptor(BaseControl Parent, CDType Type)
    {
      Init(Parent, Type);
    }
    /// <summary>
    /// Stores the parameter even when null. Help is copied only when both the parameter and its
    /// definition exist; otherwise the empty text from Init remains.
    /// </summary>
    public ControlDescriptor(BaseControl Parent, CDType Type, MxParameter Parameter)
    {
      Init(Parent, Type);
      m_MxParameter              = Parameter;

      if (Parameter != null)
      {
        if (Parameter.MxDDParameter != null)
        {
          // Multiline plain text is taken with its line breaks kept; any other help is taken
          // through Value().
          if (Parameter.MxDDParameter.Help.IsPlainTextMultiline())
          {
            m_HelpText             = Parameter.MxDDParameter.Help.ValueWithLineBreaks();
          }
          else
          {
            m_HelpText             = Parameter.MxDDParameter.Help.Value();
          }
        }
      }
    }
    public ControlDescriptor(BaseControl Parent, CDType Type, MxParameterGroup ParameterGroup)
    {
      Init(Parent, Type);
      m_MxParameterGroup           = ParameterGroup;
    }
    public ControlDescriptor(BaseControl Parent, CDType Type, MxDosingEventWeek Week)
    {
      Init(Parent, Type);
      m_MxDosingEventWeek          = Week;
    }
    public ControlDescriptor(BaseControl Parent, CDType Type, MxDosingEventDay Day)
    {
      Init(Parent, Type);
      m_MxDosingEventDay           = Day;
    }
    public ControlDescriptor(BaseControl Parent, CDType Type, MxDosingEvent Event)
    {
      Init(Parent, Type);
      m_MxDosingEvent              = Event;
    }
    /// <summary>
    /// Mirrors the parameter constructor: the module IO is stored as given, and help comes from its
    /// definition only if one exists.
    /// </summary>
    public ControlDescriptor(BaseControl Parent, CDType Type, MxModuleIOBase ModuleIO)
    {
      Init(Parent, Type);
      m_MxModuleIO                 = ModuleIO;

      if (ModuleIO != null)
      {
        if (ModuleIO.MxDDModuleIO != null)
        {
          if (ModuleIO.MxDDModuleIO.Help.IsPlainTextMultiline())
          {
            m_HelpText               = ModuleIO.MxDDModuleIO.Help.ValueWithLineBreaks();
          }
          else
          {
            m_HelpText               = ModuleIO.MxDDModuleIO.Help.Value();
          }
        }
      }
    }
    /// <summary>
    /// Must run before a constructor stores its data object, because it nulls every data reference.
    /// </summary>
    private void Init(BaseControl Parent, CDType Type)
    {
      m_Parent                     = Parent;
      m_Type                       = Type;
      m_MxParameter                = null;
      m_MxParameterGroup           = null;
      m_MxDosingEventWeek          = null;
      m_MxDosingEventDay           = null;
      m_MxDosingEvent              = null;
      m_MxModuleIO                 = null;
      m_HelpText                   = "";
      m_ParameterValueDescriptorList = null;
      m_DataLinkDescriptorList     = null;
      m_ShowContextMenuItemsForTabConfig = false;
      m_ShowContextMenuItemsForTabParam = false;
    }

    #endregion
    #region Access Methods

    public BaseControl Parent
    {
      get { return m_Parent; }
    }
    public CDType Type
    {
      get { return m_Type; }
    }
    public MxParameter MxParameter
    {
      get { return m_MxParameter; }
    }
    public MxParameterGroup MxParameterGroup
    {
      get { return m_MxParameterGroup; }
    }
    public MxDosingEventWeek MxDosingEventWeek
    {
      get { return m_MxDosingEventWeek; }
    }
    public MxDosingEventDay MxDosingEventDay
    {
      get { return m_MxDosingEventDay; }
    }
    public MxDosingEvent MxDosingEvent
    {
      get { return m_MxDosingEvent; }
    }
    public MxModuleIOBase MxModuleIO
    {
      get { return m_MxModuleIO; }
    }
    public String HelpText
    {
      get { return m_HelpText; }
      set { m_HelpText = value; }
    }
    public MxParameterValueDescriptorList ParameterValueDescriptorList
    {
      get { return m_ParameterValueDescriptorList; }
      set { m_ParameterValueDescriptorList = value; }
    }
    public MxDataLinkDescriptorList DataLinkDescriptorList
    {
      get { return m_DataLinkDescriptorList; }
      set { m_DataLinkDescriptorList = value; }
    }
    public bool ShowContextMenuItemsForTabConfig
    {
      get { return m_ShowContextMenuItemsForTabConfig; }
      set { m_ShowContextMenuItemsForTabConfig = value; }
    }
    public bool ShowContextMenuItemsForTabParam
    {
      get { return m_ShowContextMenuItemsForTabParam; }
      set { m_ShowContextMenuItemsForTabParam = value; }
    }

    #endregion
  }
}
