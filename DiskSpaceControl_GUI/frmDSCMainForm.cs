/*
 * Controls a Windows service named DSCsvc from a small window that can hide to the tray icon. On
 * load, it creates a default settings file dsc.cfg in the working directory if none exists, then
 * enables the Start, Stop and ReStart buttons to match the service's status. GetServiceStatus
 * re-reads that status when the form is restored and when the mouse hovers a service button.
 * Minimizing moves the window to the tray, and restoring it brings it back. The check button hands
 * the same settings path to the library's quota check.
 */
using System;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using DiskSpaceControl_DLL;

namespace DiskSpaceControl_GUI
{
  public partial class frmDSCMainForm : Form
  {
    /// <summary>
    /// Each click replaces this with a new modeless window; earlier ones stay open.
    /// </summary>
    private frmDSCSelectionDiskForm objSelectionDiskForm;

    public frmDSCMainForm()
    {
      InitializeComponent();

    }

    private void btnChangeDisk_Click(object sender, EventArgs e)
    {
      objSelectionDiskForm = new frmDSCSelectionDiskForm();
      objSelectionDiskForm.Show();
    }

    private void mnuiExit_Click(object sender, EventArgs e)
    {
      // Exit returns to this handler, so hiding the tray icon here removes it from the
      // notification area before the process ends.
      Application.Exit();
      notifyIcon.Visible = false;
    }

    private void btnInTray_Click(object sender, EventArgs e)
    {
      // Minimizing raises Resize, where the switch to the tray happens.
      this.WindowState = FormWindowState.Minimized;
    }

    private void frmDSIMainForm_Resize(object sender, EventArgs e)
    {
      // Only Minimized and Normal are handled. Restoring re-reads the service status because it
      // may have changed while the window was hidden.
      if (FormWindowState.Minimized == this.WindowState)
      {
        notifyIcon.Visible = true;
        this.ShowInTaskbar = false;
      }
      if (FormWindowState.Normal == this.WindowState)
      {
        notifyIcon.Visible = false;
        this.ShowInTaskbar = true;
        GetServiceStatus();
      }
    }

    private void cmnuOpenDSI_Click(object sender, EventArgs e)
    {
      this.Show();
      // Setting the state raises Resize, which also restores the taskbar entry and refreshes the
      // buttons.
      this.WindowState = FormWindowState.Normal;
      notifyIcon.Visible = false;
    }

    private void cmnuDSITrayExit_Click(object sender, EventArgs e)
    {
      Application.Exit();
      notifyIcon.Visible = false;
    }

    private void mnuiConfig_Click(object sender, EventArgs e)
    {
      frmDSCConfigForm objConfigForm = new frmDSCConfigForm();
      objConfigForm.Show();
    }

    private void btnServiceStart_Click(object sender, EventArgs e)
    {
      ServiceController svc = new ServiceController("DSCsvc");
      // The buttons are switched before Start to show the expected Running state. The fresh check
      // after 500 ms reverts them if the service still reports Stopped.
      if (svc.Status == ServiceControllerStatus.Stopped)
      {
        btnServiceStart.Enabled = false;
        btnServiceStop.Enabled = true;
        btnServiceReStart.Enabled = true;
        svc.Start();
      }
      Thread.Sleep(500);
      // A new controller is used because ServiceController caches Status until Refresh is called,
      // so reusing svc would report the old value.
      ServiceController svctest = new ServiceController("DSCsvc");
      if (svctest.Status == ServiceControllerStatus.Stopped)
      {
        btnServiceStart.Enabled = true;
        btnServiceStop.Enabled = false;
        btnServiceReStart.Enabled = false;
      }
    }

    private void btnServiceStop_Click(object sender, EventArgs e)
    {
      ServiceController svc = new ServiceController("DSCsvc");
      // Stop is sent only from Running. Pending or paused states leave the buttons unchanged, and
      // nothing checks the result afterwards.
      if (svc.Status == ServiceControllerStatus.Running)
      {

        btnServiceStart.Enabled = true;
        btnServiceStop.Enabled = false;
        btnServiceReStart.Enabled = false;
        System.Threading.Thread.Sleep(500);
        svc.Stop();
      }
    }

    private void btnServiceReStart_Click(object sender, EventArgs e)
    {
      ServiceController svc = new ServiceController("DSCsvc");
      // A restart happens only from Running. Start is issued after the service reports Stopped.
      if (svc.Status == ServiceControllerStatus.Running)
      {
        svc.Stop();
        // With no timeout, this blocks the UI thread for as long as the service takes to stop.
        svc.WaitForStatus(ServiceControllerStatus.Stopped);
        svc.Start();
      }
      Thread.Sleep(500);
      ServiceController svctest = new ServiceController("DSCsvc");
      // If the service still reads Stopped after the restart, the buttons switch to the stopped
      // layout. Otherwise they keep their state.
      if (svctest.Status == ServiceControllerStatus.Stopped)
      {
        btnServiceStart.Enabled = true;
        btnServiceStop.Enabled = false;
        btnServiceReStart.Enabled = false;
      }
    }

    private void frmDSCMainForm_Load(object sender, EventArgs e)
    {
      
      // The path is relative to the process working directory. An existing file is left untouched.
      if (!File.Exists("dsc.cfg")) //создание конфиг-файла если он не существует
      {
        // Each entry is a key, a colon and a value. The defaults turn console output on, turn
        // email and SMTP authorization off, and leave the disk and mail fields empty.
        string[] strConfFileLine = 
        {
         "DiskSpaceControl v 1.0.0 Created by Ivanov Petr",    //0  служебная строка конфиг-файла
         "DisksControl:",                                      //1  строка для выбранных дисков
         "DiskCapacityControl:",                               //2  строка с переделом жесткого диска
         "OutputMassageToConsol:true",                         //3  строка для вывода в консоль
         "OutputMassageToEmail:false",                         //4  строка для отправки сообщения на email
         "SMTPServer:",                                        //5  строка для SMTP сервера
         "SMTPPort:",                                          //6  строка для порта SMTP сервера
         "SMTPAuthorization:false",                            //7  строка для статуса SMTP авторизации
         "AuthorizationNameUser:",                             //8  строка для username пользователя SMTP сервера
         "AuthorizationPasswordUser:",                         //9  строка для пароля пользователя SMTP сервера
         "EmailSender:",                                       //10 строка для почтового ящика отправителя
         "EmailRecipient:",                                    //11 строка для почтового ящика получателя
         "TimeInterval:0-12",                                  //12 строка для временного интервала проверки
        };
        // Creates the file and writes each array element as one line.
        File.WriteAllLines("dsc.cfg", strConfFileLine);
      }
      GetServiceStatus();
      // Tab order is relative to each group box. Resetting it here overrides the designer values
      // so focus moves top to bottom within each group.
      btnChangeDisk.TabIndex = 0;
      btnCheckDiskNow.TabIndex = 1;
      btnInTray.TabIndex = 2;
      btnServiceStart.TabIndex = 3;
      btnServiceReStart.TabIndex = 4;
      btnServiceStop.TabIndex = 5;
    }

    private void btnCheckDiskNow_Click(object sender, EventArgs e)
    {
      DiskSpaceControl_DLL.DiskSpaceControl objCheckDisk = new DiskSpaceControl_DLL.DiskSpaceControl();
      // Reads its settings from the same relative path that the load handler creates.
      objCheckDisk.CheckDiskOverQuota("dsc.cfg",true);
    }

    private void maskedTextBox1_KeyPress(object sender, KeyPressEventArgs e)
    {

    }

    private void mnuiAbout_Click(object sender, EventArgs e)
    {
      frmDSCAboutForm DSCAboutForm=new frmDSCAboutForm();
      // Modeless, so each click opens another instance.
      DSCAboutForm.Show();
    }

    private void frmDSCMainForm_FormClosing(object sender, FormClosingEventArgs e)
    {

    }

    private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // Setting Normal raises Resize, which hides the tray icon and restores the taskbar entry.
      this.WindowState = FormWindowState.Normal;
    }

    private void btnServiceStart_MouseHover(object sender, EventArgs e)
    {
      // Hovering any service button re-reads the status, so the buttons catch up with changes made
      // outside this form.
      GetServiceStatus();
    }

    private void btnServiceReStart_MouseHover(object sender, EventArgs e)
    {
      GetServiceStatus();
    }

    private void btnServiceStop_MouseHover(object sender, EventArgs e)
    {
      GetServiceStatus();
    }

    private void GetServiceStatus()
    {
      ServiceController tmpsvc = new ServiceController("DSCsvc");
      // Any status other than Stopped, including pending and paused states, enables Stop and
      // ReStart and disables Start.
      if (tmpsvc.Status == ServiceControllerStatus.Stopped)
      {
        btnServiceStart.Enabled = true;
        btnServiceStop.Enabled = false;
        btnServiceReStart.Enabled = false;
      }
      else
      {
        btnServiceStart.Enabled = false;
        btnServiceStop.Enabled = true;
        btnServiceReStart.Enabled = true;
      }
    }

    private void tmrTimer_Tick(object sender, EventArgs e)
    {

    }
  }
}
