/*
 * Keeps the trimmed items of a comma-separated text in a list and tests whether it is empty or
 * whether every item is an integer inside an inclusive range.
 */
namespace PcTool8620 {
    using System;
    using System.Collections.Generic;

    public class MxCommaSeparatedCollection {
        private List<String> m_List;



        public MxCommaSeparatedCollection ( ) {
            m_List  = new List<String>( );
            }



        public MxCommaSeparatedCollection ( String S ) {
            m_List = new List<String> ( );

            // For " 3, 4" this gives "3" and "4"; empty text still gives one empty item.
            String[] A = S.Split ( ',' );
            foreach ( String ST in A )
                m_List.Add ( ST.Trim( ) );
            }



        public List<String> List {
            get { return m_List; }
            }



        public bool IsEmpty ( ) {
            if ( m_List.Count == 0 )
                return true;
            else
                return false;
            }



        public bool AllItemsAreNumbers ( Int32 Min, Int32 Max ) {
            Int32 i;
            foreach ( String S in m_List ) {
                try {
                    // Any item Convert.ToInt32 rejects, such as an empty one, fails the whole
                    // check.
                    i  = Convert.ToInt32( S );
                    }
                catch {
                    return false;
                    }

                if ( i < Min || i > Max )
                    return false;
                }

            return true;
            }

        }
}
