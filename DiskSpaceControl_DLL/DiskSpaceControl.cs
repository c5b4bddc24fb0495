/*
 * Checks free space on the disks listed in a key:value configuration file and reports the disks
 * that fall below their threshold. CheckDiskOverQuota is the entry point. It stores the report
 * mode, validates the file path, and loads settings into the instance fields through
 * GetParamsFromConfigFile. It then walks the disk list, compares each matching ready drive against
 * a percentage or megabyte threshold, and appends a line for each drive that falls short. The
 * finished report goes through OutputMassage, which shows a message box in report mode and writes
 * to the Windows Application event log otherwise, and is mailed over SMTP when email output is
 * enabled.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;

namespace DiskSpaceControl_DLL
{
    public class DiskSpaceControl
    {

        /// <summary>
        /// Raw DisksControl value, such as "C-0-15;D-1-5". It starts as "" rather than null, so the
        /// Trim check in CheckDiskOverQuota works on a fresh instance whose file has no
        /// DisksControl line.
        /// </summary>
        private string strSelectedDisks = "";
        private bool blnOutputMassageToConsol;
        private bool blnOutputMassageToEmail;
        /// <summary>
        /// Read only when OutputMassageToEmail is already true at the moment its line is parsed.
        /// Otherwise it keeps its previous value.
        /// </summary>
        private bool blnSMTPAuthorization;
        private string strSMTPServer;
        /// <summary>
        /// Kept as text and converted to an int only when a mail is sent.
        /// </summary>
        private string strSMTPPort;
        private string strEmailSender;
        private string strEmailRecipient;
        private string strAuthorizationNameUser;
        private string strAuthorizationPasswordUser;

        /// <summary>
        /// Path of the validated configuration file. It is "" when the given file does not exist,
        /// and both CheckDiskOverQuota and GetParamsFromConfigFile treat "" as "no file".
        /// </summary>
        private string strConfigFileName;

        /// <summary>
        /// Chooses the output channel in OutputMassage: true shows message boxes, false writes
        /// event log entries. It is set at the start of every CheckDiskOverQuota call, so messages
        /// raised during that call follow the caller's mode.
        /// </summary>
        protected bool blnModeReport = false;

        public void CheckDiskOverQuota(string FileName, bool ModeReport)
        {

            blnModeReport = ModeReport;

            string strOutputMassage = "";
            // Date and time text in the current culture's format, taken once so the alert and the
            // OK report show the same moment.
            string strDate = DateTime.Now.ToString();
            string strPC = System.Environment.MachineName;

            // Must run before GetParamsFromConfigFile, which reads strConfigFileName. A missing
            // file has already been reported here, and the rest of the method is then skipped.
            SetConfigFileName(FileName);            

            if (strConfigFileName != "")
            {
                GetParamsFromConfigFile();
                // With no DisksControl entry, or one that is only whitespace, nothing is checked
                // and nothing at all is reported.
                if (strSelectedDisks.Trim() != "")
                {

                    // A ';' is added, so the list always ends with an empty entry.
                    string[] strArDisks = (strSelectedDisks + ";").Split(';');

                    // Starts true and turns false as soon as any drive is below its threshold.
                    // That value later decides between the alert report and the OK message.
                    bool blnCheckWithoutImproprieties = true;

                    // The header is built before any disk is checked. Lines for failing drives are
                    // appended to it, and it is used only if at least one drive fails.
                    strOutputMassage = "Отчет программы DiskSpaceControl от " 
                        + strDate 
                        + ","
                        + System.Environment.NewLine
                        + "сформирован для "
                        + strPC 
                        + "."
                        + System.Environment.NewLine
                        + System.Environment.NewLine
                        + "Свободное пространство достигло порогового значения для следующих дисков:"
                        + System.Environment.NewLine;

                    foreach (string strDisk in strArDisks)
                    {

                        // An empty entry marks the end of the disk list and is the only point
                        // where the report is shown or mailed, whether or not DisksControl ends
                        // with ';' ("C-0-15;D-1-5;" or "C-0-15;D-1-5").
                        if (strDisk == "")
                        {
                            if (blnCheckWithoutImproprieties == false)
                            {
                                // In event log mode this still goes to OutputMassage, so the
                                // report becomes a Warning entry with ID 50000 rather than a
                                // message box. The email branch below runs independently of this
                                // flag.
                                if (blnOutputMassageToConsol == true)
                                {
                                    OutputMassage(strOutputMassage, 0);
                                    blnCheckWithoutImproprieties = true;
                                }
                                if (blnOutputMassageToEmail == true)
                                {
                                    if (blnSMTPAuthorization == false)
                                    {
                                        SendMailWithoutAuthorization(strSMTPServer, strSMTPPort, strEmailSender, strEmailRecipient, strOutputMassage);
                                    }
                                    else
                                    {
                                        SendMailWithAuthorization(strSMTPServer, strSMTPPort, strEmailSender, strEmailRecipient, strOutputMassage, strAuthorizationNameUser, strAuthorizationPasswordUser);
                                    }
                                }
                            }
                            else
                            {
                                // When every disk is fine, the OK text is shown only in report
                                // mode with console output on. In event log mode a clean check
                                // leaves no entry.
                                if (blnOutputMassageToConsol == true && blnModeReport == true)
                                {
                                    string strOkMassage = "Отчет программы DiskSpaceControl от "
                                        + strDate
                                        + ","
                                        + System.Environment.NewLine
                                        + "сформирован для "
                                        + strPC
                                        + "."
                                        + System.Environment.NewLine
                                        + System.Environment.NewLine
                                        + "Емкость дисков не превышает порогового значения.";
                                    OutputMassage(strOkMassage, 0);
                                    blnCheckWithoutImproprieties = true;
                                }
                            }
                            // Leaving the loop here means any entries after an empty one are never
                            // checked. For example, with "C-0-15;;D-1-5" only C is checked.
                            break;
                        }
                        else
                        {

                            // Entry format is disk-mode-threshold, as in "C-0-15" or "D-1-5".
                            // An entry with fewer than three '-' parts or without a number as its
                            // threshold ("C-0-" from an empty box) is reported and skipped.
                            string[] strArDiskParams = strDisk.Split('-');
                            double dblParam;
                            // Extra '-' parts beyond the third are ignored. TryParse uses the
                            // current culture, so whether "1.5" or "1,5" is accepted depends on
                            // the machine's locale.
                            if (strArDiskParams.Length < 3 || !double.TryParse(strArDiskParams[2], out dblParam))
                            {
                                OutputMassage("Не верно введен параметр", 1);
                                continue;
                            }

                            string strDiskName = strArDiskParams[0];

                            double dblVolume = 0;
                            double dblFreeSpaceBytes = 0;
                            double dblFreeSpaceMb = 0;
                            int intFreeSpace = 0;

                            DriveInfo[] Drives = DriveInfo.GetDrives();
                            // Every drive whose first character matches is checked. A duplicated
                            // entry for the same letter therefore appends that drive's line twice.
                            foreach (DriveInfo Drive in Drives)
                            {
                                // Skipping drives that are not ready avoids reading TotalSize and
                                // AvailableFreeSpace on them, which would throw.
                                if (Drive.IsReady)
                                {
                                    // The key is the first character of the drive name, as the
                                    // selection form writes it ("C:\" gives "C", "/" gives "/").
                                    // It is compared case-sensitively, so "c-0-15" never matches
                                    // "C:\". Drives that are not ready, and letters with no
                                    // matching drive, are skipped without any message.
                                    if (Drive.Name.Substring(0, 1) == strDiskName)
                                    {
                                        // Mode "0" compares a percentage of free space, and mode
                                        // "1" compares absolute free megabytes.
                                        switch (strArDiskParams[1])
                                        {
                                            case "0":
                                                {
                                                    // TotalSize is a long, so both divisions are integer
                                                    // divisions and the size is floored to whole
                                                    // megabytes before it becomes a double. For example,
                                                    // 1,000,000,000 bytes gives 953.
                                                    dblVolume = (Drive.TotalSize / 1024 / 1024);
                                                    dblFreeSpaceBytes = Drive.AvailableFreeSpace;
                                                    dblFreeSpaceMb = dblFreeSpaceBytes / 1024 / 1024;
                                                    // Example: 102400 MB total and 10240 MB available
                                                    // give 10 percent. With a threshold of 15 (entry
                                                    // "C-0-15"), the drive is reported.
                                                    double dblPercent = dblFreeSpaceMb * 100 / dblVolume;
                                                    // Convert.ToInt32 rounds to the nearest whole
                                                    // number, with ties to even, so 10239.5 MB is shown
                                                    // as 10240.
                                                    intFreeSpace = System.Convert.ToInt32(dblFreeSpaceMb);
                                                    if (dblPercent < dblParam)
                                                    {
                                                        blnCheckWithoutImproprieties = false;
                                                            strOutputMassage = strOutputMassage + "Диск "
                                                            + Drive.Name
                                                            + " Свободное место на диске - "
                                                            + intFreeSpace
                                                            + " Mb."
                                                            + System.Environment.NewLine;
                                                    }
                                                    break;
                                                }
                                            case "1":
                                                {
                                                    dblFreeSpaceBytes = Drive.AvailableFreeSpace;
                                                    dblFreeSpaceMb = dblFreeSpaceBytes / 1024 / 1024;
                                                    intFreeSpace = System.Convert.ToInt32(dblFreeSpaceMb);
                                                    // The threshold is multiplied by 1000, not 1024. For
                                                    // example, entry "D-1-5" flags the drive when less
                                                    // than 5000 MB is available, so 4096 MB free is
                                                    // reported.
                                                    if (dblFreeSpaceMb < (dblParam * 1000))
                                                    {
                                                            strOutputMassage = strOutputMassage + "Диск "
                                                            + Drive.Name
                                                            + " Свободное место на диске - "
                                                            + intFreeSpace
                                                            + " Mb."
                                                            + System.Environment.NewLine;
                                                    blnCheckWithoutImproprieties = false;
                                                    }
                                                    break;
                                                }
                                            default:
                                                {
                                                    // An unknown mode such as "C-2-15" is reported once
                                                    // for each ready drive that matches the letter, and
                                                    // that drive is not checked.
                                                    OutputMassage("Не верно введен параметр", 1);
                                                    break;
                                                }
                                        }
                                    }
                                }
                            }

                        }
                    }

                }
            }
        }

        /// <summary>
        /// Keeps the given path only if the file exists. Otherwise it stores "" so that callers
        /// skip configuration loading.
        /// </summary>
        private void SetConfigFileName(string FileName)
        {

            strConfigFileName = FileName;
            if (CheckExistsConfigFile() == false)
            {
                strConfigFileName = "";
            }
        }

        private bool CheckExistsConfigFile()
        {
            bool blnReturn = true;
            if (!File.Exists(strConfigFileName))
            {
                // Reported as an error, type 1: an error message box in report mode, or event ID
                // 50001 otherwise.
                OutputMassage("Отсутствует файл конфигурации", 1);
                blnReturn = false;
            }
            return blnReturn;
        }

        /// <summary>
        /// Counts drives of type Fixed or Removable whether or not they are ready. Network, optical
        /// and other drive types are left out.
        /// </summary>
        public int GetCountDisk()
        {
            DriveInfo[] Drives = DriveInfo.GetDrives();
            int intCountDisks = 0;
            foreach (DriveInfo Drive in Drives)
            {
                if (Drive.DriveType == DriveType.Fixed || Drive.DriveType == DriveType.Removable)
                {
                    intCountDisks++;
                }
            }
            return intCountDisks;
        }

        /// <summary>
        /// Settings absent from the file keep their previous values, because fields are only
        /// assigned when their key is present. On a fresh instance the disk list is empty and the
        /// others stay null or false. A wrong true/false value is reported like every other output.
        /// </summary>
        private void GetParamsFromConfigFile()
        {

            if (strConfigFileName != "")
            {
                string[] strLines = File.ReadAllLines(strConfigFileName);

                foreach (string strLine in strLines)
                {
                    // The value is everything after the first ':'. A line without ':' gives
                    // IndexOf -1, so the value is the whole line and the key is "", which falls to
                    // the ignored default case.
                    string strValue = strLine.Substring(strLine.IndexOf(':') + 1);
                    // The key keeps its trailing ':'. For example, "SMTPPort:25" gives key
                    // "SMTPPort:" and value "25".
                    string strKey = strLine.Substring(0, strLine.Length - strValue.Length);
                    switch (strKey)
                    {
                        case "OutputMassageToConsol:":
                            // Values are compared exactly, without trimming or case folding, so
                            // "True" or "true " with a trailing space is reported as invalid and
                            // the old value is kept.
                            switch (strValue)
                            {
                                case "true":
                                    blnOutputMassageToConsol = true;
                                    break;
                                case "false":
                                    blnOutputMassageToConsol = false;
                                    break;
                                default:
                                    OutputMassage("Не верно введен параметр", 1);
                                    break;
                            }
                            break;
                        case "OutputMassageToEmail:":
                            switch (strValue)
                            {
                                case "true":
                                    blnOutputMassageToEmail = true;
                                    break;
                                case "false":
                                    blnOutputMassageToEmail = false;
                                    break;
                                default:
                                    OutputMassage("Не верно введен параметр", 1);
                                    break;
                            }
                            break;
                        case "DisksControl:":
                            strSelectedDisks = strValue;
                            break;
                        case "SMTPServer:":
                            strSMTPServer = strValue;
                            break;
                        case "SMTPPort:":
                            strSMTPPort = strValue;
                            break;
                        case "EmailSender:":
                            strEmailSender = strValue;
                            break;
                        case "EmailRecipient:":
                            strEmailRecipient = strValue;
                            break;
                        case "SMTPAuthorization:":
                            // This check depends on line order: SMTPAuthorization is read only if
                            // an OutputMassageToEmail:true line appears earlier in the file.
                            if (blnOutputMassageToEmail == true)
                            {
                                switch (strValue)
                                {
                                    case "true":
                                        blnSMTPAuthorization = true;
                                        break;
                                    case "false":
                                        blnSMTPAuthorization = false;
                                        break;
                                    default:
                                        OutputMassage("Не верно введен параметр", 1);
                                        break;
                                }
                            }
                            break;
                        case "AuthorizationNameUser:":
                            strAuthorizationNameUser = strValue;
                            break;
                        case "AuthorizationPasswordUser:":
                            strAuthorizationPasswordUser = strValue;
                            break;
                        // Unknown keys and blank lines are ignored silently.
                        default:
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Sends the report as plain SMTP with no credentials. Any exception is written through
        /// OutputMassage as type 2, which becomes event ID 50002 outside report mode, and the disk
        /// check itself is not affected.
        /// </summary>
        private void SendMailWithoutAuthorization(string SmtpServer, string SmtpPort, string EmailSender, string EmailRecipient, string TextMail)
        {
            // The port is parsed inside the try block, so a non-numeric SMTPPort is reported as a
            // mail error, as in the authorised variant.
            try
            {
                // The using blocks dispose of both the message and the client after Send, whether
                // or not sending succeeds.
                using (MailMessage Mail = new MailMessage(EmailSender, EmailRecipient, "Информационное письмо программы DiskSpaceControl", TextMail))
                using (SmtpClient client = new SmtpClient(SmtpServer, int.Parse(SmtpPort)))
                {
                    client.Send(Mail);
                }
            }
            catch (Exception ex)
            {
                OutputMassage(ex.Message, 2);
            }

        }
        /// <summary>
        /// Same flow as SendMailWithoutAuthorization, but it adds the user name and password from
        /// the configuration and turns on TLS.
        /// </summary>
        private void SendMailWithAuthorization(string SmtpServer, string SmtpPort, string EmailSender, string EmailRecipient, string TextMail, string UserName, string UserPassword)
        {

            try
            {
                using (MailMessage Mail = new MailMessage(EmailSender, EmailRecipient, "Информационное письмо программы DiskSpaceControl", TextMail))
                using (SmtpClient client = new SmtpClient(SmtpServer, int.Parse(SmtpPort)))
                {
                    client.Credentials = new NetworkCredential(UserName, UserPassword);
                    // The login goes only over TLS (STARTTLS).
                    client.EnableSsl = true;
                    client.Send(Mail);
                }
            }
            catch (Exception ex)
            {
                OutputMassage(ex.Message, 2);
            }

        }

        /// <summary>
        /// Routes one message by type: 0 is a warning, 1 is a configuration or input error, and 2
        /// is a mail error. Any other type produces no output.
        /// </summary>
        private void OutputMassage(string strOutputMassage, int intEntryType)
        {

            // Report mode shows a modal message box, so each message blocks the caller until the
            // user closes it.
            if (blnModeReport == true)
            {
                switch (intEntryType)
                {
                    case 0:
                        MessageBox.Show(strOutputMassage, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 1:
                        MessageBox.Show(strOutputMassage, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Types 1 and 2 look the same on screen. In the event log they are told
                        // apart only by event ID.
                        break;
                    case 2:
                        MessageBox.Show(strOutputMassage, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        break;
                }
            }

            if (blnModeReport == false)
            {
                string sSource = "DiskSpaceControl";
                string sLog = "Application";

                switch (intEntryType)
                {
                    case 0:
                        // The event source is registered under the Application log the first time
                        // it is needed. Later calls find it and write directly.
                        if (!EventLog.SourceExists(sSource))
                            EventLog.CreateEventSource(sSource, sLog);
                        // Event IDs 50000, 50001 and 50002 match entry types 0, 1 and 2, so log
                        // filters can tell disk alerts, input errors and mail failures apart.
                        EventLog.WriteEntry(sSource, strOutputMassage, EventLogEntryType.Warning, 50000); 
                        break;
                    case 1:
                        if (!EventLog.SourceExists(sSource))
                            EventLog.CreateEventSource(sSource, sLog);
                        EventLog.WriteEntry(sSource, strOutputMassage, EventLogEntryType.Error, 50001);
                        break;
                    case 2:
                        if (!EventLog.SourceExists(sSource))
                            EventLog.CreateEventSource(sSource, sLog);
                        EventLog.WriteEntry(sSource, strOutputMassage, EventLogEntryType.Error, 50002);
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
