/*
 * Maps string keys to parameter objects with no behavior beyond Dictionary.
 */
using System.Collections.Generic;

namespace PcTool8620
{
    public class MxParameterCollection : Dictionary<string, MxParameterBase>
    {
        public MxParameterCollection()
        {
        }
    }
}
