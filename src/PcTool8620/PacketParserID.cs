using System;


//***************************************************************************/
// P A C K E T    P A R S E R    H E A D E R    S T R U C T U R E E N
//***************************************************************************/
//   1               2                3
//---------------------------------------------------------------------------
//                 CmdID_MSB        ErrorCode_MSB
// Control | DataLen_MSB     =|=     ErrorCode_LSB    | Checksum_MSB
//            CmdID_LSB         ->    Checksum_LSB
//***************************************************************************/

namespace PcTool8620
{
	/// <summary>
	/// Packet Parser identification
	/// </summary>
	[CLSCompliant(false)]
	public enum EProtocolID : ushort
	{
		/// <summary>
		/// Its value is 0x0001, the identifier of the packet protocol.
		/// </summary>
		Version1 = 0x0001

	} // eof public enum EProtocolID 


	/// <summary>
	/// Control sequence bytes.
	/// </summary>
	[CLSCompliant(false)]
	public enum EControlSeq : byte
	{
		SOH = 0x02,
		ACK = 0x06,
		NAK = 0x15

	} // eof public enum EControlSeq 

} // eof namespace PcTool8620
