using System;
using System.Windows.Forms;

namespace DiskSpaceControl_GUI
{
  static class Program
  {
    /// <summary>
    /// Главная точка входа для приложения.
    /// </summary>
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      // This must run before any window is created. Otherwise it throws.
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new frmDSCMainForm());
    }
  }
}
