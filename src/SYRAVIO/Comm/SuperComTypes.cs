namespace SYRAVIO.Comm
{
	public enum Handshake : int
	{
		None					= 0,
		/// <summary>
		/// The same value as SCOMM_HANDSHAKE_RTS in the Handshaking enum, so the two enums can be
		/// cast into each other.
		/// </summary>
		RequestToSend			= 0x00010,	/* Supports Request To Send (RTS) signal; this is implemented in hardware. */
		RequestToSendXOnXOff	= 0x00090
	}

	/*
	 * port handshaking
	 */
	public enum Handshaking : int
	{
		/* no handshaking */
		SCOMM_HANDSHAKE_NONE	= 0,
		/* set if xon-xoff handshaking on */
		SCOMM_HANDSHAKE_XONXOFF	= 0x00080,

		/* set if cts-rts handshaking on */
		SCOMM_HANDSHAKE_RTS	= 0x00010,
		/* use to test cts status only, no handshake will be done */
		SCOMM_HANDSHAKE_CTS	= 0x00010,
		/* RTS_XONXOFF handshaking */
		SCOMM_HANDSHAKE_RTSXONXOFF = (SCOMM_HANDSHAKE_RTS |
										SCOMM_HANDSHAKE_XONXOFF),
		/* CTS_XONXOFF handshaking */
		SCOMM_HANDSHAKE_CTSXONXOFF = (SCOMM_HANDSHAKE_CTS |
										SCOMM_HANDSHAKE_XONXOFF),

		/* set if dtr-dsr handshaking on */
		SCOMM_HANDSHAKE_DTR	= 0x0020,
		/* use to test dsr status only, no handshake will be done */
		SCOMM_HANDSHAKE_DSR	= 0x0020,
		/* DTR_XONXOFF handshaking */
		SCOMM_HANDSHAKE_DTRXONXOFF = (SCOMM_HANDSHAKE_DTR |
										SCOMM_HANDSHAKE_XONXOFF),
		/* DSR_XONXOFF handshaking */
		SCOMM_HANDSHAKE_DSRXONXOFF = (SCOMM_HANDSHAKE_DSR |
										SCOMM_HANDSHAKE_XONXOFF)
	}

	public enum InputMode : int
	{
		comInputModeText	= 0,
		comInputModeBinary	= 1
	}

	/// <summary>
	/// Most members are single bits that can be combined, but CD and RLSD share 0x20.
	/// </summary>
	public enum OnCommEventCode : int
	{
		SCOMM_EV_SEND		= 0x00004,
		SCOMM_EV_RECEIVE	= 0x00001,
		SCOMM_EV_CTS		= 0x00008,
		SCOMM_EV_DSR		= 0x00010,
		SCOMM_EV_CD			= 0x00020,
		SCOMM_EV_RING		= 0x00100,
		SCOMM_EV_CHAR		= 0x00002,
		SCOMM_EV_TRIGGER	= 0x8000000,
		/// <summary>
		/// Bit 31 is outside the positive range of int, so unchecked is needed for this member to
		/// compile.
		/// </summary>
		SCOMM_EV_3964		= unchecked((int)0x80000000),
		SCOMM_EV_RLSD		= 0x00020,
		SCOMM_EV_BREAK		= 0x00040,
		SCOMM_EV_RX80FULL	= 0x00400,
		SCOMM_EV_TXCACHE_EMPTY = 0x01000,
		SCOMM_EV_RXCOUNT	= 0x02000000
	}

	public enum OnDataPacketEventCode : int
	{
		SCOMM_DATAPACKET_ERR,
		SCOMM_DATAPACKET_OK,
		SCOMM_DATAPACKET_NOK
	}


	/// <summary>
	/// The values are the ASCII codes of the letters, for example None equals 'N', which is 78.
	/// </summary>
	public enum Parity : int
	{
		None				= 'N',
		Even				= 'E',
		Odd					= 'O',
		Mark				= 'M',
		Space				= 'S'
	}

	/**
	 * port status for PortPresent
	 */
	public enum PortPresent : int
	{
		SCOMM_PORT_UNAVAILABLE	= 0,	/* does not exist on system */
		SCOMM_PORT_AVAILABLE_READY	= 1,	/* exists and ready for use */
		SCOMM_PORT_AVAILABLE_BUSY	= 2		/* exists but busy */
	}

	/**
	 * Priority
	 */
	public enum Priority : int
	{
		PRIORITY_VERY_LOW	= 0,
		PRIORITY_LOW		= 1,
		PRIORITY_MEDIUM		= 2,
		PRIORITY_HIGH		= 3,
		PRIORITY_VERY_HIGH	= 4,
		PRIORITY_ULTRA_HIGH = 5,
		PRIORITY_DEFAULT	= 15
	}

	/*
	 * supported protocols with file transfer
	 */
	public enum Protocol : int
	{
		PROTOCOL_ASCII		= 0,		/* ascii only */
		PROTOCOL_XMODEM		= 1,		/* X-MODEM 128 byte protocol */
		PROTOCOL_XMODEMCRC	= 2,		/* X-MODEM-CRC 128 byte with CRC protocol */
		PROTOCOL_YMODEM		= PROTOCOL_XMODEM1K,		/* YMODEM block 0, then X-MODEM-CRC-1K */
		PROTOCOL_YMODEMBATCH= 4,		/* YMODEM multi-file batch mode */
		PROTOCOL_ZMODEM		= 5,		/* full ZMODEM */
		PROTOCOL_ZMODEM_SAFE= PROTOCOL_ZMODEM_SAVE,	/* old constant */
		PROTOCOL_3964		= 7,		/* 3964R protocol */
		PROTOCOL_YMODEMBATCH_G = 8,		/* YMODEM multi-file batch using YMODEM-G protocol */
		PROTOCOL_KERMIT		= 9,		/* KERMIT protocol */
		PROTOCOL_ZMODEM_SAVE = 6,		/* full ZMODEM (data won't leave buffers on error exit) */
		PROTOCOL_XMODEM1K	= 3			/* X-MODEM-CRC-1K protocol */

	}

	/// <summary>
	/// OnePointFive and Two share the value 2, so they cannot be told apart once set.
	/// </summary>
	public enum StopBits : int
	{
		None	= 0,
		One		= 1,
		OnePointFive = 2,
		Two		= 2	/* Two works with one or two point five */
	}

	/**
	 * timeouts
	 */
	public enum Timeouts : int
	{
		SEC0_05			= 50,
		SEC0_1			= 100,
		SEC0_5			= 500,
		SEC_1			= 1000,
		SEC_2			= 2000,
		SEC_3			= 3000,
		SEC_4			= 4000,
		SEC_5			= 5000,
		SEC_10			= 10000,
		SEC_20			= 20000,
		SEC_30			= 30000,
		SEC_40			= 40000,
		SEC_50			= 50000,
		SEC_60			= 60000
	}

	/*
	 * trigger actions for OnTrigger event
	 */
	public enum TriggerAction : int
	{
		SCOMM_TRIGGER_ADD = 0,	/* add single trigger */
		SCOMM_TRIGGER_DEL,		/* delete single trigger */
		SCOMM_TRIGGER_CLEAR		/* delete and remove all triggers */
	}
}
