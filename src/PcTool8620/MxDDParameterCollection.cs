using System.Collections.Generic;

namespace PcTool8620 
{
  /// <summary>
  /// collection for params and groups
  /// </summary>
  public class MxDDParameterCollection : Dictionary<string, MxDDParameterBase>
  {
    /// <summary>
    /// constructor
    /// </summary>
    public MxDDParameterCollection()
      : base()
    {
    }
  }
} // ns: PcTool8620
