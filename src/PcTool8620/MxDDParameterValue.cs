/*======================================================================
 *
 * Kurzbeschr:    Klasse zum Zugriff auf das XML-Dokument MxDD (Module Definition)
 *
 *======================================================================*/
using System;
using System.Collections.Generic;
using System.Xml;

namespace PcTool8620
{
	/////////////////////////////////////////////////////////////////////////////
    /// <summary>Klasse MxDDParameterValue</summary>
    ///
	///
	/// Im MxDD-XML-Dokument:
	/// <ParamValue Type="FIX" Value="0" ShowIfDefined="#DC_NO_COL_ZERO_SIGNAL">
	///	<Caption Language="enGB">Kein Wertebereich</Caption>
	///	</ParamValue>
	/// und
	///	<ParameterValueMax UseIfDefined="#DC_RAMP_TIME_MIN_120">
	///		<ParamValueStep Type="FIX" Value="5"/>
	///	</ParameterValueMax>
	///	<ParameterValueMax UseIfDefined="#DC_RAMP_TIME_MIN_60">
	///		<ParamValueStep Type="FIX" Value="10"/>
	///	</ParameterValueMax>
	///	<ParameterValueMax UseIfDefined="#DC_RAMP_TIME_MIN_30">
	///		<ParamValueStep Type="FIX" Value="20"/>
	///	</ParameterValueMax>
	///	<ParameterValueMax UseIfDefined="#DC_RAMP_TIME_MIN_15">
	///		<ParamValueStep Type="FIX" Value="40"/>
	///	</ParameterValueMax>
	//
	///	<ParameterValue Type="FIX_UNIT" UnitId="SECOND"/>
	///
	///
	/// ImMxDD-XML-Datenpool:
	/// ShowIfDefined= 'MxDDDefinedConstDescriptor' oder NULL
	  
    public class MxDDParameterValue : MxDDBase 
    {
        /// <summary>
        /// Stays Undefined until Load reads the Type attribute; Load accepts only FIX and FIX_UNIT.
        /// </summary>
        private MxConstants.ParameterValueTypes m_Type;

        /// <summary>
        /// For FIX this is the Value attribute. For FIX_UNIT it is a copy of the unit id, so
        /// callers can read Value for both kinds.
        /// </summary>
        private string m_Value;
        /// <summary>
        /// Loaded from the node only for FIX values. For FIX_UNIT it stays as constructed, and the
        /// display text comes from the unit through the Unit property.
        /// </summary>
        protected MxDDMultilingualItemCaption m_Caption;

        private string m_UnitId;

        /// <summary>
        /// The trimmed ShowIfDefined attribute; "" when the attribute is absent or blank, in which
        /// case the descriptor stays null.
        /// </summary>
        private string m_ShowIfDefined;
        private MxDDDefinedConstDescriptor m_ShowIfDefinedDescriptor;

        /// <summary>
        /// The trimmed DefineIfSel attribute; "" means no constants are defined, and
        /// DefineIfSelConstants then stays null.
        /// </summary>
        private string m_DefineIfSel;
        private MxDDDefineConstants m_DefineIfSelConstants;


		/////////////////////////////////////////////////////////////////////////////
		// Konstruktor
        public MxDDParameterValue(MxDDBase Parent) : base(Parent) 
        { 
            // All fields hold empty defaults until Load reads a node.
            m_Type = MxConstants.ParameterValueTypes.Undefined;

            m_Value  = "";
            m_Caption = new MxDDMultilingualItemCaption(this);

            m_UnitId = "";

            m_ShowIfDefined = "";
            m_ShowIfDefinedDescriptor = null;

            m_DefineIfSel = "";
            m_DefineIfSelConstants = null;
        }

		/////////////////////////////////////////////////////////////////////////////
		// Properties
		public MxConstants.ParameterValueTypes Type { get { return m_Type; } }

        public string Value { get { return m_Value; } }
        public MxDDMultilingualItemCaption Caption { get { return m_Caption; } }

        public string UnitId { get { return m_UnitId; } }

		public string ShowIfDefined { get { return m_ShowIfDefined; } }
        /// <summary>
        /// Null unless Load found a non-empty ShowIfDefined, so callers must check for null before
        /// using it.
        /// </summary>
        public MxDDDefinedConstDescriptor ShowIfDefinedDescriptor { get { return m_ShowIfDefinedDescriptor; } }

		public string DefineIfSel { get { return m_DefineIfSel; } }
        public MxDDDefineConstants DefineIfSelConstants { get { return m_DefineIfSelConstants; } }

		/////////////////////////////////////////////////////////////////////////////
		// Von XML-Node laden
        public void Load(XmlNode Node)
        {
            // Any exception inside is rethrown as a new one whose message names the declaring type
            // and method that threw; the original is kept as the inner exception.
            try
            {
                // Type wird zunächst geprüft
                string Type = GetMandatoryXmlAttribute(Node, "Type");
                // Type strings are matched exactly. Anything else, including lower-case "fix",
                // leaves m_Type Undefined and throws below.
                if (Type == "FIX") m_Type = MxConstants.ParameterValueTypes.Fix;
                else if (Type == "FIX_UNIT") m_Type = MxConstants.ParameterValueTypes.FixUnit;
                
                if (m_Type == MxConstants.ParameterValueTypes.Undefined)
                {
                    throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueNotValid", "Type", "ParamValue", Type));
                }
			

                // Dann die Detailauswertung
                if (m_Type == MxConstants.ParameterValueTypes.Fix)
                {
                    // FIX requires the Value attribute; no emptiness check follows, so an empty
                    // string is accepted here.
                    m_Value = GetMandatoryXmlAttribute(Node, "Value");
                }

	            // Caption
                if (m_Type == MxConstants.ParameterValueTypes.Fix)
                {
                    m_Caption.Load(Node);
                }

                else if (m_Type == MxConstants.ParameterValueTypes.FixUnit)
                {
                    // FIX_UNIT needs a non-empty UnitId that is already present in
                    // MxDDFile.MxDDUnits.Units. The Units section therefore has to be loaded
                    // before any FIX_UNIT value is read.
                    m_UnitId = GetMandatoryXmlAttribute(Node, "UnitId");
                    m_Value = m_UnitId;

                    if (m_UnitId == "")
                    {
                        throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueNotValid", "UnitId", "ParamValue", m_UnitId));
                    }

                    if ( !(MxDDFile.MxDDUnits.Units.ContainsKey(m_UnitId)) )
                    {
                        throw new Exception(GlobalData.I.LngS("Error_MxDD_UnitIdNotDefinedInUnitsSection", m_UnitId));
                    }
                }

	            // ShowIfDefined
	            m_ShowIfDefined = GetOptionalXmlAttribute(Node,"ShowIfDefined","").Trim();
	            // The descriptor constructor parses and checks the reference at once, so a
	            // malformed ShowIfDefined makes Load fail.
	            if (m_ShowIfDefined != "") { m_ShowIfDefinedDescriptor = new MxDDDefinedConstDescriptor(this,m_ShowIfDefined); }

	            // DefineIfSel
	            m_DefineIfSel = GetOptionalXmlAttribute(Node,"DefineIfSel","").Trim();
	            // DefineIfSel is likewise parsed at once into name/value pairs.
	            if (m_DefineIfSel != "") { m_DefineIfSelConstants = new MxDDDefineConstants(this,m_DefineIfSel); }


            }
            catch (Exception e) { throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", e.TargetSite.DeclaringType + "." + e.TargetSite.Name), e); }
        }

        /// <summary>
        /// Builds the display text of a FIX_UNIT value from the unit's two captions. For example,
        /// caption "s" with long caption "second" gives "s - second", and an empty long caption
        /// gives just "s". Every other type throws.
        /// </summary>
        public string Unit
        {
            get
            {
                switch (m_Type)
                {
                    case MxConstants.ParameterValueTypes.Fix: throw new Exception();

                    case MxConstants.ParameterValueTypes.FixUnit:
                        // A missing unit id or a failing caption lookup is rethrown with a message
                        // that names the unit id.
                        try
                        {
                            string UnitCaption = MxDDFile.MxDDUnits.Units[m_UnitId].Caption.Value();
                            string UnitCaptionLong = MxDDFile.MxDDUnits.Units[m_UnitId].CaptionLong.Value();

                            if (UnitCaptionLong != "") return UnitCaption + " - " + UnitCaptionLong;
                            else return UnitCaption;
                        }
                        catch (Exception e) { throw new Exception(GlobalData.I.LngS("Error_MxDD_AccessToUnitIdCaptionFailed", m_UnitId), e); }

                    // Reached for Undefined, that is, before Load has set a type.
                    default: throw new Exception();

                }

            }

        }

    }

	// List
    public class MxDDParameterValuesCollection : List<MxDDParameterValue>
    {
        /// <summary>
        /// Plain list of values, in the order they are added.
        /// </summary>
        public MxDDParameterValuesCollection() : base() { }
    }

	/////////////////////////////////////////////////////////////////////////////
    /// <summary>Klasse MxDDParameterValueGroup</summary>
    ///
	/// Im MxDD-XML-Dokument:
	/// <ParamValueGroup>
	///	<Caption Language="enUS">Page start</Caption>
	///
	/// ImMxDD-XML-Datenpool:
	///	Caption = MxDDMultilingualItemCaption
	///
    public class MxDDParameterValueGroup : MxDDBase 
    {
        /// <summary>
        /// Values of this group in document order. Each of these objects is also in the flat list
        /// of MxDDParameterValues.
        /// </summary>
        private MxDDParameterValuesCollection m_MxDDParameterValuesCollection;

        /// <summary>
        /// Set only through the second constructor. MxDDParameterValues passes true for the group
        /// that holds values standing outside any ParamValueGroup element.
        /// </summary>
        private bool m_ContainsUngroupedValues;
        protected MxDDMultilingualItemCaption m_Caption;

		/////////////////////////////////////////////////////////////////////////////
		// Konstruktor
        public MxDDParameterValueGroup(MxDDBase Parent) : base(Parent) 
        { 
            m_MxDDParameterValuesCollection = new MxDDParameterValuesCollection();
            m_ContainsUngroupedValues = false;

            m_Caption = new MxDDMultilingualItemCaption(this);
        }

        public MxDDParameterValueGroup(MxDDBase Parent, bool ContainsUngroupedValues) : base(Parent) 
        { 
            m_MxDDParameterValuesCollection = new MxDDParameterValuesCollection();
            m_ContainsUngroupedValues = ContainsUngroupedValues;

            m_Caption = new MxDDMultilingualItemCaption(this);
        }

		/////////////////////////////////////////////////////////////////////////////
		// Properties
        public MxDDParameterValuesCollection ParameterValuesCollection { get { return m_MxDDParameterValuesCollection; } }
		public bool ContainsUngroupedValues { get { return m_ContainsUngroupedValues; } }
		public MxDDMultilingualItemCaption Caption { get { return m_Caption; } }

		/////////////////////////////////////////////////////////////////////////////
		// Von XML-Node laden
        public void Load(XmlNode Node)
        {
            // Only the caption is read here. The ParamValue children are loaded and added by
            // MxDDParameterValues.Load.
            try
            {
			    // Caption
                m_Caption.Load(Node);
            }
            catch (Exception e) { throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", e.TargetSite.DeclaringType + "." + e.TargetSite.Name), e); }
        }
    }


    // List
    public class MxDDParameterValueGroupCollection : List<MxDDParameterValueGroup>
    {
        public MxDDParameterValueGroupCollection() : base() { }
    }


	/////////////////////////////////////////////////////////////////////////////
    /// <summary>Klasse MxDDParameterValues</summary>
    ///
	/// Im MxDD-XML-Dokument:
	/// <ParamValues>
	///	<ParamValueGroup>
	///		<Caption Language="enUS">Page start</Caption>
	///		<ParamValue Type="FIX" Value="0" ShowIfDefined="#DC_NO_COL_ZERO_SIGNAL">
	///			<Caption Language="enGB">Kein Wertebereich</Caption>
	///		</ParamValue>
	/// <ParamValueGroup>
	/// oder
	///	<ParamValueGroup>
	///		<Caption Language="enUS">Page start</Caption>
	/// </ParamValueGroup>
	/// <ParamValue Type="FIX_UNIT" UnitId="SECOND"/>
	/// <ParamValue Type="FIX_UNIT" UnitId="MINUTE"/>
	/// <ParamValue Type="FIX_UNIT" UnitId="HOUR"/>
	///
	/// ImMxDD-XML-Datenpool:
	///	ParameterValueGroups = MxDDParameterValueGroupCollection
	/// ParameterValues      = MxDDParameterValuesCollection
	///
    public class MxDDParameterValues : MxDDBase 
    {
        /// <summary>
        /// The first entry is the ungrouped group added in the constructor, and it is kept even
        /// when it ends up empty.
        /// </summary>
        private MxDDParameterValueGroupCollection m_MxDDParameterValueGroupCollection;
        private MxDDParameterValueGroup           m_UngroupedValuesGroup;

        /// <summary>
        /// Flat list of every value in document order, whether grouped or not.
        /// </summary>
        private MxDDParameterValuesCollection m_MxDDParameterValuesCollection;

	
		/////////////////////////////////////////////////////////////////////////////
		// Konstruktor
        public MxDDParameterValues(MxDDBase Parent) : base(Parent) 
        { 
            m_MxDDParameterValueGroupCollection = new MxDDParameterValueGroupCollection();
            m_MxDDParameterValuesCollection = new MxDDParameterValuesCollection();

            // Gruppe erzeugen für die ungruppierten Werte
            m_UngroupedValuesGroup = new MxDDParameterValueGroup(this, true);
            // Added before Load runs, so it comes before all groups read from XML.
            m_MxDDParameterValueGroupCollection.Add(m_UngroupedValuesGroup);

        }

		/////////////////////////////////////////////////////////////////////////////
		// Properties
        public MxDDParameterValueGroupCollection ParameterValueGroups { get { return m_MxDDParameterValueGroupCollection; } }
        public MxDDParameterValuesCollection     ParameterValues { get { return m_MxDDParameterValuesCollection; } }

	
		/////////////////////////////////////////////////////////////////////////////
		// Von XML-Node laden
        public void Load(XmlNode Node)
        {
            try
            {
                MxDDParameterValueGroup ItemParameterValueGroup;
                MxDDParameterValue ItemParameterValue;

                // Only element children are considered, so comments and text nodes are skipped.
                // Element names other than ParamValueGroup and ParamValue are ignored.
                foreach (XmlNode ChildNode in Node.ChildNodes)
                {
                    if (ChildNode.NodeType == XmlNodeType.Element)
                    {
                        if (ChildNode.Name == "ParamValueGroup")
                        {
                            // The group's caption is loaded and the group appended before its
                            // values are read.
                            ItemParameterValueGroup = new MxDDParameterValueGroup(this);
                            ItemParameterValueGroup.Load(ChildNode);
                            m_MxDDParameterValueGroupCollection.Add(ItemParameterValueGroup);

                            foreach (XmlNode ChildNodeValue in ChildNode.ChildNodes)
                            {
                                // Inside a group, children are matched by name alone, without the
                                // element-type test. Other children, such as Caption, are ignored.
                                if (ChildNodeValue.Name == "ParamValue")
                                {
                                    // The value's parent is this MxDDParameterValues object, not
                                    // the group that contains it.
                                    ItemParameterValue = new MxDDParameterValue(this);
                                    ItemParameterValue.Load(ChildNodeValue);
                                    m_MxDDParameterValuesCollection.Add(ItemParameterValue);
                                    // The same object goes into both lists, so a change made
                                    // through one list is seen in the other.
                                    ItemParameterValueGroup.ParameterValuesCollection.Add(ItemParameterValue);
                                }
                            }
                        }
                        else if (ChildNode.Name == "ParamValue")
                        {
                            ItemParameterValue = new MxDDParameterValue(this);
                            ItemParameterValue.Load(ChildNode);
                            m_MxDDParameterValuesCollection.Add(ItemParameterValue);

                            // Top-level ParamValue elements go into the ungrouped group.
                            // ParamValueGroup and ParamValue elements may be mixed in any order.
                            m_UngroupedValuesGroup.ParameterValuesCollection.Add(ItemParameterValue);
                        }

                    }

                }

            }
            catch (Exception e) { throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", e.TargetSite.DeclaringType + "." + e.TargetSite.Name), e); }
        }

	} // end MxDDParameterValues
}
