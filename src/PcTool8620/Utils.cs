using System;
using System.ComponentModel;

namespace PcTool8620
{
	public static class Utils
	{
		/// <summary>
		/// The text of the value's [Description] attribute, or the value's name when it has none.
		/// </summary>
		public static string GetEnumDescription(Enum value)
		{
			System.Reflection.FieldInfo field = value.GetType().GetField(value.ToString());
			DescriptionAttribute[] attributes = field == null ? new DescriptionAttribute[0] :
				(DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
			return attributes.Length > 0 ? attributes[0].Description : value.ToString();
		}
	}
}
