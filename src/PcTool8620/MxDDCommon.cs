/*
 * Holds plain data types for MxDD handling. These are file header attributes kept as strings,
 * device limits on name and author lengths with their character sets, and default visibility and
 * edit access levels. The file also defines message and validator item kinds and per-module
 * instance info.
 */
using System;

using LanguageHandler;

using LngConst = LanguageHandler.LngConstants;

namespace PcTool8620
{
	public struct MxDDFileAttributes
	{
		public string DeviceId;
		public string DeviceFirmwareMin;
		public string DeviceFirmwareMax;
		public string MxDDLVersion;
		public string MxDDVersion;
		public string Author;
		public string Date;
	}


	public struct MxDDCommonDeviceSettings
	{
		public int FileNameMaxLength;
		public int ConfigNameMaxLength;
		/// <summary>
		/// Each character set is stored both as an id string and as an MxDDCharacterSet, and
		/// nothing here keeps the two in step.
		/// </summary>
		public string ConfigNameCharSetId;
		public MxDDCharacterSet ConfigNameCharSet;
		public int AuthorMaxLength;
		public string AuthorCharSetId;
		public MxDDCharacterSet AuthorCharSet;
		public MxConstants.AccessLevel AccessRightEditableIOType;
		public MxConstants.AccessLevel AccessRightEditableModuleType;
	}


	public struct MxDDDefaultAttributeSettings
	{
		public MxConstants.AccessLevel AccessRight_Visible_Config;
		public MxConstants.AccessLevel AccessRight_Visible_Param;
		public MxConstants.AccessLevel AccessRight_Editable_Config;
		public MxConstants.AccessLevel AccessRight_Editable_Param;
	}

	public enum MxMessageItemType
	{
		StartAction,
		Warning,
		Error
	}
	
	
	public enum MxProjectValidatorItemObjectType
	{
		Undefined,
		SpecifiedByObject,
		ProjectSettings_ConfigName
	}
	

	/// <summary>
	/// InstanceCount sits beside MaxInstanceCount, and nothing here keeps it at or below the
	/// maximum.
	/// </summary>
	internal struct ModuleInfo
	{
		public string Type;
		public string Caption;
		public int	  MaxInstanceCount;
		public string FixSlotId;
		public MxCommaSeparatedCollection SlotIdsCollection;
		public int	  InstanceCount;
	}
}
