using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;

namespace PcTool8620 
{
  /// <summary>
  /// parameter definition class
  /// </summary>
  public class MxDDParameter : MxDDParameterBase
  {
    private MxConstants.ParameterTypes m_Type;
    private MxDDMultilingualItemHint  m_Hint;
    private MxDDMultilingualItemHelp  m_Help;
    private string                    m_CharSetId;
    private int                       m_MaxLength;
    private int                       m_MaxDigits;
    private int                       m_MaxDecimalPlaces;
    private string                    m_DefineValue;
    private MxDDParameterValues       m_ParameterValues;
    private MxDDParameterValueDefault m_ParameterValueDefault;
    private MxDDParameterValueMinMaxStepCollection m_ParameterValueMin;
    private MxDDParameterValueMinMaxStep           m_ParameterValueMin_Static;
    private MxDDParameterValueMinMaxStepCollection m_ParameterValueMax;
    private MxDDParameterValueMinMaxStep           m_ParameterValueMax_Static;
    private MxDDParameterValueMinMaxStep m_ParameterValueStep;
    private MxDDParameterUnit         m_ParameterUnit;
    private MxDDCharacterSet          m_MxDDCharacterSet;

    /// <summary>
    /// Set only for the exact names LABEL, Label and label. Other casings such as "LaBeL" do not
    /// set it.
    /// </summary>
    private bool m_IsParameterLABEL;   // save param value from param name 'LABEL'

    // optimize
    private bool m_CanDefineConstantsCheckDone;
    /// <summary>
    /// These cache results are computed on the first call and never reset. A change to DefineValue
    /// or to the values after that call would not be reflected.
    /// </summary>
    private bool m_CanDefineConstantsCheckResult;
    private bool m_HasDependentParameterValuesCheckDone;
    private bool m_HasDependentParameterValuesCheckResult;

    /// <summary>
    /// constructor
    /// </summary>
    public MxDDParameter(MxDDBase Parent)
      : base(Parent)
    {
      m_Type = MxConstants.ParameterTypes.Undefined;
      m_Hint = new MxDDMultilingualItemHint(this);
      m_Help = new MxDDMultilingualItemHelp(this);
      m_CharSetId = "";
      // These keep the Undefined constants unless the matching attribute is present and valid for
      // the parameter type.
      m_MaxLength = MxConstants.Param_MaxLength_Undefined;
      m_MaxDigits = MxConstants.Param_MaxDigits_Undefined;
      m_MaxDecimalPlaces = MxConstants.Param_MaxDecimalPlaces_Undefined;
      m_DefineValue = "";
      m_ParameterValues = null;
      m_ParameterValueDefault = new MxDDParameterValueDefault(this);
      m_ParameterValueMin = new MxDDParameterValueMinMaxStepCollection();
      m_ParameterValueMin_Static = null;
      m_ParameterValueMax = new MxDDParameterValueMinMaxStepCollection();
      m_ParameterValueMax_Static = null;
      m_ParameterValueStep = null;
      m_ParameterUnit = null;
      m_MxDDCharacterSet = null;

      m_IsParameterLABEL = false;

      m_CanDefineConstantsCheckDone = false;
      m_CanDefineConstantsCheckResult = false;
      m_HasDependentParameterValuesCheckDone = false;
      m_HasDependentParameterValuesCheckResult = false;
    }
    #region properties to external

    /// <summary>
    /// get type of parameter
    /// </summary>
    public MxConstants.ParameterTypes Type
    {
      get
      {
        return m_Type;
      }
    }
    /// <summary>
    /// get multilingual hint from parameter 
    /// </summary>
    public MxDDMultilingualItemHint Hint
    {
      get
      {
        return m_Hint;
      }
    }
    /// <summary>
    /// get multilingual help from parameter 
    /// </summary>
    public MxDDMultilingualItemHelp Help
    {
      get
      {
        return m_Help;
      }
    }
    /// <summary>
    /// get character set identifikator
    /// </summary>
    public string CharSetId
    {
      get
      {
        return m_CharSetId;
      }
    }
    /// <summary>
    /// get maximum lenght of complete string
    /// </summary>
    public int MaxLength
    {
      get
      {
        return m_MaxLength;
      }
    }
    /// <summary>
    /// get maximum length of digit-part from floating-point string 
    /// </summary>
    public int MaxDigits
    {
      get
      {
        return m_MaxDigits;
      }
    }
    /// <summary>
    /// get maximum length of decimal-place-part from floating-point string 
    /// </summary>
    public int MaxDecimalPlaces
    {
      get
      {
        return m_MaxDecimalPlaces;
      }
    }
    /// <summary>
    /// get string for define variable value from PID-parameter
    /// </summary>
    public string DefineValue
    {
      get
      {
        return m_DefineValue;
      }
    }
    /// <summary>
    /// get parameter values description
    /// </summary>
    public MxDDParameterValues ParameterValues
    {
      get
      {
        return m_ParameterValues;
      }
    }
    /// <summary>
    /// get default value definition
    /// </summary>
    public MxDDParameterValueDefault ParameterValueDefault
    {
      get
      {
        return m_ParameterValueDefault;
      }
    }
    /// <summary>
    /// get collection of param-value minimum definitions 
    /// </summary>
    public MxDDParameterValueMinMaxStepCollection ParameterValueMin
    {
      get
      {
        return m_ParameterValueMin;
      }
    }
    /// <summary>
    /// get first static minimum value definition if exists
    /// </summary>
    public MxDDParameterValueMinMaxStep ParameterValueMin_Static
    {
      get
      {
        return m_ParameterValueMin_Static;
      }
    }
    /// <summary>
    /// get collection of param-value maximum definitions 
    /// </summary>
    public MxDDParameterValueMinMaxStepCollection ParameterValueMax
    {
      get
      {
        return m_ParameterValueMax;
      }
    }
    /// <summary>
    /// get first static maximum value definition if exists
    /// </summary>
    public MxDDParameterValueMinMaxStep ParameterValueMax_Static
    {
      get
      {
        return m_ParameterValueMax_Static;
      }
    }
    /// <summary>
    /// get step value definition if exists
    /// </summary>
    public MxDDParameterValueMinMaxStep ParameterValueStep
    {
      get
      {
        return m_ParameterValueStep;
      }
    }
    /// <summary>
    /// get unit definition
    /// </summary>
    public MxDDParameterUnit ParameterUnit
    {
      get
      {
        return m_ParameterUnit;
      }
    }
    /// <summary>
    /// get character set object if its exist
    /// </summary>
    public MxDDCharacterSet MxDDCharacterSet
    {
      get
      {
        return m_MxDDCharacterSet;
      }
    }    
    /// <summary>
    /// get special flag from param with name LABEL
    /// </summary>
    public bool IsParameterLABEL
    {
      get
      {
        return m_IsParameterLABEL;
      }
    }
    
    #endregion //////////////////////////////////////////////////////////////
    /// <summary>
    /// load all parameter data
    /// </summary>
    /// <param name="Node">param node</param>
    public void Load(XmlNode Node)
    {
      try 
      {
        // common data
        base.Load(Node);

        // before check if its param label
        if (m_Name == "LABEL" ||
            m_Name == "Label" ||
            m_Name == "label")
        {
          m_IsParameterLABEL = true;
        }

        // attribute param type
        string T = base.GetMandatoryXmlAttribute(Node, "Type");
        // Reset before matching, so only the five exact type strings are accepted and anything
        // else is rejected below.
        m_Type = MxConstants.ParameterTypes.Undefined;
        if (T == "LIST") m_Type = MxConstants.ParameterTypes.List;
        if (T == "FLOAT") m_Type = MxConstants.ParameterTypes.Float;
        if (T == "STRING") m_Type = MxConstants.ParameterTypes.String;
        if (T == "UNIT") m_Type = MxConstants.ParameterTypes.Unit;
        if (T == "TIME") m_Type = MxConstants.ParameterTypes.Time;
        if (m_Type == MxConstants.ParameterTypes.Undefined)
        {
          // error param type undefined
          throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueNotValid", "Type", "Param", T));
        }

        // subnode object DisplayHint
        m_Hint.Load(Node);

        // subnode object GuiHelpDescription
        m_Help.Load(Node);

        // attributes
        m_DefineValue = base.GetOptionalXmlAttribute(Node, "DefineValue", "").Trim();
        
        // char-set string
        if (m_Type == MxConstants.ParameterTypes.String)
        {
          // nodename object CharacterSetId
          m_CharSetId = this.GetOptionalXmlAttribute(Node, "CharSetId", "");
          if (m_CharSetId != "")
          {
            // check if this characterset exists
            if(this.MxDDFile.ExistsCharSet(m_CharSetId))
            {
              // get character-set object
              m_MxDDCharacterSet = this.MxDDFile.GetCharSet(m_CharSetId);
            }
            else
            {
              // error character-set identifikator not found
              throw new Exception(GlobalData.I.LngS("Error_MxDD_CharSetIdNotFound", m_CharSetId));
            }
          }
        }
        
        // nodename object MaxLength for string
        if (m_Type == MxConstants.ParameterTypes.String)
        {
          string S = this.GetOptionalXmlAttribute(Node, "MaxLength", "");
          if (S != "")
          {
            try
            {
              // Convert.ToUInt16 accepts only 0 to 65535. A negative, too large or non-numeric
              // value throws, and it is rewrapped with the attribute name. The stored int is
              // therefore never negative.
              m_MaxLength = Convert.ToUInt16(S);
            }
            catch (Exception E)
            {
              throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToUnsignedIntegerFailed","MaxLength","Param",S), E);
            }
          }
        }

        // nodename object MaxDigits for float
        if (m_Type == MxConstants.ParameterTypes.Float)
        {
          // MaxDigits and MaxDecimalPlaces are read only for FLOAT parameters, with the same 0 to
          // 65535 range as MaxLength.
          string S = this.GetOptionalXmlAttribute(Node, "MaxDigits", "");
          if (S != "")
          {
            try
            {
              m_MaxDigits = Convert.ToUInt16(S);
            }
            catch (Exception E)
            {
              throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToUnsignedIntegerFailed", "MaxDigits", "Param", S), E);
            }
          }
        }

        // nodename object MaxDecimalPlaces for float
        if (m_Type == MxConstants.ParameterTypes.Float)
        {
          string S = this.GetOptionalXmlAttribute(Node, "MaxDecimalPlaces", "");
          if (S != "")
          {
            try
            {
              m_MaxDecimalPlaces = Convert.ToUInt16(S);
            }
            catch (Exception E)
            {
              throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToUnsignedIntegerFailed", "MaxDecimalPlaces", "Param", S), E);
            }
          }
        }

        // nodename object ParamValues
        XmlNode N = Node.SelectSingleNode("ParamValues");
        if (N != null)
        {
          m_ParameterValues = new MxDDParameterValues(this);
          m_ParameterValues.Load(N);
        }
        
        // float only
        if (m_Type == MxConstants.ParameterTypes.Float)
        {
          // nodename object ParamValueMin and ParamValueMax
          foreach (XmlNode N0 in Node.ChildNodes)
          {
            if (N0.NodeType == XmlNodeType.Element)
            {
              if (N0.Name == "ParamValueMin")
              {
                MxDDParameterValueMinMaxStep PMV = new MxDDParameterValueMinMaxStep(this, "ParamValueMin");
                PMV.Load(N0);
                m_ParameterValueMin.Add(PMV);
                // A Fix value with a UseIfDefined condition applies only conditionally, so it is
                // collected but never becomes the static bound.
                if ((PMV.Type == MxConstants.ParameterValueMinMaxStepTypes.Fix) && (PMV.UseIfDefined == ""))
                {
                  // remind static linear-value minimum point
                  if (m_ParameterValueMin_Static == null)
                  {
                    m_ParameterValueMin_Static = PMV;
                  }
                  else
                  {
                    // error we have already one static value for min
                    throw new Exception(GlobalData.I.LngS("Error_MxDD_ParamValueMin_StaticItemAlreadyDefine", m_Name));
                  }
                }
              }
              if (N0.Name == "ParamValueMax")
              {
                MxDDParameterValueMinMaxStep PMV = new MxDDParameterValueMinMaxStep(this, "ParamValueMax");
                PMV.Load(N0);
                m_ParameterValueMax.Add(PMV);
                if ((PMV.Type == MxConstants.ParameterValueMinMaxStepTypes.Fix) && (PMV.UseIfDefined == ""))
                {
                  // remind static linear-value maximum point
                  if (m_ParameterValueMax_Static == null)
                  {
                    m_ParameterValueMax_Static = PMV;
                  }
                  else
                  {
                    // error we have already one static value for max
                    throw new Exception(GlobalData.I.LngS("Error_MxDD_ParamValueMax_StaticItemAlreadyDefine", m_Name));
                  }
                }
              }
            }
          }

          // nodename object ParamValueStep
          if (m_ParameterValueMin_Static != null && m_ParameterValueMax_Static != null)
          {
            XmlNode N1 = Node.SelectSingleNode("ParamValueStep");
            if (N1 != null)
            {
              m_ParameterValueStep = new MxDDParameterValueMinMaxStep(this, "ParamValueStep");
              m_ParameterValueStep.Load(N1);
              
              if (m_ParameterValueMin_Static.Type == MxConstants.ParameterValueMinMaxStepTypes.Fix &&
                  m_ParameterValueMax_Static.Type == MxConstants.ParameterValueMinMaxStepTypes.Fix)
              {
              }
              else
              {
                // error value step defined but min or max is define-const
                throw new Exception(GlobalData.I.LngS("Error_MxDD_ParamValueStepDefined_ParamValueMinOrMaxIsNotFix", m_Name));
              }

              // check number of combobox-items from min, max, step
              double D = (m_ParameterValueMax_Static.ValueAsDouble - m_ParameterValueMin_Static.ValueAsDouble) / m_ParameterValueStep.ValueAsDouble;
              if (D + 1 > MxConstants.ParameterFloatMaxComboBoxItems)
              {
                // this float param has to many combobox items
                throw new Exception(GlobalData.I.LngS("Error_MxDD_ParamValueStepDefined_ComboBoxItemCountToHigh", m_Name, MxConstants.ParameterFloatMaxComboBoxItems.ToString()));
              }
            }
          }
        }

        // nodename object ParamValueDefault
        XmlNode N2 = Node.SelectSingleNode("ParamValueDefault");
        if (N2 != null)
        {
          // The default is loaded after the min/max block, so FixMin, FixCenter and FixMax can
          // check the static bounds. Moving it above that block would make these checks always
          // fail.
          m_ParameterValueDefault.Load(N2);
          if (m_ParameterValueDefault.Type == MxConstants.ParameterValueDefaultTypes.FixMin ||
              m_ParameterValueDefault.Type == MxConstants.ParameterValueDefaultTypes.FixCenter ||
              m_ParameterValueDefault.Type == MxConstants.ParameterValueDefaultTypes.FixMax)
          {
            // Default types based on min, center or max are only allowed for FLOAT parameters.
            if (m_Type != MxConstants.ParameterTypes.Float)
            {
              // error default is min, center, ex. but param is not float
              throw new Exception(GlobalData.I.LngS("Error_MxDD_ParamValueDefaultTypeIsMinOrCenterOrMax_ParamTypeNotFloat", m_Name));
            }
          }
          if (m_ParameterValueDefault.Type == MxConstants.ParameterValueDefaultTypes.FixMin && m_ParameterValueMin_Static == null)
          {
            // error default is min but not found static param-value min definition
            throw new Exception(GlobalData.I.LngS("Error_MxDD_ParamValueDefaultTypeIsFixMin_NoStaticParamValueMinDefined", m_Name));
          }
          if (m_ParameterValueDefault.Type == MxConstants.ParameterValueDefaultTypes.FixCenter &&
            (m_ParameterValueMin_Static == null || m_ParameterValueMax_Static == null))
          {
            // error default is center but not found static param-value min and max definition
            throw new Exception(GlobalData.I.LngS("Error_MxDD_ParamValueDefaultTypeIsFixCenter_NoStaticParamValueMinOrMaxDefined", m_Name));
          }
          if (m_ParameterValueDefault.Type == MxConstants.ParameterValueDefaultTypes.FixMax && m_ParameterValueMax_Static == null)
          {
            // error default is max but not found static param-value max definition
            throw new Exception(GlobalData.I.LngS("Error_MxDD_ParamValueDefaultTypeIsFixMax_NoStaticParamValueMaxDefined", m_Name));
          }
        }

        // nodename object ParamUnit
        XmlNode N3 = Node.SelectSingleNode("ParamUnit");
        if (N3 != null)
        {
          m_ParameterUnit = new MxDDParameterUnit(this);
          m_ParameterUnit.Load(N3);
        }
      }
      catch (Exception E)
      {
        throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", E.TargetSite.DeclaringType + "." + E.TargetSite.Name), E);
      }
    }
    /// <summary>
    /// get the default value as string
    /// </summary>
    public string GetDefaultValue()
    {
      // The Null default type leaves the value as the empty string.
      string V = "";
      try
      {
        if (m_ParameterValueDefault == null)
        {
          // error unknown type
          throw new Exception();
        }
        switch (m_ParameterValueDefault.Type)
        {
          case MxConstants.ParameterValueDefaultTypes.Undefined:
            // error unknown mode
            throw new Exception();
          case MxConstants.ParameterValueDefaultTypes.Null:
            break;
          case MxConstants.ParameterValueDefaultTypes.Fix:
            V = m_ParameterValueDefault.Value;
            break;
          case MxConstants.ParameterValueDefaultTypes.FixMin:
            if (m_ParameterValueMin_Static == null)
            {
              // error min value is define-const
              throw new Exception();
            }
            V = m_ParameterValueMin_Static.Value;
            break;
          case MxConstants.ParameterValueDefaultTypes.FixCenter:
            if (m_ParameterValueMin_Static == null || m_ParameterValueMax_Static == null)
            {
              // error min or max value is define-const
              throw new Exception();
            }
            // Midpoint of the static bounds, written with "." regardless of UI culture. For
            // example, min 2 and max 5 give "3.5", not "3,5".
            double D = (m_ParameterValueMax_Static.ValueAsDouble + m_ParameterValueMin_Static.ValueAsDouble) / 2;
            System.Globalization.NumberFormatInfo Nf = new System.Globalization.NumberFormatInfo();
            Nf.NumberDecimalSeparator = ".";
            V = Convert.ToString(D, Nf);
            break;
          case MxConstants.ParameterValueDefaultTypes.FixMax:
            if (m_ParameterValueMax_Static == null)
            {
              // error max value is define-const
              throw new Exception();
            }
            V = m_ParameterValueMax_Static.Value;
            break;
          // For a unit default the unit id is returned, not its caption.
          case MxConstants.ParameterValueDefaultTypes.FixUnit:
            V = m_ParameterValueDefault.UnitId;
            break;
        }
      }
      catch (Exception E)
      {
        throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", E.TargetSite.DeclaringType + "." + E.TargetSite.Name), E);
      }
      return V;
    }
    /// <summary>
    /// returns true if parameter or any values have a define-constant string
    /// </summary>
    public bool CanDefineConstants()
    {
      // Returns the cached result after the first call.
      bool CanDefine = m_CanDefineConstantsCheckResult;
      if (m_CanDefineConstantsCheckDone)
      {
        return CanDefine;
      }

      // True if the parameter itself defines a constant, or if any of its values defines one when
      // selected.
      if(m_DefineValue != "")
      {
        // param
        CanDefine = true;
      }
      if (m_ParameterValues != null)
      {
        // values
        foreach (MxDDParameterValue P in m_ParameterValues.ParameterValues)
        {
          // One value with a DefineIfSel is enough, so the loop stops at the first match.
          if (P.DefineIfSel != "")
          {
            CanDefine = true;
            break;
          }
        }
      }

      m_CanDefineConstantsCheckResult = CanDefine;
      m_CanDefineConstantsCheckDone = true;
      return CanDefine;
    }
    /// <summary>
    /// returns true if parameter values have defined dependency
    /// </summary>
    public bool HasDependentParameterValues()
    {
      bool HasDependency = m_HasDependentParameterValuesCheckResult;
      if (m_HasDependentParameterValuesCheckDone)
      {
        return HasDependency;
      }
      if (m_ParameterValues != null)
      {
        // values
        foreach (MxDDParameterValue P in m_ParameterValues.ParameterValues)
        {
          // A value with a ShowIfDefined condition counts as a dependency. The loop stops at the
          // first such value.
          if (P.ShowIfDefinedDescriptor != null)
          {
            HasDependency = true;
            break;
          }
        }
      }

      m_HasDependentParameterValuesCheckResult = HasDependency;
      m_HasDependentParameterValuesCheckDone = true;
      return HasDependency;
    }
  }
} // ns: PcTool8620
