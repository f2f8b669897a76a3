/*
 * On startup, points resource lookups at the thread's current culture and logs its name. It then
 * shuts the application down if another process with the same name is already running.
 */
using System.Windows;
using System.Diagnostics;
using System.Threading;
using System.Globalization;
using MyNetView.Properties;
using NLog;

namespace MyNetView
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            global::MyNetView.Properties.Resources.Culture = ci;
            logger.Info("CurrentCulture-Name" + ci.Name);
            Process currentProcess = Process.GetCurrentProcess();
            Process[] other = Process.GetProcessesByName(currentProcess.ProcessName);
            // The list also holds this process, so more than one entry means another copy is
            // running.
            if (other.Length > 1)
            {
                App.Current.Shutdown();
            }

        }

    }
}
