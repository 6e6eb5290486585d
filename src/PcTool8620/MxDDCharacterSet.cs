/*
 * Holds an identifier paired with a regular-expression character-class string.
 */
namespace PcTool8620
{
    public class MxDDCharacterSet
    {
        public string ID;
        public string RegExCharClass;

        public MxDDCharacterSet()
        {

        }
    }
}
