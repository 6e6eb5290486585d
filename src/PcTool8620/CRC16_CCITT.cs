using System;

namespace PcTool8620
{
	/// <summary>
	/// CRC-16 CCITT of the device protocol (Command.PackCommand, GenericCommand): polynomial 0x1021,
	/// most significant bit first, start value 0xFFFF.
	/// </summary>
	public class CRC16_CCITT
	{
		private const ushort Polynomial = 0x1021;
		private const ushort InitialValue = 0xFFFF;

		public ushort ComputeChecksum(byte[] bytes)
		{
			ushort crc = InitialValue;
			foreach (byte b in bytes)
			{
				crc ^= (ushort)(b << 8);
				for (int bit = 0; bit < 8; bit++)
				{
					crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ Polynomial) : (ushort)(crc << 1);
				}
			}
			return crc;
		}
	}
}
