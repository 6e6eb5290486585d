/*
 * Validates and unpacks a raw response frame that is not tied to a specific command. It reads the
 * header, checks the inverted length copy, the payload size and a trailing little-endian checksum.
 * It then keeps the payload, the header's transaction number and the whole frame.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace PcTool8620
{
	//------------------------------------------------------------------------------
	//------------------------------------------------------------------------------
	[CLSCompliant(false)]
	public class GenericCommand : Command
	{
		public GenericCommand(byte[] arr) : base(ECmdID.Unassigned, 0)
		{
			Debug.Assert(arr.Length > 7, "Incomplete response package.");
			
			SHeaderResp hdr = new SHeaderResp();
			{
				object buffer = hdr;
				// ByteArrayToStructure takes a ref object, so the header is boxed, filled through
				// the box and unboxed back; without the cast back, hdr would stay empty.
				ByteArrayToStructure(arr, ref buffer);
				hdr = (SHeaderResp)buffer;
			}
			// len_neg must be the bitwise complement of len; for example, len 0x000A needs len_neg
			// 0xFFF5.
			if (hdr.len_neg != (ushort)~hdr.len)
				throw new CommException(ECommlibErrors.HEADER_DATA_CORRUPT, "Header data corrupt");

			// The frame is header, payload, then two checksum bytes. With an H-byte header and a
			// 20-byte frame, datalen is 18-H, and hdr.len must be four more than that.
			int datalen = arr.Length - Marshal.SizeOf(hdr)-2;
			if (datalen != (hdr.len-4) || datalen < 0)
				throw new CommException(ECommlibErrors.PACKET_SIZE_MISMATCH, "Paket size mismatch");

			byte[] data = new byte[datalen+2];
			// The checked span starts two bytes before the payload, so it covers the last two
			// header bytes plus the payload and stops just before the checksum.
			Array.Copy(arr, arr.Length - (datalen+4), data, 0, data.Length);
			
			ushort sum = new CRC16_CCITT().ComputeChecksum(data);
			ushort sumresp;
			// The received checksum is stored low byte first, at the next-to-last position.
			sumresp = (ushort)(((ushort)arr[arr.Length-1])<<8);
			sumresp |= (ushort)arr[arr.Length-2];

			if (sum != sumresp)
			{
				throw new CommException(ECommlibErrors.INVALID_CHECKSUM, this);
			}
			
			if (datalen != 0)
			{
				m_data = new byte[datalen];
				for (int i=Marshal.SizeOf(hdr); i<arr.Length-2; i++)
				{
					m_data[i-Marshal.SizeOf(hdr)] = arr[i];
				}
			}
			else
			{
				// An empty payload leaves m_data null rather than an empty array.
				m_data = null;
			}

			m_eCmd = ECmdID.Unassigned;
			m_nTan = hdr.tan;
			m_response = arr;
		}
	}
}
