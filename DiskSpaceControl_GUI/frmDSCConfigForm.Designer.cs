namespace DiskSpaceControl_GUI
{
    partial class frmDSCConfigForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDSCConfigForm));
            this.chbOutputMassageToEmail = new System.Windows.Forms.CheckBox();
            this.chbOutputMassageToConsol = new System.Windows.Forms.CheckBox();
            this.btnConfigCancel = new System.Windows.Forms.Button();
            this.btnConfigOk = new System.Windows.Forms.Button();
            this.gpMailConfig = new System.Windows.Forms.GroupBox();
            this.lblSendTestMail = new System.Windows.Forms.Label();
            this.lblUserInfo = new System.Windows.Forms.Label();
            this.chbSmtpAutentificate = new System.Windows.Forms.CheckBox();
            this.lblUserPassword = new System.Windows.Forms.Label();
            this.txtUserPassword = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblMailServerInfo = new System.Windows.Forms.Label();
            this.lblAddressRecipl = new System.Windows.Forms.Label();
            this.btnMailTest = new System.Windows.Forms.Button();
            this.txtAddressRecipl = new System.Windows.Forms.TextBox();
            this.lblSenderAdress = new System.Windows.Forms.Label();
            this.txtSenderAdress = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtSMTPPort = new System.Windows.Forms.TextBox();
            this.lblSMTPserver = new System.Windows.Forms.Label();
            this.txtSMTPServer = new System.Windows.Forms.TextBox();
            this.btnAdditionSettings = new System.Windows.Forms.Button();
            this.gpMailConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbOutputMassageToEmail
            // 
            this.chbOutputMassageToEmail.AutoSize = true;
            this.chbOutputMassageToEmail.Location = new System.Drawing.Point(12, 35);
            this.chbOutputMassageToEmail.Name = "chbOutputMassageToEmail";
            this.chbOutputMassageToEmail.Size = new System.Drawing.Size(180, 17);
            this.chbOutputMassageToEmail.TabIndex = 10;
            this.chbOutputMassageToEmail.Text = "Выводить сообщение на EMail";
            this.chbOutputMassageToEmail.UseVisualStyleBackColor = true;
            this.chbOutputMassageToEmail.CheckedChanged += new System.EventHandler(this.chbOutputMassageToEmail_CheckedChanged);
            // 
            // chbOutputMassageToConsol
            // 
            this.chbOutputMassageToConsol.AutoSize = true;
            this.chbOutputMassageToConsol.Checked = true;
            this.chbOutputMassageToConsol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbOutputMassageToConsol.Location = new System.Drawing.Point(12, 12);
            this.chbOutputMassageToConsol.Name = "chbOutputMassageToConsol";
            this.chbOutputMassageToConsol.Size = new System.Drawing.Size(184, 17);
            this.chbOutputMassageToConsol.TabIndex = 9;
            this.chbOutputMassageToConsol.Text = "Выводить сообщение на экран";
            this.chbOutputMassageToConsol.UseVisualStyleBackColor = true;
            this.chbOutputMassageToConsol.CheckedChanged += new System.EventHandler(this.chbOutputMassageToConsol_CheckedChanged);
            // 
            // btnConfigCancel
            // 
            this.btnConfigCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnConfigCancel.Location = new System.Drawing.Point(163, 457);
            this.btnConfigCancel.Name = "btnConfigCancel";
            this.btnConfigCancel.Size = new System.Drawing.Size(75, 23);
            this.btnConfigCancel.TabIndex = 8;
            this.btnConfigCancel.Text = "Отмена";
            this.btnConfigCancel.UseVisualStyleBackColor = true;
            this.btnConfigCancel.Click += new System.EventHandler(this.btnConfigCancel_Click);
            // 
            // btnConfigOk
            // 
            this.btnConfigOk.Location = new System.Drawing.Point(59, 457);
            this.btnConfigOk.Name = "btnConfigOk";
            this.btnConfigOk.Size = new System.Drawing.Size(75, 23);
            this.btnConfigOk.TabIndex = 7;
            this.btnConfigOk.Text = "Ok";
            this.btnConfigOk.UseVisualStyleBackColor = true;
            this.btnConfigOk.Click += new System.EventHandler(this.btnConfigOk_Click);
            // 
            // gpMailConfig
            // 
            this.gpMailConfig.Controls.Add(this.lblSendTestMail);
            this.gpMailConfig.Controls.Add(this.lblUserInfo);
            this.gpMailConfig.Controls.Add(this.chbSmtpAutentificate);
            this.gpMailConfig.Controls.Add(this.lblUserPassword);
            this.gpMailConfig.Controls.Add(this.txtUserPassword);
            this.gpMailConfig.Controls.Add(this.lblUserName);
            this.gpMailConfig.Controls.Add(this.txtUserName);
            this.gpMailConfig.Controls.Add(this.lblMailServerInfo);
            this.gpMailConfig.Controls.Add(this.lblAddressRecipl);
            this.gpMailConfig.Controls.Add(this.btnMailTest);
            this.gpMailConfig.Controls.Add(this.txtAddressRecipl);
            this.gpMailConfig.Controls.Add(this.lblSenderAdress);
            this.gpMailConfig.Controls.Add(this.txtSenderAdress);
            this.gpMailConfig.Controls.Add(this.lblPort);
            this.gpMailConfig.Controls.Add(this.txtSMTPPort);
            this.gpMailConfig.Controls.Add(this.lblSMTPserver);
            this.gpMailConfig.Controls.Add(this.txtSMTPServer);
            this.gpMailConfig.Enabled = false;
            this.gpMailConfig.Location = new System.Drawing.Point(12, 73);
            this.gpMailConfig.Name = "gpMailConfig";
            this.gpMailConfig.Size = new System.Drawing.Size(260, 324);
            this.gpMailConfig.TabIndex = 6;
            this.gpMailConfig.TabStop = false;
            this.gpMailConfig.Text = "Настройки почты";
            // 
            // lblSendTestMail
            // 
            this.lblSendTestMail.AutoSize = true;
            this.lblSendTestMail.Location = new System.Drawing.Point(16, 289);
            this.lblSendTestMail.Name = "lblSendTestMail";
            this.lblSendTestMail.Size = new System.Drawing.Size(154, 13);
            this.lblSendTestMail.TabIndex = 17;
            this.lblSendTestMail.Text = "Отправить тестовое письмо:";
            // 
            // lblUserInfo
            // 
            this.lblUserInfo.AutoSize = true;
            this.lblUserInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblUserInfo.Location = new System.Drawing.Point(16, 202);
            this.lblUserInfo.Name = "lblUserInfo";
            this.lblUserInfo.Size = new System.Drawing.Size(170, 13);
            this.lblUserInfo.TabIndex = 16;
            this.lblUserInfo.Text = "Информация пользователя";
            // 
            // chbSmtpAutentificate
            // 
            this.chbSmtpAutentificate.AutoSize = true;
            this.chbSmtpAutentificate.Location = new System.Drawing.Point(19, 112);
            this.chbSmtpAutentificate.Name = "chbSmtpAutentificate";
            this.chbSmtpAutentificate.Size = new System.Drawing.Size(223, 17);
            this.chbSmtpAutentificate.TabIndex = 15;
            this.chbSmtpAutentificate.Text = "SMTP сервер требует аутентификации";
            this.chbSmtpAutentificate.UseVisualStyleBackColor = true;
            this.chbSmtpAutentificate.CheckedChanged += new System.EventHandler(this.chbSmtpAutentificate_CheckedChanged);
            // 
            // lblUserPassword
            // 
            this.lblUserPassword.AutoSize = true;
            this.lblUserPassword.Location = new System.Drawing.Point(16, 166);
            this.lblUserPassword.Name = "lblUserPassword";
            this.lblUserPassword.Size = new System.Drawing.Size(48, 13);
            this.lblUserPassword.TabIndex = 14;
            this.lblUserPassword.Text = "Пароль:";
            // 
            // txtUserPassword
            // 
            this.txtUserPassword.Enabled = false;
            this.txtUserPassword.Location = new System.Drawing.Point(125, 163);
            this.txtUserPassword.Name = "txtUserPassword";
            this.txtUserPassword.PasswordChar = '*';
            this.txtUserPassword.Size = new System.Drawing.Size(120, 20);
            this.txtUserPassword.TabIndex = 13;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(16, 142);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(106, 13);
            this.lblUserName.TabIndex = 12;
            this.lblUserName.Text = "Имя пользователя:";
            // 
            // txtUserName
            // 
            this.txtUserName.Enabled = false;
            this.txtUserName.Location = new System.Drawing.Point(124, 139);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(121, 20);
            this.txtUserName.TabIndex = 11;
            // 
            // lblMailServerInfo
            // 
            this.lblMailServerInfo.AutoSize = true;
            this.lblMailServerInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMailServerInfo.Location = new System.Drawing.Point(16, 28);
            this.lblMailServerInfo.Name = "lblMailServerInfo";
            this.lblMailServerInfo.Size = new System.Drawing.Size(136, 13);
            this.lblMailServerInfo.TabIndex = 9;
            this.lblMailServerInfo.Text = "Информация сервера";
            // 
            // lblAddressRecipl
            // 
            this.lblAddressRecipl.AutoSize = true;
            this.lblAddressRecipl.Location = new System.Drawing.Point(16, 244);
            this.lblAddressRecipl.Name = "lblAddressRecipl";
            this.lblAddressRecipl.Size = new System.Drawing.Size(101, 13);
            this.lblAddressRecipl.TabIndex = 8;
            this.lblAddressRecipl.Text = "Адрес получателя:";
            // 
            // btnMailTest
            // 
            this.btnMailTest.Location = new System.Drawing.Point(176, 284);
            this.btnMailTest.Name = "btnMailTest";
            this.btnMailTest.Size = new System.Drawing.Size(69, 23);
            this.btnMailTest.TabIndex = 1;
            this.btnMailTest.Text = "Тест";
            this.btnMailTest.UseVisualStyleBackColor = true;
            this.btnMailTest.Click += new System.EventHandler(this.btnMailTest_Click);
            // 
            // txtAddressRecipl
            // 
            this.txtAddressRecipl.Location = new System.Drawing.Point(124, 244);
            this.txtAddressRecipl.Name = "txtAddressRecipl";
            this.txtAddressRecipl.Size = new System.Drawing.Size(121, 20);
            this.txtAddressRecipl.TabIndex = 7;
            // 
            // lblSenderAdress
            // 
            this.lblSenderAdress.AutoSize = true;
            this.lblSenderAdress.Location = new System.Drawing.Point(16, 221);
            this.lblSenderAdress.Name = "lblSenderAdress";
            this.lblSenderAdress.Size = new System.Drawing.Size(108, 13);
            this.lblSenderAdress.TabIndex = 5;
            this.lblSenderAdress.Text = "Адрес отправителя:";
            // 
            // txtSenderAdress
            // 
            this.txtSenderAdress.Location = new System.Drawing.Point(124, 218);
            this.txtSenderAdress.Name = "txtSenderAdress";
            this.txtSenderAdress.Size = new System.Drawing.Size(121, 20);
            this.txtSenderAdress.TabIndex = 4;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(16, 80);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(66, 13);
            this.lblPort.TabIndex = 3;
            this.lblPort.Text = "SMTP порт:";
            // 
            // txtSMTPPort
            // 
            this.txtSMTPPort.Location = new System.Drawing.Point(124, 86);
            this.txtSMTPPort.Name = "txtSMTPPort";
            this.txtSMTPPort.Size = new System.Drawing.Size(36, 20);
            this.txtSMTPPort.TabIndex = 2;
            // 
            // lblSMTPserver
            // 
            this.lblSMTPserver.AutoSize = true;
            this.lblSMTPserver.Location = new System.Drawing.Point(16, 56);
            this.lblSMTPserver.Name = "lblSMTPserver";
            this.lblSMTPserver.Size = new System.Drawing.Size(79, 13);
            this.lblSMTPserver.TabIndex = 1;
            this.lblSMTPserver.Text = "SMTP сервер:";
            // 
            // txtSMTPServer
            // 
            this.txtSMTPServer.Location = new System.Drawing.Point(124, 53);
            this.txtSMTPServer.Name = "txtSMTPServer";
            this.txtSMTPServer.Size = new System.Drawing.Size(121, 20);
            this.txtSMTPServer.TabIndex = 0;
            // 
            // btnAdditionSettings
            // 
            this.btnAdditionSettings.Location = new System.Drawing.Point(115, 412);
            this.btnAdditionSettings.Name = "btnAdditionSettings";
            this.btnAdditionSettings.Size = new System.Drawing.Size(157, 23);
            this.btnAdditionSettings.TabIndex = 11;
            this.btnAdditionSettings.Text = "Расширенные настройки";
            this.btnAdditionSettings.UseVisualStyleBackColor = true;
            this.btnAdditionSettings.Click += new System.EventHandler(this.btnAdditionSettings_Click);
            // 
            // frmDSCConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 492);
            this.Controls.Add(this.btnAdditionSettings);
            this.Controls.Add(this.chbOutputMassageToEmail);
            this.Controls.Add(this.chbOutputMassageToConsol);
            this.Controls.Add(this.btnConfigCancel);
            this.Controls.Add(this.btnConfigOk);
            this.Controls.Add(this.gpMailConfig);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDSCConfigForm";
            this.Text = "Настройка программы";
            this.Load += new System.EventHandler(this.frmDSCConfigForm_Load);
            this.gpMailConfig.ResumeLayout(false);
            this.gpMailConfig.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.CheckBox chbOutputMassageToEmail;
        internal System.Windows.Forms.CheckBox chbOutputMassageToConsol;
        internal System.Windows.Forms.Button btnConfigCancel;
        internal System.Windows.Forms.Button btnConfigOk;
        internal System.Windows.Forms.GroupBox gpMailConfig;
        internal System.Windows.Forms.Label lblMailServerInfo;
        internal System.Windows.Forms.Label lblAddressRecipl;
        internal System.Windows.Forms.Button btnMailTest;
        internal System.Windows.Forms.TextBox txtAddressRecipl;
        internal System.Windows.Forms.Label lblSenderAdress;
        internal System.Windows.Forms.TextBox txtSenderAdress;
        internal System.Windows.Forms.Label lblPort;
        internal System.Windows.Forms.TextBox txtSMTPPort;
        internal System.Windows.Forms.Label lblSMTPserver;
        internal System.Windows.Forms.TextBox txtSMTPServer;
        internal System.Windows.Forms.Label lblUserPassword;
        internal System.Windows.Forms.TextBox txtUserPassword;
        internal System.Windows.Forms.Label lblUserName;
        internal System.Windows.Forms.TextBox txtUserName;
        internal System.Windows.Forms.Label lblUserInfo;
        private System.Windows.Forms.CheckBox chbSmtpAutentificate;
        internal System.Windows.Forms.Label lblSendTestMail;
        internal System.Windows.Forms.Button btnAdditionSettings;
    }
}
