/*
 * Loads a parameter group by first reading the shared data and then walking the element's direct
 * children. For each Param, ParamGroup or DosingEvents element it builds the matching object,
 * passing itself as the parent, and other element names are skipped. Children read this group's
 * access path and access rights during their own load, so the group's common data must be loaded
 * before them. Nested groups recurse the same way.
 */
using System;
using System.Xml;

namespace PcTool8620 
{
  /// <summary>
  /// parameter group definition class
  /// </summary>
  public class MxDDParameterGroup : MxDDParameterBase
  {
    /// <summary>
    /// Keys are a kind prefix plus a name: "P_" for parameters, "PG_" for groups, and the fixed key
    /// "SP_DosingEvents" for the dosing-events block.
    /// </summary>
    private MxDDParameterCollection m_MxDDParameterCollection;

    /// <summary>
    /// constructor
    /// </summary>
    public MxDDParameterGroup(MxDDBase Parent)
      : base(Parent)
    {
      m_MxDDParameterCollection = new MxDDParameterCollection();
    }
    #region properties to external
    /// <summary>
    /// get parameter or paramgroup collection
    /// </summary>
    public MxDDParameterCollection ParameterCollection
    {
      get
      {
        return m_MxDDParameterCollection;
      }
    }
    #endregion //////////////////////////////////////////////////////////////
    /// <summary>
    /// load parameter group data
    /// </summary>
    /// <param name="Node">parent node</param>
    public void Load(XmlNode Node)
    {
      try
      {
        // common data and check access path
        base.Load(Node);

        // param
        foreach (XmlNode N in Node.ChildNodes)
        {
          if (N.NodeType == XmlNodeType.Element)
          {
            if (N.Name == "Param")
            {
              MxDDParameter Param = new MxDDParameter(this);
              Param.Load(N);
              // The prefix keeps a parameter and a group of the same name apart, e.g. Param "X"
              // and ParamGroup "X" become "P_X" and "PG_X". A second Param "X" in the same group
              // throws. The child is fully loaded before this check runs.
              if (m_MxDDParameterCollection.ContainsKey("P_" + Param.Name))
              {
                throw new Exception(GlobalData.I.LngS("Error_MxDD_ParamAlreadyExists", Param.Name));
              }
              else
              {
                m_MxDDParameterCollection.Add("P_" + Param.Name, Param);
              }
            }
            if (N.Name == "ParamGroup")
            {
              MxDDParameterGroup PGroup = new MxDDParameterGroup(this);
              PGroup.Load(N);
              if (m_MxDDParameterCollection.ContainsKey("PG_" + PGroup.Name))
              {
                throw new Exception(GlobalData.I.LngS("Error_MxDD_ParamGroupAlreadyExists", PGroup.Name));
              }
              else
              {
                m_MxDDParameterCollection.Add("PG_" + PGroup.Name, PGroup);
              }
            }
            if (N.Name == "DosingEvents")
            {
              MxDDParameterDosingEvents PDosEv = new MxDDParameterDosingEvents(this);
              PDosEv.Load(N);
              // The fixed key allows at most one DosingEvents block per group. The error names
              // this group, since dosing events carry no name of their own.
              if (m_MxDDParameterCollection.ContainsKey("SP_DosingEvents"))
              {
                // DosingEvents only be defined once in a group but may have childs
                throw new Exception(GlobalData.I.LngS("Error_MxDD_ParamDosingEventsAlreadyExists", this.Name));
              }
              else
              {
                m_MxDDParameterCollection.Add("SP_DosingEvents", PDosEv);
              }
            }
          }
        }
      }
      catch (Exception E)
      {
        throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", E.TargetSite.DeclaringType + "." + E.TargetSite.Name), E);
      }
    }
  }
} // ns: PcTool8620
