using System;
using System.Windows.Forms;

namespace PcTool8620
{
  static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main(string[] Args)
    {
      Application.EnableVisualStyles();
      // This must run before any window is created. FormMain receives the command line arguments.
      Application.SetCompatibleTextRenderingDefault(false);
      FormMain MainForm = new FormMain(Args);
      Application.Run(MainForm);
    }
  }
}
