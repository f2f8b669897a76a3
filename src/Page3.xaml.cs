/*
 * Runs the progress page of a network diagnostic: a storyboard drives the progress bar while a
 * DispatcherTimer polls the selected network's device count. While new devices keep appearing the
 * storyboard plays at a tenth of its speed, and it returns to full speed once the count holds
 * steady, the time limit passes or no network is selected. On completion scan results are built
 * and Page4 is shown; cancel stops both and returns to Page1.
 */
using System;
using System.Configuration;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using NLog;
using NLog.Config;
using MyNetView.Properties;

namespace MyNetView
{
    public partial class Page3 : BasePage
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        private readonly DispatcherTimer _timer = new DispatcherTimer();
        private Storyboard _progressStoryBoard;

        /// <summary>
        /// A missing or malformed setting makes TimeSpan.Parse throw while the fields initialize,
        /// before the constructor's try block runs.
        /// </summary>
        private readonly TimeSpan _diagnosticMinTimeSpan = TimeSpan.Parse(ConfigurationManager.AppSettings.Get("DiagnosticMinTimeSpan"));
        private readonly double _diagnosticMaxSeconds = TimeSpan.Parse(ConfigurationManager.AppSettings.Get("DiagnosticMaxTimeSpan")).TotalSeconds;
        private readonly double _diagnosticMaxSecondsInit = TimeSpan.Parse(ConfigurationManager.AppSettings.Get("DiagnosticMaxTimeSpanInit")).TotalSeconds;

        /// <summary>
        /// Starts at -1 so the first poll always records a count, and the Init limit applies until
        /// a count above zero is seen.
        /// </summary>
        private int _deviceCount = -1;
        private DateTime _diagnosticStartTime;

        public Page3()
        {
            try
            {
                InitializeComponent();
                //Localization
                lblHeaderWindow.Content = Properties.Resources.WindowsHeader;
                lblAbout.Text = Properties.Resources.HeaderAbout;
                lblHeader.Content = Properties.Resources.Page3Header;
                lblProgressBar.Content = Properties.Resources.Page3ProgressBar;
                lblFooter.Content = Properties.Resources.Page3Footer;
                btnCancel.Content = Properties.Resources.btnCancel;

                SetDiagnosticTime();
            }
            catch (Exception ex)
            {
                logger.ErrorException("CriticalError", ex);
                CriticalErrors criticalErrors = new CriticalErrors();
                // Localized strings keep line breaks and tabs as literal escape text, which the
                // Replace calls turn into real characters.
                criticalErrors.SetNotificationDetail(Properties.Resources.NotificationSystemFailure.Replace("\\r\\n", "\r\n").Replace("\\t", "\t"));
                criticalErrors.ShowDialog();
            }
        }
        private void CheckScanComplete()
        {
            // Example: a first poll seeing 4 devices slows the bar to 0.1 and switches to the
            // other limit, a second poll seeing 4 sets speed 1, and a later poll seeing 6 slows it
            // again.
            double timeElapsed = DateTime.Now.Subtract(_diagnosticStartTime).TotalSeconds;
            double maxTime = _diagnosticMaxSecondsInit;

            if (_deviceCount > 0)
                maxTime = _diagnosticMaxSeconds;

            // Past the limit or with no selected network, full speed is set on each tick until the
            // storyboard completes and stops the timer.
            if (timeElapsed >= maxTime || NetworkDataContext.SelectedNetwork == null)
            {
                _progressStoryBoard.SetSpeedRatio(1.0);
                return;
            }

            int networkDeviceCount = NetworkDataContext.NetworkDiagnostics.GetNetworkDeviceCount();
            if (networkDeviceCount == _deviceCount && networkDeviceCount > 0)
            {
                _progressStoryBoard.SetSpeedRatio(1);
                return;
            }

            _progressStoryBoard.SetSpeedRatio(.1);
            _deviceCount = networkDeviceCount;
        }
        private void SetDiagnosticTime()
        {
            
            TimeSpan timeSpan = TimeSpan.Parse(ConfigurationManager.AppSettings.Get("DiagnosticCheckTimeSpan"));

            _timer.Interval = timeSpan;
            // Ticks run on the dispatcher thread, so none can fire before this method returns and
            // _progressStoryBoard is assigned.
            _timer.Tick += (s, a) => CheckScanComplete();
            _diagnosticStartTime = DateTime.Now;
            _timer.Start();

            // Set the min to run through all the animations
            _progressStoryBoard = (Storyboard)FindResource("ProgressBar");
            DoubleAnimationUsingKeyFrames ani = (DoubleAnimationUsingKeyFrames)_progressStoryBoard.Children[0];

            // The key time is set before Begin, since the running animation is built from the
            // timeline when it begins.
            ani.KeyFrames[0].KeyTime = _diagnosticMinTimeSpan;
            _progressStoryBoard.Begin();
        }
        private void recCancel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _progressStoryBoard.Stop();
            // Stopping the timer keeps CheckScanComplete from running against this page after it
            // navigates away.
            _timer.Stop();
            Navigate(new Page1(false));
        }
        private void Storyboard_Completed(object sender, EventArgs e)
        {
            _timer.Stop();
            // Results are built before Page4 is created, so the next page finds them ready.
            NetworkDataContext.BuildScanResults();
            Navigate(new Page4());
        }
        private void dragBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // If the parent is not a Window the cast throws, and that is swallowed like a
                // failed DragMove.
                var window = (Window)Parent;
                window.DragMove();
            }
            catch { }

        }
    }
}
