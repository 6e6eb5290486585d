/*======================================================================
 *
 * Kurzbeschr:    Klasse zum Zugriff auf das XML-Dokument MxDD (Module Definition)
 *
 *======================================================================*/
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace PcTool8620
{
	/////////////////////////////////////////////////////////////////////////////
    /// <summary>Klasse MxDDParameterValueMinMaxStep - Generalisierte Klasse für "ParamValueMin", "ParamValueMax", "ParamValueStep"</summary>
    ///
    /// Können generalisiert werden, weil Sie alle die gleiche Option UseDefinedValue bzw UseIfDefined; Value und Type anbieten
    /// NodeName = ParameterValueMin;	Properties UseIfDefined
    /// NodeName = ParameterValueMax;	Properties UseIfDefined
    /// NodeName = ParameterValueStep;	Properties keine zusätzl.
	///
	/// Abbildungen im MxDD-XML-Dokument:
	/// <ParameterValueMax UseIfDefined="#DC_RAMP_TIME_MIN_120">
	///		<ParamValueStep Type="FIX" Value="5"/>
	///	</ParameterValueMax>
	
	///	<ParameterValueMin Type="FIX" Value="1"/>


    public class MxDDParameterValueMinMaxStep : MxDDBase 
    {
        /// <summary>
        /// Load compares this with ParamValueMin, ParamValueMax and ParamValueStep to choose which
        /// rules apply, and uses it to name the element in error messages.
        /// </summary>
        private string m_NodeName;
        private MxConstants.ParameterValueMinMaxStepTypes m_Type;

        private string m_Value;
        /// <summary>
        /// The parsed number of a FIX value; it stays 0 for DEP.
        /// </summary>
        private double m_ValueAsDouble;

        /// <summary>
        /// Set only for DEP: the reference to the defined constant that supplies the value.
        /// </summary>
        private string m_UseDefinedValue;
        private MxDDDefinedConstDescriptor m_UseDefinedValueDescriptor;

        /// <summary>
        /// Read only when the node name is ParamValueMin or ParamValueMax; for ParamValueStep the
        /// attribute is ignored.
        /// </summary>
        private string m_UseIfDefined;
        private MxDDDefinedConstDescriptor m_UseIfDefinedDescriptor;



		/////////////////////////////////////////////////////////////////////////////
		// Konstruktor
        public MxDDParameterValueMinMaxStep(MxDDBase Parent, string NodeName) : base(Parent) 
        {
            m_NodeName = NodeName;
            m_Type = MxConstants.ParameterValueMinMaxStepTypes.Undefined;

            m_Value = "";
            m_ValueAsDouble = 0;

            m_UseDefinedValue = "";
            m_UseDefinedValueDescriptor = null;

            m_UseIfDefined = "";
            m_UseIfDefinedDescriptor = null;

        }

		/////////////////////////////////////////////////////////////////////////////
		// Properties
        public MxConstants.ParameterValueMinMaxStepTypes Type { get { return m_Type; } }

        public string Value { get { return m_Value; } }
        public double ValueAsDouble { get { return m_ValueAsDouble; } }

        public string UseDefinedValue { get { return m_UseDefinedValue; } }
        public MxDDDefinedConstDescriptor UseDefinedValueDescriptor { get { return m_UseDefinedValueDescriptor; } }

        public string UseIfDefined { get { return m_UseIfDefined; } }
        public MxDDDefinedConstDescriptor UseIfDefinedDescriptor { get { return m_UseIfDefinedDescriptor; } }


		/////////////////////////////////////////////////////////////////////////////
		// Von XML-Node laden
        public void Load(XmlNode Node)
        {
            // Every error inside is rethrown, wrapped with the declaring type and method that
            // failed.
            try
            {
                // Type wird zunächst geprüft
                string Type = GetMandatoryXmlAttribute(Node, "Type");
                // FIX carries a literal Value and DEP names a defined constant; any other string
                // throws below.
                if (Type == "FIX") m_Type = MxConstants.ParameterValueMinMaxStepTypes.Fix;
                else if (Type == "DEP") m_Type = MxConstants.ParameterValueMinMaxStepTypes.Dep;

                if (m_Type == MxConstants.ParameterValueMinMaxStepTypes.Undefined)
                {
                    throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueNotValid", "Type", m_NodeName, Type));
                }

                // A step must be FIX, so DEP is rejected for ParamValueStep.
                if (m_NodeName == "ParamValueStep")
                {
                    if (m_Type == MxConstants.ParameterValueMinMaxStepTypes.Dep)
                    {
                        throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueNotValid", "Type", m_NodeName, Type));
                    }
                }

                // Dann die Detailauswertung
                // Value
                if (m_Type == MxConstants.ParameterValueMinMaxStepTypes.Fix)
                {
                    m_Value = GetMandatoryXmlAttribute(Node, "Value");
                    if (m_Value == "")
                    {
                        throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueNotValid", "Value", m_NodeName, m_Value));
                    }

                    // A parse failure, for example Value "abc", is rethrown as a not-valid Value
                    // error with the parse error kept inside.
                    try
                    {
                        // A fresh NumberFormatInfo with "." as the decimal separator makes the
                        // parse independent of the user's culture, so "2.5" gives 2.5 on every
                        // machine.
                        NumberFormatInfo NumberFormatInfoForDouble = new NumberFormatInfo();
                        NumberFormatInfoForDouble.NumberDecimalSeparator = ".";
                        m_ValueAsDouble = Convert.ToDouble(m_Value, NumberFormatInfoForDouble);
                    }
                    catch (Exception e) { throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueNotValid", "Value", m_NodeName, m_Value), e); }
                    

                }

                // UseDefinedValue
                if (m_Type == MxConstants.ParameterValueMinMaxStepTypes.Dep)
                {
                    // DEP requires a UseDefinedValue that is non-empty after trimming; the check
                    // follows the trim, so an all-blank attribute is rejected.
                    m_UseDefinedValue = GetMandatoryXmlAttribute(Node, "UseDefinedValue");
                    m_UseDefinedValue = m_UseDefinedValue.Trim();
                    if (m_UseDefinedValue == "")
                    {
                        throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueNotValid", "UseDefinedValue", m_NodeName, m_UseDefinedValue));
                    }
                    // With this object as parent, a single-entry reference gets context
                    // ParentParams, because the descriptor picks ParentModule only for
                    // MxDDModuleInput or MxDDModuleOutput parents. A malformed reference throws
                    // from the descriptor constructor.
                    m_UseDefinedValueDescriptor = new MxDDDefinedConstDescriptor(this, m_UseDefinedValue);

                }

                // UseIfDefined
                if (m_NodeName == "ParamValueMin" || m_NodeName == "ParamValueMax")
                {
                    // Optional; a missing or blank attribute leaves the descriptor null.
                    m_UseIfDefined = GetOptionalXmlAttribute(Node, "UseIfDefined", "");
                    m_UseIfDefined = m_UseIfDefined.Trim();
                    if (m_UseIfDefined != "")
                    {
                        m_UseIfDefinedDescriptor = new MxDDDefinedConstDescriptor(this, m_UseIfDefined);
                    }
                }
            }
            catch (Exception e) { throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", e.TargetSite.DeclaringType + "." + e.TargetSite.Name), e); }
        }
    }

	/////////////////////////////////////////////////////////////////////////////
    /// <summary>Liste MxDDParameterValueMinMaxStepCollection</summary>
    ///
    public class MxDDParameterValueMinMaxStepCollection : List<MxDDParameterValueMinMaxStep>
    {
        /// <summary>
        /// Plain list of min, max and step entries, in the order they are added.
        /// </summary>
        public MxDDParameterValueMinMaxStepCollection() : base() { }
    }
 
}
