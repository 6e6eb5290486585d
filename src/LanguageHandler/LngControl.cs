/*
 * Named translation entry for one control or item, holding its name and its inherited translatable
 * properties.
 */
namespace LanguageHandler
{
public class LngControl : LngProperties
{
	private string	m_Name;

	public LngControl()
	{
		m_Name="";
	}

	public LngControl(string Name)
	{
		m_Name=Name;
	}

	public string Name
	{
		get{ return m_Name; }
	}	
}

}	// Namespace
