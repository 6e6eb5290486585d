using System;
using System.Xml;

namespace PcTool8620 
{
  /// <summary>
  /// param or group base class with common attributes
  /// </summary>
  public class MxDDParameterBase : MxDDBase
  {
    protected bool                       m_HasAttribute_Name;
    protected string                     m_Name;
    protected MxDDMultilingualItemCaption m_Caption;
    protected string                     m_AccessPath;
    private MxDDUtils.AccessPathInfo     m_AccessPathInfo;
    protected MxConstants.SaveModeTypes  m_SaveMode;
    private string                       m_ShowIfDefined;
    private MxDDDefinedConstDescriptor   m_ShowIfDefinedDescriptor;
    protected MxDDGuiPosition            m_GuiPosition;
    protected MxDDAccessRight            m_AccessRight;

    /// <summary>
    /// constructor
    /// </summary>
    public MxDDParameterBase(MxDDBase Parent)
      : base(Parent)
    {
      // Defaults to true. DosingEvents sets it to false before calling Load, so its Name stays
      // empty and no Name attribute is required.
      m_HasAttribute_Name = true;
      m_Name = "";
      m_Caption = new MxDDMultilingualItemCaption(this);
      m_AccessPath = "";
      m_AccessPathInfo = null;
      m_SaveMode = MxConstants.SaveModeTypes.Undefined;
      m_ShowIfDefined = "";
      m_ShowIfDefinedDescriptor = null;
      m_GuiPosition = new MxDDGuiPosition(this);
      m_AccessRight = new MxDDAccessRight(this);
    }
    #region properties to external
    /// <summary>
    /// has this item a name attribute
    /// </summary>
    public bool HasAttribute_Name
    {
      get 
      {
        return m_HasAttribute_Name;
      }
      set
      {
        m_HasAttribute_Name = value;
      }
    }
    /// <summary>
    /// get name of this item
    /// </summary>
    public string Name
    {
      get
      {
        return m_Name;
      }
    }
    /// <summary>
    /// get multilingual display caption from this parameter
    /// </summary>
    public MxDDMultilingualItemCaption Caption
    {
      get
      {
        return m_Caption;
      }
    }
    /// <summary>
    /// get access path
    /// </summary>
    public string AccessPath
    {
      get
      {
        return m_AccessPath;
      }
    }
    /// <summary>
    /// get access path info
    /// </summary>
    public MxDDUtils.AccessPathInfo AccessPathInfo
    {
      get
      {
        return m_AccessPathInfo;
      }
    }
     /// <summary>
    /// get save mode
    /// </summary>
    public MxConstants.SaveModeTypes SaveMode
    {
      get
      {
        return m_SaveMode;
      }
    }
    /// <summary>
    /// get string in which defined-constant must be defined this param or group visible 
    /// </summary>
    public string ShowIfDefined
    {
      get
      {
        return m_ShowIfDefined;
      }
    }
    /// <summary>
    /// get defined-constant descriptor must be defined this param or group visible 
    /// </summary>
    public MxDDDefinedConstDescriptor ShowIfDefinedDescriptor
    {
      get
      {
        return m_ShowIfDefinedDescriptor;
      }
    }
    /// <summary>
    /// get control position and size definition
    /// </summary>
    public MxDDGuiPosition GuiPosition
    {
      get
      {
        return m_GuiPosition;
      }
    }
    /// <summary>
    /// get access right settings
    /// </summary>
    public MxDDAccessRight AccessRight
    {
      get
      {
        return m_AccessRight;
      }
    }
    #endregion //////////////////////////////////////////////////////////////
    /// <summary>
    /// load common data
    /// </summary>
    /// <param name="Node">xml node</param>
    protected void Load(XmlNode Node)
    {
      try 
      {
        // if param or group with name than nodename object Type
        if (m_HasAttribute_Name)
        {
          m_Name = base.GetMandatoryXmlAttribute(Node, "Name");
        }

        // subnode object DisplayName
        m_Caption.Load(Node);

        // attribute access path
        m_AccessPath = base.GetOptionalXmlAttribute(Node, "AccessPath", "");

        // set access path checking criteria
        MxDDUtils.AccessPathCheckOptions APC = new MxDDUtils.AccessPathCheckOptions();
        APC.MustBeDefined = true; // optional access path from commonsettings (!) not allowed

        // get parent access path is xml text
        MxDDUtils.AccessPathInfo ParentAP = null;
        // The parent access path is chosen by matching type name strings. Renaming MxDDParameters,
        // MxDDCommonSettingsNode or MxDDParameterGroup would silently leave ParentAP null.
        Type ParentType = this.Parent.GetType();
        if (ParentType.Name == "MxDDParameters")
        {
          // get from commonsettings
          if (this.Parent.Parent.GetType().Name == "MxDDCommonSettingsNode")
          {
            ParentAP = (this.Parent.Parent as MxDDCommonSettingsNode).AccessPathInfo;
          }
        }
        else if (ParentType.Name == "MxDDParameterGroup")
        {
          // get from actual parent
          ParentAP = (this.Parent as MxDDParameterGroup).AccessPathInfo;
        }

        // This must run before the access-right defaults below, because SourceIsConfigFile and
        // SourceIsParamFile are read from its result.
        m_AccessPathInfo = MxDDUtils.MxDDUtilities.CheckAccessPath(Node, ParentAP, m_AccessPath, APC);

        // attribute save mode
        string S = base.GetOptionalXmlAttribute(Node, "SaveMode", "ALWAYS");
        // save mode type
        if (S == "ALWAYS") m_SaveMode = MxConstants.SaveModeTypes.Always;
        if (S == "IF_VISIBLE") m_SaveMode = MxConstants.SaveModeTypes.IfVisible;
        if (m_SaveMode == MxConstants.SaveModeTypes.Undefined)
        {
          // error save-mode undefined
          throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueNotValid", "SaveMode", "Param or ParamGroup", S));
        }

        // attribute show if defined
        m_ShowIfDefined = base.GetOptionalXmlAttribute(Node, "ShowIfDefined", "").Trim();
        // Because of Trim, a whitespace-only attribute counts as absent and no descriptor is
        // built.
        if (m_ShowIfDefined != "")
        {
          m_ShowIfDefinedDescriptor = new MxDDDefinedConstDescriptor(this, m_ShowIfDefined);
        }

        // nodename object GuiPosition
        m_GuiPosition.Load(Node);

        // before default value from file
        if (m_AccessPathInfo.SourceIsConfigFile)
        {
          m_AccessRight.Visible = this.MxDDFile.MxDDDefaultAttributeSettings.AccessRight_Visible_Config;
          m_AccessRight.Editable = this.MxDDFile.MxDDDefaultAttributeSettings.AccessRight_Editable_Config;
        }
        if (m_AccessPathInfo.SourceIsParamFile)
        {
          m_AccessRight.Visible = this.MxDDFile.MxDDDefaultAttributeSettings.AccessRight_Visible_Param;
          m_AccessRight.Editable = this.MxDDFile.MxDDDefaultAttributeSettings.AccessRight_Editable_Param;
        }

        // before only child access-rights inherit from actual group if exists
        if (Parent.GetType().Name == "MxDDParameterGroup")
        {
          m_AccessRight.Visible = (Parent as MxDDParameterGroup).AccessRight.Visible;
          m_AccessRight.Editable = (Parent as MxDDParameterGroup).AccessRight.Editable;
        }

        // nodename object AccessRight
        m_AccessRight.Load(Node);
      }
      catch (Exception E)
      {
        // Rewraps the error with the failing type and method. The original is kept as
        // InnerException.
        throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", E.TargetSite.DeclaringType + "." + E.TargetSite.Name), E);
      }
    }
  }
} // ns: PcTool8620
