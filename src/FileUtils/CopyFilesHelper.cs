using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace FileUtils
{
	/// <summary>
	/// One file to copy; after CopyFiles it tells whether copying it failed and why.
	/// </summary>
	public class CopyFilesHelperItem
	{
		private string m_SourceFileName;
		private string m_TargetFileName;
		private bool m_ErrorOccured;
		private string m_ErrorText;

		public CopyFilesHelperItem(string SourceFileName, string TargetFileName)
		{
			m_SourceFileName = SourceFileName;
			m_TargetFileName = TargetFileName;
			m_ErrorOccured = false;
			m_ErrorText = "";
		}

		public string SourceFileName
		{
			get { return m_SourceFileName; }
		}

		public string TargetFileName
		{
			get { return m_TargetFileName; }
		}

		public bool ErrorOccured
		{
			get { return m_ErrorOccured; }
			set { m_ErrorOccured = value; }
		}

		public string ErrorText
		{
			get { return m_ErrorText; }
			set { m_ErrorText = value; }
		}
	}

	/// <summary>
	/// Copies a list of files and collects the errors per file instead of stopping at the first.
	/// </summary>
	public class CopyFilesHelper
	{
		private List<CopyFilesHelperItem> m_Files;

		public CopyFilesHelper()
		{
			m_Files = new List<CopyFilesHelperItem>();
		}

		public List<CopyFilesHelperItem> Files
		{
			get { return m_Files; }
		}

		public void AddFile(CopyFilesHelperItem Item)
		{
			m_Files.Add(Item);
		}

		/// <summary>
		/// Copies every file. An existing target is overwritten when Overwrite is set; otherwise,
		/// with AskForOverwrite, the user is asked and a "No" skips the file; else the existing
		/// target counts as an error. Returns the number of files that failed.
		/// </summary>
		public int CopyFiles(bool Overwrite, bool AskForOverwrite)
		{
			int Errors = 0;
			foreach (CopyFilesHelperItem Item in m_Files)
			{
				Item.ErrorOccured = false;
				Item.ErrorText = "";
				try
				{
					bool OverwriteItem = Overwrite;
					if (!Overwrite && AskForOverwrite && File.Exists(Item.TargetFileName))
					{
						DialogResult Result = PcTool8620.GlobalData.I.ShowQuestion(PcTool8620.GlobalData.I.FormMain, PcTool8620.GlobalData.I.LngS("Question_FileExists_Overwrite", Item.TargetFileName), false);
						if (Result != DialogResult.Yes)
						{
							continue;
						}
						OverwriteItem = true;
					}
					File.Copy(Item.SourceFileName, Item.TargetFileName, OverwriteItem);
				}
				catch (Exception Ex)
				{
					Item.ErrorOccured = true;
					Item.ErrorText = Ex.Message;
					Errors++;
				}
			}
			return Errors;
		}
	}
}
