/*
 * Shows a borderless modal error notice whose header, title and close-button texts come from the
 * localized resources, with the detail text supplied by the caller through SetNotificationDetail
 * before ShowDialog. The window can be dragged by its border and closed from either of two close
 * targets.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace MyNetView
{
    public partial class CriticalErrors : Window
    {
        public CriticalErrors()
            : base()
        {
            InitializeComponent();
            //Notification Header
            lblHeader.Content = Properties.Resources.CriticalErrors;

            //Window Header
            lblHeaderWindow.Content = Properties.Resources.WindowsHeader;

            //Buttons
            btnClose.Content = Properties.Resources.btnClose;
        }


        /// <summary>
        /// Call this before ShowDialog. The text is shown as given, so callers must turn escaped
        /// line breaks and tabs into real ones first.
        /// </summary>
        public void SetNotificationDetail(String message)
        {
            txtNotificationDetail.Text = message;
        }


        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void recClose_MouseEnter(object sender, MouseEventArgs e)
        {
            recClose.Opacity = .5;
        }

        private void recClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void recClose_MouseLeave(object sender, MouseEventArgs e)
        {
            recClose.Opacity = 0;
        }

        private void dragBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                this.DragMove();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Unlike the other close target, this one also closes the application's main window.
        /// </summary>
        private void recClose1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
            Application.Current.MainWindow.Close();
        }
    }
}
