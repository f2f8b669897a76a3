/*
 * Drives the start page: it shows localized intro text and, on the first load only, starts a
 * background update check and warns when the machine's memory is below the configured minimums.
 * Pressing Diagnose uses the network list and the ShowNetworkSelection setting to decide between
 * opening the network choice page and starting diagnostics at once and going to the results page.
 * The _initialAppLaunch flag, cleared by the bool constructor, keeps the update and requirement
 * checks from running again when the user comes back to this page.
 */
using NLog;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Windows;
using System.Windows.Input;

namespace MyNetView
{
    /// <summary>
    /// Interaction logic for Page1.xaml
    /// </summary>
    public partial class Page1
        : BasePage
    {
        #region Variables
        private static Logger logger = LogManager.GetCurrentClassLogger();
        private bool _initialAppLaunch = true;
        private BackgroundWorker _updateCheckBackgroundWorker;
        #endregion
        #region Constructors
        public Page1()
            : base()
        {
            try
            {
                InitializeComponent();

                //Window Header
                lblHeaderWindow.Content = Properties.Resources.WindowsHeader;
                lblAbout.Text = Properties.Resources.HeaderAbout;
                lblHeader.Content = Properties.Resources.Page1Header;

                //Content
                txtIntro.Text = Properties.Resources.Page1Copy;

                //Buttons
                btnDiagnose.Content = Properties.Resources.btnDiagnose;
            }
            catch (Exception ex)
            {
                // Any failure while building the page is logged and reported in a modal notice.
                // The backslash-r-backslash-n and backslash-t sequences stored in the resource
                // text are first turned into real line breaks and tabs.
                logger.ErrorException("CriticalError", ex);
                CriticalErrors criticalError = new CriticalErrors();
                criticalError.SetNotificationDetail(Properties.Resources.NotificationSystemFailure.Replace("\\r\\n", "\r\n").Replace("\\t", "\t"));
                criticalError.ShowDialog();
            }
        }

        /// <summary>
        /// Every call to this overload marks the page as a return visit, whatever the argument, so
        /// Loaded skips the update and requirement checks.
        /// </summary>
        public Page1(bool initialLaunch)
            : this()
        {
            _initialAppLaunch = false;
        }
        #endregion

        #region Event Handlers
        private void recDiagnose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            #region Look at Network list
            BindingList<NetworkInfo.Network> networks = NetworkDataContext.NetworkList;
            int networkCount = networks.Count;
            #endregion

            #region Select Network Page or not
            bool showNetworkSelection = false;
            // A missing or unparsable setting leaves the flag false, so only the network count
            // decides.
            bool.TryParse(ConfigurationManager.AppSettings.Get("ShowNetworkSelection"), out showNetworkSelection);

            // With the setting false and one network, that network is selected and diagnosed by
            // name. With no networks, diagnostics start without one and SelectedNetwork is null.
            if (showNetworkSelection || networkCount > 1)
                Navigate(new Page2());
            else
            {
                #region Select Network
                if (networks.Count > 0)
                {
                    NetworkDataContext.SelectedNetwork = networks[0];
                    NetworkDataContext.NetworkDiagnostics.Start(NetworkDataContext.SelectedNetwork.Name);
                }
                else
                {
                    NetworkDataContext.SelectedNetwork = null;
                    NetworkDataContext.NetworkDiagnostics.Start();
                }
                #endregion

                Navigate(new Page3());
            }
            #endregion
        }

        /// <summary>
        /// Kick off the update check in background
        /// </summary>
        private void CheckForUpdateAsync()
        {
            try
            {
                _updateCheckBackgroundWorker = new BackgroundWorker();

                _updateCheckBackgroundWorker.DoWork += (s, args) =>
                {
                    // If the check throws, Result stays null, which the completion handler treats
                    // as nothing to show.
                    try { args.Result = SystemCheckExtension.CheckForUpdate(); }
                    catch (Exception ex)
                    {
                        logger.ErrorException("CheckForUpdate", ex);
                    }
                };

                _updateCheckBackgroundWorker.RunWorkerCompleted += (s, args) =>
                {
                    // BackgroundWorker raises RunWorkerCompleted on the thread that started it,
                    // here the UI thread, so the modal update window can be created in this
                    // handler.
                    UpdateManager.UpdateResponse uRes = (UpdateManager.UpdateResponse)args.Result;

                    //only open update window when there is update or there was a failure in getting the response
                    if (uRes != null)
                        if (uRes.IsUpdateAvailable || uRes.Status == UpdateManager.UpdateResponseStatus.Failure)
                        {
                            Update u = new Update();
                            u.Response = uRes;
                            u.ShowDialog();
                        }
                };

                _updateCheckBackgroundWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                logger.ErrorException("CheckForUpdateAsync", ex);
            }
        }

        private void BasePage_Loaded(object sender, RoutedEventArgs e)
        {
            ///we don't want to check every time the user navigates to page 1, 
            ///we will check only when it is visited from main window constructor
            if (_initialAppLaunch)
            {
                // Updater_Enable must hold True or False, because bool.Parse throws on any other
                // value or a missing one.
                if (bool.Parse(ConfigurationManager.AppSettings.Get("Updater_Enable")))
                    CheckForUpdateAsync();

                ///if the system do not meet requirements, popup critical errors notice
                if (!SystemCheckExtension.MeetsRequirements())
                {
                    CriticalErrors cErr = new CriticalErrors();
                    string message = Properties.Resources.NotificationSystemCheck.Replace("\\r\\n", "\r\n").Replace("\\t", "\t");

                    string minTotalMemory = ConfigurationManager.AppSettings.Get("MinTotalMemoryMB");
                    string minFreeMemory = ConfigurationManager.AppSettings.Get("MinFreeMemoryMB");


                    // The resource text takes {0} as the minimum total memory and {1} as the
                    // minimum free memory, both in MB as read from the settings.
                    message = String.Format(message, minTotalMemory, minFreeMemory);

                    cErr.SetNotificationDetail(message);
                    cErr.ShowDialog();

                }
            }
        }

		private void dragBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			try
			{
				// The page's parent is taken to be the hosting Window. A failed cast or DragMove
				// is ignored.
				Window window = (Window)Parent;
				window.DragMove();
			}
			catch { }
		}
        #endregion
    }
}
