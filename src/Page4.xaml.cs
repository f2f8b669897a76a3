/*
 * Result page shown after a network scan, switching between a notifications view and a network
 * view of the scanned devices. On load it binds the shared NetworkData's device list, notification
 * texts and notification list, and asks the diagnostics to save their result. Rescan picks the
 * next page from how many networks are known. The selected device's details can be copied to the
 * clipboard with Ctrl+C or a context menu. A template selector in the same file picks a link or
 * plain template for each detail row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Navigation;
using System.ComponentModel;
using System.Diagnostics;
using NLog;

namespace MyNetView
{
    public partial class Page4 : BasePage
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Set by the copy menu item's click and read when the menu item unloads, so the copy runs
        /// once, after the context menu closes.
        /// </summary>
        private Boolean isCopySelected = false;

        public Page4() : base()
        {
            InitializeComponent();

            lblHeaderWindow.Content = Properties.Resources.WindowsHeader;
            lblAbout.Text = Properties.Resources.HeaderAbout;
            lblHeader.Content = Properties.Resources.Page4Header;
            lblSubHeader.Content = Properties.Resources.Page4SubHeader;
            btnRescan.Content = Properties.Resources.btnRescan;
            btnReport.Content = Properties.Resources.btnReportView;
            lblNotifications.Content = Properties.Resources.Page4Notifications;
            lblNotificationHeader.Content = Properties.Resources.Page4Notifications;
            lblYourNetworkHeader.Content = Properties.Resources.Page4YourNetwork;
            lblDetail.Content = Properties.Resources.Page4Detail;
            lblConnection.Content = Properties.Resources.Page4Connection;
            lblNetworkScan.Content = Properties.Resources.Page4NetworkScan;
            this.btnExit.Content = Properties.Resources.btnExit;
            // The page starts in the notification layout: the network controls stay hidden and
            // transparent until SwitchView(1).
            this.imgYourNetwork.Opacity = 0.0;
            this.lblNetworkScan.Opacity = 0.0;
            this.NetworkListBox.Visibility = Visibility.Hidden;
            this.NetworkListBox.Opacity = 0.0;
            this.DeviceDetailsDataGrid.Visibility = Visibility.Hidden;
        }

        private void recExit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.AppClose();
        }

        private void recRescan_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //Rescan Network and Go To Page 3
            var networks = this.NetworkDataContext.NetworkList;
            var networkCount = networks.Count;
            // With more than one network, goes to Page2 without touching the diagnostics. With
            // exactly one, selects it and starts or restarts diagnostics on its name before Page3.
            // With none, clears the selection and still shows Page3.
            if (networkCount > 1)
            {
                this.Navigate(new Page2());
                return;
            }
            else if (networks.Count > 0)
            {
                this.NetworkDataContext.SelectedNetwork = networks[0];

                // Restart is used when the diagnostics already run, so Start is not called a
                // second time on the same object.
                if (this.NetworkDataContext.NetworkDiagnostics.IsStarted)
                {
                    this.NetworkDataContext.NetworkDiagnostics.Restart(
                        this.NetworkDataContext.SelectedNetwork.Name);
                }
                else
                {
                    this.NetworkDataContext.NetworkDiagnostics.Start(
                        this.NetworkDataContext.SelectedNetwork.Name);
                }
            }
            else
            {
                this.NetworkDataContext.SelectedNetwork = null;
            }

            this.Navigate(new Page3());
        }

        private void recReport_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //Open Report View
            Report report = new Report(this.NetworkDataContext);
            report.ShowDialog();
        }

        /// <summary>
        /// View 0 shows the notification controls and view 1 the network controls, each set through
        /// opacity and visibility, and each clears the selection of the list it hides. Any other
        /// value changes nothing. The detail text stays visible in both views.
        /// </summary>
        private void SwitchView(int view)
        {
            switch (view)
            {
                case 0: //Notification View
                    this.imgNotifications.Opacity = 1.0;
                    this.lblNotifications.Opacity = 1.0;
                    this.imgYourNetwork.Opacity = 0.0;
                    this.lblConnection.Opacity = 0.0;
                    this.lblNetworkScan.Opacity = 0.0;
                    this.NetworkListBox.Visibility = Visibility.Hidden;
                    this.NetworkListBox.Opacity = 0.0;
                    this.NetworkListBox.SelectedIndex = -1;
                    this.DeviceDetailsDataGrid.Visibility = Visibility.Hidden;
                    this.lblDeviceName.Opacity = 0.0;
                    this.NotificationListBox.Visibility = Visibility.Visible;
                    this.NotificationListBox.Opacity = 1.0;
                    this.NotificationListBox.SetValue(Panel.ZIndexProperty, 0);
                    this.txtNotificationDetail.Visibility = Visibility.Visible;
                    this.lblNotificationName.Opacity = 1.0;
                    break;
                case 1://Network View
                    this.imgNotifications.Opacity = 0.0;
                    this.lblNotifications.Opacity = 0.0;
                    this.imgYourNetwork.Opacity = 1.0;
                    this.lblConnection.Opacity = 1.0;
                    this.lblNetworkScan.Opacity = 1.0;
                    this.NotificationListBox.Visibility = Visibility.Hidden;
                    this.NotificationListBox.Opacity = 0.0;
                    this.NotificationListBox.SelectedIndex = -1;
                    this.lblNotificationName.Opacity = 0.0;
                    this.txtNotificationDetail.Visibility = Visibility.Visible;
                    this.NetworkListBox.Visibility = Visibility.Visible;
                    this.NetworkListBox.Opacity = 1.0;
                    this.NetworkListBox.SetValue(Panel.ZIndexProperty, 0);
                    this.DeviceDetailsDataGrid.Visibility = Visibility.Visible;
                    this.lblDeviceName.Opacity = 1.0;
                    break;
            }


        }

        private void BasePage_Loaded(object sender, RoutedEventArgs e)
        {
            // The query is deferred, so the list box evaluates it when it enumerates. It leaves
            // out devices whose Type is exactly INTERNET.
            IEnumerable<NetworkInfo.Device> networkDeviceList =
                from fd in this.NetworkDataContext.DeviceList
                where fd.Type != "INTERNET"
                select fd;

            NetworkListBox.ItemsSource = networkDeviceList;

            //Show Notifications
            this.txtNotificationsCopy.Text = this.NetworkDataContext.NetworkNotifications;
            this.txtYourNetworkCopy.Text = this.NetworkDataContext.YourNetwork;
            this.NotificationListBox.ItemsSource =
               this.NetworkDataContext.NotificationList;

            // SaveResult runs on every Loaded event of this page.
            this.NetworkDataContext.NetworkDiagnostics.SaveResult();
            if (this.NotificationListBox.Items.Count > 0)
            {
                // Selects the first notification when there is one. An empty list leaves nothing
                // selected.
                this.NotificationListBox.SelectedIndex = 0;
            }
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                Process browser = new Process();
                // The link's absolute URI is started as a process, so the shell opens it with its
                // default handler. Failures are logged, and the event is marked handled either
                // way.
                browser.StartInfo = new ProcessStartInfo(e.Uri.AbsoluteUri);
                browser.Start();
            }
            catch (Exception ex)
            {
                logger.ErrorException("Hyperlink Navigate", ex);
            }
            e.Handled = true;
        }
        private void SwitchNetworkView(object sender, MouseButtonEventArgs e)
        {
            this.SwitchView(1);
            // Switching to the notification view set the network list's selection to -1, so the
            // first device is selected again when the list has items.
            if (this.NetworkListBox.Items.Count > 0)
            {
                this.NetworkListBox.SelectedIndex = 0;
            }
        }

        private void SwitchNotificationView(object sender, MouseButtonEventArgs e)
        {
            this.SwitchView(0);
            if (this.NotificationListBox.Items.Count > 0)
            {
                this.NotificationListBox.SelectedIndex = 0;
            }
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.isCopySelected = true;
            // Marking the click handled stops it from bubbling further up the menu.
            e.Handled = true;
        }

        private void MenuItem_Unloaded(object sender, RoutedEventArgs e)
        {
            if (this.isCopySelected)
            {
                this.isCopySelected = false;
                this.CopyDetailDataGridToClipboard();
            }
        }

        private void DeviceDetailsDataGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // copy only detail information, 
            // we do not give any attention about the popup copy menu or
            // select data grid header
            if (e.Key == Key.C && Keyboard.Modifiers == ModifierKeys.Control)
            {
                this.CopyDetailDataGridToClipboard();
            }
        }

        private void CopyDetailDataGridToClipboard()
        {
            try
            {
                // With no device selected, the cast yields null and the loop throws. The catch
                // logs the error and nothing is copied.
                NetworkInfo.Device selectedDevice = (NetworkInfo.Device)this.NetworkListBox.SelectedItem;
                StringBuilder sb = new StringBuilder();
                foreach (NetworkInfo.ItemDetail element in selectedDevice.DeviceItemDetailList)
                {
                    sb.Append(element.DisplayName);
                    sb.Append("\t");
                    // Each detail becomes one line of name, tab and value. For example, a detail
                    // named Name with value Router gives Name, a tab, Router and a line break.
                    sb.AppendLine(element.Value);
                }
                Clipboard.SetData(DataFormats.Text, sb.ToString());
            }
            catch (Exception ex)
            {
                logger.ErrorException("CopyToClipboard", ex);
            }

        }

        private void dragBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The cast fails when the page's parent is not a Window, and DragMove fails when
                // the button is no longer down. Both failures are ignored.
                Window win = (Window)this.Parent;
                win.DragMove();
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Picks LinkTemplate for detail rows whose DisplayType is LINK and StringTemplate for all
    /// other detail rows. Items that are not ItemDetail fall back to the default selection.
    /// </summary>
    public class LinkStringTemplateSelector : DataTemplateSelector
    {
        public DataTemplate LinkTemplate { get; set; }
        public DataTemplate StringTemplate { get; set; }

        public override DataTemplate SelectTemplate(Object item, DependencyObject container)
        {
            NetworkInfo.ItemDetail detail = null;
            // A null item casts to null, and any other type throws and leaves detail null. Both
            // cases reach the base selector.
            try
            {
                detail = (NetworkInfo.ItemDetail)item;
            }
            catch
            {
            }

            if (detail != null)
            {
                DataTemplate template = this.StringTemplate;                
                if (detail.DisplayType == NetworkInfo.ItemDetail.TypeDisplay.LINK)
                {
                    template = this.LinkTemplate;
                }
                return template;
            }
            else
            {
                return base.SelectTemplate(item, container);
            }
        }
    }
}
