/*
 * Finds device description files in an mxDDs folder next to the executable and checks the
 * access-path attribute of description elements. Every folder helper builds its path from
 * GetMxDDBaseFolder in the order base folder, device id, version, then files with the MxDD
 * extension. CheckAccessPath makes one AccessPathInfo per element. Each result takes the parent's
 * definition and source unless the element sets its own, so callers pass it on as the parent of
 * the child elements.
 */
#region Using directives

using System;
using System.Xml;
using System.Windows.Forms;

#endregion
namespace MxDDUtils
{
	/// <summary>
	/// Rules for CheckAccessPath. With the defaults, a path must be defined somewhere in the chain,
	/// but this element or a parent may define it.
	/// </summary>
	public class AccessPathCheckOptions
	{
		public AccessPathCheckOptions()
		{
			CanNotBeDefinedByThisObject = false;
			MustBeDefinedByThisObject = false;
			MustBeDefined = true;
		}
		public bool CanNotBeDefinedByThisObject;
		public bool MustBeDefinedByThisObject;
		public bool MustBeDefined;
	}

	/// <summary>
	/// Result of one access-path check, linked to the parent result so inherited definitions can be
	/// traced. At most one of the two source flags is set.
	/// </summary>
	public class AccessPathInfo
	{
		public AccessPathInfo()
		{
			ParentAccessPathInfo = null;
			IsDefined = false;
			IsDefinedByThisObject = false;
			IsDefinedByParentObject = false;
			SourceIsConfigFile = false;
			SourceIsParamFile = false;
		}
		public AccessPathInfo ParentAccessPathInfo;
		public bool IsDefined;
		public bool IsDefinedByThisObject;
		public bool IsDefinedByParentObject;
		public bool SourceIsConfigFile;
		public bool SourceIsParamFile;
	}

	internal static class MxDDUtilities
	{
		/// <summary>
		/// Drops the last path segment, the executable name, and appends mxDDs: for example,
		/// C:\App\tool.exe gives C:\App\mxDDs. Throws when that folder does not exist, so the
		/// helpers below also throw instead of returning false.
		/// </summary>
		public static string GetMxDDBaseFolder()
		{
			string[] Split = Application.ExecutablePath.Split(System.IO.Path.DirectorySeparatorChar);
			string Result = "";
			for (int Index = 0; Index < Split.Length-1; Index++) 
			{
				Result = Result + Split[Index] + System.IO.Path.DirectorySeparatorChar;
			}
			Result = Result + "mxDDs" ;
			if ( !System.IO.Directory.Exists(Result))
			{
				throw(new System.Exception(PcTool8620.GlobalData.I.LngS("Error_MxDDAccess_MxDDBaseFolderNotFound", Result)));
			}
			return Result;
		}
		
		public static bool ExistsMxDDDeviceFolder( string DeviceId )
		{
			string sMxDDBase = GetMxDDBaseFolder();
			string sMxDDDevice = sMxDDBase + System.IO.Path.DirectorySeparatorChar + DeviceId;
			return System.IO.Directory.Exists(sMxDDDevice);
		}
		
		public static bool ExistsMxDD( string DeviceId, string MxDDVersion )
		{
			string sMxDDBase = GetMxDDBaseFolder();
			string sMxDDDevice = sMxDDBase + System.IO.Path.DirectorySeparatorChar + DeviceId; 
			if ( !System.IO.Directory.Exists(sMxDDDevice))
			{
				return false;
			}
			string sMxDDVersion = sMxDDDevice + System.IO.Path.DirectorySeparatorChar + MxDDVersion;
			if ( !System.IO.Directory.Exists(sMxDDVersion))
			{
				return false;
			}
			string[] Files;
			// True as soon as the version folder holds any file with the MxDD extension.
			Files = System.IO.Directory.GetFiles( sMxDDVersion, "*" + PcTool8620.MxConstants.MxDDFileExtension );
			if ( Files.Length > 0 ) 
			{
				return true;
			}
			return false;
		}
		
		public static string GetMxDDFile( string DeviceId, string MxDDVersion )
		{
			string sMxDDBase = GetMxDDBaseFolder();
			string sMxDDDevice = sMxDDBase + System.IO.Path.DirectorySeparatorChar + DeviceId; 
			if ( !System.IO.Directory.Exists(sMxDDDevice))
			{
				throw(new System.Exception(PcTool8620.GlobalData.I.LngS("Error_MxDDAccess_MxDDDeviceFolderNotFound", sMxDDDevice, DeviceId)));
			}
			string sMxDDVersion = sMxDDDevice + System.IO.Path.DirectorySeparatorChar + MxDDVersion;
			if ( !System.IO.Directory.Exists(sMxDDVersion))
			{
				throw(new System.Exception(PcTool8620.GlobalData.I.LngS("Error_MxDDAccess_MxDDVersionFolderNotFound", sMxDDVersion, DeviceId, MxDDVersion)));
			}
			string[] Files;
			Files = System.IO.Directory.GetFiles( sMxDDVersion, "*" + PcTool8620.MxConstants.MxDDFileExtension );
			if ( Files.Length > 0 ) 
			{
				// When several files match, the first entry from Directory.GetFiles is used, and
				// that order is not guaranteed.
				return Files[0];
			}
			else
			{
				throw(new System.Exception(PcTool8620.GlobalData.I.LngS("Error_MxDDAccess_MxDDNoFileFound", sMxDDVersion)));
			}
		}
		
		public static AccessPathInfo CheckAccessPath( XmlNode Node, AccessPathInfo ParentAccessPathInfo, string AccessPath, AccessPathCheckOptions Options )
		{
			AccessPathInfo Info = new AccessPathInfo();
			
			Info.ParentAccessPathInfo = ParentAccessPathInfo;
			if (ParentAccessPathInfo != null) 
			{
				if ( ParentAccessPathInfo.IsDefined ) 
				{
					Info.IsDefined = true;
					Info.IsDefinedByParentObject = true;
					Info.SourceIsConfigFile = ParentAccessPathInfo.SourceIsConfigFile;
					Info.SourceIsParamFile = ParentAccessPathInfo.SourceIsParamFile;
				}
			}
			// An empty path keeps whatever was inherited and skips the MustBeDefined check, so an
			// element whose parent is undefined still passes here.
			if ( AccessPath == "") 
			{
				if (Options.MustBeDefinedByThisObject) 
				{
					throw(new System.Exception(PcTool8620.GlobalData.I.LngS("Error_MxDD_AccessPath_NotDefined", Node.Name)));
				}
				return Info;
			}
			// Any non-empty path counts as a redefinition, even one that is rejected as invalid
			// below.
			if (Options.CanNotBeDefinedByThisObject) 
			{
				throw(new System.Exception(PcTool8620.GlobalData.I.LngS("Error_MxDD_AccessPath_CanNotBeRedefinedByThisElement", Node.Name)));
			}
			// Only the one-letter codes C (config file) and P (param file) are recognised, and
			// either one overrides the inherited source. A longer path sets nothing here, so the
			// result depends only on the parent.
			if (AccessPath.Length == 1) 
			{
				if (AccessPath == "C" || AccessPath == "P")
				{
					Info.IsDefined = true;
					Info.IsDefinedByThisObject = true;
					Info.IsDefinedByParentObject = false;
					if (AccessPath == "C")
					{
						Info.SourceIsConfigFile = true;
						Info.SourceIsParamFile = false;
					}
					if (AccessPath == "P")
					{
						Info.SourceIsParamFile = true;
						Info.SourceIsConfigFile = false;
					}
				}
				else 
				{
					throw(new System.Exception(PcTool8620.GlobalData.I.LngS("Error_MxDD_AccessPath_NotValid", Node.Name, AccessPath)));
				}
			}
			// Reached only for a non-empty path. For example, a two-letter path under an undefined
			// parent throws here when MustBeDefined is set.
			if ( !Info.IsDefined) 
			{
				if (Options.MustBeDefined) 
				{
					throw(new System.Exception(PcTool8620.GlobalData.I.LngS("Error_MxDD_AccessPath_NotDefined", Node.Name)));
				}
			}
			return Info;
		}

	}
}
