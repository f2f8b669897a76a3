using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;
using MyNetView.Properties;

namespace MyNetView
{
    /// <summary>
    /// Interaction logic for About.xaml
    /// </summary>
    public partial class About : Window
    {
        public About()
        {
            InitializeComponent();

            lblOK.Content = Properties.Resources.btnOK;
            txtCopyright.Text = Properties.Resources.About;
            EULA.Text = Properties.Resources.EULA;
            PrivacyPolicy.Text = Properties.Resources.PrivacyPolicy;
            Copyright.Text = Properties.Resources.Copyright;
            lblHeaderWindow.Content = Properties.Resources.WindowsHeader;

            Assembly a = Assembly.GetExecutingAssembly();

            AssemblyName assemblyName = a.GetName();
            Version version = assemblyName.Version;

            // The resource path is appended with no separator, so it must begin with one; for
            // example folder C:\App plus \EULA.rtf gives C:\App\EULA.rtf, which Uri turns into a
            // file URI.
            string assemblyFolder = Path.GetDirectoryName(a.Location);
            string filePath = Properties.Resources.FilePathEULA;
            EULAHyperlink.NavigateUri = new Uri(assemblyFolder + filePath); // Required

            filePath = Properties.Resources.FilePathLicense;
            CopyrightHyperlink.NavigateUri = new Uri(assemblyFolder + filePath); // Required

            lblAppVersion.Content = Properties.Resources.AboutVersion + " " + version;
        }
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
        private void recOK_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Close();
        }

        private void PrivacyHyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        private void EULAHyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Passes the local file path from the file Uri. DisplayRTF undoes its escaping.
            DisplayRTF displayRTF = new DisplayRTF(e.Uri.AbsolutePath);
            displayRTF.ShowDialog();

            e.Handled = true;
        }
        private void CopyrightHyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            DisplayRTF displayRTF = new DisplayRTF(e.Uri.AbsolutePath);
            displayRTF.ShowDialog();

            e.Handled = true;
        }

        private void dragBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws when the left button is no longer down, and that exception is
                // ignored so a stray click does not end the dialog.
                DragMove();
            }
            catch (Exception){
            }
        }
    }
}
