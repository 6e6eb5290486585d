/*
 * Writes an HTML terminal plan for a project's device. The terminal blocks, groups and terminals
 * come from the project's device description file. For each group, GetFunctionLabel looks up the
 * label of the project input or output bound to that group's id. The whole page is built in one
 * string and then written over the target file.
 */
using System.Collections.Generic;
using System.IO;
using System.Web;

namespace PcTool8620
{
	public class MxTerminals
	{
		MxProject m_Project;
		MxDDTerminals m_Terminals;
		
		/// <summary>
		/// Terminals stay null when there is no project or no description file, and
		/// CreateTerminalsFile needs both to be present.
		/// </summary>
		public MxTerminals(MxProject Project)
		{
			m_Project = Project;
			m_Terminals = null;
			if (Project != null)
			{
				if (Project.MxDDFile != null)
				{
					m_Terminals = Project.MxDDFile.MxDDTerminals;
				}
			}
		}
		
		/// <summary>
		/// Searches inputs before outputs and returns the label of the first match. Returns an
		/// empty string when no input or output uses the group id.
		/// </summary>
		private string GetFunctionLabel( string TerminalGroupId )
		{
			foreach( KeyValuePair<string, MxIOGroup> pairin in m_Project.Inputs.GroupCollection ) 
			{
				foreach( KeyValuePair<string, MxIO> pair in pairin.Value.IOCollection ) 
				{
					if (pair.Value.TerminalGroupId == TerminalGroupId)
					{
						return pair.Value.Parameters.GetLabel();
					}
				}
			}
			foreach( KeyValuePair<string, MxIOGroup> pairou in m_Project.Outputs.GroupCollection ) 
			{
				foreach( KeyValuePair<string, MxIO> pair in pairou.Value.IOCollection ) 
				{
					if (pair.Value.TerminalGroupId == TerminalGroupId)
					{
						return pair.Value.Parameters.GetLabel();
					}
				}
			}
			return "";
		}
		
		public void CreateTerminalsFile( string Filename )
		{
			string Cmd = "";
			Cmd = Cmd + "<html><head><title>" + HttpUtility.HtmlEncode( m_Project.FileName + " / " + GlobalData.I.LngS("ProjectExplorer_NodeCaption_DeviceTerminals") ) + "</title>";
			Cmd = Cmd + "<style type=\"text/css\">@page { margin-top:2.5cm; margin-bottom: 2.5cm; margin-left: 2.5cm; margin-right: 2cm; }" +
			            "table.TerminalBlock {border-width: 1px 1px 1px 1px;border-spacing: 0px;border-style: solid solid solid solid;border-color: black black black black;" +
			            "border-collapse: collapse;background-color: #DDDDDD;}table.TerminalBlock td {border-width: 1px 1px 1px 1px;padding: 3px 5px 3px 5px;" +
			            "border-style: solid solid solid solid;border-color: black black black black;" +
			            "font-family: vedana,sans-serif;font-size: 12px;}</style>";
			Cmd = Cmd + "</head><body>";

			int BlockIndex = 0; 
			
			foreach( MxDDTerminalBlock Block in m_Terminals.TerminalBlocks )
			{
				// A line break separates each block from the one before it, so the first block has
				// none.
				BlockIndex = BlockIndex + 1;
				if (BlockIndex > 1)
				{
					Cmd = Cmd + "<br>";
				}
				Cmd = Cmd + "<p style=\"font-family: vedana,sans-serif; font-weight:bold; font-size:20px\">" + HttpUtility.HtmlEncode(Block.Caption.Value()) + "</p>";
				// Four columns: terminal number, terminal caption, then group caption and function
				// label, which span all rows of the group.
				Cmd = Cmd + "<table class=\"TerminalBlock\" width=\"700\"><colgroup><col width=\"10%\"><col width=\"20%\"><col width=\"30%\"><col width=\"40%\"></colgroup><tr style=\"font-weight:bold\"><td>" +
					HttpUtility.HtmlEncode( GlobalData.I.LngS("Project_Terminals_HeaderCaption1") ) + "</td><td>" + 
							    HttpUtility.HtmlEncode( GlobalData.I.LngS("Project_Terminals_HeaderCaption2") ) + "</td><td>" + 
							    HttpUtility.HtmlEncode( GlobalData.I.LngS("Project_Terminals_HeaderCaption3") ) + "</td><td>" + 
							    HttpUtility.HtmlEncode( GlobalData.I.LngS("Project_Terminals_HeaderCaption4") ) + "</td></tr>"; 
				
				bool AlternativeRowColors = false;
				
				foreach( MxDDTerminalGroup Group in Block.TerminalGroups ) 
				{
					int Count = Group.Terminals.Count;
					
					// Toggled once per group, so groups alternate: the first group's rows are
					// white, the second group's keep the grey table background, and so on.
					AlternativeRowColors = ! AlternativeRowColors;
					
					int _index = 1;
					
					string FunctionLabel = "";
					// Groups without an id get an empty function cell.
					if (Group.ID != "")
					{
						FunctionLabel = GetFunctionLabel(Group.ID);
					}
					foreach( MxDDTerminal Terminal in Group.Terminals ) 
					{
						if (AlternativeRowColors)
						{
							Cmd = Cmd + "<tr bgcolor=\"#FFFFFF\">";
						}
						else
						{
							Cmd = Cmd + "<tr>";
						}
						// Only the first row of a group emits the two spanning cells. For example,
						// a group of three terminals gives one row of four cells and two rows of
						// two.
						if (_index == 1)
						{
							Cmd = Cmd + "<td>" + Terminal.Number + "</td>" +
							            "<td>" + HttpUtility.HtmlEncode( Terminal.Caption.Value()) + "</td>" +
							            "<td rowspan=\"" + Count.ToString() + "\">" + HttpUtility.HtmlEncode( Group.Caption.Value() ) + "</td>" +
							            "<td rowspan=\"" + Count.ToString() + "\">" +  FunctionLabel + "</td>" ;
						}
						else
						{
							Cmd = Cmd + "<td>" + Terminal.Number + "</td>" +
							            "<td>" + HttpUtility.HtmlEncode( Terminal.Caption.Value()) + "</td>" ;
						}
						Cmd = Cmd + "</tr>";	
						_index++;
					}
				}
				Cmd = Cmd + "</table>";
			}
			Cmd = Cmd + "</body></html>";

			// Any existing file is deleted first, so the new page replaces it completely.
			if (File.Exists(Filename))
			{
				File.Delete(Filename);
			}
			
			StreamWriter sw = File.CreateText(Filename);
			sw.Write(Cmd);
			sw.Close();
    
		}		
	}
}
