/*
 * Reads one dosing-events element into five unsigned whole-number settings: weeks, events per day,
 * and minimum, maximum and default duration. The shared parameter data is loaded first. The
 * element carries no Name attribute, so name reading is switched off before that common load.
 * Every setting is mandatory, and any conversion failure stops the load with a message naming the
 * attribute, the element and the raw text.
 */
using System;
using System.Xml;

namespace PcTool8620 
{
  /// <summary>
  /// parameter dosing events definition class
  /// </summary>
  public class MxDDParameterDosingEvents : MxDDParameterBase
  {
    /// <summary>
    /// All five values stay 0 until Load succeeds. After Load each holds a value from 0 to 65535,
    /// because it is parsed as an unsigned 16-bit number and widened to int.
    /// </summary>
    private int m_Weeks;
    private int m_EventsPerDay;
    private int m_DurationMin;
    private int m_DurationMax;
    private int m_DurationDefault;

    /// <summary>
    /// constructor
    /// </summary>
    public MxDDParameterDosingEvents(MxDDBase Parent)
      : base(Parent)
    {
      m_Weeks = 0;
      m_EventsPerDay = 0;
      m_DurationMin = 0;
      m_DurationMax = 0;
      m_DurationDefault = 0;
    }
    #region properties to external

    /// <summary>
    /// return number of weeks
    /// </summary>
    public int Weeks
    {
      get
      {
        return m_Weeks;
      }
    }
    /// <summary>
    /// return number of events per day
    /// </summary>
    public int EventsPerDay
    {
      get
      {
        return m_EventsPerDay;
      }
    }
    /// <summary>
    /// return minimum of dosing duration
    /// </summary>
    public int DurationMin
    {
      get
      {
        return m_DurationMin;
      }
    }
    /// <summary>
    /// return maximum of dosing duration
    /// </summary>
    public int DurationMax
    {
      get
      {
        return m_DurationMax;
      }
    }
    /// <summary>
    /// return default dosing duration
    /// </summary>
    public int DurationDefault
    {
      get
      {
        return m_DurationDefault;
      }
    }
    #endregion //////////////////////////////////////////////////////////////
    /// <summary>
    /// load dosing events data
    /// </summary>
    /// <param name="Node">parent node</param>
    public void Load(XmlNode Node)
    {
      // HasAttribute_Name is cleared before base.Load because the common loader reads the
      // mandatory Name attribute only while that flag is true. Left at its default, a DosingEvents
      // element without a Name would fail to load.
      try
      {
        // before
        HasAttribute_Name = false;
        // common data and check access path
        base.Load(Node);

        // attribute Weeks
        string W = base.GetMandatoryXmlAttribute(Node, "Weeks");
        try
        {
          // Example: Weeks="4" gives 4, while "-1", "4.5" or "70000" make Convert.ToUInt16 throw.
          // The catch then rethrows with the attribute name and raw text and keeps the original as
          // the inner exception. The same pattern repeats for the four attributes below.
          m_Weeks = Convert.ToUInt16(W);
        }
        catch (Exception E)
        {
          throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToUnsignedIntegerFailed", "Weeks", "DosingEvents", W), E);
        }

        // attribute EventsPerDay
        string EPD = base.GetMandatoryXmlAttribute(Node, "EventsPerDay");
        try
        {
          m_EventsPerDay = Convert.ToUInt16(EPD);
        }
        catch (Exception E)
        {
          throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToUnsignedIntegerFailed", "EventsPerDay", "DosingEvents", EPD), E);
        }

        // attribute DurationMin
        string DMi = base.GetMandatoryXmlAttribute(Node, "DurationMin");
        try
        {
          m_DurationMin = Convert.ToUInt16(DMi);
        }
        catch (Exception E)
        {
          throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToUnsignedIntegerFailed", "DurationMin", "DosingEvents", DMi), E);
        }

        // attribute DurationMax
        string DMa = base.GetMandatoryXmlAttribute(Node, "DurationMax");
        try
        {
          m_DurationMax = Convert.ToUInt16(DMa);
        }
        catch (Exception E)
        {
          throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToUnsignedIntegerFailed", "DurationMax", "DosingEvents", DMa), E);
        }

        // attribute DurationDefault
        string DDef = base.GetMandatoryXmlAttribute(Node, "DurationDefault");
        try
        {
          m_DurationDefault = Convert.ToUInt16(DDef);
        }
        catch (Exception E)
        {
          throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToUnsignedIntegerFailed", "DurationDefault", "DosingEvents", DDef), E);
        }
      }
      catch (Exception E)
      {
        // Every failure, including the already wrapped conversion errors above, is wrapped once
        // more with the declaring type and name of the method that threw. Callers therefore
        // receive a chain of context messages.
        throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", E.TargetSite.DeclaringType + "." + E.TargetSite.Name), E);
      }
    }
  }
} // ns: PcTool8620
