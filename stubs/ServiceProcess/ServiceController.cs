// Stand-in for Windows' Service Control Manager (System.ServiceProcess), used off Windows, where
// Mono's ServiceController throws NotImplementedException. Its state is the plain text file named
// by the environment variable SERVICES_FILE: one service a line, the display name, a tab, then
// Running or Stopped.
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace System.ServiceProcess
{
    /// <summary>
    /// The states of a service that the stand-in knows.
    /// </summary>
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4
    }

    /// <summary>
    /// One service of the file named by SERVICES_FILE, found by its display name.
    /// </summary>
    public class ServiceController : System.ComponentModel.Component
    {
        public ServiceController(string name)
        {
            DisplayName = name;
        }

        public string DisplayName { get; private set; }

        /// <summary>
        /// Reads the service's state from the file; a name that the file lacks throws
        /// InvalidOperationException.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                string[] line = ReadServices().FirstOrDefault(s => s[0] == DisplayName);
                if (line == null)
                {
                    throw new InvalidOperationException("Cannot open " + DisplayName + " service on computer '.'.");
                }
                return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), line[1].Trim());
            }
        }

        public static ServiceController[] GetServices()
        {
            return ReadServices().Select(s => new ServiceController(s[0])).ToArray();
        }

        /// <summary>
        /// Writes Stopped for this service.
        /// </summary>
        public void Stop()
        {
            string[] lines = File.ReadAllLines(ServicesFile);
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].Split('\t')[0] == DisplayName)
                {
                    lines[i] = DisplayName + "\t" + ServiceControllerStatus.Stopped;
                }
            }
            File.WriteAllLines(ServicesFile, lines);
        }

        /// <summary>
        /// Waits until the file shows the status, or throws TimeoutException once the time runs out.
        /// </summary>
        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.UtcNow + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.UtcNow >= end)
                {
                    throw new TimeoutException("Time out has expired and the operation has not been completed.");
                }
                Thread.Sleep(100);
            }
        }

        private static string ServicesFile
        {
            get { return Environment.GetEnvironmentVariable("SERVICES_FILE"); }
        }

        private static string[][] ReadServices()
        {
            return File.ReadAllLines(ServicesFile)
                .Where(l => l.Contains("\t"))
                .Select(l => l.Split('\t'))
                .ToArray();
        }
    }
}
