/*
 * Shows the application's help as an HTML page in an embedded browser, loading it from a path
 * relative to the folder that holds the running assembly. The window shows localized title and
 * button text, can be dragged by its border, and is closed from either of its close targets.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;

namespace MyNetView
{
    /// <summary>
    /// Interaction logic for Help.xaml
    /// </summary>
    public partial class Help : Window
    {
        #region Constructors
        public Help()
            : base()
        {
            InitializeComponent();

            lblHeaderWindow.Content = Properties.Resources.WindowsHeader;
            btnClose.Content = Properties.Resources.btnClose;
        }
        #endregion

        #region Event Handlers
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

		/// <summary>
		/// DragMove throws InvalidOperationException when the left button is not down, so the
		/// failure is swallowed and the window simply stays where it is.
		/// </summary>
		private void dragBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			try
			{
				this.DragMove();
			}
			catch (Exception){}
		}

        private void recClose1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        //Sets the source to the help html file given in the resources
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string assemblyFolder = System.IO.Path.GetDirectoryName(asm.Location);
            string filepath = Properties.Resources.FilePathHELP;

            // The resource path is appended with no separator, so it must start with one: folder
            // C:\App plus \Help\index.html, for example. The joined string must be an absolute
            // path for the Uri constructor.
            HelpWebBrowser.Navigate(new Uri(assemblyFolder + filepath));
            HelpWebBrowser.Focus();
        }

        public static string GetExecutingAssemblyPath()
        {
            return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }

        #endregion
    }
}
