// Заглушка (stand-in) диспетчера служб Windows для запуска под Mono, а не настоящий
// System.ServiceProcess.ServiceController. Знает одну службу, DSCsvc: DiscSpaceControl_SVC.exe
// в каталоге запущенной программы. Start запускает ее под mono-service с файлом блокировки
// DSCsvc.lock в том же каталоге, Stop посылает SIGTERM процессу, записанному в этом файле.
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4
    }

    public class ServiceController
    {
        private string strDir = AppDomain.CurrentDomain.BaseDirectory;
        private string strLockFile;

        public ServiceController(string name)
        {
            strLockFile = Path.Combine(strDir, name + ".lock");
        }

        // Running, пока файл блокировки называет живой процесс.
        public ServiceControllerStatus Status
        {
            get { return GetPid() > 0 ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped; }
        }

        public void Start()
        {
            // Mono берет Application.StartupPath службы из первого аргумента, поэтому хост
            // mono-service.exe запускается из каталога службы, где лежит его копия.
            string strHost = Path.Combine(strDir, "mono-service.exe");
            if (!File.Exists(strHost))
            {
                File.Copy("/usr/lib/mono/4.5/mono-service.exe", strHost);
            }
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + strHost + "\" -l:\"" + strLockFile + "\" \""
                + Path.Combine(strDir, "DiscSpaceControl_SVC.exe") + "\"");
            psi.UseShellExecute = false;
            psi.WorkingDirectory = strDir;
            // Пути службы вида @"\dsc.cfg" разрешаются под Mono только с MONO_IOMAP.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            // mono-service не стартует, пока лежит файл блокировки службы, которая умерла.
            if (GetPid() == 0)
            {
                File.Delete(strLockFile);
            }
            Process.Start(psi);
            WaitFor(() => File.Exists(strLockFile));
        }

        public void Stop()
        {
            int intPid = GetPid();
            if (intPid > 0)
            {
                Process.Start("kill", "-TERM " + intPid).WaitForExit();
            }
            WaitFor(() => GetPid() == 0);
        }

        // Ждет, пока служба не придет в состояние status, как и настоящий, без предела времени.
        public void WaitForStatus(ServiceControllerStatus status)
        {
            while (Status != status)
            {
                Thread.Sleep(100);
            }
        }

        private int GetPid()
        {
            try
            {
                int intPid = int.Parse(File.ReadAllText(strLockFile).Trim());
                Process.GetProcessById(intPid);
                return intPid;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        // Ждет условия не дольше 10 с.
        private static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
        }
    }
}
