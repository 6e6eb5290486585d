/*
 * Groups module type descriptions under a multilingual caption. The module type dictionary starts
 * empty and is filled from outside through ModuleTypesCollection, while Load reads only the
 * caption from the given node. ContainsUngroupedModules is fixed at construction and is false
 * unless the two-argument constructor passes true.
 */
using System;
using System.Xml;

namespace PcTool8620
{
    public class MxDDModuleTypeGroup : MxDDBase
    {
        //Preperties_______________________________
        private MxDDModuleTypeCollection m_MxDDModuleTypesCollection;
        /// <summary>
        /// Set only by the constructors; nothing in this class changes it later.
        /// </summary>
        private bool m_ContainsUngroupedModules;


        //Preperties_______________________________
        protected MxDDMultilingualItemCaption m_Caption;


        public MxDDModuleTypeGroup(MxDDBase Parent): base(Parent)
        {
            m_MxDDModuleTypesCollection = new MxDDModuleTypeCollection();
            m_ContainsUngroupedModules = false;

            m_Caption = new MxDDMultilingualItemCaption(this);
        }

        public MxDDModuleTypeGroup(MxDDBase Parent, bool ContainsUngroupedValues) : base(Parent)
        {
            m_MxDDModuleTypesCollection = new MxDDModuleTypeCollection();
            m_ContainsUngroupedModules = ContainsUngroupedValues;

            m_Caption = new MxDDMultilingualItemCaption(this);
        }

        //Properties_________________________________...

        public MxDDModuleTypeCollection ModuleTypesCollection
        {
            get { return m_MxDDModuleTypesCollection; }
        }
        
        public bool ContainsUngroupedModules
        {
            get { return m_ContainsUngroupedModules; }   
        }


        public MxDDMultilingualItemCaption Caption
        {
            get { return m_Caption; }
        }


        //Functions_________________________________...

        //Load _____________________________________
        public void Load(XmlNode Node)
        {
            try
            {
                // Only the caption is read here; the module types collection is not touched.
                m_Caption.Load(Node);

            }
            catch (Exception x)
            {
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure",
                    x.TargetSite.DeclaringType.ToString() + "." + x.TargetSite.Name), x);
            }

        }//Load
    }
}
