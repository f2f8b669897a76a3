/*
 * Main navigation window: it hides the navigation chrome and opens Page1 as the first page shown.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace MyNetView
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : NavigationWindow
    {
        public Window1()
        {
            InitializeComponent();
            this.ShowsNavigationUI = false;
            this.Navigate(new Page1());
        }
    }
}
