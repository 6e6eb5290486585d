using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace SYRAVIO.Comm
{
	#region Event Data Classes
	// SComm OnComm Event Arguments
	/// <summary>
	/// The event arguments for the Com component's OnComm event.
	/// </summary>
	public class OnCommEventArgs : EventArgs
	{
		private int m_CommId;
		private OnCommEventCode m_EventCode;
		private int m_RetCode;
        private IntPtr m_pData;

		/// <summary>
		/// The Id of the Com component whose OnComm event was raised.
		/// </summary>
		public int ComId
		{
			get{return m_CommId;}
		}

		/// <summary>
		/// Type of operation: 
		/// Either a communications event (comEvent) or an error event (comEventErr). 
		/// See OnCommEventCode enum for specific values.
		/// </summary>
		public OnCommEventCode EventCode
		{
			get{return m_EventCode;}
		}

		/// <summary>
		/// Specifiy if the Com component should continue waiting after this event code's user event handler returns. 
		/// See COMM_CONTINUE, COMM_END_CONTINUE, COMM_END_CONNECTION constants.
		/// </summary>
		public int RetCode
		{
			get{return m_RetCode;}
			set{m_RetCode = value;}
		}

        /// <summary>
		/// Constructor for use when raising this event
		/// </summary>
		public OnCommEventArgs(int Com, OnCommEventCode EventCode, IntPtr pData, int RetCode)
		{
			m_CommId = Com;
			m_EventCode = EventCode;
			m_pData = pData;
			m_RetCode = RetCode;
		}
	}
	
	// SComm OnUserFile Callback Event Data
	/// <summary>
	/// The event arguments for the Com component's OnFile event.
	/// </summary>
	public class OnFileEventArgs : EventArgs
	{
		private int m_CommId;
		private short m_Action;
		private int m_Data;
		private SuperCom.TFDATA m_FileData;
		private int m_RetCode;

        /// <summary>
		/// Id of the Com component from which the event originated.
		/// </summary>
		public int ComId
		{
			get{return m_CommId;}
		}
		
		/// <summary>
		/// Criteria for the file transfer event. 
		/// Possible values: ufBegin = 1, ufEnd = 2, ufAbort = 3. See public constants defined such as SComm.ufBegin.
		/// </summary>
		public short Action
		{
			get{return m_Action;}
		}
		
		/// <summary>
		/// Transmit buffer. Depending on the action, it may contain a variety of data.
		/// </summary>
		public int Data
		{
			get{return m_Data;}
		}
		
		/// <summary>
		/// The actual structure through which FTP operations are controlled.
		/// </summary>
		public SuperCom.TFDATA FileData
		{
			get{return m_FileData;}
		}

		/// <summary>
		/// An extension to the TFDATA structure. See public constants defined 
		///  such as SComm.FO_PATHNAME.
		/// </summary>
		public int ExtFileOptions
		{
			// This writes into the nested struct in place. That works only because m_FileData is a
			// field; through a property the change would land on a temporary copy.
			get{return m_FileData.ExtData.dwZMFileOptions;}
			set{m_FileData.ExtData.dwZMFileOptions = value;}
		}

		/// <summary>
		/// Selected protocol for file transfer.
		/// </summary>
		public int Protocol 
		{
			get{return m_FileData.Protocol;}
		}	

		
		/// <summary>
		/// Proprietary flags for Zmodem and Ymodem implementations. 
		/// See public constants defined such as SComm.ZF_SKIP. 
		/// Valid only for Zmodem and Ymodem protocols.
		/// </summary>
		public int ProtFlags
		{	 
			get{return m_FileData.ProtFlags;}
			set{m_FileData.ProtFlags = value;}
		}

		/// <summary>
		/// File attribute flags. 
		/// Valid only for Zmodem, Ymodem, and Xmodem-CRC protocols.
		/// </summary>
		public int Flags2 
		{
			get{return m_FileData.Flags2;}
			set{m_FileData.Flags2 = value;}
		}

		/// <summary>
		/// Date of the file. Valid only for Zmodem and Ymodem protocols.
		/// </summary>
		public DateTime FileDateTime 
		{
			// A FileDate field outside the DateTime ranges throws ArgumentOutOfRangeException. For
			// example, Month 0 or Day 0 fails.
			get{return new DateTime(m_FileData.FileDate.Year, m_FileData.FileDate.Month, 
				m_FileData.FileDate.Day, m_FileData.FileDate.Hour, m_FileData.FileDate.Min, m_FileData.FileDate.Sec);}
			set
			{
				// Only whole seconds are stored, so the milliseconds of value are dropped. Year 1
				// to 9999 always fits in a short.
				m_FileData.FileDate.Year = (short)value.Year;
				m_FileData.FileDate.Month = (short)value.Month;
				m_FileData.FileDate.Day = (short)value.Day;
				m_FileData.FileDate.Hour = (short)value.Hour;
				m_FileData.FileDate.Min = (short)value.Minute;
				m_FileData.FileDate.Sec = (short)value.Second;
			}
		}

		/// <summary>
		/// Date of the file. Valid only for Zmodem and Ymodem protocols.
		/// </summary>
		public SuperCom.TFDATE FileDate 
		{
			get{return m_FileData.FileDate;}
			set{m_FileData.FileDate = value;}
		}

		/// <summary>
		/// Name of the file. This can be the entire path and file name.
		/// </summary>
		public string FileName
		{
			get{
                string lcFileName = "";
                SuperCom.CopyByteArrayToString(ref lcFileName, m_FileData.FileName);
                return lcFileName;
            }
			// The string is copied into the fixed FileName buffer of the local copy, which goes
			// back to native code after the handler returns.
			set{SuperCom.CopyStringToByteArray(ref m_FileData.FileName, value);}
		}

		/// <summary>
		/// Specifies if the Com component should continue waiting after this event completes.
		/// See COMM_CONTINUE, COMM_END_CONTINUE, COMM_END_CONNECTION constants.
		/// </summary>
		public int RetCode
		{
			get
			{
				return m_RetCode;
			}
			set
			{
				m_RetCode = value;
			}
		}

        /// <summary>
		/// Constructor for use when raising this event
		/// </summary>
		public OnFileEventArgs(int Com, short Action, int Data, IntPtr FileData, int RetCode)
		{
			m_CommId = Com;
			m_Action = Action;
			m_Data = Data;
            // PtrToStructure copies the native record into this managed struct. Edits made through
            // the setters change only this copy until stUserFileProc writes it back.
            m_FileData = (SuperCom.TFDATA)Marshal.PtrToStructure(FileData, typeof(SuperCom.TFDATA));
			m_RetCode = RetCode;
		}
	}

	// SComm OnConnection Events
	/// <summary>
	/// The event arguments for the Com component's OnConnect event.
	/// </summary>
	public class OnConnectEventArgs : EventArgs
	{
		private int m_CommId;
		private short m_Action;
		private int m_Data;
		private int m_RetCode;
		
		/// <summary>
		/// Id of the Com component from which the event originated.
		/// </summary>
		public int ComId
		{
			get{return m_CommId;}
		}

		/// <summary>
		/// Connect/disconnect. Possible values: SComm.Connect, and SComm.Disconnect.
		/// </summary>
		public short Action
		{
			get{return m_Action;}
		}

		/// <summary>
		/// Specifies completion status of an operation. 
		/// Used in conjuction with SComm.Connect/SComm.Disconnect constants.
		/// </summary>
		public int Data
		{
			get{return m_Data;}
		}

		/// <summary>
		/// Specifies if the Com component should continue waiting after this event completes.
		/// See COMM_CONTINUE, COMM_END_CONTINUE, COMM_END_CONNECTION constants.
		/// </summary>
		public int RetCode
		{
			get{return m_RetCode;}
			set{m_RetCode = value;}
		}

		/// <summary>
		/// Constructor for use when raising this event
		/// </summary>
		public OnConnectEventArgs(int Com, short Action, int Data, int RetCode)
		{
			m_CommId = Com;
			m_Action = Action;
			m_Data = Data;
			m_RetCode = RetCode;
		}
	}

	/// <summary>
	/// The event arguments for the OnDataPacket event.
	/// </summary>
	public class OnDataPacketEventArgs : EventArgs
	{
		private OnDataPacketEventCode m_Action;
		private int m_RetCode;
		private byte[] m_RxData;

		/// <summary>
		/// The kind of data packet event.
		/// </summary>
		public OnDataPacketEventCode Action
		{
			get{return m_Action;}
		}

		/// <summary>
		/// Value returned to the caller after the handler completes.
		/// </summary>
		public int RetCode
		{
			get{return m_RetCode;}
			set{m_RetCode = value;}
		}

		/// <summary>
		/// A copy of the received data.
		/// </summary>
		public byte[] RxData
		{
			get{return m_RxData;}
		}

		/// <summary>
		/// Constructor for use when raising this event
		/// </summary>
		public OnDataPacketEventArgs(OnDataPacketEventCode Action, byte[] DataBuffer, int DataCount)
		{
			m_RetCode = 0;
			m_Action = Action;
			// The copy is taken so the args never share the caller's buffer. A DataCount of 0
			// gives an empty array. A DataCount larger than the buffer throws
			// IndexOutOfRangeException, and a negative count throws OverflowException.
			m_RxData = new byte[DataCount];
			for (int i = 0; i < DataCount; i++)
				m_RxData[i] = DataBuffer[i];
		}
	}

	#endregion User Data Structures
	
	#region Event Registration and Handling

	// Event Registration and Handling 
	// Handle all the SuperCom COmm, File, and Connection events using event delegates.
	
	/// <summary>
	/// Contains the SComm hidden window handle and subclasses it to execute .NET handling OnComm, OnFile, and 
	/// OnConnection events.
	/// Interesting Note: This class executes the static subclass wndProc and manages
	/// the events and associated data that fire off.
	/// </summary>
	public class EventHelper
	{
		//allow unsubclassing of the target window
		private const int GWL_WNDPROC = -4;

		//Constructor and destructor
		//Call SetWindowLong to subclass Super Com. Hold a reference to the subclassed handler and unsubclass it on destruction.

		private static IntPtr stm_SuperComWndProc;
		private static WNDPROC stm_SubWndProc;
		private static IntPtr stm_hWindowHandle; 

		/// <summary>
		/// Used to subclass windows to return a reference to the OnWndProc function. 
		/// Called by Super Com window.
		/// </summary>
		[DllImport("user32", EntryPoint="GetWindowLong", CallingConvention=CallingConvention.StdCall)]
        private static extern int GetWindowLong(IntPtr hwnd, int nIndex);

		/// <summary>
		/// Used to subclass windows to return a reference to the OnWndProc function.
		/// Used by the EventHelper constructor.
		/// </summary>
		[DllImport("user32", EntryPoint="SetWindowLong", CallingConvention=CallingConvention.StdCall)]
        private static extern int SetWindowLong(IntPtr hwnd, int nIndex, IntPtr dwNewLong);

        /// <summary>
		/// Used to subclass windows to return a reference to the OnWndProc _function.
		/// Used by the EventHelper constructor.
		/// </summary>
        [DllImport("user32", EntryPoint="SetWindowLong", CallingConvention=CallingConvention.StdCall)]
        private static extern int SetWindowLong(IntPtr hwnd, int nIndex, WNDPROC pWndProc);
        
        /// <summary>
		/// Used to subclass windows to return a reference to the OnWndProc function.
		/// Used by the Destructor.
		/// </summary>
		[DllImport("user32", EntryPoint="GetWindowLongW", ExactSpelling = true, CallingConvention=CallingConvention.StdCall)]
		private static extern WNDPROC GetWindowProc(IntPtr hwnd, int nIndex);

		/// <summary>
		/// Here are the subclass defined by methods defined by windows messaging
		/// schemes.
		/// Used to call the base OnWndProc function.
		/// Used by the WndProc function.
		/// </summary>
		[DllImport("user32", EntryPoint="CallWindowProc", CallingConvention=CallingConvention.StdCall)]
		private static extern int CallWindowProc(IntPtr WndProc, IntPtr hwnd, int msg, int wParam, int lParam);

		//Declare the WndProc Delegate compatible with the WndProc requirements.

		/// <summary>
		/// The delegate prototype to subclass the Super Com window procedure.
		/// </summary>
		public delegate int WNDPROC(IntPtr	hwnd, int msg, int wParam, int lParam);

		/// <summary>
		/// The constructor that subclasses the Super Com window in unmanaged code.
		/// </summary>
        public EventHelper(IntPtr hWindowHandle)
        {
            // Only the first non-zero handle is subclassed. Later instances, or a zero handle,
            // leave the static state untouched, so the window is never wrapped twice.
            if (stm_hWindowHandle == (IntPtr)0x000000 && hWindowHandle != (IntPtr)0x000)
            {
                stm_hWindowHandle = hWindowHandle;

                //subclass the target
                stm_SuperComWndProc = (IntPtr)GetWindowLong(hWindowHandle, GWL_WNDPROC);

                // The static field keeps the subclass delegate alive for as long as the window
                // uses it as its procedure.
                stm_SubWndProc = new WNDPROC(SubWindowProc);

                SetWindowLong(hWindowHandle, GWL_WNDPROC, stm_SubWndProc);
            }
        }

        //another try to call the super COM Window handle
        private static int CallSuperComWndProc(int msg, int wParam, int lParam)
        {
            // The handle saved in the constructor is used here, not the hwnd the message arrived
            // with.
            return CallWindowProc(stm_SuperComWndProc, (IntPtr)stm_hWindowHandle, msg, wParam, lParam);
        }

		/// <summary>
		/// The Subclass which passes messages to the original subclass.
		/// Essentially retrieves the delegate returned from the fssubclass method.
		/// </summary>
        protected static int SubWindowProc(IntPtr hwnd, int msg, int wParam, int lParam)
		{
            // Every message is passed on unchanged to the saved procedure, so the subclass itself
            // adds no behaviour.
            return CallSuperComWndProc(msg, wParam, lParam);
        }

		/// <summary>
		/// Called by the .NET Destructor method.  Revert to the previous window procedure.
		/// </summary>
		/// <example>
		/// <para>
		/// The garbage collector (GC) manages the allocation and release of memory for your .NET application. 
		/// Each time you create a new object, the common language runtime allocates memory for the object
		/// from the managed heap. As long as address space is available in the managed heap, the runtime 
		/// continues to allocate space for new objects. 
		/// However, memory is not infinite. Eventually the garbage collector must perform a collection 
		/// in order to free some memory. The garbage collector's optimizing engine determines the best time to perform a collection, 
		/// based upon the allocations being made. When the garbage collector performs a collection, it checks for objects in the managed 
		/// heap that are no longer being used by the application and performs the necessary operations to reclaim their memory.
		/// </para>
		/// <para>
		/// Finalizers are methods that allow an object to clean up its unmanaged resources when it is being collected.
		/// If you need a finalizer and your class inherits from the System.Object class, you must implement the class destructor.
		/// </para>
		/// </example>
		~EventHelper()
		{
			//restore the subclassed target.
            if (stm_SubWndProc != null)
            {
                // The old procedure is restored only if ours is still the installed one. This
                // avoids overwriting a procedure that something else installed after us.
                if (stm_SubWndProc == GetWindowProc(stm_hWindowHandle, GWL_WNDPROC))
                {
                    // Set back to standard WndProc of the unmanaged COMM32.DLL
                    SetWindowLong((IntPtr)stm_hWindowHandle, GWL_WNDPROC, (IntPtr)stm_SuperComWndProc);
                }
            }
        }
    }

	/// <summary>
	/// Subscribes / unsubscribes to Super Com OnComm events through a delegated managed event handler.
	/// </summary>
	public class EventOnComm
	{
		/// <summary>
		/// OnComm Event Handler 
		/// Event arguments are of type OnCommEventArgs. 
		/// See OnCommEventArgs help topic for details.
		/// </summary>
		/// <param name="e">event arguments for OnComm Event. 
		/// See OnCommEventArgs definition in VB or C#.</param>
		public delegate void OnCommEvent(OnCommEventArgs e);

		//declare a static handle store (static object holds its state through the garbage collection and does
		private static IntPtr stm_wndHandle;

		//internal callback proc delegate
        private static IntPtr stintUserEventProc;
        //Define an internal user proc ptr delegator to pass to the rtl dll and provide .NET messaging data
        //Internally call a store delegate.
        static SuperCom.PUSEREVENTPROC stcbUserEventProc;

		//declare a .NET delegate that accepts event handler code and sends data
		private SuperCom.PUSEREVENTPROC cbPrevUserEventProc;

		//Declare an internal OnComm delegate that holds several objects (stores all delegates out of box)
		//In this case, we only have 1 (userEventProc) that belongs only to us.
		private int m_CommId;
        private IntPtr m_UserEventProc;

		//Declare two static objects to manage the event in multiple call to it
		//Declare two objects to manage an event in multiple calls to it.
		private static OnCommEvent ah;
		private OnCommEvent ai;

		//Declare events that the framework will call when the event is thrown by COMM32.DLL.
		private event OnCommEvent m_eventHandler	//event to raise
		{
			// Synchronized on an instance accessor locks this instance, while the static accessors
			// below lock the type.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add	{ai += value;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{ai -= value;}	//unsubscribe handler
		}
		private static event OnCommEvent stm_OnEvent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add	{ah += value;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{ah -= value;}	//unsubscribe handler
		}
    
		public EventOnComm(int Com, IntPtr hWindowHandle, OnCommEvent eventHandler)	//subscribe ctor
		{
			m_CommId = Com;
			// The first non-zero window handle wins for all instances in the process. Later
			// handles passed in are ignored.
			if (stm_wndHandle == IntPtr.Zero)
				stm_wndHandle = hWindowHandle;
			Subscribe(eventHandler);
		}

		/// <summary>
		/// The finalizer runs on the finalizer thread at a time the collector picks, so native
		/// unregistration may come well after the object is dropped.
		/// </summary>
		~EventOnComm()									//Destructor
		{
			UnSubscribe();
		}

		private void Subscribe(OnCommEvent eventHandler)	
		{
			ai = eventHandler;
			ReConnectEvent();
		}

		private void UnSubscribe()							
		{
			DisConnectEvent();
			ai = null;
		}

		/// <summary>
		/// Called when the need arises to re-establish an existing OnComm handler connection.
		/// </summary>
		public void ReConnectEvent()
		{
			//Subscribe to the UserProc event
            if (ai != null && m_UserEventProc == (IntPtr)0x00 && SuperCom.ComValid(m_CommId) == 1)
			{
				// This processing will take place the first time the 
				// function is called because UserEventProc and TempPtr will be Nil
				if (stcbUserEventProc == null)
				{
					//Use a static delegate proc and pass a reference to a delegate to the com component.
					stcbUserEventProc = new SuperCom.PUSEREVENTPROC(stUserEventProc);
                    // The delegate is held in a static field so it stays reachable while native
                    // code holds the function pointer made from it. Without that reference the
                    // collector could free it and the next native callback would jump into freed
                    // code.
                    stintUserEventProc = Marshal.GetFunctionPointerForDelegate(stcbUserEventProc);
				}

				if (stm_wndHandle != (IntPtr)0x00)
				{
					// Kind code 1 selects OnComm here; the file and connect classes pass 4 and 2.
					// With a window handle, the library returns the pointer to use. Without one,
					// the raw callback pointer is used directly.
					m_UserEventProc = SuperCom.ComDelegate(m_CommId, 1, (IntPtr)stm_wndHandle, (IntPtr)stintUserEventProc);
				} 
				else
				{
					m_UserEventProc = (IntPtr)stintUserEventProc;
				}

                // The procedure that was installed before is kept so DisConnectEvent can put it
                // back.
                cbPrevUserEventProc = SuperCom.ComGetSetEventProc((int)m_CommId, m_UserEventProc);
				// ah is shared by all instances. One static native callback fans each event out to
				// every connected handler.
				ah += ai;
			}
		}

		/// <summary>
		/// Call to remove this handler from the Com32.Dll managed handling of OnComm events.
		/// </summary>
		public void DisConnectEvent()
		{
		    //checks for a connection, deletes it from the Comm32.Dll managed list of handlers, 
		    //and resets the user event proc
            if (ai != null && m_UserEventProc != (IntPtr)0x00)
			{
				// The handler is removed from the shared list before the previous procedure is
				// restored. After that, the library is told to drop the delegate only while the
				// comm id is still valid.
				ah -= ai;
				SuperCom.ComGetSetEventProc((int)m_CommId, cbPrevUserEventProc);
				if (SuperCom.ComValid((int)m_CommId) == 1)
				{
					// Call to SComm32 to delete the Event handler.
					SuperCom.ComDelegate((int)m_CommId, 1, (IntPtr)0x00, (SuperCom.PUSEREVENTPROC)null);				
				}
                // Clearing the pointer marks this instance as disconnected, which lets
                // ReConnectEvent attach it again.
                m_UserEventProc = (IntPtr)0x00;
            }
		}

		/// <summary>
		/// Called from native code. The comm id arrives as a byte and is widened to int for the
		/// args.
		/// </summary>
		private static int stUserEventProc(byte Com, int SComEvent)
		{
			//process the event frame and send it through the OnComm event 
			//to the framework for handling by external client code
			int RetCode = 0;
            // The event args always get a zero data pointer here.
            IntPtr p=(IntPtr) 0x00;
			//test if the user defined the delegate.
			if (ah != null)
			{   
				////fire the event
				OnCommEventArgs e = new OnCommEventArgs(Com, (OnCommEventCode)SComEvent, p, RetCode);
                ah(e);
				// Any RetCode the handlers set is passed back to the native caller. With several
				// handlers, the last one to write it decides.
				RetCode = e.RetCode;
			}

			// With no handler attached this returns 0, while the file and connect callbacks return
			// 1.
			return RetCode;
			
		}

	}

	/// <summary>
	/// Subscribes / unsubscribes to Super Com OnFile events through a delegated managed event handler.
	/// </summary>
	public class EventOnFile
	{
		/// <summary>
		/// OnFile Event Handler 
		/// Event Arguments are of type OnFileEventArgs. 
		/// See OnFileEventArgs help topic for details.
		/// </summary>
		/// <param name="e">event arguments for OnFile Event. 
		/// See OnFileEventArgs definition in VB or C#.</param>
		public delegate void OnFileEvent(OnFileEventArgs e);

		//declare a static handle store (static object holds its state through the garbage collection and does
		private static IntPtr stm_wndHandle;

		//internal callback proc delegate
        private static IntPtr stintUserEventProc;

		//Declare an internal OnCommconnection delegate that holds several objects (stores all delegates out of box)
		//In this case, we only have 1 (userEventProc) that belongs only to us.
		//Define an internal user proc ponter delegator to pass to the rtl dll and provide .NET msg data
		private int m_CommId;
        private IntPtr m_UserEventProc;
		//Internally call a static delegate:
		static SuperCom.PFILEINFOPROCPTR stcbUserEventProc;

		// Declare two static objects to manage the event in multiple call to it
		// Declare two objects to manage an event in multiple calls to it.
		private static OnFileEvent aj;
		private OnFileEvent ak;

		//Declare events that the framework will call when the event is thrown by Comm32.Dll.      
		private event OnFileEvent m_eventHandler	//event to raise
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add	{ak += value;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{ak -= value;}	//unsubscribe handler
		}
		private static event OnFileEvent stm_OnEvent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add	{aj += value;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{aj-= value;}	//unsubscribe handler
		}

		public EventOnFile(int Com, IntPtr hWindowHandle, OnFileEvent eventHandler)  //subscribe ctor
		{
			m_CommId = Com;
			if (stm_wndHandle == IntPtr.Zero)
				stm_wndHandle = hWindowHandle;
			Subscribe(eventHandler);
		} 

		~EventOnFile()									//Destructor
		{
			UnSubscribe();
		}

		private void Subscribe(OnFileEvent eventHandler)	
		{
			ak = eventHandler;
			ReConnectEvent();
		}

		private void UnSubscribe()						
		{
			DisConnectEvent();
			ak = null;
		}
		
        /// <summary>
        /// Called when the need arises to re-establish an existing OnFile handler connection.
        /// </summary>
		public void ReConnectEvent()
		{            
			//Subscribe to the UserProc event
			if (ak != null && m_UserEventProc == (IntPtr)0x00 && SuperCom.ComValid(m_CommId) == 1)
			{
                // This processing will take place the first time the 
                // function is called because UserEventProc and TempPtr will be Nil
				if (stcbUserEventProc == null)
				{
					//Use a static delegate proc and pass a reference to a delegate to the com component.
					stcbUserEventProc = new SuperCom.PFILEINFOPROCPTR(stUserFileProc);		
                    stintUserEventProc = Marshal.GetFunctionPointerForDelegate(stcbUserEventProc);
				}

				if (stm_wndHandle != (IntPtr)0x00)
				{ 
					// Unlike OnComm, no previous event procedure is saved, so DisConnectEvent only
					// asks the library to drop the delegate.
					m_UserEventProc = SuperCom.ComDelegate((int)m_CommId, 4, (IntPtr)stm_wndHandle, (IntPtr)stintUserEventProc);
				} 
				else
				{
					m_UserEventProc = (IntPtr)stintUserEventProc;
				}
				
				aj += ak;
			}
		}

		/// <summary>
		/// Call to remove this handler from the Com32.Dll managed handling of OnFile events.
		/// </summary>
		public void DisConnectEvent()
		{
			//checks for a connection, deletes it from the Comm32.Dll managed list of handlers, 
			//and resets the user event proc
            if (ak != null && m_UserEventProc != (IntPtr)0x00)
			{
				aj -= ak;
                if (SuperCom.ComValid(m_CommId) == 1)
				{
					// Call to SComm32 to delete the Event handler.
					SuperCom.ComDelegate((int)m_CommId, 4, (IntPtr)0x00, (SuperCom.PFILEINFOPROC)null);
                }
                m_UserEventProc = (IntPtr)0x00;
            }
		}

		public IntPtr UserEventProc 
		{
			get{return m_UserEventProc;}
		}

		/// <summary>
		/// pFileData must point to a valid native record, because it is read before the handler
		/// runs and written after it.
		/// </summary>
		private static int stUserFileProc(byte Com, short Action, int Data, IntPtr pFileData)
		{
			//process the event frame and send it through the OnFile event
            //to the framework for handling by external client code
            int RetCode = 1;//1=COMM_CONTINUE
            // With no handler attached, the native side gets 1 (COMM_CONTINUE) back and the record
            // is left as it was.
            if (aj != null)
            {
                // The handler sees and edits the copy held in e. Only after it returns is the copy
                // written over the native record, so edits made after this point are lost.
                OnFileEventArgs e = new OnFileEventArgs(Com, Action, Data, pFileData, RetCode);
                //fire the event
                aj(e);
                // Marshal back to the unmanaged pointer so the caller gets the updated version of the record.
                Marshal.StructureToPtr(e.FileData, pFileData, true);
                //if the method returns from this event, prepare to return back to the server
                RetCode = e.RetCode;
            }

			return RetCode;
		}
	}

	/// <summary>
	/// Subscribes / unsubscribes to Super Com OnConnect events through a delegated managed event handler.
	/// </summary>
	public class EventOnConnect
	{
		/// <summary>
		/// OnConnect Event Handler 
		/// Event Arguments are of type OnConnectEventArgs. 
		/// See OnConnectEventArgs help topic for details.
		/// </summary>
		/// <param name="e">event arguments for OnConnect Event. 
		/// See OnConnectEventArgs definition in VB or C#.</param>
		public delegate void OnConnectEvent(OnConnectEventArgs e);

		//declare a static handle store (static object holds its state through the garbage collection and does
		private static IntPtr stm_wndHandle;

		//internal callback proc delegate
        private static IntPtr stintUserEventProc;
        
		//Declare an internal OnCommconnection delegate that holds several objects (stores all delegates out of box)
		//In this case, we only have 1 (userEventProc) that belongs only to us.
		//Define an internal user proc ponter delegator to pass to the rtl dll and provide .NET msg data
		private int m_CommId;
        private IntPtr m_UserEventProc;
		//Internally call a static delegate:
		static SuperCom.PCONNECTINFOPROC stcbUserEventProc;

		//Declare two static objects to manage the event in multiple call to it
		//Declare two objects to manage an event in multiple calls to it.
		private static OnConnectEvent al;
		private OnConnectEvent am;

		//Declare events that the framework will call when the event is thrown by Comm32.Dll.      
		private event OnConnectEvent m_eventHandler	//event to raise
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add	{am += value;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{am -= value;}	//unsubscribe handler
		}
		private static event OnConnectEvent stm_OnEvent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add	{al += value;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{al -= value;}	//unsubscribe handler
		}

		public EventOnConnect(int Com, IntPtr hWindowHandle, OnConnectEvent eventHandler)  //subscribe ctor
		{
			m_CommId = Com;
			if (stm_wndHandle == (IntPtr)0x00)
				stm_wndHandle = hWindowHandle;
			Subscribe(eventHandler);
		} 

		~EventOnConnect()									//Destructor
		{
			UnSubscribe();
		}

		private void Subscribe(OnConnectEvent eventHandler)	
		{
			am = eventHandler;
			ReConnectEvent();
		}

		private void UnSubscribe()						
		{
			DisConnectEvent();
			am = null;
		}
		
		/// <summary>
		/// Called when the need arises to re-establish an existing OnConnect handler connection.
		/// </summary>
		public void ReConnectEvent()
		{
			//Subscribe to the UserProc event
            if (am != null && m_UserEventProc == (IntPtr)0x00 && SuperCom.ComValid(m_CommId) == 1)
			{
				// This processing will take place the first time the 
				// function is called because UserEventProc and TempPtr will be Nil
				if (stcbUserEventProc == null)
				{
					//Use a static delegate proc and pass a reference to a delegate to the com component.
					stcbUserEventProc = new SuperCom.PCONNECTINFOPROC(stUserConnectProc);
                    stintUserEventProc = Marshal.GetFunctionPointerForDelegate(stcbUserEventProc);
				}

                if (stm_wndHandle != (IntPtr)0x00)
				{
					// Kind code 2 is also used to remove this delegate in DisConnectEvent, so both
					// places must stay in step.
					m_UserEventProc = SuperCom.ComDelegate((int)m_CommId, 2, (IntPtr)stm_wndHandle, (IntPtr)stintUserEventProc);
				} 
				else
				{
					m_UserEventProc = stintUserEventProc;
				}

				al += am;
			}
		}

		/// <summary>
		/// Call to remove this handler from the Com32.Dll managed handling of OnConnect events.
		/// </summary>
		public void DisConnectEvent()
		{
			//checks for a connection, deletes it from the Comm32.Dll managed list of handlers, 
			//and resets the user event proc
            if (am != null && m_UserEventProc != (IntPtr)0x00)
			{
				al -= am;
				if (SuperCom.ComValid((int)m_CommId) == 1)
				{
					// Call to SComm32 to delete the Event handler.
					SuperCom.ComDelegate((int)m_CommId, 2, (IntPtr)0x00, (SuperCom.PCONNECTINFOPROC)null);
				}
                m_UserEventProc = (IntPtr)0x00;
			}
		}

        public IntPtr UserEventProc
		{
			get{return m_UserEventProc;}
		}
		
		/// <summary>
		/// The fourth parameter is ignored.
		/// </summary>
		private static int stUserConnectProc(byte Com, short Action, int Data, IntPtr pNotUsed)
		{
			//process the event frame and send it through the OnConnect event
			//to the framework for handling by external client code
			int RetCode = 1;//1=COMM_CONTINUE
            
			//test if the user defined the delegate.
			if (al != null)
			{   
				//fire the event
				OnConnectEventArgs e = new OnConnectEventArgs(Com, Action, Data, RetCode);
                // Handlers run on whatever thread the library calls back on.
                al(e);
				//if the method returns from this event, prepare to return back to the server
				RetCode = e.RetCode;
			}
			return RetCode;
		}
	}

	#region On Data Packet
    /// <summary>
	/// Subscribes / unsubscribes to Super Com OnDataPacket events through a delegated managed event handler.
	/// </summary>
	public class EventOnDataPacket
	{
		/// <summary>
		/// OnDataPacket Event Handler 
		/// Event Arguments are of type OnDataPacketEventArgs. 
		/// See OnDataPacketEventArgs help topic for details.
		/// </summary>
		/// <param name="e">event arguments for OnDataPacket Event. 
		/// See OnDataPacketEventArgs definition in VB or C#.</param>
        public delegate void OnDataPacketEvent(OnDataPacketEventArgs e);

        //internal callback proc delegate
        public delegate int PONDATAPACETPROC(OnDataPacketEventCode EventCode,
                                byte[] DataBuffer, int DataCount);

        //Internally call a static delegate:
        private static PONDATAPACETPROC stcbUserEventProc;
        
        //Declare two static objects to manage an event in multiple calls to it.
		private static OnDataPacketEvent an;
		private OnDataPacketEvent ao;
        //the controle on which we have to arrange the windows event proc change
        System.Windows.Forms.Control frm1;

	
        //Declare messages for the containing component to send to its client 
        //in response to Super Com events referenced through the Service Stub instance.
		private event OnDataPacketEvent m_eventHandler	//event to raise
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add	{ao += value;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{ao -= value;}	//unsubscribe handler
		}
		private static event OnDataPacketEvent stm_OnEvent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add	{an += value;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{an -= value;}	//unsubscribe handler
		}
        
        //subscribe ctor
		public EventOnDataPacket(IntPtr hWindow, OnDataPacketEvent eventHandler)  
		{
            if (hWindow != (IntPtr)0x00)
                frm1 = System.Windows.Forms.Control.FromChildHandle(hWindow);
            
			Subscribe(eventHandler);
		} 
       
		~EventOnDataPacket()									//Destructor
		{
			UnSubscribe();
		}
        
        /// <summary>
		/// Called when the need arises to establish the OnDataPacket handler connection.
		/// </summary>
		private void Subscribe(OnDataPacketEvent eventHandler)	
        {
            // Only the first handler is kept. A second Subscribe on the same instance does
            // nothing.
            if (ao == null)
            {
                ao = eventHandler;
                an += ao;

                if (stcbUserEventProc == null)
                {
                    //Use a static delegate proc and pass a reference to a delegate to the com component.
                    stcbUserEventProc = new PONDATAPACETPROC(stUserDataPacketProc);
                }
            }
        } 

		private void UnSubscribe()						
		{
            if (ao != null)
            {
                // Removing by the same delegate instance that was added keeps the handlers of
                // other instances in the shared list.
                an -= ao;
                ao = null;
            }
		}
        
        // now here is the delegate investigated.
        public int CallUserDataPacketProc(OnDataPacketEventCode EventCode,
                            byte[] DataBuffer, int DataCount)
        {
            int rr = 0;
            if (frm1 != null)
                rr = (int)frm1.Invoke(stcbUserEventProc, new object[] { EventCode, DataBuffer, DataCount });
            return rr;
        }

        /// <summary>
        /// This is public and static so CallUserDataPacketProc can invoke it through the stored
        /// delegate on the UI thread.
        /// </summary>
        public static int
            stUserDataPacketProc(OnDataPacketEventCode EventCode, byte[] DataBuffer, int DataCount)
        {
            //Process the event frame and send it through the OnDataPacket event
            //to the framework for handling by external client code
            int RetCode = 0;

            //test if the user defined the delegate.
            if (an != null)
            {
                //fire the event
                OnDataPacketEventArgs e = new OnDataPacketEventArgs(EventCode, DataBuffer, DataCount);
                // Handlers can change RetCode, and its final value is returned to
                // CallUserDataPacketProc.
                an(e);
                //if the method returns from this event, prepare to return back to the server
                RetCode = e.RetCode;
            }

            return RetCode;
        }
    }

	
	#endregion On Data Packet
	
	/// <summary>
	/// This EVENTS object combines the individual framework delegate event handlers
	/// providing a single source for event handling and control by a container object (ActiveX)
	/// like the UC53 component.
	/// </summary>
	public class Events
	{
		//Setup connection consts.
		//Variables to track connection information
		public EventOnComm  m_eventOnComm;				//handler set for OnComm Event.
		public EventOnFile  m_eventOnFile;				//handler set for OnFile Data.
		public EventOnConnect  m_eventOnConnect;			//handler set for OnComm Connection error.
        public EventOnDataPacket m_eventOnDataPacket;   //handler set for OnDataPacket Data.
		
		//Class fields
		private int cid;

		//destructor and constructor
		//Set up connection to Super Com
        public Events(int Com, IntPtr hWindowHandle,
            EventOnComm.OnCommEvent OnCommHandler, EventOnFile.OnFileEvent OnFileHandler,
            EventOnConnect.OnConnectEvent OnConnectHandler, EventOnDataPacket.OnDataPacketEvent OnDataPacketHandler)
		{
			cid = Com;
			// If the comm id is not valid, no handler object is created and every field stays
			// null, so Connect and DisConnect then do nothing.
			if (SuperCom.ComValid(cid) == 1)
			{
				//Establish the OnComm event connection and determine the OnComm datatype as either
				//binary or non-binary.
				if (OnCommHandler != null)
					m_eventOnComm = new EventOnComm(cid, hWindowHandle, OnCommHandler);

				//Open event connection and declare FTP event if it exists.
                if (OnFileHandler != null)
                {
                    // Each handler type is created only when its delegate is non-null. A null
                    // delegate leaves its field null.
                    m_eventOnFile = new EventOnFile(cid, hWindowHandle, OnFileHandler);
                }

				//and connection
				if (OnConnectHandler != null)
					m_eventOnConnect = new EventOnConnect(cid, hWindowHandle, OnConnectHandler);

                // The data packet handler is not tied to the comm id and is not part of Connect or
                // DisConnect.
                if (OnDataPacketHandler != null)
                    m_eventOnDataPacket = new EventOnDataPacket(hWindowHandle,OnDataPacketHandler);
			}
		}

		/// <summary>
		/// Call to connect Super Com events if connections are lost or the user chooses to disconnect
		/// and reconnect them later, at run-time.
		/// </summary>
		public void Connect()
		{
			// Each ReConnectEvent call skips instances that are already connected, so calling
			// Connect twice does not register twice.
			if (m_eventOnComm != null)
				m_eventOnComm.ReConnectEvent();

			if (m_eventOnFile != null)
				m_eventOnFile.ReConnectEvent();

			if (m_eventOnConnect != null)
				m_eventOnConnect.ReConnectEvent();
		}

		/// <summary>
		/// Call to disconnect Super Com event handler delegations if required.
		/// </summary>
		public void DisConnect()
		{
			// The handler objects remain after this call, so Connect can attach them again later.
			if (m_eventOnComm != null)
				m_eventOnComm.DisConnectEvent();

			if (m_eventOnFile != null)
				m_eventOnFile.DisConnectEvent();
            
			if (m_eventOnConnect != null)
                m_eventOnConnect.DisConnectEvent();
		}
	}
	#endregion Event Registration and Handling
}
