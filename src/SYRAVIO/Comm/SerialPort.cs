using System;
using System.Windows.Forms;
using SYRAVIO.Comm;

namespace SYRAVIO.Comm
{
	/// <summary>
	/// Wraps a TSCom port object and passes most members on to it or to SuperCom calls, in the
	/// shape of the .NET SerialPort class.
	/// </summary>
	public class SerialPort
	{
		TSCom SCom;
		/// <summary>
		/// The port index is the trailing run of digits in the name minus one: "COM3" gives 2. A
		/// name with no trailing digits gives index 0.
		/// </summary>
		private void init(string portName, Form frm)
		{
			int comport = 0;
			string strCom = "";

			//Get the port number from the port name string
			int n = portName.Length;
			// Scanning from the end and stopping at the first non-digit, so "COM12" yields "12".
			while (n > 0)
			{
				n--;
				if (char.IsDigit(portName[n]))
				{
					strCom = portName[n] + strCom;
				}
				else
				{
					//Not a number anymore
					break;
				}
			}
			if (strCom.Length > 0)
			{
				// Zero-based index, so "COM1" maps to 0. Convert.ToInt32 throws OverflowException
				// when the digit run is too long for an int.
				comport = Convert.ToInt32(strCom) - 1;
			}

			SCom = new TSCom(comport, frm);
		}

		/// <summary>
		/// This overload ignores frm and always hands IntPtr.Zero to TSCom.
		/// </summary>
		private void init(string portName, object frm)
		{
			int comport = 0;
			string strCom = "";

			//Get the port number from the port name string
			int n = portName.Length;
			while (n > 0)
			{
				n--;
				if (char.IsDigit(portName[n]))
				{
					strCom = portName[n] + strCom;
				}
				else
				{
					//Not a number anymore
					break;
				}
			}
			if (strCom.Length > 0)
			{
				comport = Convert.ToInt32(strCom) - 1;
			}

			SCom = new TSCom(comport, IntPtr.Zero);
		}

		/// <summary>
		/// Timeouts in milliseconds, read on every call by Read, ReadByte and Write. The default is
		/// 100.
		/// </summary>
		int m_ReadTimeOut = 100;
		int m_WriteTimeOut = 100;


		//The following are special constructors
		//similar to those in Microsoft .NET SerialPort class

		/// <summary>
		/// Create one basic serial port using default settings:
		/// baudrate = 9600, parity = none, dataBits = 8, stopBits = 1
		/// </summary>
		/// <param name="portName">COM1, COM2, ...</param>
		/// <param name="baudRate"></param>
		/// <param name="parity"></param>
		/// <param name="dataBits"></param>
		/// <param name="stopBits"></param>
		public SerialPort(string portName, int baudRate, Parity parity,
									  int dataBits, StopBits stopBits)
		{
			// init must run before the setters below, because each setter writes to SCom, which is
			// null until init creates it.
			init(portName, null);
			BaudRate = baudRate;
			Parity = parity;
			DataBits = dataBits;
			StopBits = stopBits;
		}

		public SerialPort(string portName, int baudRate, Parity parity,
									  int dataBits)
		{
			init(portName, null);
			BaudRate = baudRate;
			Parity = parity;
			DataBits = dataBits;
		}

		public SerialPort(string portName, int baudRate, Parity parity)
		{
			init(portName, null);
			BaudRate = baudRate;
			Parity = parity;
		}

		public SerialPort(string portName, int baudRate)
		{
			init(portName, null);
			BaudRate = baudRate;
		}

		public SerialPort(string portName)
		{
			init(portName, null);
		}

		public SerialPort()
		{
			init("COM1", null);
		}

		//The following are special constructors for API use
		//similar to those in Microsoft .NET SerialPort class



		/// <summary>
		/// Create one basic serial port with .NET 2.0 Form pointer
		/// using default settings:
		/// baudrate = 9600, parity = none, dataBits = 8, stopBits = 1
		/// </summary>
		/// <param name="frm1">.NET 2.0 Form Pointer</param>
		/// <param name="portName">COM1, COM2, ...</param>
		/// <param name="baudRate"></param>
		/// <param name="parity"></param>
		/// <param name="dataBits"></param>
		/// <param name="stopBits"></param>
		public SerialPort(string portName, int baudRate, Parity parity,
									  int dataBits, StopBits stopBits,
									  Form frm1)
		{
			init(portName, frm1);
			BaudRate = baudRate;
			Parity = parity;
			DataBits = dataBits;
			StopBits = stopBits;
		}

		public SerialPort(string portName, int baudRate, Parity parity,
									  int dataBits, Form frm1)
		{
			init(portName, frm1);
			BaudRate = baudRate;
			Parity = parity;
			DataBits = dataBits;
		}

		public SerialPort(string portName, int baudRate, Parity parity, Form frm1)
		{
			init(portName, frm1);
			BaudRate = baudRate;
			Parity = parity;
		}

		public SerialPort(string portName, int baudRate, Form frm1)
		{
			init(portName, frm1);
			BaudRate = baudRate;
		}

		public SerialPort(string portName, Form frm1)
		{
			init(portName, frm1);
		}

		public SerialPort(Form frm1)
		{
			init("COM1", frm1);
		}

		public void Open()
		{
			//Open serial port
			SCom.PortOpen = true;
		}
		public void Close()
		{
			//Close serial port
			SCom.PortOpen = false;
		}
		/// <summary>
		/// Setting the count to zero is how the library discards buffered bytes.
		/// </summary>
		public void DiscardInBuffer()
		{
			//Empty input buffer
			SCom.InBufferCount = 0;
		}
		public void DiscardOutBuffer()
		{
			//Empty output buffer
			SCom.OutBufferCount = 0;
		}


		/// <summary>
		/// Read from serial port until down count
		/// (readTimeout milliseconds)
		/// </summary>
		/// <param name="buffer"></param>
		/// <param name="offset"></param>
		/// <param name="count"></param>
		/// <returns></returns>
		public int Read(byte[] buffer, int offset, int count)
		{
			// Checks run in this order: null buffer, then port not open, then the offset and count
			// range.
			if (buffer == null)
				throw new ArgumentNullException();
			if (!SCom.PortOpen)
				throw new System.InvalidOperationException();
			if ((offset < 0) || (count < 0) || ((offset + count) > buffer.Length))
				throw new ArgumentOutOfRangeException();
			if ((offset + count) > buffer.Length)
				throw new ArgumentException();

			// ReadBuffer returns the number of bytes read. Zero means nothing arrived within
			// ReadTimeout and is reported as TimeoutException. A partial read returns fewer than
			// count without throwing.
			int length = SuperCom.ReadBuffer(SCom.CommId, buffer, offset, m_ReadTimeOut, count);
			if (length == 0)
			{
				throw new System.TimeoutException();
			}
			return length;
		}

		/// <summary>
		/// Read one byte from serial port. Read operation time is controlled by property ReadTimeout.
		/// </summary>
		/// <returns></returns>
		public int ReadByte()
		{
			if (!SCom.PortOpen)
				throw new System.InvalidOperationException();

			byte data = 0x0;
			// RS_RXInTime returns 1 only when a byte arrived within ReadTimeout.
			if (1 == SuperCom.RS_RXInTime(SCom.CommId, ref data, m_ReadTimeOut))
				return data;
			else
				throw new System.TimeoutException();
		}

		/// <summary>
		/// Write to serial port until down count
		/// (writeTimeout milliseconds)
		/// </summary>
		/// <param name="buffer"></param>
		/// <param name="offset"></param>
		/// <param name="count"></param>
		/// <returns></returns>
		public void Write(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException();
			if (!SCom.PortOpen)
				throw new System.InvalidOperationException();
			if ((offset < 0) || (count < 0) || ((offset + count) > buffer.Length))
				throw new ArgumentOutOfRangeException();
			if ((offset + count) > buffer.Length)
				throw new ArgumentException();

			// Any short write, fewer than count bytes, throws TimeoutException. Bytes already sent
			// are not taken back.
			int length = SuperCom.WriteBuffer(SCom.CommId, buffer, offset, m_WriteTimeOut, count);
			if (length < count)
			{
				throw new System.TimeoutException();
			}
		}

		/// <summary>
		/// Write string to serial port until whole string is out
		/// (writeTimeout milliseconds)
		/// </summary>
		/// <param name="text"></param>
		/// 
		public void Write(string text)
		{
			// SuperCom.StringToByteArray does the text-to-byte conversion.
			byte[] buffer = SuperCom.StringToByteArray(text);
			Write(buffer, 0, buffer.Length);
		}



		//The following are read write properties with port object
		//similar to those in Microsoft .NET SerialPort class

		/// <summary>
		/// Get true if the port is open
		/// </summary>

		public bool IsOpen
		{
			get
			{
				return SCom.PortOpen;
			}
		}

		/// <summary>
		/// Get/Set Number of data bits (5,6,7,8)
		/// </summary>
		/// 
		public int DataBits
		{
			get
			{
				return SCom.DataBits;
			}
			set
			{
				// The cast to byte wraps values above 255, so 264 becomes 8.
				SCom.DataBits = (byte)value;
			}
		}
		/// <summary>
		/// Get/Set Parity mode
		/// </summary>
		/// 
		public Parity Parity
		{
			get
			{
				return SCom.Parity;
			}
			set
			{
				SCom.Parity = value;
			}
		}

		/// <summary>
		/// Get/Set Baud rate (110-256000)
		/// </summary>
		/// 
		public int BaudRate
		{
			get
			{
				return SCom.BaudRate;
			}
			set
			{
				SCom.BaudRate = value;
			}
		}

		/// <summary>
		/// Get/Set Number of stop bits
		/// StopBits_None,
		/// StopBits_One,
		/// StopBits_OnePointFive,
		/// StopBits_Two
		/// </summary>
		/// 
		public StopBits StopBits
		{
			get
			{
				return SCom.StopBits;
			}
			set
			{
				SCom.StopBits = value;
			}
		}

		/// <summary>
		/// Get/Set break state of serial port
		/// False is off; True is on
		/// </summary>
		/// 
		public bool BreakState
		{
			get
			{
				return SCom.Break;
			}
			set
			{
				SCom.Break = value;
			}
		}

		/// <summary>
		/// Get number of available bytes in the input buffer
		/// </summary>
		/// 
		public int BytesToRead
		{
			get
			{
				return SCom.InBufferCount;
			}
		}

		/// <summary>
		/// Get number of bytes need to output
		/// </summary>
		/// 
		public int BytesToWrite
		{
			get
			{
				return SCom.OutBufferCount;
			}
		}

		/// <summary>
		/// Get true if carrior signal received
		/// </summary>
		/// 
		public bool CDHolding
		{
			get
			{
				return SCom.CDHolding;
			}
		}

		/// <summary>
		/// Get true if DSR modem signal is set
		/// </summary>
		/// 
		public bool DsrHolding
		{
			get
			{
				return SCom.DSRHolding;
			}
		}

		/// <summary>
		/// Get/Set NOT supported by Supercom library
		/// </summary>
		public bool DiscardNull
		{
			// Always reads false, and any value set is dropped.
			get
			{
				return false;
			}
			set
			{
			}
		}

		/// <summary>
		/// Get/Set DTR (Data Terminal Ready) state
		/// </summary>
		/// 
		public bool DtrEnable
		{
			get
			{
				// DTR and RTS go straight to SuperCom by CommId instead of through TSCom
				// properties.
				return SuperCom.ToBool(SuperCom.ComStateDTR(SCom.CommId));
			}
			set
			{
				if (value)
					SuperCom.ComDTROn(SCom.CommId);
				else
					SuperCom.ComDTROff(SCom.CommId);
			}
		}


		/// <summary>
		/// Get/Set RTS (Request To Send) state
		/// </summary>
		/// 
		public bool RtsEnable
		{
			get
			{
				return SuperCom.ToBool(SuperCom.ComStateRTS(SCom.CommId));
			}
			set
			{
				if (value)
					SuperCom.ComRTSOn(SCom.CommId);
				else
					SuperCom.ComRTSOff(SCom.CommId);
			}
		}


		/// <summary>
		/// Get/Set flow control setting
		/// </summary>
		/// 
		public Handshake Handshake
		{
			get
			{
				// Handshake and Handshaking are converted by cast, so their numeric values must
				// line up one to one.
				return (Handshake)SCom.Handshaking;
			}
			set
			{
				SCom.Handshaking = (Handshaking)value;
			}
		}

		/// <summary>
		/// Get/Set Input buffer size (512-131072)
		/// </summary>
		/// 
		public int ReadBufferSize
		{
			get
			{
				return SCom.InBufferSize;
			}
			set
			{
				SCom.InBufferSize = value;
			}
		}

		/// <summary>
		/// Get/Set Output buffer size (512-131072)
		/// </summary>
		/// 
		public int WriteBufferSize
		{
			get
			{
				return SCom.OutBufferSize;
			}
			set
			{
				SCom.OutBufferSize = value;
			}
		}

		/// <summary>
		/// Get/Set time out value used in all blocking read operations
		/// </summary>
		/// 
		public int ReadTimeout
		{
			// A new timeout takes effect on the next read or write call.
			get
			{
				return m_ReadTimeOut;
			}
			set
			{
				m_ReadTimeOut = value;
			}
		}

		/// <summary>
		/// Get/Set time out value used in all blocking write operations
		/// </summary>
		/// 
		public int WriteTimeout
		{
			get
			{
				return m_WriteTimeOut;
			}
			set
			{
				m_WriteTimeOut = value;
			}
		}
	}
}
