/*
 * Holds shared constants: sentinel values, file extensions, header colours and the enumerations
 * for access levels, content kinds, file kinds, and parameter and resource settings.
 */
namespace PcTool8620
{
    /// <summary>
	/// Klasse für Konstanten.
	/// </summary>
	public static class MxConstants
	{
		/// <summary>
		/// These are public static fields rather than const or readonly, so any code can reassign
		/// them at runtime. A value of -1 marks a limit or position that is not set.
		/// </summary>
		public static int Param_MaxLength_Undefined = -1;
		public static int Param_MaxDigits_Undefined = -1;
		public static int Param_MaxDecimalPlaces_Undefined = -1;
		public static int GuiPosition_Undefined = -1;
		public static int ModuleType_MaxInstanceCount_Undefined = -1;
		/// <summary>
		/// The literal "NONE" marks a type or group name that is not set.
		/// </summary>
		public static string InputType_NONE = "NONE";
		public static string OutputType_NONE = "NONE";
		public static string ModuleType_NONE = "NONE";
		public static string ModuleInputGroup_NONE = "NONE";
		public static string ModuleOutputGroup_NONE = "NONE";
		/// <summary>
		/// Each extension includes the leading dot, so it compares directly with results of
		/// Path.GetExtension.
		/// </summary>
		public static string MxDDFileExtension = ".mxdd";
		public static string MxProjectFileExtension = ".mxprj";
		public static string MxConfigFileExtension = ".cfg";
		public static string MxParamFileExtension = ".par";
		/// <summary>
		/// FromArgb with three components gives fully opaque colours.
		/// </summary>
		public static System.Drawing.Color HeaderBackColor = System.Drawing.Color.FromArgb(254, 142, 75);
		public static System.Drawing.Color HeaderBackColor2 = System.Drawing.Color.FromArgb(255, 201, 133);
		public static int ParameterFloatMaxComboBoxItems = 1001;

		/// <summary>
		/// Numeric values rise by one from Guest to Developer.
		/// </summary>
		public enum AccessLevel
		{
			Guest = 0,
			Operator = 1,
			Specialist = 2,
			Master = 3,
			Developer = 4
		}

		/// <summary>
		/// None is the default of an unset field and the value FormContentBase assigns in its
		/// constructor.
		/// </summary>
		public enum ContentTypes
		{
			None = 0,
			Terminals = 1,
			Overview = 2,
			ConfigFile = 3,
			ParamFile = 4
		}

		/// <summary>
		/// Every enum here has a member with value 0, so default values and uninitialised fields
		/// fall on Undefined, None or Guest.
		/// </summary>
		public enum FileTypes
		{
			Undefined = 0,
			MxDD = 1,
			MxProjectFile = 2,
			MxConfigFile = 3,
			MxParamFile = 4
		}

		public enum FormProjectGenericTypes
		{
			Undefined = 0,
			CommonSettingsNode = 1,
			Input = 2,
			Output = 3,
			Slot = 4
		}

		public enum IOBaseTypes
		{
			Undefined = 0,
			Input = 1,
			Output = 2
		}

		/// <summary>
		/// Has the same names and values as IOBaseTypes but is a distinct type, so converting
		/// between the two needs a cast.
		/// </summary>
		public enum ModuleIOBaseTypes
		{
			Undefined = 0,
			Input = 1,
			Output = 2
		}

		public enum MultilingualItemTypes
		{
			Undefined = 0,
			Caption = 1,
			CaptionLong = 2,
			Hint = 3,
			Help = 4
		}

		public enum MxDDDefineContextTypes
		{
			Undefined = 0,
			ParentParamGroup = 1,
			ParentParams = 2,
			ParentModule = 3,
			ModuleInput = 4
		}

		public enum ParameterTypes
		{
			Undefined = 0,
			List = 1,
			Float = 2,
			String = 3,
			Unit = 4,
			Time = 5
		}

		public enum ParameterUnitTypes
		{
			Undefined = 0,
			FixUnit = 1,
			DepUnit = 2
		}

		public enum ParameterValueDefaultTypes
		{
			Undefined = 0,
			Null = 1,
			Fix = 2,
			FixMin = 3,
			FixCenter = 4,
			FixMax = 5,
			FixUnit = 6
		}

		public enum ParameterValueMinMaxStepTypes
		{
			Undefined = 0,
			Fix = 1,
			Dep = 2
		}

		public enum ParameterValueTypes
		{
			Undefined = 0,
			Fix = 1,
			FixUnit = 2
		}

		public enum ResourceContentTypes
		{
			Undefined = 0,
			DeviceDoc = 1,
			ModuleDoc = 2,
			Img = 3
		}

		public enum ResourceTypes
		{
			Undefined = 0,
			File = 1
		}

		public enum SaveModeTypes
		{
			Undefined = 0,
			Always = 1,
			IfVisible = 2
		}

		public enum StringTypes
		{
			Undefined = 0,
			PlainText = 1,
			PlainTextMultiline = 2
		}

	}

}
