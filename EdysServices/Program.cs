using System.ServiceProcess;

namespace EdysServices
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            // Run blocks until every service in the array has stopped.
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new EdysService() 
			};
            ServiceBase.Run(ServicesToRun);
        }
    }

}
