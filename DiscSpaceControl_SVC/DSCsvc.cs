/*
 * A Windows service that repeatedly runs the disk quota check from DiskSpaceControl_DLL on a
 * timer. It uses dsc.cfg and writes DSCsvc.log, both in the executable's folder. OnStart opens the
 * log for appending, reads the timer period from the configuration through GetTimeInterval, and
 * starts the timer. Each tick calls CheckDiskOverQuota with the configuration path. OnStop stops
 * the timer and closes the log. The service start, GetTimeInterval, each tick and the service stop
 * all share one log writer.
 */
using System;
using System.IO;
using System.ServiceProcess;
using System.Timers;
using DiskSpaceControl_DLL;
using System.Windows.Forms;

namespace DiscSpaceControl_SVC
{
    public class DSCsvc : ServiceBase
    {
        private StreamWriter objLogFile;
        private System.Timers.Timer tmrServiceTimer;
        string strAppPath;
        string strLogPath;
        string strConfigPath;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        private System.ComponentModel.IContainer components = null;

        public DSCsvc()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ServiceName = "DSCsvc";
        }

        #endregion

        protected override void OnStart(string[] args)
        {
            // The folder of the executable is used, so both files sit next to the service binary
            // whatever the working directory is.
            strAppPath = Application.StartupPath;
            strLogPath = strAppPath + @"\DSCsvc.log";
            strConfigPath = strAppPath + @"\dsc.cfg";
            // The writer must exist before GetTimeInterval runs, because its default branch writes
            // to it.
            objLogFile = new StreamWriter(new FileStream(strLogPath, FileMode.Append));
            objLogFile.WriteLine(DateTime.Now.ToString() + " Сервис DiskSpaceControl стартовал.");
            objLogFile.Flush();
            tmrServiceTimer = new System.Timers.Timer();
            tmrServiceTimer.Enabled = true;
            // The period is read only here, so edits to dsc.cfg take effect after the service
            // restarts.
            tmrServiceTimer.Interval = GetTimeInterval(strConfigPath);
            tmrServiceTimer.Elapsed += new System.Timers.ElapsedEventHandler(tmrServiceTimer_Elapsed);
            tmrServiceTimer.AutoReset = true;
            tmrServiceTimer.Start();
        }

        protected override void OnStop()
        {
            // The timer is stopped before the writer is closed, since the tick handler flushes
            // that writer.
            tmrServiceTimer.Stop();
            objLogFile.WriteLine(DateTime.Now.ToString() + " Сервис DiskSpaceControl остановлен.");
            objLogFile.Flush();
            objLogFile.Close();
        }

        private void tmrServiceTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            DiskSpaceControl dsc = new DiskSpaceControl();
            dsc.CheckDiskOverQuota(strConfigPath, false);

            // Buffered log lines are pushed to disk once per tick.
            objLogFile.Flush();
        }
        private int GetTimeInterval(string strConfigFilePath)
        {
            // 12 hours, as in the settings file that the main window creates.
            int intInterval = 12 * 60 * 60 * 1000;
            int intCount;

            // The configuration file is read on every call, and the last correct TimeInterval line
            // wins. If there is none, the result is 12 hours.
            foreach (string line in File.ReadAllLines(strConfigFilePath))
            {
                // Everything after the first colon. For "TimeInterval:1-30" the value is "1-30"
                // and the prefix is "TimeInterval:". A line without a colon leaves an empty prefix
                // and never matches.
                string lineValue = line.Substring(line.IndexOf(':') + 1);
                if (line.Substring(0, line.Length - lineValue.Length) == "TimeInterval:")
                {
                    string[] strArInterval = lineValue.Split('-');
                    // Without a whole count above 0 after '-' ("0-" from an empty box, "0-0") the
                    // value is as incorrect as an unknown unit.
                    if (strArInterval.Length < 2 || !int.TryParse(strArInterval[1], out intCount) || intCount <= 0)
                    {
                        // An empty unit sends the value to the default branch. That logs the error
                        // and keeps the previous interval.
                        strArInterval[0] = "";
                    }
                    switch (strArInterval[0])
                    {
                        case "0":
                            {
                                // Hours: "0-2" gives 2*3600000 = 7200000 ms. The product fits in
                                // int only up to 596 hours.
                                intInterval = Convert.ToInt32(strArInterval[1]) * 60 * 60 * 1000;
                                break;
                            }
                        case "1":
                            {
                                // Minutes: "1-30" gives 30*60000 = 1800000 ms. The product fits in
                                // int up to 35791 minutes.
                                intInterval = Convert.ToInt32(strArInterval[1]) * 60 * 1000;
                                break;
                            }
                        default:
                            {
                                objLogFile.WriteLine("Не корректно введен интервал.");
                                objLogFile.Flush();
                                break;
                            }
                    }
                }
            }
            return intInterval;
        }
    }
}
