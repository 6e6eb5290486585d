/*
 * Loads the parameters of one IO type from a Params XML element, keeping single parameters and
 * parameter groups in one dictionary. Each Param or ParamGroup child is built with this object as
 * its parent and loaded before it is added.
 */
namespace PcTool8620
{
    public class MxDDParameters : MxDDBase
    {
        // Declare class variables
        private MxDDParameterCollection m_MxDDParameterCollection;

        #region Constructors

        // Constructor
        public MxDDParameters(MxDDBase Parent) : base(Parent)
        {
            m_MxDDParameterCollection = new MxDDParameterCollection();
        }

        #endregion

        #region Properties

        public MxDDParameterCollection ParameterCollection
        {
            get { return m_MxDDParameterCollection; }
        }

        #endregion

        #region Methods

        // Loads MxDriverDescFile parameters from XML document node
        public void Load(System.Xml.XmlNode Node)
        {
            try
            {
                MxDDParameter newParam;
                MxDDParameterGroup newParamGroup;

                // Child elements other than Param and ParamGroup, and non-element nodes, are
                // skipped.
                foreach (System.Xml.XmlNode XmlNode in Node.ChildNodes)
                {
                    if (XmlNode.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if (XmlNode.Name == "Param")
                        {
                            newParam = new MxDDParameter(this);
                            newParam.Load(XmlNode);
                            // Parameter keys carry a "P_" prefix and group keys "PG_", so a
                            // parameter and a group may share a name: "Speed" yields both
                            // "P_Speed" and "PG_Speed". A repeated name within the same kind
                            // aborts the load.
                            if (m_MxDDParameterCollection.ContainsKey("P_" + newParam.Name))
                            {
                                throw new System.Exception(GlobalData.I.LngS("Error_MxDD_ParamAlreadyExists", newParam.Name));
                            }
                            else
                            {
                                m_MxDDParameterCollection.Add("P_" + newParam.Name, newParam);
                            }
                        }
                        else if (XmlNode.Name == "ParamGroup")
                        {
                            newParamGroup = new MxDDParameterGroup(this);
                            newParamGroup.Load(XmlNode);
                            if (m_MxDDParameterCollection.ContainsKey("PG_" + newParamGroup.Name))
                            {
                                throw new System.Exception(GlobalData.I.LngS("Error_MxDD_ParamGroupAlreadyExists", newParamGroup.Name));
                            }
                            else
                            {
                                m_MxDDParameterCollection.Add("PG_" + newParamGroup.Name, newParamGroup);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Rewraps the failure with the throwing method's context, and MxDDIOType.Load, the
                // caller, wraps it again.
                throw new System.Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name), ex);
            }
        }

        #endregion
    }
}
