/*
 * Reads the Resources section of a device description into a dictionary keyed by id and language
 * code. MxDDResources.Load walks the Resource child elements and hands each one to
 * MxDDResource.Load. That method checks the Type and Content values and reads the mandatory
 * attributes. The resource is then stored under its Key. ExistsResource and GetResource build the
 * same key to find a resource again. Any failure is rethrown wrapped, and the wrapping names the
 * method where the error was raised, so one bad Resource element fails the whole section.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace PcTool8620
{
    /// <summary>
    /// One resource of the description, e.g. &lt;Resource Type="File" Content="Img" Id="IMG_CTRL"
    /// LangCode="EN" FileName="img/ctrl.png"/&gt;. The file name is relative to the folder of the
    /// description.
    /// </summary>
    public class MxDDResource : MxDDBase
    {
        private MxConstants.ResourceTypes m_Type;
        private MxConstants.ResourceContentTypes m_Content;
        private string m_ID;
        private string m_LangCode;
        private string m_FileName;

        public MxDDResource(MxDDBase Parent)
            : base(Parent)
        {
            // Undefined and empty until Load fills them, so Key is "_" on an unloaded resource.
            m_Type = MxConstants.ResourceTypes.Undefined;
            m_Content = MxConstants.ResourceContentTypes.Undefined;
            m_ID = "";
            m_LangCode = "";
            m_FileName = "";
        }

        public MxConstants.ResourceTypes Type
        {
            get { return m_Type; }
        }

        public MxConstants.ResourceContentTypes Content
        {
            get { return m_Content; }
        }

        public string ID
        {
            get { return m_ID; }
        }

        public string LangCode
        {
            get { return m_LangCode; }
        }

        public string FileName
        {
            get { return m_FileName; }
        }

        /// <summary>
        /// Key of the resource in the collection: id and language code, e.g. "IMG_CTRL_EN".
        /// </summary>
        public string Key
        {
            // The lookups in MxDDResources build this same id + "_" + language string, so the two
            // formats must stay in step.
            get { return m_ID + "_" + m_LangCode; }
        }

        public void Load(XmlNode Node)
        {
            try
            {
                string Type = GetMandatoryXmlAttribute(Node, "Type");
                // The comparison is case-sensitive, and only "File" is accepted. Any other value
                // throws, and the message names the attribute, the element and the value.
                if (Type == "File") m_Type = MxConstants.ResourceTypes.File;
                else throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueNotValid", "Type", "Resource", Type));

                string Content = GetMandatoryXmlAttribute(Node, "Content");
                // Only these three exact values map to a content type; for example "img" in
                // lowercase throws.
                if (Content == "DeviceDoc") m_Content = MxConstants.ResourceContentTypes.DeviceDoc;
                else if (Content == "ModuleDoc") m_Content = MxConstants.ResourceContentTypes.ModuleDoc;
                else if (Content == "Img") m_Content = MxConstants.ResourceContentTypes.Img;
                else throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueNotValid", "Content", "Resource", Content));

                m_ID = GetMandatoryXmlAttribute(Node, "Id");
                m_LangCode = GetMandatoryXmlAttribute(Node, "LangCode");
                m_FileName = GetMandatoryXmlAttribute(Node, "FileName");
            }
            catch (Exception e)
            {
                // The wrapper keeps the original as its inner exception. Nested loads stack these
                // wrappers, so the chain shows each level of the load.
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", e.TargetSite.DeclaringType + "." + e.TargetSite.Name), e);
            }
        }
    }

    /// <summary>
    /// Resources keyed by id and language code (see MxDDResource.Key).
    /// </summary>
    public class MxDDResourceCollection : Dictionary<string, MxDDResource>
    {
        public MxDDResourceCollection()
        {
        }
    }

    /// <summary>
    /// The Resources section of a description.
    /// </summary>
    public class MxDDResources : MxDDBase
    {
        private MxDDResourceCollection m_MxDDResourceCollection;

        public MxDDResources(MxDDBase Parent)
            : base(Parent)
        {
            m_MxDDResourceCollection = new MxDDResourceCollection();
        }

        public MxDDResourceCollection ResourceCollection
        {
            get { return m_MxDDResourceCollection; }
        }

        public void Load(XmlNode Node)
        {
            try
            {
                foreach (XmlNode ChildNode in Node.ChildNodes)
                {
                    // Comments, whitespace and elements not named Resource are skipped.
                    if (ChildNode.NodeType == XmlNodeType.Element && ChildNode.Name == "Resource")
                    {
                        MxDDResource Resource = new MxDDResource(this);
                        Resource.Load(ChildNode);
                        // Add throws on a duplicate key, e.g. two resources with the same Id and
                        // LangCode. The catch below wraps that error, so the whole load fails.
                        m_MxDDResourceCollection.Add(Resource.Key, Resource);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", e.TargetSite.DeclaringType + "." + e.TargetSite.Name), e);
            }
        }

        public bool ExistsResource(string ID, string LangCode)
        {
            // The id and the language code together must match exactly; a resource for another
            // language is not found.
            return m_MxDDResourceCollection.ContainsKey(ID + "_" + LangCode);
        }

        /// <summary>
        /// Returns null for an unknown id or language.
        /// </summary>
        public MxDDResource GetResource(string ID, string LangCode)
        {
            // An unknown id or language returns null rather than throwing, so callers must check
            // the result.
            if (ExistsResource(ID, LangCode))
            {
                return m_MxDDResourceCollection[ID + "_" + LangCode];
            }
            return null;
        }
    }
}
