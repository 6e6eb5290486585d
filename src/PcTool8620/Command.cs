using System;
using System.Diagnostics;     // class Debug
using System.Collections;     // class Hashtable
using System.Runtime.InteropServices;

namespace PcTool8620
{
	/// ------------------------------------------------------------------
	/// Command Class
	/// This class encapsulates the members and methods common to all commands.
	/// It also provides procedures to pack data in the mux protocol-version 1.
	/// ------------------------------------------------------------------
	[CLSCompliant(false)]
	public class Command
	{
		protected ECmdID m_eCmd;
		protected SuperComEx m_comm;
		protected byte[] m_packed;      // packed command
		protected byte[] m_data;
		protected byte[] m_response;    // response to this command as a byte array
		protected ushort m_nTan;        // transaction number
		protected ushort m_nSid;
		protected ushort m_nErrc;
		protected ushort m_nTransmissionAttemps;
		protected CommandTimer m_timeout;
		protected CommException m_error;
		protected bool m_bSync;

		public enum ECmdFmt
		{
			FORMAT_AS_RESPONSE,
			FORMAT_AS_COMMAND
		}

		// command packer-header
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
			protected struct SHeader
		{
			/// <summary>
			/// Packed, this header is 9 bytes: 1 + 2 + 2 + 2 + 2. Data starts at offset 9.
			/// </summary>
			public byte soh;   // - SOH (start of the header) must be 0x02 
			public ushort len;   // - length of the packed command
			public ushort len_neg;   // - negation of the LEN field
			public ushort tan;   // - TAN (transaction number)
			public ushort cmd;   // - CMD (command ID)
		}

		// acknowledge header format
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
			protected struct SHeaderResp
		{
			/// <summary>
			/// Packed, this header is 7 bytes, so response data starts at offset 7.
			/// </summary>
			public byte soh;      // - SOH (start of the header) must be 0x02 
			public ushort len;       // - length of the packed response
			public ushort len_neg;   // - negation of the LEN field
			public ushort tan;       // - TAN (transaction number)
		}

		/// <summary>
		/// Shared by all commands. ushort increment wraps from 65535 back to 0.
		/// </summary>
		public static ushort					s_TanCounter = 0;

		/// <summary>
		/// Renders a command or response packet as tagged text plus a hex dump. The array must hold
		/// at least a full header, or the copy into the struct throws.
		/// </summary>
		public static string RawDataToString( byte[] raw_data, ECmdFmt eFmt )
		{
			if ( raw_data == null )
				return string.Empty;

			string strAnColon = "";

			if ( eFmt == ECmdFmt.FORMAT_AS_COMMAND )
			{
				SHeader	header = new SHeader();
				object obj = header;
				ByteArrayToStructure( raw_data, ref obj );
				header = (SHeader)obj;

				if ( header.soh != 2 )
				{
					strAnColon += "<broken data packet>";
					return strAnColon;
				}

				strAnColon += "<SOH>";
				strAnColon += string.Format( "<LEN={0}>"	, header.len	);
				strAnColon += string.Format( "<!LEN={0}>"	, header.len_neg	);
				strAnColon += string.Format( "<TAN={0}>"	,(ushort)header.tan	);
				strAnColon += string.Format( "<CMD=\"{0}\">"	, (ECmdID)header.cmd	);
				strAnColon += "<DATA=\"";

				// LEN counts TAN, CMD, data and CRC (2+2+n+2), so data length is LEN-6.
				for ( int n = 0; n < header.len - 6; n++ )
					strAnColon += (n==0 ? "" : "-") +
						string.Format( "{0:X2}", (byte)raw_data[9+n]	);

				strAnColon += "\">";
			}
			else
			{
				SHeaderResp	header = new SHeaderResp();
				object obj = header;
				ByteArrayToStructure( raw_data, ref obj );
				header = (SHeaderResp)obj;

				if ( header.soh != 2 )
				{
					strAnColon += "<broken data packet>";
					return strAnColon;
				}

				strAnColon += "<SOH>";
				strAnColon += string.Format( "<LEN={0}>"	, header.len	);
				strAnColon += string.Format( "<!LEN={0}>"	, header.len_neg	);
				strAnColon += string.Format( "<TAN={0}>"	,(ushort)header.tan	);
				strAnColon += "<DATA=\"";

				// In a response LEN counts TAN, data and CRC, so data length is LEN-4.
				for ( int n = 0; n < header.len - 4; n++ )
					strAnColon += (n==0 ? "" : "-") +
						string.Format( "{0:X2}", (byte)raw_data[7+n]	);

				strAnColon += "\">";
			}

			int len = raw_data.Length;
			// The last two bytes are the CRC, low byte first.
			strAnColon += string.Format( "<CRC={0:X2}-{1:X2}>"	, raw_data[len-2], raw_data[len-1]	);

			strAnColon += "\nRAW: ";
			for ( int n = 0; n < raw_data.Length; n++ )
				strAnColon += string.Format( "{0:x2} "	, (byte)raw_data[n]	);

			return strAnColon;
		}

		public Command( ECmdID eCmd, ushort sid )
		{
			m_eCmd = eCmd; m_nSid = sid;
		}
		// this method formats the packed command as readable text
		public override string ToString()
		{
			if ( m_packed == null )
				return "";

			SHeader	myheader = new SHeader();
			object obj = myheader;
			ByteArrayToStructure( m_packed, ref obj );
			myheader = (SHeader)obj;

			string	strAnColon = "";

			if ( myheader.soh != 2 )
			{
				strAnColon += "<broken data packet>";
				return strAnColon;
			}

			strAnColon += "<SOH>";
			strAnColon += string.Format( "<LEN={0}>"	, myheader.len	);
			strAnColon += string.Format( "<!LEN={0}>"	, myheader.len_neg	);
			strAnColon += string.Format( "<TAN={0}>"	,(ushort)myheader.tan	);
			strAnColon += string.Format( "<CMD=\"{0}\">"	, (ECmdID)myheader.cmd );

			// PackHeader always sets len to at least 6, so this holds for any packed command.
			if ( myheader.len != 0 )
			{
				strAnColon += "<DATA=\"";

				for ( int n = 0; n < myheader.len - 6; n++ )
					strAnColon += (n==0 ? "" : "-") + string.Format( "{0:X2}", (byte)m_packed[9+n]	);

				strAnColon += "\">";
			}

			int len = m_packed.Length;
			strAnColon += string.Format( "<CRC={0:X2}-{1:X2}>"	, m_packed[len-2], m_packed[len-1]	);

			strAnColon += "\nRAW: ";
			for ( int n = 0; n < m_packed.Length; n++ )
				strAnColon += string.Format( "{0:x2} "	, m_packed[n]	);

			return strAnColon;
		}



		protected static byte[] StructureToByteArray( object obj )
		{
			int datasize	= Marshal.SizeOf( obj );
			byte[] data	= new byte[datasize];
			IntPtr ptr	= Marshal.AllocHGlobal( datasize );

			Marshal.StructureToPtr( obj, ptr, true );
			Marshal.Copy( ptr, data, 0, datasize );
			Marshal.FreeHGlobal( ptr );

			return data;
		}

		/// <summary>
		/// Reads only the first SizeOf(obj) bytes. Throws if the array is shorter than that.
		/// </summary>
		protected static void ByteArrayToStructure( byte[] bytearray, ref object obj )
		{
			int len	= Marshal.SizeOf( obj );
			IntPtr i	= Marshal.AllocHGlobal( len );

			Marshal.Copy( bytearray, 0, i, len );
			obj = Marshal.PtrToStructure( i, obj.GetType() );
			Marshal.FreeHGlobal( i );
		}

		// this method adds the header and the CRC-16 to a given command-data-block
		protected byte[] PackCommand( EProtocolID eProtocolVersion, byte[] data )
		{
			int datalen	= 
				data == null ?
				0 :
				data.Length ;

			// pack the header and get the length
			byte[] header	= PackHeader( EProtocolID.Version1,  data );
			int packed_len	= header.Length + datalen + 2;

			// initialize tmp byte-arrays for crc calculation
			byte[] crcblock	= new byte [datalen+header.Length-5];
			byte[] packed	= new byte [packed_len];

			// copy the packed data into an new byte-array
			System.Array.Copy( header, packed, header.Length );

			if ( data != null )
				System.Array.Copy( data, 0, packed, header.Length, data.Length );

			// copy the packed data into the block for CRC-16 checksum computing
			System.Array.Copy( packed, 5, crcblock, 0, crcblock.Length );

			ushort checksum;
			CRC16_CCITT crc	= new CRC16_CCITT();

			checksum	= crc.ComputeChecksum( crcblock );

			// The CRC is stored little-endian: low byte at length-2, high byte at length-1.
			packed[packed.Length-1]	= (byte)((checksum & 0xFF00) >> 8);
			packed[packed.Length-2]	= (byte)((checksum & 0x00FF)     );

			return packed;
		}

		public void PackCommand()
		{
			// A new TAN is taken on every call, so repacking the same command changes its TAN.
			m_nTan	= s_TanCounter++;             // assigning sequence number to command
			m_packed	= PackCommand( EProtocolID.Version1, PackData() );
		}

		// if the command has a response, it must override this method
		public virtual void UnpackResponseData( byte[] response )
		{

		}

		// if the command has data, it must override this method
		protected virtual byte[] PackData()
		{
			return null;
		}

		// pack header
		private byte[] PackHeader( EProtocolID eVersion, byte[] data )
		{
			SHeader header	= new SHeader();

			switch ( eVersion )
			{
				case EProtocolID.Version1:
					break;

				default:
					throw (new CommException( ECommlibErrors.UNSUPPORTED_PROTOCOL, this ));
			}

			header.soh	= (byte)2;     // always 0x02
			// The 6 covers TAN (2), CMD (2) and CRC (2), on top of the data bytes.
			header.len	= (ushort)(6 + (data!=null ? data.Length : 0));
			// Lets the receiver check LEN: len + len_neg is always 0xFFFF.
			header.len_neg	= (ushort)(~header.len);   // negation of the length field
			header.tan	= m_nTan;        // transaction number
			header.cmd	= (ushort)m_eCmd;  // command ID

			byte[] raw_data = StructureToByteArray( header ); // packed header

			return raw_data;
		}

		public void SetCommunicator( SuperComEx comm )
		{
			m_comm = comm;
		}

		public void ThrowOnError()
		{
			if ( m_error != null )
				throw ( m_error );
		}

		public ushort Tan
		{
			get{return m_nTan;}
		}

		public ushort Sid
		{
			get{return m_nSid;}
			set{m_nSid = value;}
		}

		public ECmdID ID
		{
			get{return m_eCmd;}
			set{m_eCmd = value;}
		}

		public byte[] Response
		{
			get{return m_response;}
		}

		public byte[] PackedBytes
		{
			get{return m_packed;}
		}

		public byte[] Data
		{
			get{return m_data;}
		}

		public CommandTimer Timeout
		{
			get{return m_timeout;}
			set{m_timeout = value;}
		}

		public CommException Error
		{
			// Only valid on a synchronized command; checked by assertion in debug builds only.
			set{Debug.Assert( m_bSync ); m_error = value;}
		}

		public ushort Errc
		{
			get{return m_nErrc;}
		}

		public ushort TransmissionAttemps
		{
			get{return m_nTransmissionAttemps;}
			set{m_nTransmissionAttemps = value;}
		}

		public bool Synchronized
		{
			get{return m_bSync;}
			set{m_bSync = value;}
		}
	}
}
