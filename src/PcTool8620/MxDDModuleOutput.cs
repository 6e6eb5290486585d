/*
 * Describes a module output: the shared IO description loaded with the Output kind, so a missing
 * DataLinks element is allowed, plus its own mandatory DataLinkType attribute.
 */
using System;
using System.Xml;

namespace PcTool8620
{
    public class MxDDModuleOutput : MxDDModuleIOBase
    {
        private string m_DataLinkType;

        public MxDDModuleOutput(MxDDBase Parent)
            : base(Parent, MxConstants.ModuleIOBaseTypes.Output)
        {
            m_DataLinkType = "";
        }


        //Properties_________________________________...

        public string DataLinkType
        {
            get { return m_DataLinkType; }
        }

        //Load _____________________________________
        public void Load(XmlNode Node)
        {
            try
            {
                base.Load(Node);

                // Read only after base.Load succeeds; a missing attribute fails the whole Load.
                m_DataLinkType = this.GetMandatoryXmlAttribute(Node, "DataLinkType");


            }
            catch (Exception x)
            {
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure",
                    x.TargetSite.DeclaringType.ToString() + "." + x.TargetSite.Name), x);
            }
        }//Load

    }
}
