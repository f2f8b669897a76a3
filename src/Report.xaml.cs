/*
 * Shows a report window that turns the last saved result XML into HTML, using an XSLT template
 * stored beside the executing assembly. The HTML is displayed in an embedded web browser control,
 * and the browser's major version is passed to the stylesheet as a parameter. The window can print
 * the page, save device XML as a log to a user-chosen file, and close. The close area highlights
 * on hover by changing its opacity.
 */
using System;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Windows.Controls;
using Microsoft.Win32;
using NLog;

namespace MyNetView
{
    public partial class Report
    {
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Used only by the save action, which reads live device XML through its
        /// NetworkDiagnostics.
        /// </summary>
        private NetworkData _networkData;

        public Report(NetworkData networkData)
        {
            this.InitializeComponent();
            this.btnPrint.Content = global::MyNetView.Properties.Resources.btnPrint;
            this.lblHeaderWindow.Content = global::MyNetView.Properties.Resources.WindowsHeader;
            this.btnClose.Content = global::MyNetView.Properties.Resources.btnClose;
            this.btnSave.Content = global::MyNetView.Properties.Resources.SaveLog;
            _networkData = networkData;
        }

        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        private void recClose_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Hover feedback: the close rectangle turns half opaque on enter and fully transparent
            // again on leave.
            this.recClose.Opacity = 0.5;
        }
        private void recClose_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void recPrint_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ReportWebBrowser.ShowPrintDialog();
        }

        private void recClose_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.recClose.Opacity = 0.0;
        }

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            string deviceXml = NetworkInfo.NetDiagnostics.LoadResultLastXml();
            XmlDocument deviceXmlDoc = new XmlDocument();
            // With no resolver, LoadXml does not resolve external references in the result XML.
            deviceXmlDoc.XmlResolver = null;
            deviceXmlDoc.LoadXml(deviceXml);
            XPathNavigator deviceXmlNav = deviceXmlDoc.CreateNavigator();
            XslCompiledTransform xslct = new XslCompiledTransform();
            try
            {
                string templatePath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\ReportTemplate.xslt";
                // TrustedXslt enables the document() function and embedded script in the
                // stylesheet, and the URL resolver handles its includes. A load failure is only
                // logged, so the transform below then fails and is caught in turn.
                xslct.Load(templatePath, XsltSettings.TrustedXslt, new XmlUrlResolver());
            }
            catch (Exception ex)
            {
                logger.ErrorException("Report Load", ex);
            }
            using (System.IO.StringWriter sw = new System.IO.StringWriter())
            {
                try
                {
                    string browserVersionParameter = "BrowserMajorVersion";
                    double browserMajorVersion = this.ReportWebBrowser.Version.Major;
                    logger.Info(string.Format("{0}:{1}",browserVersionParameter,browserMajorVersion.ToString()));
                    XsltArgumentList xsltArguments = new XsltArgumentList();
                    // Added in the empty namespace as BrowserMajorVersion; the stylesheet must
                    // declare a parameter of that name to receive it.
                    xsltArguments.AddParam(browserVersionParameter, "", browserMajorVersion);
                    xslct.Transform(deviceXmlNav, xsltArguments, sw);
                }
                catch (Exception ex)
                {
                    logger.ErrorException("Report Generate", ex);
                }
                // The browser gets the writer's content even when loading or transforming failed,
                // so the page may be empty or partial instead of showing an error.
                this.ReportWebBrowser.DocumentText = sw.ToString();
                this.ReportWebBrowser.Focus();
            }
        }

        private void recClose1_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void dragBorder_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws when the left mouse button is no longer pressed, so such
                // failures are ignored.
                this.DragMove();
            }
            catch (Exception)
            {
            }
        }

        private void recSave_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "MyNetView.log";
            dlg.DefaultExt = ".log";
            dlg.Filter = "Log documents (.log)|*.log";
            // ShowDialog returns a nullable bool, and true means the user confirmed a file name.
            if (dlg.ShowDialog().Value)
            {
                string filename = dlg.FileName;
                string deviceXml = "";
                bool reportLogRawSource = false;
                // ReportLogRawSource chooses the content. True writes fresh device XML from
                // NetworkDiagnostics. Anything else, including a missing or invalid setting,
                // writes the last saved result XML. If fetching the fresh XML fails, the error is
                // logged and an empty file is still written.
                bool.TryParse(System.Configuration.ConfigurationManager.AppSettings.Get("ReportLogRawSource"), out reportLogRawSource);
                if (reportLogRawSource)
                {
                    try
                    {
                        deviceXml = _networkData.NetworkDiagnostics.GetDeviceListXml(true);
                    }
                    catch (Exception ex)
                    {
                        logger.ErrorException("GetDeviceListXml", ex);
                    }
                }
                else
                {
                    deviceXml = NetworkInfo.NetDiagnostics.LoadResultLastXml();
                }
                System.IO.File.WriteAllText(filename, deviceXml);
            }
        }
    }
}
