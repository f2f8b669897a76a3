/*
 * Lets the user pick one network from a list before diagnostics run. Next stays hidden and
 * disabled until a selection is made. After that, the chosen network is stored in the shared data
 * context, diagnostics are started or restarted for it, and the results page opens. Cancel goes
 * back to the start page as a return visit, so the start-up checks are not repeated.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MyNetView
{
    public partial class Page2
        : BasePage
    {
        #region Constructors
        public Page2()
            : base()
        {
            InitializeComponent();

            //Window Header
            lblHeaderWindow.Content = Properties.Resources.WindowsHeader;
            lblAbout.Text = Properties.Resources.HeaderAbout;

            //Main Header
            lblHeader.Content = Properties.Resources.Page2Header;

            //Set copy
            lblSubHeader.Content = Properties.Resources.Page2SubHeader;
            lblFooter.Content = Properties.Resources.Page2Footer;

            //Buttons
            btnCancel.Content = Properties.Resources.btnCancel;
            btnNext.Content = Properties.Resources.btnNext;

            //network listbox label
            lblNetworksFound.Content = Properties.Resources.Page2NetworksFound;

            //Button behaviors
            imgButtonNext.Opacity = 0;
            recDiagnose.IsEnabled = false;
        }
        #endregion

        #region Event Handlers
        private void recCancel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Navigate(new Page1(false));
        }
        
        private void recDiagnose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            #region Select Network
            
            NetworkDataContext.SelectedNetwork = (NetworkInfo.Network)NetworkListBox.SelectedItem;
            
            #endregion

            #region Run diagnostics
			// A run that has already started is restarted with the chosen network rather than
			// started a second time.
			if (NetworkDataContext.NetworkDiagnostics.IsStarted)
                NetworkDataContext.NetworkDiagnostics.Restart(NetworkDataContext.SelectedNetwork.Name);
			else
            	NetworkDataContext.NetworkDiagnostics.Start(NetworkDataContext.SelectedNetwork.Name);

            #endregion

            Navigate (new Page3());
        }

        private  void NetworkListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any selection change reveals and enables Next. Nothing on this page hides it again.
            imgButtonNext.Opacity = 1;
            recDiagnose.IsEnabled = true;
        }

		private void dragBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			try
			{
				Window window = (Window)Parent;
				window.DragMove();
			}
			catch { }
		}
        #endregion
    }
}
