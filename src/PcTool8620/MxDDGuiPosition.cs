/*
 * Reads an optional GUI position for an element from its XML node and tells callers whether either
 * coordinate was given. Both coordinates start at MxConstants.GuiPosition_Undefined. Load
 * overwrites only those whose attribute is present and non-empty, and the IsXPosDefined,
 * IsYPosDefined and IsPosDefined checks compare against that same marker.
 */
using System;
using System.Windows.Forms;

using System.Xml;


namespace PcTool8620
{
    public class MxDDGuiPosition : MxDDBase
    {
        /// <summary>
        /// Both hold MxConstants.GuiPosition_Undefined until Load reads a value; a value that is
        /// read lies between 0 and 65535 because it passes through Convert.ToUInt16.
        /// </summary>
        private int m_X;
        private int m_Y;

        public MxDDGuiPosition(MxDDBase Parent)
            : base(Parent)
        {
            m_X = MxConstants.GuiPosition_Undefined;
            m_Y = MxConstants.GuiPosition_Undefined;
        }

        #region ---------- public: Properties ----------
        public int X
        {
            get { return m_X; }
        }        
        public int Y
        {
            get { return m_Y; }
        }
        #endregion

        #region ---------- public: IsPropertyPresent methods ----------
        public bool IsXPosDefined()
        {
            if (m_X == MxConstants.GuiPosition_Undefined) return false;
            else return true;
        }
        public bool IsYPosDefined()
        {
            if (m_Y == MxConstants.GuiPosition_Undefined) return false;
            else return true;
        }
        /// <summary>
        /// True when at least one coordinate is set, so a node that gives only X still counts as
        /// positioned.
        /// </summary>
        public bool IsPosDefined()
        {
            if (m_X != MxConstants.GuiPosition_Undefined || m_Y != MxConstants.GuiPosition_Undefined) return true;
            else return false;
        }
        #endregion
        
        #region ---------- public: Load methods ----------
        public void Load(XmlNode Node)
        {
            try
            {
                XmlNode SubNode_GuiPos = Node["GuiPosition"];
                // A node without a GuiPosition child leaves both coordinates undefined rather than
                // failing.
                if (SubNode_GuiPos == null) return;

                #region ---------- read X,Y Position ----------
                string Tmp;
                Exception Ex;

                // An absent or empty X attribute keeps the undefined marker; text such as "-5" or
                // "70000" fails the UInt16 conversion and is rethrown with the attribute name and
                // the raw text.
                Tmp = GetOptionalXmlAttribute(SubNode_GuiPos, "X", "");
                if (Tmp != "")
                {
                    try
                    {
                        m_X = System.Convert.ToUInt16(Tmp);
                    }
                    catch (Exception ExConvert)
                    {
                        Ex = ExConvert;
                        throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToUnsignedIntegerFailed", "X", "GuiPosition", Tmp), Ex);
                    }
                }

                Tmp = GetOptionalXmlAttribute(SubNode_GuiPos, "Y", "");
                if (Tmp != "")
                {
                    try
                    {
                        m_Y = System.Convert.ToUInt16(Tmp);
                    }
                    catch (Exception ExConvert)
                    {
                        Ex = ExConvert;
                        throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToUnsignedIntegerFailed", "Y", "GuiPosition", Tmp), Ex);
                    }
                }
                #endregion
            }
            catch (Exception Ex)
            {
                // Every failure, including the conversion errors above, is wrapped once more with
                // the type and method name where the inner exception was raised.
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", Ex.TargetSite.DeclaringType + "." + Ex.TargetSite.Name), Ex);
            }
        }
        #endregion
    }
}
