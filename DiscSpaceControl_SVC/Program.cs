using System.ServiceProcess;

namespace DiscSpaceControl_SVC
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        static void Main()
        {
			// Runs the service under the service control manager, not as a console program.
			ServiceBase[] ServicesToRun;
			ServicesToRun = new ServiceBase[] { new DSCsvc() };
            ServiceBase.Run(ServicesToRun);
        }
    }
}
