/*
 * Describes a module input: the shared IO description loaded with the Input kind, so DataLinks is
 * mandatory, plus a ConnRequired flag the project validator uses to report unconnected inputs.
 */
using System;
using System.Xml;


namespace PcTool8620
{
    public class MxDDModuleInput : MxDDModuleIOBase
    {
        private bool m_ConnRequired;

        public MxDDModuleInput(MxDDBase Parent)
            : base(Parent, MxConstants.ModuleIOBaseTypes.Input)
        {
            m_ConnRequired = false;
        }

        //Properties...
        public bool ConnRequired
        {
            get
            {
                return m_ConnRequired;
            }
        }

        //Load
        public void Load(System.Xml.XmlNode Node)
        {
            try
            {
                // The base part loads first, so errors in Id or DataLinks surface before
                // ConnRequired is read.
                base.Load(Node);


                //ConnRequired
                string ConnRequired = GetOptionalXmlAttribute(Node, "ConnRequired", "0");

                // Only the exact strings "0" and "1" are accepted; an absent attribute defaults to
                // "0", while values such as "true" or " 1" throw.
                if (ConnRequired == "0")
                    m_ConnRequired = false;
                else if (ConnRequired == "1")
                    m_ConnRequired = true;
                else
                    throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToBoolFailed",
                        "ConnRequired", "ModuleInput", ConnRequired));




              
            }
            catch (Exception x)
            {
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure",
                    x.TargetSite.DeclaringType.ToString() + "." + x.TargetSite.Name), x);
            }
        }//Load
    }
}
