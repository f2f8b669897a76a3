/*
 * Presents the result of an update check held in the public Response field, which Window_Loaded
 * reads, so it must be set before the window is shown. With no update available the update button
 * is hidden; otherwise the header shows the new version and any readme page loads in the embedded
 * browser. Choosing update hands the response to a Download window and closes this one.
 */
using System;
using System.Windows;
using System.Windows.Input;
using NLog;
using UpdateManager;
using MyNetView.Properties;

namespace MyNetView
{
    /// <summary>
    /// Interaction logic for Update.xaml
    /// </summary>
    public partial class Update : Window
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public UpdateResponse Response;

        public Update()
        {
            try
            {
                InitializeComponent();
                //Localization
                lblCancel.Content = Properties.Resources.btnCancel;
                lblUpdate.Content = Properties.Resources.btnUpdate;
                 expDetails.Header = Properties.Resources.UpdateExpanderHeader;
                 lblSub.Content = Properties.Resources.UpdateSub;
                 lblHeaderWindow.Content = Properties.Resources.WindowsHeader;
            }
            catch (Exception ex)
            {
                // The failure is logged and a modal error dialog shown; the window itself is still
                // constructed afterwards.
                logger.ErrorException("CriticalError", ex);
                CriticalErrors criticalErrors = new CriticalErrors();
                criticalErrors.SetNotificationDetail(Properties.Resources.NotificationSystemFailure.Replace("\\r\\n", "\r\n").Replace("\\t", "\t"));
                criticalErrors.ShowDialog();
            }
        }

        /// <summary>
        /// These sizes and the top margin of 375 pair with the 230 and 178 in expDetails_Collapsed;
        /// the left margins of 200 and 405 stay fixed, so only the vertical position changes.
        /// </summary>
        private void expDetails_Expanded(object sender, RoutedEventArgs e)
        {
            // change the size of the window
            Height = 425;
            recBackground.Height = 470;

            // Move the buttons down
            SetUpdateMargin(new Thickness(200, 375, 0, 0));
            SetCancelMargin(new Thickness(405, 375, 21, 0));
        }
        /// <summary>
        /// Each button is a label, rectangle and image drawn over one another, so all three take
        /// the same margin to stay aligned.
        /// </summary>
        private void SetUpdateMargin(Thickness thickness)
        {
            lblUpdate.Margin = thickness;
            recUpdate.Margin = thickness;
            imgUpdate.Margin = thickness;
        }
        private void SetCancelMargin(Thickness thickness)
        {
            lblCancel.Margin = thickness;
            recCancel.Margin = thickness;
            imgCancel.Margin = thickness;
        }
        private void expDetails_Collapsed(object sender, RoutedEventArgs e)
        {
            // change the size of the window
            Height = 230;
            recBackground.Height = 230;

            // Move the buttons back to their normal position
            SetUpdateMargin(new Thickness(200, 178, 0, 0));
            SetCancelMargin(new Thickness(405, 178, 21, 0));
        }
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
        private void dragBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                DragMove();
            }
            catch (Exception)
            {
            }
        }
        private void recCancel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Close();
        }
        private void recUpdate_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Show returns at once, so this window closes as Download opens with the Response.
            new Download
                {
                    Response = Response
                }.Show();

            Close();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // No update is available
            if (Response.Status == UpdateResponseStatus.NoUpdateAvailable)
            {
                lblSub.Content = Properties.Resources.UpdateNotAvailable;
                // Hidden keeps the button's space in the layout; the image and label copy the
                // rectangle's visibility so the three stay in step.
                recUpdate.Visibility = Visibility.Hidden;
                imgUpdate.Visibility = recUpdate.Visibility;
                lblUpdate.Visibility = recUpdate.Visibility;
            }
            else
            {
                lblHeader.Content = string.Format(Properties.Resources.UpdateHeader, Response.UpdateVersion);

                // Navigate to the ReadMe link
                string readmeUrl = Response.UpdateReadmeUrl;
                if (!string.IsNullOrEmpty(readmeUrl))
                {
                    try
                    {
                        // A malformed address makes the Uri constructor throw; it is logged and
                        // the dialog still shows the version header.
                        UpdateWebBrowser.Navigate(new Uri(readmeUrl));
                    }
                    catch (Exception ex)
                    {
                        logger.ErrorException("UpdateWebBrowser", ex);
                    }
                }
            }
            // Set to the right size
            Height = 230;
            Width = 565;
            Margin = new Thickness(0, 0, 0, 0);
        }
    }
}
