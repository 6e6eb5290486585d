/*
 * Exception that carries an error category, an optional command and a numeric error code. The
 * constructors taking an ECommlibErrors value always set the category to COMMLIB and store the
 * enum's numeric value as the code. They use the enum name as the message unless a message is
 * given. The other constructors take the category from the caller.
 */
using System;

namespace PcTool8620
{
  [CLSCompliant(false)]
  public class CommException : Exception
  {
    private EErrorTypes m_eType;
    private Command m_cmd;
    private UInt32 m_nErrc;

    public CommException(EErrorTypes eType, String sMsg) : base(sMsg)
    {
      m_eType = eType;
      m_nErrc = 0;
      m_cmd = null;
    }
    /// <summary>
    /// Reads the code from the command, so cmd must not be null here. The message is left empty.
    /// </summary>
    public CommException(EErrorTypes eType, Command cmd) : base("")
    {
      m_eType = eType;
      m_nErrc = cmd.Errc;
      m_cmd = cmd;
    }
    public CommException(ECommlibErrors eErrc, Command cmd, Exception innerException) :
      base(eErrc.ToString(), innerException)
    {
      m_eType = EErrorTypes.COMMLIB;
      m_nErrc = (UInt32)eErrc;
      m_cmd = cmd;
    }
    public CommException(ECommlibErrors eErrc, Command cmd) : base(eErrc.ToString())
    {
      m_eType = EErrorTypes.COMMLIB;
      m_nErrc = (UInt32)eErrc;
      m_cmd = cmd;
    }
    public CommException(ECommlibErrors eErrc, String sMsg) : base(sMsg)
    {
      m_eType = EErrorTypes.COMMLIB;
      m_nErrc = (UInt32)eErrc;
      m_cmd = null;
    }

    public EErrorTypes Type
    {
      get { return m_eType; }
    }
    public Command Cmd
    {
      get { return m_cmd; }
    }
    public ECmdID CmdID
    {
      // Falls back to Unassigned when the exception was built without a command.
      get { return m_cmd != null ? m_cmd.ID : ECmdID.Unassigned; }
    }
    public UInt32 Errc
    {
      get { return m_nErrc; }
      protected set { m_nErrc = value; }
    }
  }
}
