/*
 * Downloads an update, unpacks it and then launches it. Window_Loaded hands the update response
 * and the configured setup file name to the updater and starts the download. The updater's events
 * then drive the label and the progress bar. When unzipping succeeds, the extracted setup command
 * runs through cmd.exe together with a relaunch of this executable, and the application shuts
 * down.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NLog;
using System.Configuration;
using System.Diagnostics;
using MyNetView.Properties;
using System.Reflection;

namespace MyNetView
{
    public partial class Download : Window
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();
        private UpdateManager.Updater updater = new UpdateManager.Updater();
        /// <summary>
        /// Must be set before the window loads, because Window_Loaded copies it into the updater.
        /// </summary>
        public UpdateManager.UpdateResponse Response;

        public Download()
        {
            InitializeComponent();
            lblCancel.Content = Properties.Resources.btnCancel;
            this.updater.DownloadStarted += this.updater_DownloadStarted;
            this.updater.DownloadSucceeded += this.updater_DownloadSucceeded;
            this.updater.UnzipSucceeded += this.updater_UnzipSucceeded;
            this.updater.ProgressChanged += this.updater_ProgressChanged;
            this.updater.FileUnzipFailed += this.updater_FileUnzipFailed;
        }

        void updater_ProgressChanged(object sender, EventArgs e)
        {
            this.progressBar1.Value = (double)this.updater.GetDownloadPercent();
        }

        void updater_FileUnzipFailed(object sender, Exception ex)
        {
            this.lblProgressBar.Content = Properties.Resources.DownloadErrorExtracting;
            logger.ErrorException("FileUnzipFailed", ex);
        }

        void updater_DownloadSucceeded(object sender, EventArgs e)
        {
            this.lblProgressBar.Content = Properties.Resources.DownloadExtracting;
        }

        void updater_UnzipSucceeded(object sender, EventArgs e)
        {
            String updateCommand = this.updater.GetUpdateFileNamePath();
            String updateFolder = "";
            try
            {
                String localdownloadfolder = this.updater.GetLocalDownloadFolder();
                // Finds the first folder under the download folder from the setup path. With
                // download folder C:\dl and command C:\dl\pkg\setup.exe, Substring(6) gives
                // pkg\setup.exe, and the part before the backslash is pkg, so updateFolder becomes
                // C:\dl\pkg. If the path has no further backslash or is null, the exception is
                // logged and updateFolder stays empty.
                String subfolder = updateCommand.Substring(localdownloadfolder.Length+1);
                subfolder = subfolder.Substring(0, subfolder.IndexOf("\\"));
                if (subfolder.Length > 0)
                {
                    updateFolder = localdownloadfolder + "\\" + subfolder;
                }
                else
                {
                    logger.Error("UpdateFolder:" + subfolder);
                }

            }
            catch (Exception ex)
            {
                logger.ErrorException("updater_UnzipSucceeded", ex);
            }
            
            if (!String.IsNullOrEmpty(updateCommand))
            {
                Process p = new Process();
                string updateExecutable = ConfigurationManager.AppSettings.Get("Updater_SetupCommand");
                string updateCommandArgs = ConfigurationManager.AppSettings.Get("Updater_SetupCommandArguments");
                try
                {
                    p.StartInfo.FileName = "cmd.exe";
                    // In the configured argument template, {0} is the setup command and {1} is the
                    // extracted folder.
                    updateCommandArgs = string.Format(updateCommandArgs, updateCommand, updateFolder);
                    string executableLocation = Assembly.GetExecutingAssembly().Location;
                    // The & makes cmd run the quoted executable path after the setup command
                    // finishes, so the application starts again once the update has run.
                    updateCommandArgs += " & \"" + executableLocation + "\"";
                    // /C makes cmd run the whole string and then exit. The outer quotes wrap the
                    // combined command.
                    string finalCommand = string.Format(@"/C ""{0}""", updateCommandArgs);
                    logger.Error("updateCommandArgs:"+finalCommand);
                    p.StartInfo.Arguments = finalCommand;

                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.RedirectStandardOutput = true;

                    p.Start();
                    // The application exits as soon as cmd is launched. If Start throws, shutdown
                    // is skipped and the label shows an error instead.
                    App.Current.Shutdown();
                }
                catch (Exception ex)
                {
                    logger.ErrorException("Executable Start", ex);
                    this.lblProgressBar.Content = Properties.Resources.DownloadErrorExecuteUpdate;
                }                
            }
            else
            {
                this.lblProgressBar.Content = Properties.Resources.DownloadErrorExtracting;
            }
        }

        private void updater_DownloadStarted(object sender, EventArgs e)
        {
            this.lblProgressBar.Content = this.updater.GetLocalDownloadedFileName();
        }

        private void recCancel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.updater.CancelDownload();
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.updater.UpdateResponse = this.Response;
            String updaterUpdateFile = ConfigurationManager.AppSettings.Get("Updater_SetupFileName");
            this.updater.SetUpdateFileName(updaterUpdateFile);
            this.updater.StartDownload();
        }

        private void dragBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Window win = Window.GetWindow(this);
                // DragMove throws when the left button is not pressed, and such failures are
                // ignored.
                win.DragMove();
            }
            catch
            {
            }
        }
    }
}
