/*
 * Declares integer enumerations for communication settings, each member with an explicit numeric
 * value.
 */
namespace SYRAVIO.Comm
{
	#region enums

	//------------------------------------------------------------------------------
	/// <summary>Defines the possible communication types</summary>
	//------------------------------------------------------------------------------
	public enum ComType : int
	{
		/// <summary>
		/// Although listed first, INVALID is 255, while default(ComType) is 0, which is RS232; an
		/// unset field therefore reads as RS232, not invalid.
		/// </summary>
		COMTYPE_INVALID = 255,
		COMTYPE_RS232 = 0,
		COMTYPE_RS485 = 1,
		COMTYPE_TAPI = 2,
		COMTYPE_ISDN = 10,
		COMTYPE_WINSOCK_SERVER = 21,
		COMTYPE_WINSOCK_CLIENT = 22
	};

	//------------------------------------------------------------------------------
	/// <summary>Defines the possible file transfer options</summary>
	//------------------------------------------------------------------------------
	public enum FileOptions : int
	{
		/// <summary>
		/// The upper options are single bits from 0x10 to 0x80. The lower values from 0x01 to 0x08
		/// are a numbered range whose bits overlap (0x03 is 0x01 OR 0x02), so only one of them can
		/// be combined with the upper bits without ambiguity.
		/// </summary>
		FO_HONOR_DIR = 0x10,
		FO_HONOR_OPTIONS = 0x20,
		FO_ZM_RESUME = 0x40,
		FO_ZM_SKIP_IF_ABSENT = 0x80,
		FO_ZM_RX_NEWER_OR_LONGER = 0x01,
		FO_ZM_RX_IF_CRC = 0x02,
		FO_ZM_RX_APPEND = 0x03,
		FO_ZM_RX_REPLACE = 0x04,
		FO_ZM_RX_IF_DIFFERENT = 0x05,
		FO_ZM_RX_IF_ABSENT = 0x06,
		FO_ZM_RX_NEWER = 0x07,
		FO_ZM_RX_CHANGE_NAME = 0x08
	};

	//------------------------------------------------------------------------------
	/// <summary>Defines the possible FIFO levels</summary>
	//------------------------------------------------------------------------------
	public enum FIFOControl : int
	{
		SCOMM_FIFO_OFF =0,
		SCOMM_FIFO_LOW =1,
		SCOMM_FIFO_MEDIUM =2,
		SCOMM_FIFO_HIGH =3
	}

	//------------------------------------------------------------------------------
	/// <summary>Defines the possible filters to use</summary>
	//------------------------------------------------------------------------------
	public enum DataFilter : int
	{
		/// <summary>
		/// Each filter is a separate single bit in the top byte, so several can be OR-ed together.
		/// </summary>
		FLAG_DATA_FILTER_RX_STRIP_NULL = 0x01000000,
		FLAG_DATA_FILTER_TX_STRIP_NULL = 0x02000000,
		FLAG_DATA_FILTER_TX_ADD_NULL = 0x04000000,
		FLAG_DATA_FILTER_TX_DOUBLE_FF = 0x08000000,
		FLAG_DATA_FILTER_RX_STRIP_FF = 0x10000000
	}

	#endregion enums

}
