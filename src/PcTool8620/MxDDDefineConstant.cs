/*======================================================================
 *
 * Kurzbeschr:    Klasse zum Zugriff auf das XML-Dokument MxDD (Module Definition)
 *
 *======================================================================*/
using System.Collections.Generic;

namespace PcTool8620
{
	/////////////////////////////////////////////////////////////////////////////
    /// <summary>Klasse MxDDDefineConstant</summary>
    ///

    public class MxDDDefineConstant : MxDDBase
    {
        /// <summary>
        /// Name of the constant, taken from the entry at an even position of the DefineIfSel list
        /// that MxDDDefineConstants parses.
        /// </summary>
        private string m_DefineConstant;
        /// <summary>
        /// Value paired with the name; it holds "" when the list ended on a name with no value
        /// after it.
        /// </summary>
        private string m_DefineValue;

		/////////////////////////////////////////////////////////////////////////////
		// Konstruktor
        public MxDDDefineConstant(MxDDBase Parent, string DefineConstant, string DefineValue) : base(Parent) 
        {
            m_DefineConstant = DefineConstant;
            m_DefineValue = DefineValue;
        }

		/////////////////////////////////////////////////////////////////////////////
		// Properties
        public string DefineConstant { get { return m_DefineConstant; } }
        /// <summary>
        /// Both properties are read-only, so a pair cannot change after it is constructed.
        /// </summary>
        public string DefineValue { get { return m_DefineValue; } }

    } // end MxDDDefineConstant

	/////////////////////////////////////////////////////////////////////////////
    /// <summary>Liste MxDDDefineConstantCollection</summary>
    ///
    public class MxDDDefineConstantList : List<MxDDDefineConstant>
    {
        /// <summary>
        /// Filled by the MxDDDefineConstants constructor, one entry per name/value pair, in the
        /// order the pairs appear.
        /// </summary>
        public MxDDDefineConstantList() : base() { }
    }
}
