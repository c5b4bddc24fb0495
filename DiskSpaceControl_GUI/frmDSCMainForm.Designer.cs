namespace DiskSpaceControl_GUI
{
  partial class frmDSCMainForm
  {
    /// <summary>
    /// Обязательная переменная конструктора.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Освободить все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Код, автоматически созданный конструктором форм Windows

    /// <summary>
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDSCMainForm));
      this.gpConfigSrv = new System.Windows.Forms.GroupBox();
      this.btnCheckDiskNow = new System.Windows.Forms.Button();
      this.btnChangeDisk = new System.Windows.Forms.Button();
      this.btnInTray = new System.Windows.Forms.Button();
      this.gpManageSvc = new System.Windows.Forms.GroupBox();
      this.btnServiceStart = new System.Windows.Forms.Button();
      this.btnServiceStop = new System.Windows.Forms.Button();
      this.btnServiceReStart = new System.Windows.Forms.Button();
      this.mnuMainMenu = new System.Windows.Forms.MenuStrip();
      this.mnuiFile = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuiExit = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuiOptions = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuiConfig = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuiHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuiArticle = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuiAbout = new System.Windows.Forms.ToolStripMenuItem();
      this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
      this.cmnuDSITray = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.cmnuDSITrayOpen = new System.Windows.Forms.ToolStripMenuItem();
      this.cmnuDSITrayExit = new System.Windows.Forms.ToolStripMenuItem();
      this.gpConfigSrv.SuspendLayout();
      this.gpManageSvc.SuspendLayout();
      this.mnuMainMenu.SuspendLayout();
      this.cmnuDSITray.SuspendLayout();
      this.SuspendLayout();
      // 
      // gpConfigSrv
      // 
      this.gpConfigSrv.Controls.Add(this.btnCheckDiskNow);
      this.gpConfigSrv.Controls.Add(this.btnChangeDisk);
      this.gpConfigSrv.Controls.Add(this.btnInTray);
      this.gpConfigSrv.Location = new System.Drawing.Point(12, 44);
      this.gpConfigSrv.Name = "gpConfigSrv";
      this.gpConfigSrv.Size = new System.Drawing.Size(129, 114);
      this.gpConfigSrv.TabIndex = 7;
      this.gpConfigSrv.TabStop = false;
      this.gpConfigSrv.Text = "Настройка сервиса";
      // 
      // btnCheckDiskNow
      // 
      this.btnCheckDiskNow.Location = new System.Drawing.Point(6, 46);
      this.btnCheckDiskNow.Name = "btnCheckDiskNow";
      this.btnCheckDiskNow.Size = new System.Drawing.Size(117, 23);
      this.btnCheckDiskNow.TabIndex = 4;
      this.btnCheckDiskNow.Text = "Проверить сейчас";
      this.btnCheckDiskNow.UseVisualStyleBackColor = true;
      this.btnCheckDiskNow.Click += new System.EventHandler(this.btnCheckDiskNow_Click);
      // 
      // btnChangeDisk
      // 
      this.btnChangeDisk.Location = new System.Drawing.Point(6, 19);
      this.btnChangeDisk.Name = "btnChangeDisk";
      this.btnChangeDisk.Size = new System.Drawing.Size(117, 23);
      this.btnChangeDisk.TabIndex = 0;
      this.btnChangeDisk.Text = "Выбор дисков";
      this.btnChangeDisk.UseVisualStyleBackColor = true;
      this.btnChangeDisk.Click += new System.EventHandler(this.btnChangeDisk_Click);
      // 
      // btnInTray
      // 
      this.btnInTray.Location = new System.Drawing.Point(20, 78);
      this.btnInTray.Name = "btnInTray";
      this.btnInTray.Size = new System.Drawing.Size(83, 23);
      this.btnInTray.TabIndex = 3;
      this.btnInTray.Text = "В трей";
      this.btnInTray.UseVisualStyleBackColor = true;
      this.btnInTray.Click += new System.EventHandler(this.btnInTray_Click);
      // 
      // gpManageSvc
      // 
      this.gpManageSvc.Controls.Add(this.btnServiceStart);
      this.gpManageSvc.Controls.Add(this.btnServiceStop);
      this.gpManageSvc.Controls.Add(this.btnServiceReStart);
      this.gpManageSvc.Location = new System.Drawing.Point(156, 44);
      this.gpManageSvc.Name = "gpManageSvc";
      this.gpManageSvc.Size = new System.Drawing.Size(77, 114);
      this.gpManageSvc.TabIndex = 6;
      this.gpManageSvc.TabStop = false;
      this.gpManageSvc.Text = "Сервис";
      // 
      // btnServiceStart
      // 
      this.btnServiceStart.Location = new System.Drawing.Point(6, 18);
      this.btnServiceStart.Name = "btnServiceStart";
      this.btnServiceStart.Size = new System.Drawing.Size(60, 24);
      this.btnServiceStart.TabIndex = 6;
      this.btnServiceStart.Tag = "";
      this.btnServiceStart.Text = "Start";
      this.btnServiceStart.UseVisualStyleBackColor = true;
      this.btnServiceStart.Click += new System.EventHandler(this.btnServiceStart_Click);
      this.btnServiceStart.MouseHover += new System.EventHandler(this.btnServiceStart_MouseHover);
      // 
      // btnServiceStop
      // 
      this.btnServiceStop.Location = new System.Drawing.Point(6, 78);
      this.btnServiceStop.Name = "btnServiceStop";
      this.btnServiceStop.Size = new System.Drawing.Size(60, 24);
      this.btnServiceStop.TabIndex = 2;
      this.btnServiceStop.Text = "Stop";
      this.btnServiceStop.UseVisualStyleBackColor = true;
      this.btnServiceStop.Click += new System.EventHandler(this.btnServiceStop_Click);
      this.btnServiceStop.MouseHover += new System.EventHandler(this.btnServiceStop_MouseHover);
      // 
      // btnServiceReStart
      // 
      this.btnServiceReStart.Location = new System.Drawing.Point(6, 48);
      this.btnServiceReStart.Name = "btnServiceReStart";
      this.btnServiceReStart.Size = new System.Drawing.Size(60, 24);
      this.btnServiceReStart.TabIndex = 3;
      this.btnServiceReStart.Text = "ReStart";
      this.btnServiceReStart.UseVisualStyleBackColor = true;
      this.btnServiceReStart.Click += new System.EventHandler(this.btnServiceReStart_Click);
      this.btnServiceReStart.MouseHover += new System.EventHandler(this.btnServiceReStart_MouseHover);
      // 
      // mnuMainMenu
      // 
      this.mnuMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuiFile,
            this.mnuiOptions,
            this.mnuiHelp});
      this.mnuMainMenu.Location = new System.Drawing.Point(0, 0);
      this.mnuMainMenu.Name = "mnuMainMenu";
      this.mnuMainMenu.Size = new System.Drawing.Size(245, 24);
      this.mnuMainMenu.TabIndex = 9;
      this.mnuMainMenu.Text = "MenuStrip1";
      // 
      // mnuiFile
      // 
      this.mnuiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuiExit});
      this.mnuiFile.Name = "mnuiFile";
      this.mnuiFile.Size = new System.Drawing.Size(48, 20);
      this.mnuiFile.Text = "Файл";
      // 
      // mnuiExit
      // 
      this.mnuiExit.Name = "mnuiExit";
      this.mnuiExit.Size = new System.Drawing.Size(108, 22);
      this.mnuiExit.Text = "Выход";
      this.mnuiExit.Click += new System.EventHandler(this.mnuiExit_Click);
      // 
      // mnuiOptions
      // 
      this.mnuiOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuiConfig});
      this.mnuiOptions.Name = "mnuiOptions";
      this.mnuiOptions.Size = new System.Drawing.Size(78, 20);
      this.mnuiOptions.Text = "Настройка";
      // 
      // mnuiConfig
      // 
      this.mnuiConfig.Name = "mnuiConfig";
      this.mnuiConfig.Size = new System.Drawing.Size(182, 22);
      this.mnuiConfig.Text = "Конфигурирование";
      this.mnuiConfig.Click += new System.EventHandler(this.mnuiConfig_Click);
      // 
      // mnuiHelp
      // 
      this.mnuiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuiArticle,
            this.mnuiAbout});
      this.mnuiHelp.Name = "mnuiHelp";
      this.mnuiHelp.Size = new System.Drawing.Size(68, 20);
      this.mnuiHelp.Text = "Помощь";
      // 
      // mnuiArticle
      // 
      this.mnuiArticle.Enabled = false;
      this.mnuiArticle.Name = "mnuiArticle";
      this.mnuiArticle.Size = new System.Drawing.Size(152, 22);
      this.mnuiArticle.Text = "Справка";
      // 
      // mnuiAbout
      // 
      this.mnuiAbout.Name = "mnuiAbout";
      this.mnuiAbout.Size = new System.Drawing.Size(152, 22);
      this.mnuiAbout.Text = "О программе";
      this.mnuiAbout.Click += new System.EventHandler(this.mnuiAbout_Click);
      // 
      // notifyIcon
      // 
      this.notifyIcon.ContextMenuStrip = this.cmnuDSITray;
      this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
      this.notifyIcon.Text = "DiskSpaceControl";
      this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
      // 
      // cmnuDSITray
      // 
      this.cmnuDSITray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuDSITrayOpen,
            this.cmnuDSITrayExit});
      this.cmnuDSITray.Name = "cmnuDSITray";
      this.cmnuDSITray.Size = new System.Drawing.Size(199, 48);
      // 
      // cmnuDSITrayOpen
      // 
      this.cmnuDSITrayOpen.Name = "cmnuDSITrayOpen";
      this.cmnuDSITrayOpen.Size = new System.Drawing.Size(198, 22);
      this.cmnuDSITrayOpen.Text = "Открыть DiskSpaceControl";
      this.cmnuDSITrayOpen.Click += new System.EventHandler(this.cmnuOpenDSI_Click);
      // 
      // cmnuDSITrayExit
      // 
      this.cmnuDSITrayExit.Name = "cmnuDSITrayExit";
      this.cmnuDSITrayExit.Size = new System.Drawing.Size(198, 22);
      this.cmnuDSITrayExit.Text = "Выход";
      this.cmnuDSITrayExit.Click += new System.EventHandler(this.cmnuDSITrayExit_Click);
      // 
      // frmDSCMainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(245, 168);
      this.Controls.Add(this.mnuMainMenu);
      this.Controls.Add(this.gpConfigSrv);
      this.Controls.Add(this.gpManageSvc);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Name = "frmDSCMainForm";
      this.Text = "DiskSpaceControl";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDSCMainForm_FormClosing);
      this.Load += new System.EventHandler(this.frmDSCMainForm_Load);
      this.Resize += new System.EventHandler(this.frmDSIMainForm_Resize);
      this.gpConfigSrv.ResumeLayout(false);
      this.gpManageSvc.ResumeLayout(false);
      this.mnuMainMenu.ResumeLayout(false);
      this.mnuMainMenu.PerformLayout();
      this.cmnuDSITray.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    internal System.Windows.Forms.Button btnChangeDisk;
    internal System.Windows.Forms.Button btnInTray;
    private System.Windows.Forms.GroupBox gpConfigSrv;
    internal System.Windows.Forms.GroupBox gpManageSvc;
    internal System.Windows.Forms.Button btnServiceStart;
    internal System.Windows.Forms.Button btnServiceStop;
    internal System.Windows.Forms.Button btnServiceReStart;
    internal System.Windows.Forms.MenuStrip mnuMainMenu;
    internal System.Windows.Forms.ToolStripMenuItem mnuiFile;
    internal System.Windows.Forms.ToolStripMenuItem mnuiExit;
    internal System.Windows.Forms.ToolStripMenuItem mnuiOptions;
    internal System.Windows.Forms.ToolStripMenuItem mnuiConfig;
    internal System.Windows.Forms.ToolStripMenuItem mnuiHelp;
    internal System.Windows.Forms.ToolStripMenuItem mnuiArticle;
    internal System.Windows.Forms.ToolStripMenuItem mnuiAbout;
    private System.Windows.Forms.NotifyIcon notifyIcon;
    private System.Windows.Forms.ContextMenuStrip cmnuDSITray;
    private System.Windows.Forms.ToolStripMenuItem cmnuDSITrayOpen;
    private System.Windows.Forms.ToolStripMenuItem cmnuDSITrayExit;
    internal System.Windows.Forms.Button btnCheckDiskNow;
  }
}
