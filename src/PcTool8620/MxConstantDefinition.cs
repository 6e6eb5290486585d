/*
 * Holds one named constant and its value, linked to the parameter and optionally the parameter
 * value that produced it. Each constructor first calls Init to clear every field, then records
 * which source defined the constant. After construction the fields are only read, through the
 * getter properties.
 */
namespace PcTool8620 {
  public class MxConstantDefinition {
    public enum MxConstantDefinitionSource {
      Undefined, Parameter, ParameterValue
    }

    private MxConstantDefinitionSource m_DefinitionSource;
    private MxParameter m_Parameter;
    private MxDDParameterValue m_ParameterValue;
    private string m_Constant;
    private string m_Value;

    public MxConstantDefinition(MxParameter P, string Constant, string Value) {
      Init();
      m_DefinitionSource = MxConstantDefinitionSource.Parameter;
      m_Parameter = P;
      m_Constant = Constant;
      m_Value = Value;
    }

    public MxConstantDefinition(MxParameter P, MxDDParameterValue PV, string Constant, string Value) {
      Init();
      m_DefinitionSource = MxConstantDefinitionSource.Parameter;
      m_Parameter = P;
      m_ParameterValue = PV;
      m_Constant = Constant;
      m_Value = Value;
    }

    public MxConstantDefinition(MxParameter P, MxDDParameterValue PV, string Constant) {
      Init();
      m_DefinitionSource = MxConstantDefinitionSource.ParameterValue;
      m_Parameter = P;
      m_ParameterValue = PV;
      m_Constant = Constant;
      // Value here is this object's own property, which returns m_Value just cleared by Init, so
      // the constant's value stays the empty string.
      m_Value = Value;
    }

    /// <summary>
    /// Gives constructors a common start of Undefined source, null references and empty strings
    /// before they fill in their arguments.
    /// </summary>
    private void Init() {
      m_DefinitionSource = MxConstantDefinitionSource.Undefined;
      m_Parameter = null;
      m_ParameterValue = null;
      m_Constant = "";
      m_Value = "";
    }

    public MxConstantDefinitionSource DefinitionSource { get { return m_DefinitionSource; } }
    public MxParameter Parameter { get { return m_Parameter; } }
    public MxDDParameterValue ParameterValue { get { return m_ParameterValue; } }
    public string Constant { get { return m_Constant; } }
    public string Value { get { return m_Value; } }
  }
}
