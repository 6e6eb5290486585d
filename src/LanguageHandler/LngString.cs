namespace LanguageHandler
{
/// <summary>
/// One free string of an application: a property whose name is the string Id, plus the string
/// type read from the language file.
/// </summary>
public class LngString : LngProperty
{
	private LngConstants.StringTypes	m_Type;

	public LngString(string ID, LngConstants.StringTypes Type)
		: base(ID)
	{
		m_Type=Type;
	}

	public string ID
	{
		get{ return Name; }
	}

	public LngConstants.StringTypes Type
	{
		get{ return m_Type; }
	}

	/// <summary>
	/// The value in the current language, cut into lines at the first character of the line
	/// separator, e.g. "A|B" gives two lines.
	/// </summary>
	public string[] ValueLines()
	{
		return Value().Split(LngLanguageSettings.Instance.LineSeparator[0]);
	}
}

}	// Namespace
