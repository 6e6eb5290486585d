/*======================================================================
 *
 * Kurzbeschr:    Klasse zum Zugriff auf das XML-Dokument MxDD (Module Definition)
 *
 *======================================================================*/
using System;
using System.Xml;

namespace PcTool8620
{
	///////////////////////////////////////////////////////////////////////////
    /// <summary>Klasse MxDDParameterValueDefault</summary>
    ///
	/// Im MxDD-XML-Dokument:
	/// <ParamValueDefault Type="FIX" Value="8"/>
	///        <ParamValueDefault Type="NULL"/>
	///        <ParamValueDefault Type="FIX_MIN"/>
	///        <ParamValueDefault Type="FIX_CENTER"/>
	///        <ParamValueDefault Type="FIX_MAX"/>
	///        <ParamValueDefault Type="FIX_UNIT" UnitId="SECOND"/>
	///
	/// Im MxDD-XML-Datenpool:
	/// 
	///	MxConstants.ParameterValueDefaultTypes m_Type;
	///	string m_Value;
	///	string m_UnitId;

    
    public class MxDDParameterValueDefault : MxDDBase 
    {
        /// <summary>
        /// Set to Null by the constructor. Load first resets it to Undefined and then sets the type
        /// named by the Type attribute.
        /// </summary>
        private MxConstants.ParameterValueDefaultTypes m_Type;

        /// <summary>
        /// Set only for FIX; it stays "" for every other type.
        /// </summary>
        private string m_Value;
        /// <summary>
        /// Set only for FIX_UNIT; it stays "" otherwise.
        /// </summary>
        private string m_UnitId;

        public MxDDParameterValueDefault(MxDDBase Parent) : base(Parent) 
        { 
            m_Type = MxConstants.ParameterValueDefaultTypes.Null;

            m_Value  = "";
            m_UnitId = "";
        }

		/////////////////////////////////////////////////////////////////////////////
		// Properties
        public MxConstants.ParameterValueDefaultTypes Type { get { return m_Type; } }
        public string Value  { get { return m_Value;  } }
        public string UnitId { get { return m_UnitId; } }



		/////////////////////////////////////////////////////////////////////////////
		// Von XML-Node laden
        public void Load(XmlNode Node)
        {
            // Any error inside is rethrown, wrapped with the declaring type and method of the
            // failing code, with the original kept as the inner exception.
            try
            {
                // Reset so that an unknown Type string is caught below, even when Load runs on an
                // object that already held a type.
                m_Type = MxConstants.ParameterValueDefaultTypes.Undefined;

                // Type wird zunächst geprüft
                string Type = GetMandatoryXmlAttribute(Node, "Type");
                // Six exact spellings are accepted: NULL, FIX, FIX_MIN, FIX_CENTER, FIX_MAX and
                // FIX_UNIT. Anything else leaves Undefined and throws.
                if (Type == "NULL") m_Type = MxConstants.ParameterValueDefaultTypes.Null;
                else if (Type == "FIX") m_Type = MxConstants.ParameterValueDefaultTypes.Fix;
                else if (Type == "FIX_MIN") m_Type = MxConstants.ParameterValueDefaultTypes.FixMin;
                else if (Type == "FIX_CENTER") m_Type = MxConstants.ParameterValueDefaultTypes.FixCenter;
                else if (Type == "FIX_MAX") m_Type = MxConstants.ParameterValueDefaultTypes.FixMax;
                else if (Type == "FIX_UNIT") m_Type = MxConstants.ParameterValueDefaultTypes.FixUnit;
                   
                if (m_Type == MxConstants.ParameterValueDefaultTypes.Undefined)
                {
                    throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueNotValid", "Type", "ParamValueDefault", Type));
                }

                // Dann die Detailauswertung
                if (m_Type == MxConstants.ParameterValueDefaultTypes.Fix)
                {
                    // FIX needs a non-empty Value. The text is kept as a string and is not parsed
                    // as a number here.
                    m_Value = GetMandatoryXmlAttribute(Node, "Value");
                    if (m_Value == "")
                    {
                        throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueNotValid", "Value", "ParamValueDefault", m_Value));
                    }
                }
 
                // nothing in case of  m_Type == MxConstants.ParameterValueDefaultTypes.Null 

                // nothing in case of m_Type == MxConstants.ParameterValueDefaultTypes.FixMin 

                // nothing in case of m_Type == MxConstants.ParameterValueDefaultTypes.FixCenter

                // nothing in case of m_Type == MxConstants.ParameterValueDefaultTypes.FixMax


                if (m_Type == MxConstants.ParameterValueDefaultTypes.FixUnit)
                {
                    // FIX_UNIT needs a non-empty UnitId that already exists in
                    // MxDDFile.MxDDUnits.Units, so the units must be loaded before this runs.
                    m_UnitId = GetMandatoryXmlAttribute(Node, "UnitId");
                    if (m_UnitId == "")
                    {
                        throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueNotValid", "UnitId", "ParamValueDefault", m_UnitId));
                    }

                    if ( !(MxDDFile.MxDDUnits.Units.ContainsKey(m_UnitId)) ) 
					{
                        throw new Exception(GlobalData.I.LngS("Error_MxDD_UnitIdNotDefinedInUnitsSection", m_UnitId));
                    }

                }


            }
            catch (Exception e) { throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", e.TargetSite.DeclaringType + "." + e.TargetSite.Name), e); }
        }

    }
}
