/*
 * Describes one module type read from an XML element in a single Load pass. Load reads the type
 * id, texts and a MaxInstanceCount that must fit an unsigned 16-bit value, then slot placement: a
 * fixed slot id or, only when that is empty, a comma-separated list of allowed slots. Referenced
 * image and document resources are checked to exist for the current UI language. The optional
 * ModuleInputs, ModuleOutputs and Params elements then fill keyed collections, where a repeated
 * input or output ID aborts the load. Any error is rethrown with the name of the failing method.
 */
using System;
using System.Xml;

namespace PcTool8620
{
    public class MxDDModuleType : MxDDBase
    {
        //Preperties_______________________________
        private string m_Type;
        private MxDDMultilingualItemCaption m_Caption;
        private MxDDMultilingualItemHelp m_Help;
        /// <summary>
        /// Holds MxConstants.ModuleType_MaxInstanceCount_Undefined until Load succeeds, after which
        /// it lies in 0 to 65535.
        /// </summary>
        private int m_MaxInstanceCount;
        /// <summary>
        /// When non-empty, the SlotIds attribute is not read at all.
        /// </summary>
        private string m_FixSlotId;
        private string m_SlotIds;
        /// <summary>
        /// Stays null unless Load finds no FixSlotId and a non-empty SlotIds attribute.
        /// </summary>
        private MxCommaSeparatedCollection m_SlotIdsCollection;
        /// <summary>
        /// Resource ids; empty means no resource, and a non-empty one was verified in Load against
        /// the language current at that time.
        /// </summary>
        private string m_ParamImageResId;
        private string m_ConfigImageResId;
        private string m_DocResId;

        /// <summary>
        /// Keyed by ID; both start empty and stay empty when the node lacks the matching element.
        /// </summary>
        private MxDDModuleInputCollection m_MxDDModuleInputs;
        private MxDDModuleOutputCollection m_MxDDModuleOutputs;

        private MxDDParameters m_MxDDParameters;

        //Constructors_________________________________...

        public MxDDModuleType(MxDDBase Parent) : base(Parent)
        {
              m_Type = "";
              m_Caption = new MxDDMultilingualItemCaption(this);
              m_Help = new MxDDMultilingualItemHelp(this);
              m_MaxInstanceCount = MxConstants.ModuleType_MaxInstanceCount_Undefined;
              m_FixSlotId = "";
              m_SlotIds = "";
              m_ParamImageResId = "";
              m_ConfigImageResId = "";
              m_DocResId = "";

              m_MxDDModuleInputs = new MxDDModuleInputCollection();
              m_MxDDModuleOutputs = new MxDDModuleOutputCollection();

              m_MxDDParameters = new MxDDParameters(this);

        }//New


        //Properties_________________________________...
        public string Type
        {
            get { return m_Type; }
        }

        public MxDDMultilingualItemCaption Caption
        {
            get { return m_Caption; }
        }

        public MxDDMultilingualItemHelp Help
        {
            get { return m_Help; }
        }

        public int MaxInstanceCount
        {
            get { return m_MaxInstanceCount; }
        }
        
        public string FixSlotId
        {
            get { return m_FixSlotId; }   
        }

        public string SlotIds
        {
            get { return m_SlotIds; }
        }

        public MxCommaSeparatedCollection SlotIdsCollection
        {
            get {
                    // Never returns null: without a stored collection a new empty one is built on
                    // each call, so changes made to that returned object are not kept.
                    if (m_SlotIdsCollection != null)
                    {
                        return m_SlotIdsCollection;    
                    }
                    else
                    {
                        return new MxCommaSeparatedCollection();
                    }
            }
        }

        public string ParamImageResId
        {
            get { return m_ParamImageResId; }
        }

        public string ConfigImageResId
        {
            get { return m_ConfigImageResId; }
        }

        public string DocResId
        {
            get { return m_DocResId; }
        }
        
        
        public MxDDModuleInputCollection ModuleInputs
        {
            get { return m_MxDDModuleInputs; }
        }

        public MxDDModuleOutputCollection ModuleOutputs
        {
            get { return m_MxDDModuleOutputs; }
        }


        public MxDDParameters Parameters
        {
            get { return m_MxDDParameters; }
        }
        
        

        //Functions_________________________________...

        //Load_____________________________________
        public void Load(XmlNode Node)
        {
            try
            {
                //Type id
                m_Type = this.GetMandatoryXmlAttribute(Node, "Type");

                //Texte
                m_Caption.Load(Node);
                m_Help.Load(Node);

                //MaxInstanceCount
                string MaxInstanceCount = this.GetMandatoryXmlAttribute(Node, "MaxInstanceCount");
                try
                {
                    // ToUInt16 rejects text such as "abc" and values outside 0 to 65535, e.g. "-1"
                    // or "70000"; either error is replaced by a localized message with the raw
                    // value, keeping the original as inner exception.
                    m_MaxInstanceCount = System.Convert.ToUInt16(MaxInstanceCount);
                }
                catch (Exception x)
                {
                   throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToUnsignedIntegerFailed",
                        "MaxInstanceCount", "ModuleType", MaxInstanceCount), x);
                }


                //FixSlotType
                m_FixSlotId = this.GetOptionalXmlAttribute(Node, "FixSlotId", "");


                //Slot
                if (FixSlotId == "")
                {
                    // Reached only when FixSlotId is empty; a module with a fixed slot ignores
                    // SlotIds and its SlotIdsCollection comes back empty.
                    string SlotIds = this.GetOptionalXmlAttribute(Node, "SlotIds", "");
                    if (SlotIds != "")
                    {
                        m_SlotIdsCollection = new MxCommaSeparatedCollection(SlotIds);
                    }

                }


                //Images
                m_ParamImageResId = this.GetOptionalXmlAttribute(Node, "ParamImageResId");
                m_ConfigImageResId = this.GetOptionalXmlAttribute(Node, "ConfigImageResId");
            
                //...Check exsists


                //...current language
                String MyLanguage = LanguageHandler.LngLanguageSettings.Instance.CurrentLanguage;

                //...Param
                if (m_ParamImageResId != "")
                {
                    // The check uses the language read just above, and the error text joins
                    // resource id and language with an underscore; ConfigImageResId and DocResId
                    // below follow the same rule.
                    if (this.MxDDFile.MxDDResources.ExistsResource(m_ParamImageResId, MyLanguage)== false)
                    {
                        throw new Exception(GlobalData.I.LngS("Error_MxDD_ResourceKeyNotFound", m_ParamImageResId + "_" + MyLanguage));
                    }
                }


                //...Config
                if (m_ConfigImageResId != "")
                {
                    if (this.MxDDFile.MxDDResources.ExistsResource(m_ConfigImageResId, MyLanguage) == false)
                    {
                        throw new Exception(GlobalData.I.LngS("Error_MxDD_ResourceKeyNotFound", m_ConfigImageResId + "_" + MyLanguage));
                    }
                }

       
                //DocResId
                m_DocResId = this.GetOptionalXmlAttribute(Node, "DocResId");

                //...Check exsists
                if (m_DocResId != "")
                {
                    if (this.MxDDFile.MxDDResources.ExistsResource(m_DocResId, MyLanguage) == false)
                    {
                        throw new Exception(GlobalData.I.LngS("Error_MxDD_ResourceKeyNotFound", m_DocResId + "_" + MyLanguage));
                    }
                }

                
                
                //ModuleInputs __________________________________
                XmlNode MyXN = Node["ModuleInputs"];
                // A missing ModuleInputs element leaves the dictionary empty.
                if (MyXN == null)
                {
                    //Modules can have no inputs!
                }
                else
                {
                    MxDDModuleInput MyMxModuleInput;

                    // Only ModuleInput elements are loaded; other child nodes are skipped.
                    foreach (XmlNode MyMxXN in MyXN.ChildNodes)
                    {

                        //only elements!
                        if (MyMxXN.NodeType != XmlNodeType.Element)
                            continue;

                        //only "ModuleInput" elements, skip others
                        if (MyMxXN.Name != "ModuleInput")
                            continue;

                        //create instance
                        MyMxModuleInput = new MxDDModuleInput(this);

                        //load data
                        MyMxModuleInput.Load(MyMxXN);

                        
                        //Test for double
                        if (m_MxDDModuleInputs.ContainsKey(MyMxModuleInput.ID))
                        {
                            // The ID is known only after the input has loaded, so the duplicate
                            // check follows Load; a repeated ID aborts this whole Load, leaving
                            // the inputs added before it in the dictionary.
                            throw new Exception(GlobalData.I.LngS("Error_MxDD_ModuleInputIdAlreadyExists",
                                MyMxModuleInput.ID));
                        }

                        //add data to list
                        m_MxDDModuleInputs.Add(MyMxModuleInput.ID, MyMxModuleInput);

                    }//foreach
                }




                //ModuleOutputs __________________________________
                XmlNode MyXN2 = Node["ModuleOutputs"];
                if (MyXN2 == null)
                {
                    //Modules can have no outputs!
                }
                else
                {
                    MxDDModuleOutput MyMxModuleOutput;

                    foreach (XmlNode MyMxXN in MyXN2.ChildNodes)
                    {

                        //only elements!
                        if (MyMxXN.NodeType != XmlNodeType.Element)
                            continue;

                        //only "ModuleOutput" elements, skip others
                        if (MyMxXN.Name != "ModuleOutput")
                            continue;

                        //create instance
                        MyMxModuleOutput = new MxDDModuleOutput(this);

                        //load data
                        MyMxModuleOutput.Load(MyMxXN);


                        //Test for double
                        if (m_MxDDModuleOutputs.ContainsKey(MyMxModuleOutput.ID))
                        {
                            // Same duplicate rule as for inputs, applied to output IDs.
                            throw new Exception(GlobalData.I.LngS("Error_MxDD_ModuleOutputIdAlreadyExists",
                                MyMxModuleOutput.ID));
                        }

                        //add data to list
                        m_MxDDModuleOutputs.Add(MyMxModuleOutput.ID, MyMxModuleOutput);

                    }//foreach
                }



                //Params_________________________________
                XmlNode MyXN3 = Node["Params"];
                // Parameters are handed to MxDDParameters.Load with the Params element; without it
                // the collection stays as constructed.
                if (MyXN3 == null)
                {
                    //Modules can have no parameters
                }
                else
                {
                    //load Parameters into collection
                    m_MxDDParameters.Load(MyXN3);
                }


            }
            catch (Exception x)
            {
                // Errors from nested Load calls arrive already wrapped, so each level adds one
                // more context message around them.
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure",
                    x.TargetSite.DeclaringType.ToString() + "." + x.TargetSite.Name), x);
            }

        }//Load
    }
}
