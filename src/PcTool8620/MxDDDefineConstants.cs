/*======================================================================
 *
 * Kurzbeschr:    Klasse zum Zugriff auf das XML-Dokument MxDD (Module Definition)
 *
 *======================================================================*/
using System;

namespace PcTool8620
{
	/////////////////////////////////////////////////////////////////////////////
    /// <summary>Klasse MxDDDefineConstants</summary>
    ///
	/// Wandelt die DefinedConstDescriptions im MxDD-XML- Datenpool auf.
	/// Wird eingesetzt für die Attribute DefineIfSel der Parameterwerten
    public class MxDDDefineConstants : MxDDBase
    {
        /// <summary>
        /// The raw DefineIfSel text, kept unchanged next to the parsed pairs.
        /// </summary>
        private string m_DefineReference;
        /// <summary>
        /// Holds one entry per name/value pair and is filled once, in the constructor.
        /// </summary>
        private MxDDDefineConstantList m_DefineConstantList;

		/////////////////////////////////////////////////////////////////////////////
		// Konstruktor
        public MxDDDefineConstants(MxDDBase Parent, string DefineReference) : base(Parent)
        {
            m_DefineReference = DefineReference;
            m_DefineConstantList = new MxDDDefineConstantList();

            MxCommaSeparatedCollection CommaSeparatedList = new MxCommaSeparatedCollection(DefineReference);


            // Entries are read in pairs, stepping by two: entry i is the name and entry i+1 is the
            // value. With five entries A, B, C, D, E the loop runs for i = 0, 2, 4 and yields
            // (A,B), (C,D) and (E,"").
            for (int i = 0; i < CommaSeparatedList.List.Count; i += 2)
            {
                string DefineName = CommaSeparatedList.List[i];
                string DefineValue = "";

                // Guards the last step when the count is odd, so i+1 never runs past the end; in
                // that case the value stays "".
                if (i + 1 < CommaSeparatedList.List.Count)
                {
                    DefineValue = CommaSeparatedList.List[i + 1];
                }

                MxDDDefineConstant ItemDefineConstant = new MxDDDefineConstant(this, DefineName, DefineValue);
                m_DefineConstantList.Add(ItemDefineConstant);
            }
        }

		/////////////////////////////////////////////////////////////////////////////
		// Properties
        public string DefineReference { get { return m_DefineReference; } }
        public MxDDDefineConstantList DefineConstantList { get { return m_DefineConstantList; } }

	} // End MxDDDefineConstants
}
