/*
 * Base class for the navigation pages. It shares one NetworkData object across pages: the object
 * is created lazily on first read and handed to each next page in Navigate. It also supplies the
 * shared title-bar handlers for minimize, close, help and about; close disposes the diagnostics
 * before closing the main window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using NLog;

namespace MyNetView
{
    public class BasePage : Page
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        private NetworkData _networkDataContext;

        public BasePage()
        {
        }

        protected void AppClose()
        {
            logger.Debug("Application Shutting Down");
            // Diagnostics are disposed before the window closes. Reading NetworkDataContext here
            // creates a new NetworkData if none was set yet.
            this.NetworkDataContext.NetworkDiagnostics.Dispose();
            Application.Current.MainWindow.Close();
        }

        protected void recMin_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Application.Current.MainWindow.WindowState = WindowState.Minimized;
        }

        protected void recClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.AppClose();
        }

        protected void recHelp_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Help help = new Help();
            help.ShowDialog();
        }

        protected void lblAbout_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            About help = new About();
            help.ShowDialog();
        }

        protected void Navigate(BasePage nextPage)
        {
            // The property and the binding DataContext both get the same instance, so the next
            // page works on this page's state instead of building a fresh one.
            nextPage.NetworkDataContext = this.NetworkDataContext;
            nextPage.DataContext = this.NetworkDataContext;
            this.NavigationService.Navigate(nextPage);
        }

        public NetworkData NetworkDataContext
        {
            get
            {
                if (this._networkDataContext == null)
                {
                    long timestamp = DateTime.Now.Ticks; 
                    this._networkDataContext = new NetworkData(timestamp);
                }
                return this._networkDataContext; 
            }
            set { this._networkDataContext = value; }
        }
    }
}
