/*
 * Holds static checks run at start-up: whether the machine's physical memory meets the minimums in
 * the app settings, and whether the update service offers a newer release for this build. Both
 * methods catch and log their own exceptions and return false or null instead, so callers treat
 * those values as the failure signal.
 */
using NLog;
using System;
using System.Configuration;
using System.Globalization;
using System.Reflection;
using System.Threading;
using UpdateManager;

namespace MyNetView
{
    public static class SystemCheckExtension
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Ensures you have enough ram
        /// </summary>
        /// <returns></returns>
        public static bool MeetsRequirements()
        {
            bool isValid = false;
            try
            {
                // Binary megabytes: 2,097,152,000 bytes counts as 2000 MB.
                const ulong bytesInAMegaByte = 1048576;
                // A missing or non-numeric setting throws here, and the catch below turns that
                // into a false result.
                ulong minTotalMemoryMB = ulong.Parse(ConfigurationManager.AppSettings.Get("MinTotalMemoryMB"));
                ulong minFreeMemoryMB = ulong.Parse(ConfigurationManager.AppSettings.Get("MinFreeMemoryMB"));

                Microsoft.VisualBasic.Devices.ComputerInfo pcInfo = new Microsoft.VisualBasic.Devices.ComputerInfo();

                // Integer division rounds down: 8,589,934,592 bytes total gives 8192 MB, while
                // 2,146,435,071 bytes free gives 2046 MB, not 2047. Both limits must be met.
                if ((pcInfo.AvailablePhysicalMemory / bytesInAMegaByte) >= minFreeMemoryMB && (pcInfo.TotalPhysicalMemory / bytesInAMegaByte) >= minTotalMemoryMB)
                    isValid = true;
            }
            catch (Exception ex)
            {
                logger.ErrorException("Can not perform system check.", ex);

            }
            return isValid;
        }

        /// <summary>
        /// Gets the current EXE version
        /// </summary>
        /// <returns></returns>
        public static Version GetEXEVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        /// <summary>
        /// connects to the update service and checks for updates
        /// </summary>
        /// <returns></returns>
        public static UpdateResponse CheckForUpdate()
        {
            UpdateResponse uRes = null;
            try
            {
                IUpdater updateService = new Updater();

                // The client id is the four-part assembly version, such as 1.2.0.0. The language
                // is the current culture's Windows three-letter code, such as ENU for en-US.
                string clientId = GetEXEVersion().ToString();
                string applicationId = "All";
                CultureInfo ci = Thread.CurrentThread.CurrentCulture;
                string language = ci.ThreeLetterWindowsLanguageName;

                uRes = updateService.CheckForUpdate(clientId, applicationId, language);
            }
            catch (Exception ex)
            {
                logger.ErrorException( "Error calling UpdateManager",ex);
            }
            return uRes;
        }
    }
}
