/*
 * Holds a wildcard language code and the kinds of text strings.
 */
namespace LanguageHandler
{
	public static class LngConstants
	{
		public const string AnyLanguageCode = "ANY";

		public enum StringTypes
		{
			Undefined,
			PlainText,
			PlainTextMultiline
		}
	}
}
