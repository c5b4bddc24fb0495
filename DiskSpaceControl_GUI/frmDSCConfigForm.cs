/*
 * Edits the program's settings file dsc.cfg, a list of "Key:value" lines, through a form with
 * console and email output switches and SMTP fields. On load the file is read line by line, and
 * each known key sets a private flag and the matching control. The CheckedChanged handlers then
 * keep those flags in step with the checkboxes. The Ok handler reads the file again, rewrites only
 * the known keys from the flags and text boxes, and writes the whole array back, while the test
 * button sends one message built from the current fields. Both the test send and saving with email
 * enabled first pass through SubCheckMailParams, which stops at the first invalid field.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.IO;


namespace DiskSpaceControl_GUI
{
    public partial class frmDSCConfigForm : Form
    {
        /// <summary>
        /// Mirrors the console checkbox; the Ok handler reads it to decide whether the
        /// OutputMassageToConsol line is written as true or false.
        /// </summary>
        private bool blnOutputMassageToConsol;
        /// <summary>
        /// Mirrors the email checkbox; it decides which mail keys the load step applies and whether
        /// saving writes the mail fields or blanks them.
        /// </summary>
        private bool blnOutputMassageToEmail;
        /// <summary>
        /// Set only by the load step (when email output is on) or by the authentication checkbox,
        /// and otherwise left at its default false, in which case saving clears the stored user
        /// name and password.
        /// </summary>
        private bool blnSMTPAuthorization;

        public frmDSCConfigForm()
        {
            InitializeComponent();
            // These defaults match the designer state of the two checkboxes (console checked,
            // email unchecked), so the flags and controls agree even when the settings file is
            // missing.
            blnOutputMassageToConsol = true;
            blnOutputMassageToEmail = false;
        }

        /// <summary>
        /// Runs once when the form is shown: it first fixes the keyboard order, then copies the
        /// stored settings into the flags and controls; the designer's TabIndex values are
        /// overwritten here.
        /// </summary>
        private void frmDSCConfigForm_Load(object sender, EventArgs e)
        {
            //Установка последовательности перехода при табуляции
            chbOutputMassageToConsol.TabIndex = 0;
            chbOutputMassageToEmail.TabIndex = 1;
            txtSMTPServer.TabIndex = 2;
            txtSMTPPort.TabIndex = 3;
            chbSmtpAutentificate.TabIndex = 4;
            txtUserName.TabIndex = 5;
            txtUserPassword.TabIndex = 6;
            txtSenderAdress.TabIndex = 7;
            txtAddressRecipl.TabIndex = 8;
            btnMailTest.TabIndex = 9;
            btnAdditionSettings.TabIndex = 10;
            btnConfigOk.TabIndex = 11;
            btnConfigCancel.TabIndex = 12;
            
            // The path is relative, so the file is looked up in the process's current directory;
            // when it is absent the form keeps its defaults.
            if (!File.Exists("dsc.cfg"))//Ошибка, если нет файла с настройками
            {
                MessageBox.Show("Файл не существует", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // ReadAllLines returns each line without its line ending; an empty file gives an empty
            // array and the loop does nothing.
            string[] strAllStringInCfg = System.IO.File.ReadAllLines("dsc.cfg");
            string strSettingsRow;
            int intLenValue;

            foreach (String strLine in strAllStringInCfg)
            {
                // Everything after the first colon is the value, so a value may itself hold
                // colons. A line with no colon gives IndexOf -1, so the value becomes the whole
                // line and the key below is empty, matching no case.
                strSettingsRow = strLine.Substring(strLine.IndexOf(':') + 1);
                intLenValue = strSettingsRow.Length;
                // The key is the line minus the value, colon included: for "SMTPPort:587" the
                // value is "587" (length 3) and the key is the first 9 characters, "SMTPPort:".
                // Keys are compared exactly and case-sensitively, and unknown keys are skipped.
                switch (strLine.Substring(0, strLine.Length - intLenValue))
                {
                    // Only the exact lowercase words true and false are accepted; anything else,
                    // such as "True", shows an error and leaves the flag unchanged.
                    case "OutputMassageToEmail:":
                        switch (strSettingsRow)
                        {
                            case "true":
                                blnOutputMassageToEmail = true;
                                chbOutputMassageToEmail.Checked = true;
                                // Setting Checked also raises the checkbox's CheckedChanged
                                // handler, which sets the same flag and group state again.
                                gpMailConfig.Enabled = true;
                                break;
                            case "false":
                                blnOutputMassageToEmail = false;
                                chbOutputMassageToEmail.Checked = false;
                                gpMailConfig.Enabled = false;
                                break;
                            default:
                                MessageBox.Show("Не верно введен параметр", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                        }
                        break;
                    case "OutputMassageToConsol:":
                        switch (strSettingsRow)
                        {
                            case "true":
                                blnOutputMassageToConsol = true;
                                chbOutputMassageToConsol.Checked = true;
                                break;
                            case "false":
                                blnOutputMassageToConsol = false;
                                chbOutputMassageToConsol.Checked = false;
                                break;
                            default:
                                MessageBox.Show("Не верно введен параметр", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                        }
                        break;
                    // Mail keys are applied only while the email flag is already true, so in the
                    // file the OutputMassageToEmail line must come before them, or their values
                    // are not shown.
                    case "SMTPServer:":
                        if (blnOutputMassageToEmail == true)
                        {
                            this.txtSMTPServer.Text = strSettingsRow;
                        }
                        break;
                    case "SMTPPort:":
                        if (blnOutputMassageToEmail == true)
                        {
                            txtSMTPPort.Text = strSettingsRow;
                        }
                        break;
                    case "EmailSender:":
                        if (blnOutputMassageToEmail == true)
                        {
                            txtSenderAdress.Text = strSettingsRow;
                        }
                        break;
                    case "EmailRecipient:":
                        if (blnOutputMassageToEmail == true)
                        {
                            txtAddressRecipl.Text = strSettingsRow;
                        }
                        break;
                    // Besides the flag, this enables or disables the user name and password boxes,
                    // in the same way the authentication checkbox handler does.
                    case "SMTPAuthorization:":
                        if (blnOutputMassageToEmail == true)
                        {
                            switch (strSettingsRow)
                            {
                                case "true":
                                    blnSMTPAuthorization = true;
                                    chbSmtpAutentificate.Checked = true;
                                    txtUserName.Enabled = true;
                                    txtUserPassword.Enabled = true;
                                    break;
                                case "false":
                                    blnSMTPAuthorization = false;
                                    chbSmtpAutentificate.Checked = false;
                                    txtUserName.Enabled = false;
                                    txtUserPassword.Enabled = false;
                                    break;
                                default:
                                    MessageBox.Show("Не верно введен параметр", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    break;
                            }
                        }
                        break;
                    case "AuthorizationNameUser:":
                        if (blnOutputMassageToEmail == true)
                        {
                            txtUserName.Text = strSettingsRow;
                        }
                        break;
                    case "AuthorizationPasswordUser:":
                        if (blnOutputMassageToEmail == true)
                        {
                            txtUserPassword.Text = strSettingsRow; 
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Closes without writing anything, so edits made in the form are dropped.
        /// </summary>
        private void btnConfigCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Keeps the console flag equal to the checkbox, which the Ok handler reads when rewriting
        /// the file.
        /// </summary>
        private void chbOutputMassageToConsol_CheckedChanged(object sender, EventArgs e)
        {
            if (chbOutputMassageToConsol.Checked == true)
            {
                blnOutputMassageToConsol = true;
            }
            else
            {
                blnOutputMassageToConsol = false;
            }
        }

        /// <summary>
        /// Enabling the mail group box also makes its child fields editable and focusable; while it
        /// is disabled, SubCheckMailParams cannot move focus into them.
        /// </summary>
        private void chbOutputMassageToEmail_CheckedChanged(object sender, EventArgs e)
        {
            if (chbOutputMassageToEmail.Checked == true)
            {
                gpMailConfig.Enabled = true;
                blnOutputMassageToEmail = true;
            }
            else
            {
                gpMailConfig.Enabled = false;
                blnOutputMassageToEmail = false;
            }
        }

        /// <summary>
        /// Toggles the credential boxes together with the flag that decides whether saving keeps or
        /// blanks the stored name and password.
        /// </summary>
        private void chbSmtpAutentificate_CheckedChanged(object sender, EventArgs e)
        {
            if (chbSmtpAutentificate.Checked == true)
            {
                txtUserName.Enabled = true;
                txtUserPassword.Enabled = true;
                blnSMTPAuthorization = true;
            }
            else
            {
                txtUserName.Enabled = false;
                txtUserPassword.Enabled = false;
                blnSMTPAuthorization = false;
            }
        }

        /// <summary>
        /// Sends one test message with the values currently in the form, not those in the file, and
        /// reports success or the exception message in a message box.
        /// </summary>
        private void btnMailTest_Click(object sender, EventArgs e)
        {
            string strSmtpServer, strSmtpPort, strMailTo, strMailFrom;
            bool boolAutentification = chbSmtpAutentificate.Checked;
            // Validation may also change the form, filling an empty port with 25, before the
            // values below are read.
            bool boolCheckMailParams = SubCheckMailParams(boolAutentification);

            if (boolCheckMailParams == true)
            {
                strSmtpServer = txtSMTPServer.Text;
                strSmtpPort = txtSMTPPort.Text;
                strMailTo = txtAddressRecipl.Text;
                strMailFrom = txtSenderAdress.Text;
                string strMessageMail = "Письмо успешно отправлено программой " +
                              "DiskSpaceControl для " + System.Environment.MachineName +
                              " в " + System.DateTime.Now.ToString();
                MailMessage mail = new MailMessage(strMailFrom, strMailTo,
                                "Тестовое письмо программы DiskSpaceControl",
                                strMessageMail);
                
                // int.Parse here only sees text that SubCheckMailParams has already parsed with
                // TryParse, so it does not fail on non-numeric input.
                SmtpClient SMTP_server = new SmtpClient(strSmtpServer, int.Parse(strSmtpPort));
                // Without authentication the message is sent with no credentials and without
                // setting EnableSsl.
                if (!boolAutentification)
                {
                    try
                    {
                        SMTP_server.Send(mail);
                        MessageBox.Show("Письмо отправлено.", "Успешная отправка письма.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    try
                    {
                        SMTP_server.Credentials = new NetworkCredential(txtUserName.Text, txtUserPassword.Text);
                        // Credentials are sent only together with EnableSsl, so the server must
                        // accept a secured connection on the given port; otherwise Send throws and
                        // the error is shown.
                        SMTP_server.EnableSsl = true; //Имя и пароль передаются только через TLS
                        SMTP_server.Send(mail);
                        MessageBox.Show("Письмо отправлено.", "Успешная отправка письма.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                // Both objects are disposed after either branch, since send failures are caught
                // inside the try blocks.
                SMTP_server.Dispose();
                mail.Dispose();
            }
        }

        //Проверка перед отправкой тестового письма
        private bool SubCheckMailParams(bool SmtpAutentificate)
        {
            // Checks the fields in a fixed order (server, port, credentials when required, sender,
            // recipient). For the first failing field it shows a message, tries to focus that
            // field and returns false; true means every check passed.
            bool boolCheckReturn = true;
            if (txtSMTPServer.Text.Trim() == "")
            {
                //проверка смтп сервера
                MessageBox.Show("Не введен сервер SMTP", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                boolCheckReturn = false;
                // CanFocus is false for controls that are disabled or hidden, for example while
                // the mail group is disabled, so focus is moved only when possible.
                if (txtSMTPServer.CanFocus)
                {
                    txtSMTPServer.Focus();
                }
                return boolCheckReturn;
            }
            else 
            {
                //Проверка порта сервера
                if (txtSMTPPort.Text.Trim() == "")
                {
                    // An empty or blank port is replaced with the default 25 in the text box
                    // itself, so the test send and the saved file both get 25.
                    txtSMTPPort.Text = "25";
                }
                int intPort;
                // The number is not range-checked here; any text that parses as an int, including
                // 0 or a negative value, passes.
                if (!int.TryParse(txtSMTPPort.Text, out intPort))
                {
                    MessageBox.Show("Не корректно введен порт", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    boolCheckReturn = false;
                    if (txtSMTPPort.CanFocus)
                    {
                        txtSMTPPort.Focus();
                    }
                    return boolCheckReturn;
                }

                // The credentials are checked only when the caller asks for authentication, and a
                // field holding only spaces counts as empty.
                if (SmtpAutentificate)
                {
                    //Проверка имени и пароля пользователя на SMTP сервере
                    if (txtUserName.Text.Trim() == "")
                    {
                        MessageBox.Show("Не введено имя пользователя", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        boolCheckReturn = false;
                        if (txtUserName.CanFocus)
                        {
                            txtUserName.Focus();
                        }
                        return boolCheckReturn;
                    }
                    if (txtUserPassword.Text.Trim() == "")
                    {
                        MessageBox.Show("Не введен пароль пользователя", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        boolCheckReturn = false;
                        if (txtUserPassword.CanFocus)
                        {
                            txtUserPassword.Focus();
                        }
                        return boolCheckReturn;
                    }
                }
                //Проверка корректности вводимых почтовых адресов
                if (!(FuncIsValidEmail(txtSenderAdress.Text)))
                {
                    // The sender is tested before the recipient, so when both are wrong only the
                    // sender error is shown.
                    MessageBox.Show("Не корректно введен адрес отправителя", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    boolCheckReturn = false;
                    if (txtSenderAdress.CanFocus)
                    {
                        txtSenderAdress.Focus();
                    }
                    return boolCheckReturn;
                }
                else if (!(FuncIsValidEmail(txtAddressRecipl.Text)))
                {
                    MessageBox.Show("Не корректно введен адрес получателя", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    boolCheckReturn = false;
                    if (txtAddressRecipl.CanFocus)
                    {
                        txtAddressRecipl.Focus();
                    }
                    return boolCheckReturn;
                }
                else
                { 
                    return boolCheckReturn;
                }
            }
        }

        //Проверяет корректность введеного почтового адреса
        private bool FuncIsValidEmail(string strEmail)
        {
            bool isEmail = true;
            String sFilter = @"^[-a-zA-Z0-9][-.a-zA-Z0-9]*@[-.a-zA-Z0-9]+(\.[-.a-zA-Z0-9]+)*\.
                             (com|edu|info|gov|int|mil|net|org|biz|name|museum|coop|aero|pro|tv|[a-zA-Z]{2})$";
            // A new Regex is built on every call.
            Regex reEmail = new Regex(sFilter, RegexOptions.IgnorePatternWhitespace);
            // Null or empty text fails before the regex runs; whitespace is not trimmed, so a
            // leading space makes the match fail.
            if (String.IsNullOrEmpty(strEmail))
                isEmail = false;
            else
                isEmail = reEmail.IsMatch(strEmail);
            return isEmail;
        }  //IsValidEmail

        // Кнопка ОК, вносит изменения в файл конфигурации
        private void btnConfigOk_Click(object sender, EventArgs e)
        {
            // Saving needs the existing file, because only lines already present are rewritten;
            // keys absent from the file are never added.
            if (!File.Exists("dsc.cfg"))//Ошибка, если нет файла с настройками
            {
                MessageBox.Show("Файл не существует", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                // The file is read again rather than reusing the load step's data, so each key
                // line is rewritten in place and all other lines keep their text and order.
                string[] strAllStringInCfg = System.IO.File.ReadAllLines("dsc.cfg");
                int intLineNumber = 0;
                string strSettingsRow;
                int intLenValue;
                bool boolCheckMailParams;

                // intLineNumber tracks the index of strLine so that each replacement goes into the
                // same array slot.
                foreach (String strLine in strAllStringInCfg)
                {
                    // Splits each line exactly as the load step does, so the key comparisons below
                    // match the same "Key:" prefixes.
                    strSettingsRow = strLine.Substring(strLine.IndexOf(':') + 1);
                    intLenValue = strSettingsRow.Length;

                    //Вносим изменения в файл конфигурации программы если выбранна установка
                    //вывода сообщения в консоль. 
                    if (blnOutputMassageToConsol == true)
                    {
                        // The console line is found with Contains rather than by exact key, so any
                        // line holding that text anywhere is replaced.
                        if (strLine.Contains("OutputMassageToConsol:") == true)
                        {
                            strAllStringInCfg[intLineNumber] = "OutputMassageToConsol:" + "true";
                        }
                    }
                    else 
                    {
                        if (strLine.Contains("OutputMassageToConsol:") == true)
                        {
                            strAllStringInCfg[intLineNumber] = "OutputMassageToConsol:" + "false";
                        }
                    }

                    //Вносим изменения в файл конфигурации если был выбран вывод оповещения
                    //по почте.
                    if (blnOutputMassageToEmail == true)
                    {
                        // Validation runs again for every line of the file while email output is
                        // on; the first failure shows its message and aborts the save.
                        boolCheckMailParams = SubCheckMailParams(blnSMTPAuthorization);
                        if (boolCheckMailParams == true)
                        {
                            // Only the five basic mail keys are written here, with values taken
                            // straight from the text boxes, including a port that validation may
                            // have set to 25.
                            switch (strLine.Substring(0, strLine.Length - intLenValue))
                            {
                                case "OutputMassageToEmail:":
                                    strAllStringInCfg[intLineNumber] = "OutputMassageToEmail:" + "true";
                                    break;
                                case "SMTPServer:":
                                    strAllStringInCfg[intLineNumber] = "SMTPServer:" + txtSMTPServer.Text;
                                    break;
                                case "SMTPPort:":
                                    strAllStringInCfg[intLineNumber] = "SMTPPort:" + txtSMTPPort.Text;
                                    break;
                                case "EmailSender:":
                                    strAllStringInCfg[intLineNumber] = "EmailSender:" + txtSenderAdress.Text;
                                    break;
                                case "EmailRecipient:":
                                    strAllStringInCfg[intLineNumber] = "EmailRecipient:" + txtAddressRecipl.Text;
                                    break;
                            }

                            //Если есть необходимость в авторизации на SMTP сервере
                            if (blnSMTPAuthorization == true)
                            {
                                switch (strLine.Substring(0, strLine.Length - intLenValue))
                                {
                                    case "SMTPAuthorization:":
                                        strAllStringInCfg[intLineNumber] = "SMTPAuthorization:" + "true";
                                        break;
                                    case "AuthorizationNameUser:":
                                        strAllStringInCfg[intLineNumber] = "AuthorizationNameUser:" + txtUserName.Text;
                                        break;
                                    case "AuthorizationPasswordUser:":
                                        strAllStringInCfg[intLineNumber] = "AuthorizationPasswordUser:" + txtUserPassword.Text;
                                        break;
                                }                               
                            }
                            else 
                            {
                                switch (strLine.Substring(0, strLine.Length - intLenValue))
                                {
                                    case "SMTPAuthorization:":
                                        strAllStringInCfg[intLineNumber] = "SMTPAuthorization:" + "false";
                                        break;
                                    case "AuthorizationNameUser:":
                                        strAllStringInCfg[intLineNumber] = "AuthorizationNameUser:" + "";
                                        break;
                                    case "AuthorizationPasswordUser:":
                                        strAllStringInCfg[intLineNumber] = "AuthorizationPasswordUser:" + "";
                                        break;
                                }  
                            }
                        }
                        else
                        {
                            // Returning here leaves dsc.cfg untouched and the form open, even
                            // though earlier lines may already have been changed in the array.
                            return;
                        }
                    }
                    else 
                    {
                           // With email output off, every mail key is blanked and authentication
                           // is set to false, so the stored server, addresses and credentials are
                           // dropped on save.
                           switch (strLine.Substring(0, strLine.Length - intLenValue))
                            {
                                case "OutputMassageToEmail:":
                                    strAllStringInCfg[intLineNumber] = "OutputMassageToEmail:" + "false";
                                    break;
                                case "SMTPServer:":
                                    strAllStringInCfg[intLineNumber] = "SMTPServer:" + "";
                                    break;
                                case "SMTPPort:":
                                    strAllStringInCfg[intLineNumber] = "SMTPPort:" + "";
                                    break;
                                case "EmailSender:":
                                    strAllStringInCfg[intLineNumber] = "EmailSender:" + "";
                                    break;
                                case "EmailRecipient:":
                                    strAllStringInCfg[intLineNumber] = "EmailRecipient:" + "";
                                    break;
                                case "SMTPAuthorization:":
                                    strAllStringInCfg[intLineNumber] = "SMTPAuthorization:" + "false";
                                    break;
                                case "AuthorizationNameUser:":
                                    strAllStringInCfg[intLineNumber] = "AuthorizationNameUser:" + "";
                                    break;
                                case "AuthorizationPasswordUser:":
                                    strAllStringInCfg[intLineNumber] = "AuthorizationPasswordUser:" + "";
                                    break;
                            }  
                    }
                    // Advanced after each line, whether or not it was replaced, so it stays equal
                    // to the index of strLine.
                    intLineNumber = intLineNumber + 1; //Для перехода на новую строку
                }
                // The file is written only after every line has passed, and the whole file is
                // overwritten with the modified array before the form closes.
                System.IO.File.WriteAllLines("dsc.cfg", strAllStringInCfg); //Записывает изменения в файл
                this.Close();
            }
        }

        private void btnAdditionSettings_Click(object sender, EventArgs e)
        {
            // Opens the additional settings form modelessly; each click creates a new instance,
            // and this form stays usable.
            frmDSCAdditionalForm OpenFormAddSet = new frmDSCAdditionalForm();
            OpenFormAddSet.Show();
        }
    }
}
