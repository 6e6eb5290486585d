/*
 * Holds a log timestamp as separate raw fields, matching the byte order the command classes send
 * and parse, plus a list type for log file records. The minimum and maximum sentinels are detected
 * by Year alone.
 */
using System;

namespace PcTool8620
{
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public struct SLogFileDateTime
	{
		#region public members

		public ushort	Year;
		public byte		Month;
		public byte		Day;
		public byte		Hour;
		public byte		Minute;
		public byte		Second;
		#endregion public members
		//--------------------------------------------------------------------------
		public SLogFileDateTime(ushort year, byte month, byte day, byte hour, byte minute, byte second)
		{
			Year = year;
			Month = month;
			Day = day;
			Hour = hour;
			Minute = minute;
			Second = second;
		}
		//--------------------------------------------------------------------------
		public void SetMinValue()
		{
			// Every field is zeroed, so a minimum-marked value prints as 0000-00-00 00:00:00.
			Year = ushort.MinValue;
			Month = byte.MinValue;
			Day = byte.MinValue;
			Hour = byte.MinValue;
			Minute = byte.MinValue;
			Second = byte.MinValue;
		}
		//--------------------------------------------------------------------------
		public void SetMaxValue()
		{
			// Only Year is raised to 65535 and the other fields are zeroed; IsMaxValue looks at
			// Year alone, so those zeros do not affect detection.
			Year = ushort.MaxValue;
			Month = byte.MinValue;
			Day = byte.MinValue;
			Hour = byte.MinValue;
			Minute = byte.MinValue;
			Second = byte.MinValue;
		}
		//--------------------------------------------------------------------------
		public bool IsMinValue()
		{
			// Any value with Year 0 counts as the minimum sentinel, whatever the other fields
			// hold.
			if (Year == ushort.MinValue) return true;
			else return false;
		}
		//--------------------------------------------------------------------------
		public bool IsMaxValue()
		{
			if (Year == ushort.MaxValue) return true;
			else return false;
		}
		//--------------------------------------------------------------------------
		public override string ToString()
		{
			// Fixed-width zero padding keeps every field at a constant width, so Year 7 prints as
			// 0007 and Month 1 as 01.
			return Year.ToString("d4") + "-" + Month.ToString("d2") + "-" + Day.ToString("d2") + " " +
				Hour.ToString("d2") +":" + Minute.ToString("d2") + ":" + Second.ToString("d2");
		}
	};
	
	public class LogfileDataCollection : System.Collections.Generic.List<SLogfileData>
	{
		public LogfileDataCollection() { }
	}
}
