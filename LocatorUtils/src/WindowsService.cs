using System;
using System.Linq;
using System.ServiceProcess;

namespace LocatorUtils
{
    /// <summary>
    /// Asks the service control manager about a Windows service by its name. Where there is no
    /// service manager to ask, no service is installed.
    /// </summary>
    public static class WindowsService
    {
        public static bool ServiceIsInstalled(string serviceName)
        {
            return Find(serviceName) != null;
        }

        public static bool IsServiceRunning(string serviceName)
        {
            ServiceController service = Find(serviceName);
            return service != null && service.Status == ServiceControllerStatus.Running;
        }

        private static ServiceController Find(string serviceName)
        {
            try
            {
                return ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == serviceName);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
