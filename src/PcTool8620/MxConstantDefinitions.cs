using System.Collections.Generic;

namespace PcTool8620 {
  public class MxConstantDefinitions {
    private List<MxConstantDefinition> m_MxConstantDefinitionList;

    public MxConstantDefinitions() {
      m_MxConstantDefinitionList = new List<MxConstantDefinition>();
    }

    public List<MxConstantDefinition> MxConstantDefinitionList { get { return m_MxConstantDefinitionList; } }
    public int Count() {
      return m_MxConstantDefinitionList.Count;
    }

    public void AddConstantDefinitions(MxConstantDefinitions CDs) {
      foreach (MxConstantDefinition ConstantDefinition in CDs.MxConstantDefinitionList) {
        m_MxConstantDefinitionList.Add(ConstantDefinition);
      }
    }

    // Update Constant definitions depending on parameters in logfile header (parametrization).
    // E.g. in machine parameters we have IMSI_C which has number of bits defined as
    // ORG_NB_ISS_BITS (which is FREQ_CONFIG dependent).
    public void UpdateConstantDefinitions(MxParameterCollection ParameterCollection) {
      // The list is rebuilt from scratch, so definitions added earlier through
      // AddConstantDefinitions are discarded.
      m_MxConstantDefinitionList.Clear();
      foreach (KeyValuePair<string, MxParameterBase> Pair in ParameterCollection) {
        // We have Parameters, ParameterEnums and DDParameterEnums
        if (Pair.Value.GetType().Name == "MxParameter") {

          MxParameter Parameter = (MxParameter)Pair.Value;

          // Check DefineValue
          if (Parameter.MxDDParameter.DefineValue != "") {
            MxConstantDefinition ConstantDefinition = new MxConstantDefinition(Parameter, Parameter.MxDDParameter.DefineValue, Parameter.Value);
            m_MxConstantDefinitionList.Add(ConstantDefinition);
          }

          // Check ParameterValues
          if (Parameter.MxDDParameter.ParameterValues != null) {
            foreach (MxDDParameterValue PV in Parameter.MxDDParameter.ParameterValues.ParameterValues) {
              // Only the parameter value that matches the current setting adds its constants; all
              // other values are ignored.
              if (Parameter.Value == PV.Value) {
                // This is the current selected value
                if (PV.DefineIfSelConstants != null) {
                  foreach (MxDDDefineConstant DefineConstant in PV.DefineIfSelConstants.DefineConstantList) {
                    MxConstantDefinition ConstantDefinition = new MxConstantDefinition(Parameter, PV, DefineConstant.DefineConstant, DefineConstant.DefineValue);
                    m_MxConstantDefinitionList.Add(ConstantDefinition);
                  }
                }
              }
            }
          }

        } // if Pair.Value.GetType().Name == "MxParameter"
      }  // foreach (KeyValuePair<string, MxParameterBase> Pair in ParameterCollection) {
    }  // public void UpdateConstantDefinitions(MxParameterCollection ParameterCollection) {


    /// <summary>
    /// If a constant is defined more than once, the first entry in the list wins here and in
    /// GetConstantDefinition.
    /// </summary>
    public bool IsDefined(string Constant) {
      foreach (MxConstantDefinition ConstDef in m_MxConstantDefinitionList) {
        if (ConstDef.Constant == Constant) return true;
      }
      return false;
    }

    public MxConstantDefinition GetConstantDefinition(string Constant) {
      foreach (MxConstantDefinition ConstDef in m_MxConstantDefinitionList) {
        if (ConstDef.Constant == Constant) return ConstDef;
      }
      return null;
    }
  }
}
