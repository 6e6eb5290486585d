/*
 * Builds an in-memory tree from XML nodes: every object gets an integer id, and each MxDDBase
 * keeps its parent and an MxDDFile reference copied from that parent when it is constructed.
 * MxDDCommonSettings.Load walks the child elements of one XML node, creates an
 * MxDDCommonSettingsNode for each CommonSettingsNode element and stores it by name. Each node
 * reads its attributes through the MxBase helpers, checks its access path and image resource ids,
 * and loads its optional Params child. Every load step rethrows a failure wrapped in a message
 * that names the failing method.
 */
namespace PcTool8620
{
	public class MxBase
	{
		private int m_ObjectId;

		/// <summary>
		/// Draws a fresh id from GlobalData.I.GetNewObjectId(), so GlobalData.I must be usable
		/// before any object built this way is created, including every MxDDBase.
		/// </summary>
		public MxBase()
		{
			m_ObjectId = GlobalData.I.GetNewObjectId();
		}

		/// <summary>
		/// Uses the supplied id as it is; no uniqueness check is made here.
		/// </summary>
		public MxBase(int ObjectId)
		{
			m_ObjectId = ObjectId;
		}

		public int ObjectId
		{
			get
			{
				return m_ObjectId;
			}
		}

		/// <summary>
		/// Returns the value with surrounding whitespace trimmed, so " 5 " yields "5" and an
		/// all-blank value yields an empty string. A missing attribute throws with the node and
		/// attribute names, and a read failure is rethrown the same way with the original as the
		/// inner exception.
		/// </summary>
		public string GetMandatoryXmlAttribute(System.Xml.XmlNode Node, string Name)
		{
			System.Xml.XmlAttribute att = Node.Attributes[Name];
			if (att != null)
			{
				try
				{
					return Node.Attributes[Name].Value.Trim();
				}

				catch (System.Exception e)
				{
					throw new System.Exception(GlobalData.I.LngS("Error_XML_AttributeAccessRead", Node.Name, Name), e);
				}
			}
			else
			{
				throw new System.Exception(GlobalData.I.LngS("Error_XML_AttributeNotFound", Node.Name, Name));
			}
		}

		/// <summary>
		/// Uses an empty string as the default, so a missing attribute and a blank one both come
		/// back empty.
		/// </summary>
		public string GetOptionalXmlAttribute(System.Xml.XmlNode Node, string Name)
		{
			return GetOptionalXmlAttribute(Node, Name, "");
		}

		/// <summary>
		/// Looks up and trims the value the same way as the mandatory variant, but a missing
		/// attribute returns DefaultValue untrimmed instead of throwing.
		/// </summary>
		public string GetOptionalXmlAttribute(System.Xml.XmlNode Node, string Name, string DefaultValue)
		{
			System.Xml.XmlAttribute att = Node.Attributes[Name];
			if (att != null)
			{
				try
				{
					return Node.Attributes[Name].Value.Trim();
				}

				catch (System.Exception e)
				{
					throw new System.Exception(GlobalData.I.LngS("Error_XML_AttributeAccessRead", Node.Name, Name), e);
				}
			}
			else
			{
				return DefaultValue;
			}
		}

		/// <summary>
		/// XmlAttributeCollection.Append replaces an existing attribute of the same name, so a
		/// second call leaves the last value. Doc should be the document that owns Node, because an
		/// attribute from another document is rejected, and that failure is rethrown wrapped.
		/// </summary>
		public void SetXmlAttribute(System.Xml.XmlDocument Doc, System.Xml.XmlNode Node, string Name, string Value)
		{
			try
			{
				System.Xml.XmlAttribute newAttribute = Doc.CreateAttribute(Name);
				newAttribute.Value = Value;
				Node.Attributes.Append(newAttribute);
			}
			catch (System.Exception e)
			{
				throw new System.Exception(GlobalData.I.LngS("Error_XML_AttributeAccessWrite", Node.Name, Name), e);
			}
		}

    }



    /// <summary>
    /// A child copies the parent's MxDDFile only once, at construction. A later change to a
    /// parent's file does not reach children that already exist, so the root's file must be set
    /// before its children are built.
    /// </summary>
    public class MxDDBase : MxBase
    {
        private MxDDBase m_Parent;
        private MxDDFile m_MxDDFile;


        public MxDDBase(MxDDBase Parent)
        {
            m_Parent = Parent;

            // A root node, whose Parent is null, starts without a file and needs the MxDDFile
            // setter.
            m_MxDDFile = null;
            if (Parent != null)
            {
                m_MxDDFile = Parent.m_MxDDFile;
            }
        }


        public MxDDBase Parent
        {
            get
            {
                return m_Parent;
            }
        }


        public MxDDFile MxDDFile
        {
            get
            {
                return m_MxDDFile;
            }

            set
            {
                m_MxDDFile = value;
            }
        }

    }



    /// <summary>
    /// Klasse, welche CommonSettingsNode repräsentiert.
    /// </summary>
    public class MxDDCommonSettingsNode : MxDDBase
    {
        private string m_NodeName;
        private MxDDMultilingualItemCaption m_Caption;
        private string m_AccessPath;
        private MxDDUtils.AccessPathInfo m_AccessPathInfo;
        private string m_ParamImageResId;
        private string m_ConfigImageResId;
        private MxDDParameters m_MxDDParameters;

        public MxDDCommonSettingsNode(MxDDBase Parent)
            : base(Parent)
        {
            m_NodeName = "";
            m_Caption = new MxDDMultilingualItemCaption(this);
            m_ParamImageResId = "";
            m_ConfigImageResId = "";
            m_MxDDParameters = new MxDDParameters(this);
            m_AccessPathInfo = null;
        }


        public string NodeName
        {
            get
            {
                return m_NodeName;
            }
        }


        public MxDDMultilingualItemCaption Caption
        {
            get
            {
                return m_Caption;
            }
        }


        public string AccessPath
        {
            get
            {
                return m_AccessPath;
            }
        }


        public MxDDUtils.AccessPathInfo AccessPathInfo
        {
            get
            {
                return m_AccessPathInfo;
            }
        }


        public string ParamImageResId
        {
            get
            {
                return m_ParamImageResId;
            }
        }


        public string ConfigImageResId
        {
            get
            {
                return m_ConfigImageResId;
            }
        }


        public MxDDParameters Parameters
        {
            get
            {
                return m_MxDDParameters;
            }
        }



        /// <summary>
        /// Reads one CommonSettingsNode element in a fixed order. NodeName is required, while
        /// AccessPath and both image ids default to empty strings. A missing NodeName stops the
        /// load before the caption and path are read.
        /// </summary>
        public void Load(System.Xml.XmlNode Node)
        {
            try
            {
                m_NodeName = GetMandatoryXmlAttribute(Node, "NodeName");

                m_Caption.Load(Node);
                m_AccessPath = GetOptionalXmlAttribute(Node, "AccessPath");
                m_ParamImageResId = GetOptionalXmlAttribute(Node, "ParamImageResId");
                m_ConfigImageResId = GetOptionalXmlAttribute(Node, "ConfigImageResId");

                // Checks the path with MustBeDefined false and no context path, and keeps the
                // returned info for the AccessPathInfo property.
                MxDDUtils.AccessPathCheckOptions check = new MxDDUtils.AccessPathCheckOptions();
                check.MustBeDefined = false;
                MxDDUtils.AccessPathInfo ContextAccessPathInfo = null;
                m_AccessPathInfo = MxDDUtils.MxDDUtilities.CheckAccessPath(Node, ContextAccessPathInfo, m_AccessPath, check);

                // Die Ressource-IDs können leer sein oder müssen referenzierbar sein.
                string CurrentLanguage = LanguageHandler.LngLanguageSettings.Instance.CurrentLanguage;
                // A non-empty id must exist for the current language, which needs MxDDFile to be
                // set. For the id "Pic" and the language "de", the error names "Pic_de".
                if (m_ParamImageResId != "")
                {
                    if (!this.MxDDFile.MxDDResources.ExistsResource(m_ParamImageResId, CurrentLanguage))
                    {
                        throw new System.Exception(GlobalData.I.LngS("Error_MxDD_ResourceKeyNotFound", m_ParamImageResId + "_" + CurrentLanguage));
                    }
                }
                if (m_ConfigImageResId != "")
                {
                    if (!this.MxDDFile.MxDDResources.ExistsResource(m_ConfigImageResId, CurrentLanguage))
                    {
                        throw new System.Exception(GlobalData.I.LngS("Error_MxDD_ResourceKeyNotFound", m_ConfigImageResId + "_" + CurrentLanguage));
                    }
                }

                // Node["Params"] returns the first child element with that name, so any further
                // Params elements are ignored. Without one, Parameters stays as constructed.
                System.Xml.XmlNode NodeParams = Node["Params"];
                if (NodeParams == null)
                {
                    // Keine Parameter für diesen CommonSettingsNode
                }
                else
                {
                    m_MxDDParameters.Load(NodeParams);
                }
            }
            catch (System.Exception e)
            {
                // Wraps every exception again, including one already wrapped by a nested Load,
                // with the type and name of the method that threw. The inner-exception chain then
                // traces the path down to the first error.
                throw new System.Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", e.TargetSite.DeclaringType + "." + e.TargetSite.Name), e);
            }
        }





    }



    /// <summary>
    /// Collection für CommonSettingsNodes
    /// </summary>
    public class MxDDCommonSettingsNodeCollection : System.Collections.Generic.Dictionary<string, MxDDCommonSettingsNode>
    {
        public MxDDCommonSettingsNodeCollection()
        {
        }
    }



    /// <summary>
    /// Klasse, welche CommonSettings repräsentiert.
    /// </summary>
    public class MxDDCommonSettings : MxDDBase
    {
        MxDDCommonSettingsNodeCollection m_MxDDCommonSettingsNodeCollection;




        public MxDDCommonSettings(MxDDBase Parent)
            : base(Parent)
        {
            m_MxDDCommonSettingsNodeCollection = new MxDDCommonSettingsNodeCollection();
        }


        public MxDDCommonSettingsNodeCollection CommonSettingsNodes
        {
            get
            {
                return m_MxDDCommonSettingsNodeCollection;
            }
        }



        /// <summary>
        /// Only element children named CommonSettingsNode are loaded; text, comments and other
        /// elements are skipped. An empty Node leaves the collection empty.
        /// </summary>
        public void Load(System.Xml.XmlNode Node)
        {
            try
            {
                foreach (System.Xml.XmlNode iNode in Node.ChildNodes)
                {
                    if (iNode.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if (iNode.Name == "CommonSettingsNode")
                        {
                            MxDDCommonSettingsNode o = new MxDDCommonSettingsNode(this);
                            o.Load(iNode);
                            // Keys are NodeName values compared case-sensitively. A repeated name
                            // raises the specific duplicate message before Add could throw its
                            // own, and nodes added earlier stay in the collection.
                            if (m_MxDDCommonSettingsNodeCollection.ContainsKey(o.NodeName))
                            {
                                throw new System.Exception(GlobalData.I.LngS("Error_MxDD_CommonSettingsNodeAlreadyExists", o.NodeName));
                            }
                            m_MxDDCommonSettingsNodeCollection.Add(o.NodeName, o);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                throw new System.Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", e.TargetSite.DeclaringType + "." + e.TargetSite.Name), e);
            }
        }


    }


}
