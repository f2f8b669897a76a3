/*
 * Loads an RTF file into the window's rich text box once the window has loaded, using a path given
 * to the constructor. The constructor only stores the unescaped path; the file is opened in
 * Window_Loaded, and a missing file or a load error leaves the box empty, with errors logged.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.IO;
using NLog;
using MyNetView.Properties;

namespace MyNetView
{
    public partial class DisplayRTF : Window
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Holds the unescaped local path; set once in the constructor and read in Window_Loaded.
        /// </summary>
        private string _filePath;

        public DisplayRTF(string filePath)
        {
            InitializeComponent();
            lblHeaderWindow.Content = Properties.Resources.WindowsHeader;
            btnClose.Content = Properties.Resources.btnClose;

            // The path arrives as Uri.AbsolutePath, which escapes spaces, non-ASCII and other
            // characters; all of them are turned back.
            _filePath = Uri.UnescapeDataString(filePath);
        }
        private void recClose1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Close();
        }
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Open the file.
            logger.Info("_filePath" + _filePath);
            try
            {
                // A missing file is skipped without an error log, so only the info line above
                // records the path.
                if (File.Exists(_filePath))
                {
                    using (FileStream fileStream = new FileStream(_filePath, FileMode.Open, FileAccess.Read))
                    {
                        // Copy the contents of the file into a text range that spans the message.
                        TextRange textRange = new TextRange(documentRichTextBox.Document.ContentStart, documentRichTextBox.Document.ContentEnd);
                        // Load replaces everything in the range with the parsed RTF; the using
                        // block closes the stream right after.
                        textRange.Load(fileStream, DataFormats.Rtf);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.ErrorException("Window_Loaded", ex);
            }
        }

        private void recClose_MouseEnter(object sender, MouseEventArgs e)
        {
            // Half opacity marks the close area while the pointer is over it; leaving resets it to
            // fully transparent.
            recClose.Opacity = .5;
        }

        private void recClose_MouseLeave(object sender, MouseEventArgs e)
        {
            recClose.Opacity = 0;
        }

        private void recClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Close();
        }

        private void dragBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                DragMove();
            }
            catch (Exception){
            }
        }
    }
}
