using System;
using System.Collections.Generic;

using System.IO;
using System.Xml;

namespace XmlSettings
{
	/// <summary>
	/// Xml Application Setting
	/// </summary>
	public class XmlSetting
	{
		/// <summary>
		/// A named string value. m_Value keeps its default until Load finds the setting in a file.
		/// </summary>
		string m_Name;
		string m_Value;

		/// <summary>
		/// Application settings: Constructor
		/// </summary>
		/// <param name="Name">Name of value in settings file</param>
		public XmlSetting(string Name)
		{
			m_Name = Name;
			m_Value = "";
		}

		/// <summary>
		/// Application settings: Constructor
		/// </summary>
		/// <param name="Name">Name of value in settings file</param>
		/// <param name="Value">Value in settings file</param>
		public XmlSetting(string Name, string Value)
		{
			m_Name = Name;
			m_Value = Value;
		}

		/// <summary>
		/// GetValue
		/// </summary>
		public string GetValue()
		{
			return m_Value;
		}
		
		/// <summary>
		/// SetValue
		/// </summary>
		public void SetValue(string Value)
		{
			m_Value = Value;
		}

		/// <summary>
		/// Load Value from XmlNode
		/// </summary>
		/// <param name="Node"></param>
		public void Load(XmlNode Node)
		{
			// Serach Element
			XmlNode NodeSetting = Node.SelectSingleNode( "Setting[@Name='" + m_Name + "']");

			// A setting absent from the file keeps its current value.
			if(NodeSetting == null) return;

			try
			{
				// A Setting element without a Value attribute throws here and is ignored, so the
				// current value is also kept.
				m_Value = NodeSetting.Attributes["Value"].Value;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Save Value to XmlNode
		/// </summary>
		/// <param name="Doc"></param>
		/// <param name="Node"></param>
		public bool Save(XmlDocument Doc, XmlNode Node)
		{
			// Search Element
			XmlNode NodeSetting = Node.SelectSingleNode( "Setting[@Name='" + m_Name + "']");

			// Create Element or Update
			if(NodeSetting == null)
			{
				// Element not found: Create Element
				NodeSetting = Doc.CreateElement("Setting");
				Node.AppendChild(NodeSetting);

				// Create Attribute
				XmlAttribute AttributeName;
				AttributeName = Doc.CreateAttribute("Name");
				AttributeName.Value = m_Name;
				NodeSetting.Attributes.Append( AttributeName );

				XmlAttribute AttributeValue;
				AttributeValue = Doc.CreateAttribute("Value");
				AttributeValue.Value = m_Value;
				NodeSetting.Attributes.Append( AttributeValue );

				return false;
			}
			else
			{
				// Element found: Update Element
				NodeSetting.Attributes.RemoveNamedItem("Value"); 

				// Create (new) Attribute
				XmlAttribute AttributeValue;
				// The old Value attribute is removed and a new one appended. Name and any other
				// attributes stay, and Value ends up last.
				AttributeValue = Doc.CreateAttribute("Value");
				AttributeValue.Value = m_Value;
				NodeSetting.Attributes.Append( AttributeValue );

				// True means an existing element was updated, while the create branch above
				// returns false.
				return true;
			}
		}
	}

	/// <summary>
	/// Collection of application settings
	/// </summary>
	public class XmlSettingCollection : Dictionary<string, XmlSetting>
	{
		/// <summary>
		/// Keys are setting names compared with the default string comparer, so they are
		/// case-sensitive.
		/// </summary>
		public XmlSettingCollection()
		{

		}
	}

	/// <summary>
	/// XmlSettingsFile (XMLSETTINGS)
	/// </summary>
	public class XmlSettingsFile 
	{
		/// <summary>
		/// Settings must be registered with AddSetting before Load or Save, because only registered
		/// names are read or written.
		/// </summary>
		XmlSettingCollection m_Settings;
		string m_FileName;

		/// <summary>
		/// Application settings: Constructor
		/// </summary>
		public XmlSettingsFile()
		{
			m_Settings = new XmlSettingCollection();
		}

		public string FileName
		{
			get { return m_FileName; }
			set { m_FileName = value; }
		}

		/// <summary>
		/// Add application setting
		/// </summary>
		public XmlSetting AddSetting(string Name)
		{
			// A duplicate name throws instead of replacing the existing setting.
			if( m_Settings.ContainsKey( Name ) )
			{
				throw new Exception("Error in procedure 'XmlSettingsFile.AddSetting': Setting with Name='" + Name + "' already exists.");
			}

			XmlSetting Setting = new XmlSetting(Name);
			m_Settings.Add( Name, Setting );

			return Setting;
		}

		/// <summary>
		/// Add application setting
		/// </summary>
		public XmlSetting AddSetting(string Name, string DefaultValue)
		{
			if( m_Settings.ContainsKey( Name ) )
			{
				throw new Exception("Error in procedure 'XmlSettingsFile.AddSetting': Setting with Name='" + Name + "' already exists.");
			}

			XmlSetting Setting = new XmlSetting(Name, DefaultValue);
			m_Settings.Add( Name, Setting );

			return Setting;
		}


		/// <summary>
		/// Get setting
		/// </summary>
		/// <param name="Name"></param>
		public XmlSetting GetSetting(string Name)
		{
			if( m_Settings.ContainsKey( Name ) )
			{
				return m_Settings[Name];
			}
			else
			{
				throw new Exception("Error in procedure 'XmlSettingsFile.GetSetting': Setting with Name='" + Name + "' not found.");
			}
		}

		/// <summary>
		/// Get setting value (string)
		/// </summary>
		/// <param name="Name"></param>
		public string GetSettingValue(string Name)
		{
			if( m_Settings.ContainsKey( Name ) )
			{
				return m_Settings[Name].GetValue();
			}
			else
			{
				throw new Exception("Error in procedure 'XmlSettingsFile.GetSettingValue': Setting with Name='" + Name + "' not found.");
			}
		}

		/// <summary>
		/// Get setting value (int)
		/// </summary>
		/// <param name="Name"></param>
		public int GetSettingValueAsInt(string Name)
		{
			if( m_Settings.ContainsKey( Name ) )
			{
				// Convert.ToInt32 throws FormatException for an empty or non-numeric value. This
				// includes the "" default of a setting added without a value.
				return Convert.ToInt32( m_Settings[Name].GetValue() );
			}
			else
			{
				throw new Exception("Error in procedure 'XmlSettingsFile.GetSettingValueAsInt': Setting with Name='" + Name + "' not found.");
			}
		}

		/// <summary>
		/// Get setting value (bool)
		/// </summary>
		/// <param name="Name"></param>
		public bool GetSettingValueAsBool(string Name)
		{
			if( m_Settings.ContainsKey( Name ) )
			{
				// Only the exact string "0" is false. "", "false" and any other value count as
				// true.
				if(m_Settings[Name].GetValue() == "0") return false;
				else return true;
			}
			else
			{
				throw new Exception("Error in procedure 'XmlSettingsFile.GetSettingValueAsBool': Setting with Name='" + Name + "' not found.");
			}
		}

		/// <summary>
		/// Set setting value
		/// </summary>
		/// <param name="Name"></param>
		/// <param name="Value"></param>
		public void SetSettingValue(string Name, string Value)
		{
			if( m_Settings.ContainsKey( Name ) )
			{
				m_Settings[Name].SetValue( Value );
			}
			else
			{
				throw new Exception("Error in procedure 'XmlSettingsFile.SetSettingValue': Setting with Name='" + Name + "' not found.");
			}
		}

		/// <summary>
		/// Load settings from file. If file does not exist an exception is thrown
		/// </summary>
		public void Load() 
		{
			try
			{
				XmlDocument Doc = new XmlDocument();

				if( System.IO.File.Exists(m_FileName) )
				{
				}
				else
				{
					// Unlike Save(true), Load never creates the file.
					throw new Exception("Error in procedure 'XmlSettingsFile.Load'. File not found: '" + m_FileName +  "'.");
				}

				Doc.Load(m_FileName);
		
				// Root element
				XmlNode Node = Doc.DocumentElement;

				if( Node.Name == "Settings")
				{
				}
				else
				{
					throw new Exception("Document root element 'Settings' not found!");
				}


				// Read all settings
				foreach (var Setting in m_Settings)
				{
					// Entries in the file with no registered setting are ignored.
					Setting.Value.Load(Node);
				}

			}
			catch (Exception Exc)
			{
				// Exception message
				throw new Exception("Exception in procedure 'XmlSettingsFile.Load'", Exc);
			}

		}

		/// <summary>
		/// Save Data to file
		/// </summary>
		public void Save() 
		{
			// Without the flag, saving to a missing file throws.
			Save(false);
		}

		/// <summary>
		/// Save Data to file
		/// </summary>
		public void Save(bool CreateFileIfNotExists) 
		{
			try
			{
				XmlDocument Doc = new XmlDocument();

				XmlNode Node;

				if( System.IO.File.Exists ( m_FileName) )
				{
					// The existing file is loaded and updated in place, so Setting elements with
					// unregistered names and any other content in it are kept.
					Doc.Load(m_FileName);
					
					// Root element
					Node = Doc.DocumentElement;

					if( Node.Name == "Settings")
					{
					}
					else
					{
						throw new Exception("Document root element 'Settings' not found!");
					}
				}
				else
				{
					if(CreateFileIfNotExists)
					{
						Node = Doc.CreateElement("Settings");
						Doc.AppendChild(Node);
					}
					else
					{
						throw new Exception("Error in procedure 'XmlSettingsFile.Save'. File not found: '" + m_FileName + "'.");
					}
				}
			
			
				// Save
				foreach (var Setting in m_Settings)
				{
					Setting.Value.Save(Doc, Node);
				}

				// The whole file is overwritten with the merged document.
				Doc.Save(m_FileName);

			}
			catch (Exception Exc)
			{
				// Exception-Meldung
				throw new Exception("Exception in procedure 'XmlSettingsFile.Save'", Exc);
			}

		}

	}

}
