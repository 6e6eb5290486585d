/*
 * Builds the project's slots from a parsed MxDD description and keeps them keyed by slot ID.
 * InitFromMxDD creates one slot per described slot and places a module of the assigned type into
 * fixed slots. GetModule then returns the module a given slot holds.
 */
namespace PcTool8620
{
    public class MxSlots : MxProjectBase
    {
        MxSlotCollection m_MxSlotCollection;
        public MxSlots( MxProjectBase Parent ) : base( Parent )
        {
            m_MxSlotCollection = new MxSlotCollection();
        }
        public MxSlotCollection SlotCollection
        {
            get { return m_MxSlotCollection; }
        }
        public void InitFromMxDD( MxDDFile MxDD )
        {
            MxSlot MxSlot;
            string ModuleType;
            MxModule MxModule;

            foreach( System.Collections.Generic.KeyValuePair< string, MxDDSlot > KeyValue in MxDD.MxDDSlots.SlotCollection )
            {
                MxSlot = new MxSlot( this, KeyValue.Value );
                // Only fixed slots get a module here.
                if( KeyValue.Value.Fix )
                {
                    ModuleType = KeyValue.Value.AssignedModuleType;
                    // If the assigned type is missing from the module-type table, no module is
                    // placed and the slot is still added.
                    if( KeyValue.Value.MxDDFile.MxDDModuleTypes.ModuleTypes.ContainsKey( ModuleType ) )
                    {
                        MxModule = new MxModule( MxSlot, KeyValue.Value.MxDDFile.MxDDModuleTypes.ModuleTypes[ModuleType] );
                        MxSlot.MxModule = MxModule;
                    }
                }
                m_MxSlotCollection.Add( MxSlot.MxDDSlot.ID, MxSlot );
            }
        }

        public MxModule GetModule( string SlotId )
        {
            MxModule MxModule = null;
            // Returns null both for an unknown slot ID and for a known slot with no module, so the
            // result alone does not tell the two apart.
            if( m_MxSlotCollection.ContainsKey( SlotId ) )
            {
                MxModule = m_MxSlotCollection[SlotId].MxModule;
            }
            return MxModule;
        }
    }
}
