using System.IO;

namespace FileUtils
{
	/// <summary>
	/// Splits a full file name into its folder and its name.
	/// </summary>
	public static class FileUtilities
	{
		/// <summary>
		/// The folder of the file with a trailing separator, so a name can be appended directly,
		/// e.g. "C:\Tool\PcTool.exe" gives "C:\Tool\". A name without a folder gives "".
		/// </summary>
		public static string GetFilePath(string FullFileName)
		{
			string FilePath = Path.GetDirectoryName(FullFileName);
			if (string.IsNullOrEmpty(FilePath))
			{
				return "";
			}
			if (FilePath[FilePath.Length - 1] != Path.DirectorySeparatorChar)
			{
				FilePath = FilePath + Path.DirectorySeparatorChar;
			}
			return FilePath;
		}

		/// <summary>
		/// The name of the file with its extension and without its folder.
		/// </summary>
		public static string GetFileName(string FullFileName)
		{
			return Path.GetFileName(FullFileName);
		}
	}
}
