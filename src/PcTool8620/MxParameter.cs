/*
 * Holds the text value of one scalar project parameter described by an MxDDParameter, checks it
 * against the rules for its type, and builds the caption shown for it. Values come in through
 * ValueChanged or ResetToDefaultValue, which flag the project's config file or active parameter
 * file as changed only when the value really differs; the plain Value setter sets no flag.
 * IsValueValid checks String, Time, Float, List and Unit values and stores a localized message in
 * LastValidationError for the first rule that fails. IsCharValid filters single typed characters.
 * Min/max limits and list item visibility can depend on constant definitions, which are resolved
 * through the parent context fields from the base class.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using MxUtils;

using System.ComponentModel;

namespace PcTool8620
{
    public class MxParameter : MxParameterBase
    {
        /// <summary>
        /// Definition this parameter was built from; it is never null after construction, because
        /// the constructor throws in that case.
        /// </summary>
        private MxDDParameter m_MxDDParameter;

        /// <summary>
        /// Current value, kept as text for every parameter type; for floats it is parsed with '.'
        /// as the decimal separator only during validation.
        /// </summary>
        private string m_Value;
        /// <summary>
        /// Message from the most recent IsValueValid call; it is empty when that call passed.
        /// </summary>
        private string m_LastValidationError;

        /// <summary>
        /// Form that shows this parameter; it is set from outside and is null until assigned.
        /// </summary>
        private FormProjectGeneric m_FormProjectGeneric;

        public MxParameter(MxProjectBase Parent, MxDDParameter Parameter)
            : base(Parent, Parameter)
        {
            m_MxDDParameter = Parameter;
            // A null definition is rejected with an exception, because every other member uses
            // m_MxDDParameter without checking it.
            if (m_MxDDParameter == null)
            {
                throw new Exception();
            }
            // Starts at the definition's default, so a new parameter already equals what
            // ResetToDefaultValue would set and marks no file as changed.
            m_Value = m_MxDDParameter.GetDefaultValue();
            m_LastValidationError = "";
            m_FormProjectGeneric = null;
        }

        public MxDDParameter MxDDParameter
        {
            get { return m_MxDDParameter; }
        }


        /// <summary>
        /// Sets the value directly and leaves the project's changed flags alone; ValueChanged is
        /// the path that also marks the source files as modified.
        /// </summary>
        public String Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// Applies an edited value and flags its source files as modified; assigning the same
        /// string again does nothing, so the flags keep their previous state.
        /// </summary>
        public void ValueChanged(String Value)
        {
            if (m_Value == Value)
            {
                // nothing todo
            }
            else
            {
                m_Value = Value;
                // The two sources are checked separately, so a parameter that comes from both the
                // config file and the parameter file sets both flags.
                if (m_MxDDParameter.AccessPathInfo.SourceIsConfigFile)
                {
                    MxProject.ConfigFileChanged = true;
                }
                if (m_MxDDParameter.AccessPathInfo.SourceIsParamFile)
                {
                    MxProject.ActiveParamFileChanged = true;
                }
            }
        }

        /// <summary>
        /// Handles flags the same way as ValueChanged, with the definition's default as the new
        /// value; a parameter already at its default leaves the flags unchanged.
        /// </summary>
        public void ResetToDefaultValue()
        {
            String DefaultValue = m_MxDDParameter.GetDefaultValue();

            if (m_Value == DefaultValue)
            {
                // nothing todo
            }
            else
            {
                m_Value = DefaultValue;
                if (m_MxDDParameter.AccessPathInfo.SourceIsConfigFile)
                {
                    MxProject.ConfigFileChanged = true;
                }
                if (m_MxDDParameter.AccessPathInfo.SourceIsParamFile)
                {
                    MxProject.ActiveParamFileChanged = true;
                }
            }
        }

        public String LastValidationError
        {
            get { return m_LastValidationError; }
        }

        /// <summary>
        /// Validates the stored value using the overload below; the reason for a failure ends up in
        /// LastValidationError.
        /// </summary>
        public bool IsValueValid()
        {
            return IsValueValid(m_Value);
        }

        /// <summary>
        /// Checks a candidate value without storing it, so input can be tested before ValueChanged
        /// is called; only LastValidationError changes. Rules run in order and the first failure
        /// returns false; a parameter type not handled below always passes.
        /// </summary>
        public bool IsValueValid(String Value)
        {
            // Cleared first, so after a passing call the message is empty instead of holding text
            // from an earlier failure.
            m_LastValidationError = "";

            if (m_MxDDParameter.Type == MxConstants.ParameterTypes.String)
            {
                if(m_MxDDParameter.MxDDCharacterSet != null)
                {
                    if (m_MxDDParameter.MxDDCharacterSet.RegExCharClass != "")
                    {
                        // Match returns only the first match, and its text must equal the whole
                        // value, so the character class has to cover the entire string; a match
                        // over three of five characters fails.
                        Regex RegExNew = new Regex(m_MxDDParameter.MxDDCharacterSet.RegExCharClass);
                        Match m = RegExNew.Match(Value);
                        if (m.Value != Value)
                        {
                            m_LastValidationError = GlobalData.I.LngS("Project_Validation_ParameterError", m_MxDDParameter.Caption.Value()) +
                                GlobalData.I.LngS("Project_Validation_ParameterError_STRING_DoesNotMatchCharSet", m_MxDDParameter.MxDDCharacterSet.RegExCharClass);
                            return false;
                        }
                    }
                }
                // The length limit applies only when the definition sets one; a value of exactly
                // MaxLength characters passes.
                if(m_MxDDParameter.MaxLength != MxConstants.Param_MaxLength_Undefined)
                {
                    if(Value.Length > m_MxDDParameter.MaxLength)
                    {
                        m_LastValidationError = GlobalData.I.LngS("Project_Validation_ParameterError", m_MxDDParameter.Caption.Value()) +
                            GlobalData.I.LngS("Project_Validation_ParameterError_STRING_TooLong", m_MxDDParameter.MaxLength.ToString());
                        return false;
                    }
                }
            }
            else if (m_MxDDParameter.Type == MxConstants.ParameterTypes.Time)
            {
                // Accepts 24-hour HH:MM with two-digit hours 00-23 and minutes 00-59, for example
                // 07:30 or 23:59, while 7:30 and 24:00 fail.
                Regex RegExNew = new Regex(@"\b(0[0-9]|1[0-9]|2[0-3])(\:)(0[0-9]|1[0-9]|2[0-9]|3[0-9]|4[0-9]|5[0-9])\b");
                Match m = RegExNew.Match(Value);
                // An empty match, or a match shorter than the whole value, fails, so any text
                // around an otherwise valid time is rejected.
                if (m.Value == "" || m.Value != Value)
                {
                    m_LastValidationError = GlobalData.I.LngS("Project_Validation_ParameterError", m_MxDDParameter.Caption.Value()) +
                        GlobalData.I.LngS("Project_Validation_ParameterError_TIME_DoesNotMatchFormat");
                    return false;
                }
            }
            else if (m_MxDDParameter.Type == MxConstants.ParameterTypes.Float)
            {
                // No value specified --> error
                if (Value == "")
                {
                    m_LastValidationError = GlobalData.I.LngS("Project_Validation_ParameterError", m_MxDDParameter.Caption.Value()) +
                        GlobalData.I.LngS("Project_Validation_ParameterError_FLOAT_NoValueSpecified");
                    return false;
                }

                double number = 0;
                try
                {
                    // A new NumberFormatInfo with '.' makes parsing independent of the user's
                    // culture, so 1.5 always reads as one and a half.
                    NumberFormatInfo nfi = new NumberFormatInfo();
                    nfi.NumberDecimalSeparator = ".";
                    number = Convert.ToDouble(Value, nfi);
                }
                catch
                {
                    m_LastValidationError = GlobalData.I.LngS("Project_Validation_ParameterError", m_MxDDParameter.Caption.Value()) +
                        GlobalData.I.LngS("Project_Validation_ParameterError_FLOAT_ConvertToDoubleFailed");
                    return false;
                }

                // Too many decimal places --> error
                if(m_MxDDParameter.MaxDecimalPlaces != MxConstants.Param_MaxDecimalPlaces_Undefined) 
                {
                    // Counts the digits after the first '.'. For example, 12.345 splits into 12
                    // and 345, and its three places fail a limit of 2. A value without '.' has no
                    // decimal places to check.
                    String[] s = Value.Split(new char[] { '.' });
                    if (s.Length < 2)
                    {
                        // no decimal places
                    }
                    else
                    {
                        if (s[1].Length > m_MxDDParameter.MaxDecimalPlaces)
                        {
                            m_LastValidationError = GlobalData.I.LngS("Project_Validation_ParameterError", m_MxDDParameter.Caption.Value()) +
                                GlobalData.I.LngS("Project_Validation_ParameterError_FLOAT_TooManyDecimalPlaces", m_MxDDParameter.MaxDecimalPlaces.ToString());
                            return false;
                        }
                    }
                }

                // Too many digits --> error
                if (m_MxDDParameter.MaxDigits != MxConstants.Param_MaxDigits_Undefined)
                {
                    // Removes everything except digits, so signs and the point are not counted;
                    // -12.345 leaves 12345, which is five digits.
                    String temp = Regex.Replace(Value, @"[^\d]", "");
                    if (temp.Length > m_MxDDParameter.MaxDigits)
                    {
                        m_LastValidationError = GlobalData.I.LngS("Project_Validation_ParameterError", m_MxDDParameter.Caption.Value()) +
                            GlobalData.I.LngS("Project_Validation_ParameterError_FLOAT_TooManyDigits", m_MxDDParameter.MaxDigits.ToString());
                        return false;
                    }
                }

                // Min check
                if(m_MxDDParameter.ParameterValueMin.Count > 0)
                {
                    double valueMin = 0;
                    bool bValueMinFound = false;

                    foreach(MxDDParameterValueMinMaxStep setting in m_MxDDParameter.ParameterValueMin)
                    {
                        // A setting with a condition descriptor counts only when that descriptor
                        // resolves to a constant definition in the parent context.
                        if(setting.UseIfDefinedDescriptor != null)
                        {
                            MxConstantDefinition Step1 = MxUtilities.FindConstantDefinition(setting.UseIfDefinedDescriptor, m_ParentModule, m_ParentParameters, m_ParentParameterGroup);
                            if (Step1 == null)
                            {
                                // This setting doesn't apply, because the conditional descriptor doesn't resolve to a value
                                continue;
                            }
                        }

                        // A Fix setting carries the bound itself. Any other type takes the bound
                        // from a constant definition's value, which must exist and parse with '.';
                        // if either step fails, the whole value is reported invalid.
                        if(setting.Type == MxConstants.ParameterValueMinMaxStepTypes.Fix)
                        {
                            valueMin = setting.ValueAsDouble;
                        }
                        else
                        {
                            MxConstantDefinition Step1 = MxUtilities.FindConstantDefinition(setting.UseDefinedValueDescriptor, m_ParentModule, m_ParentParameters, m_ParentParameterGroup);
                            if (Step1 == null)
                            {
                                m_LastValidationError = GlobalData.I.LngS("Project_Validation_ParameterError", m_MxDDParameter.Caption.Value()) +
                                    GlobalData.I.LngS("Project_Validation_ParameterError_FLOAT_CanNotFindDependentValueMin");
                                return false;
                            }
                            try
                            {
                                NumberFormatInfo nfi = new NumberFormatInfo();
                                nfi.NumberDecimalSeparator = ".";
                                valueMin = Convert.ToDouble(Step1.Value, nfi);
                            }
                            catch
                            {
                                m_LastValidationError = GlobalData.I.LngS("Project_Validation_ParameterError", m_MxDDParameter.Caption.Value()) +
                                    GlobalData.I.LngS("Project_Validation_ParameterError_FLOAT_CanNotConvertDependentValueMinToDouble", Step1.Value);
                                return false;
                            }

                        }

                        // Reached only for the applicable setting, which ends the search at the
                        // first match.
                        bValueMinFound = true;
                        break;
                    }
                    if (bValueMinFound)
                    {
                        // The bound is inclusive: with a minimum of 0, the value 0 passes and -0.1
                        // fails.
                        if (number < valueMin)
                        {
                            m_LastValidationError = GlobalData.I.LngS("Project_Validation_ParameterError", m_MxDDParameter.Caption.Value()) + 
                                GlobalData.I.LngS("Project_Validation_ParameterError_FLOAT_ValueLessThanValueMin", number.ToString(), valueMin.ToString());
                            return false;
                        }
                    }
                }


                // Max check
                if (m_MxDDParameter.ParameterValueMax.Count > 0)
                {
                    double valueMax = 0;
                    bool bValueMaxFound = false;

                    foreach (MxDDParameterValueMinMaxStep setting in m_MxDDParameter.ParameterValueMax)
                    {
                        if (setting.UseIfDefinedDescriptor != null)
                        {
                            MxConstantDefinition Step1 = MxUtilities.FindConstantDefinition(setting.UseIfDefinedDescriptor, m_ParentModule, m_ParentParameters, m_ParentParameterGroup);
                            if (Step1 == null)
                            {
                                // This setting doesn't apply, because the conditional descriptor doesn't resolve to a value
                                continue;
                            }
                        }

                        if (setting.Type == MxConstants.ParameterValueMinMaxStepTypes.Fix)
                        {
                            valueMax = setting.ValueAsDouble;
                        }
                        else
                        {
                            MxConstantDefinition Step1 = MxUtilities.FindConstantDefinition(setting.UseDefinedValueDescriptor, m_ParentModule, m_ParentParameters, m_ParentParameterGroup);
                            if (Step1 == null)
                            {
                                m_LastValidationError = GlobalData.I.LngS("Project_Validation_ParameterError", m_MxDDParameter.Caption.Value()) +
                                    GlobalData.I.LngS("Project_Validation_ParameterError_FLOAT_CanNotFindDependentValueMax");
                                return false;
                            }
                            try
                            {
                                NumberFormatInfo nfi = new NumberFormatInfo();
                                nfi.NumberDecimalSeparator = ".";
                                valueMax = Convert.ToDouble(Step1.Value, nfi);
                            }
                            catch
                            {
                                m_LastValidationError = GlobalData.I.LngS("Project_Validation_ParameterError", m_MxDDParameter.Caption.Value()) +
                                    GlobalData.I.LngS("Project_Validation_ParameterError_FLOAT_CanNotConvertDependentValueMaxToDouble", Step1.Value);
                                return false;
                            }

                        }

                        bValueMaxFound = true;
                        break;
                    }
                    if (bValueMaxFound)
                    {
                        if (number > valueMax)
                        {
                            m_LastValidationError = GlobalData.I.LngS("Project_Validation_ParameterError", m_MxDDParameter.Caption.Value()) + 
                                GlobalData.I.LngS("Project_Validation_ParameterError_FLOAT_ValueGreaterThanValueMax", number.ToString(), valueMax.ToString());
                            return false;
                        }
                    }
                }

            }
            else if (m_MxDDParameter.Type == MxConstants.ParameterTypes.List || m_MxDDParameter.Type == MxConstants.ParameterTypes.Unit)
            {
                // No value specified --> error
                if (Value == "")
                {
                    m_LastValidationError = GlobalData.I.LngS("Project_Validation_ParameterError", m_MxDDParameter.Caption.Value()) +
                        GlobalData.I.LngS("Project_Validation_ParameterError_LIST_NoItemSelected");
                    return false;
                }

                // No items --> error
                if (m_MxDDParameter.ParameterValues == null)
                {
                    m_LastValidationError = GlobalData.I.LngS("Project_Validation_ParameterError", m_MxDDParameter.Caption.Value()) +
                        GlobalData.I.LngS("Project_Validation_ParameterError_LIST_NoItemsDefined");
                    return false;
                }

                // Find current item
                bool itemFound = false;
                // A value counts only if it matches an item that is currently shown; an item
                // hidden by an unresolved ShowIfDefinedDescriptor rejects the value even when the
                // text is equal.
                foreach (MxDDParameterValue pv in m_MxDDParameter.ParameterValues.ParameterValues)
                {
                    bool ItemIsVisible = false;

                    if (pv.ShowIfDefinedDescriptor == null)
                    {
                        ItemIsVisible = true;
                    }
                    else
                    {
                        if (MxUtilities.FindConstantDefinition(pv.ShowIfDefinedDescriptor, m_ParentModule, m_ParentParameters, m_ParentParameterGroup) != null)
                        {
                            ItemIsVisible = true;
                        }
                    }

                    if(ItemIsVisible)
                    {
                        // List items match on Value, while Unit items match on UnitId.
                        if (m_MxDDParameter.Type == MxConstants.ParameterTypes.List)
                        {
                            if (Value == pv.Value)
                            {
                                itemFound = true;
                            }
                        }
                        else if (m_MxDDParameter.Type == MxConstants.ParameterTypes.Unit)
                        {
                            if (Value == pv.UnitId)
                            {
                                itemFound = true;
                            }
                        }
                    }

                    if (itemFound)
                    {
                        break;
                    }
                }
                if (!itemFound)
                {
                    m_LastValidationError = GlobalData.I.LngS("Project_Validation_ParameterError", m_MxDDParameter.Caption.Value()) +
                        GlobalData.I.LngS("Project_Validation_ParameterError_LIST_CurrentValueIsNotValidItem");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Filters one typed character against the allowed alphabet only, so a string built from
        /// accepted characters can still fail IsValueValid. Types without a rule here, such as List
        /// and Unit, accept every character.
        /// </summary>
        public bool IsCharValid(char C)
        {
            String s = C.ToString();

            if (m_MxDDParameter.Type == MxConstants.ParameterTypes.String)
            {
                if (m_MxDDParameter.MxDDCharacterSet != null)
                {
                    if (m_MxDDParameter.MxDDCharacterSet.RegExCharClass != "")
                    {
                        // Here a partial match is enough, because the single character only has to
                        // be matched by the character class.
                        Regex RegExNew = new Regex(m_MxDDParameter.MxDDCharacterSet.RegExCharClass);
                        if (!RegExNew.IsMatch(s))
                        {
                            return false;
                        }
                    }
                }
            }
            else if (m_MxDDParameter.Type == MxConstants.ParameterTypes.Time)
            {
                Regex RegExNew = new Regex(@"[\d\:]");
                if (!RegExNew.IsMatch(s))
                {
                    return false;
                }

                // Length is measured on the stored value: once it holds five characters, the
                // length of HH:MM, every further character is refused.
                if (m_Value.Length >= 5)
                {
                    return false;
                }
            }
            else if (m_MxDDParameter.Type == MxConstants.ParameterTypes.Float)
            {
                // Allows digits, both signs and '.', which are the characters the float validation
                // can parse.
                Regex RegExNew = new Regex(@"[\d\-+.]");
                if (!RegExNew.IsMatch(s))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Starts from the localized undefined caption, which is kept when a List value matches no
        /// item, the list has no items, or a Unit id is unknown. Any type other than Float, List
        /// and Unit throws.
        /// </summary>
        public String GetParamValueCaption()
        {
            String s = "";

            s = GlobalData.I.LngS("Project_Caption_ParamValueUndefined");

            switch (m_MxDDParameter.Type)
            {
                case MxConstants.ParameterTypes.Float:
                    // A Float is shown as its raw text, but only when the definition has a step
                    // setting; without one an exception is raised.
                    if (m_MxDDParameter.ParameterValueStep != null)
                    {
                        s = m_Value;
                    }
                    else
                    {
                        throw new Exception();
                    }
                    break;
                case MxConstants.ParameterTypes.List:
                    if (m_MxDDParameter.ParameterValues == null)
                    {
                        break;
                    }
                    foreach (MxDDParameterValue pv in m_MxDDParameter.ParameterValues.ParameterValues)
                    {
                        if (pv.Value == m_Value)
                        {
                            s = pv.Caption.Value();
                            break;
                        }
                    }
                    break;
                case MxConstants.ParameterTypes.Unit:
                    // Unit values are unit ids looked up in the units of the definition file; a
                    // unit with short caption mm and long caption millimetre shows as "mm -
                    // millimetre", and one without a long caption shows just "mm".
                    if (m_MxDDParameter.MxDDFile.MxDDUnits.Units.ContainsKey(m_Value))
                    {
                        String unit = m_MxDDParameter.MxDDFile.MxDDUnits.Units[m_Value].Caption.Value();
                        String unitlong = m_MxDDParameter.MxDDFile.MxDDUnits.Units[m_Value].CaptionLong.Value();
                        if (unitlong != "")
                        {
                            s = unit + " - " + unitlong;
                        }
                        else
                        {
                            s = unit;
                        }
                    }
                    break;
                default:
                    throw new Exception();
            }

            return s;
        }

        public FormProjectGeneric FormProjectGeneric
        {
            get { return m_FormProjectGeneric; }
            set { m_FormProjectGeneric = value; }
        }


    }
}
