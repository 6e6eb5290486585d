using System;
using System.Xml;

namespace PcTool8620 
{
  /// <summary>
  /// param unit definition class
  /// </summary>
  public class MxDDParameterUnit : MxDDBase
  {
    private MxConstants.ParameterUnitTypes m_Type;
    private string                         m_UnitId;
    private string                         m_UseDefinedValue;
    private MxDDDefinedConstDescriptor     m_UseDefinedValueDescriptor;

    /// <summary>
    /// constructor
    /// </summary>
    public MxDDParameterUnit(MxDDBase Parent)
      : base(Parent)
    {
      // Type stays Undefined unless Load matches one of the known type strings, and Load relies on
      // that to reject unknown values.
      m_Type = MxConstants.ParameterUnitTypes.Undefined;
      m_UnitId = "";
      m_UseDefinedValue = "";
      m_UseDefinedValueDescriptor = null;
    }
    #region properties to external

    /// <summary>
    /// get type of unit
    /// </summary>
    public MxConstants.ParameterUnitTypes Type
    {
      get
      {
        return m_Type;
      }
    }
    /// <summary>
    /// get unit identifier
    /// </summary>
    public string UnitId
    {
      get
      {
        return m_UnitId;
      }
    }
    /// <summary>
    /// get string in which defined-constant as dependend unit
    /// </summary>
    public string UseDefinedValue
    {
      get
      {
        return m_UseDefinedValue;
      }
    }
    /// <summary>
    /// get defined-constant descriptor as depend unit
    /// </summary>
    public MxDDDefinedConstDescriptor UseDefinedValueDescriptor
    {
      get
      {
        return m_UseDefinedValueDescriptor;
      }
    }
    #endregion //////////////////////////////////////////////////////////////
    /// <summary>
    /// load unit data
    /// </summary>
    /// <param name="Node">parent param node</param>
    public void Load(XmlNode Node)
    {
      try 
      {
        // node-name object Type
        string S = base.GetMandatoryXmlAttribute(Node, "Type");
        // The match is exact and case-sensitive, so "fix_unit" leaves the type Undefined and is
        // rejected below.
        if (S == "FIX_UNIT") m_Type = MxConstants.ParameterUnitTypes.FixUnit;
        if (S == "DEP_UNIT") m_Type = MxConstants.ParameterUnitTypes.DepUnit;
        if (m_Type == MxConstants.ParameterUnitTypes.Undefined)
        {
          // error type undefined
          throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueNotValid", "Type", "ParamUnit", S));
        }

        // attribute param value
        if (m_Type == MxConstants.ParameterUnitTypes.FixUnit)
        {
          m_UnitId = base.GetMandatoryXmlAttribute(Node, "UnitId");
          if (m_UnitId == "")
          {
            // error param value wrong
            throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueNotValid", "UnitId", "ParamUnit", m_UnitId));
          }
          // The units section must already be loaded into the file object before parameters are
          // loaded, otherwise every FIX_UNIT lookup here fails.
          if (!(this.MxDDFile.MxDDUnits.Units.ContainsKey(m_UnitId)))
          {
            // error UnitId not defined in units section
            throw new Exception(GlobalData.I.LngS("Error_MxDD_UnitIdNotDefinedInUnitsSection", m_UnitId));
          }
        }
        if (m_Type == MxConstants.ParameterUnitTypes.DepUnit)
        {
          m_UseDefinedValue = base.GetMandatoryXmlAttribute(Node, "UseDefinedValue");
          if (m_UseDefinedValue == "")
          {
            // error param value wrong
            throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueNotValid", "UseDefinedValue", "ParamUnit", m_UseDefinedValue));
          }
          // Only DEP_UNIT gets a descriptor. For FIX_UNIT it stays null, and for DEP_UNIT UnitId
          // stays empty.
          m_UseDefinedValueDescriptor = new MxDDDefinedConstDescriptor(this, m_UseDefinedValue);
        }
      }
      catch (Exception E)
      {
        // Rewraps the error with the type and method where the inner exception was raised. The
        // original is kept as InnerException.
        throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", E.TargetSite.DeclaringType + "." + E.TargetSite.Name), E);
      }
    }
    /// <summary>
    /// get unit string
    /// </summary>
    public string Unit
    {
      get
      {
        // DEP_UNIT has no fixed caption here and yields an empty string. Undefined, meaning Load
        // was never run or failed, throws.
        switch (m_Type)
        {
          case MxConstants.ParameterUnitTypes.FixUnit:
            try
            {
              // A missing unit key or a failing caption lookup is rewrapped with the unit id for
              // the message.
              return this.MxDDFile.MxDDUnits.Units[m_UnitId].Caption.Value();
            }
            catch (Exception E)
            {
              throw new Exception(GlobalData.I.LngS("Error_MxDD_AccessToUnitIdCaptionFailed", m_UnitId), E);
            }
          case MxConstants.ParameterUnitTypes.DepUnit:
            return "";
          default:
            throw new Exception();
        }
      }
    }
  }
} // ns: PcTool8620
