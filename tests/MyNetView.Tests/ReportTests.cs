/*
 * Runs a live network scan, saves its result, then renders the last saved result through
 * ReportTemplate.xslt the way the report window does. It checks that the HTML names this host and
 * every notification the scan raised. The steps must run in order: start, wait, build results,
 * save, then load.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Xsl;
using NetworkInfo;
using Xunit;

namespace MyNetView.Tests
{
    public class ReportTests
    {
        [Fact]
        public void ReportOfTheSavedResultNamesThisComputerAndTheNotifications()
        {
            // No network selected, as Page1 leaves it when it finds none: the scan covers every
            // network and the result has a critical notification.
            var data = new NetworkData(DateTime.Now.Ticks);
            data.NetworkDiagnostics.Start();
            NetworkDataTests.WaitForScan(data);
            data.BuildScanResults();
            // Saving comes after BuildScanResults, so the XML loaded below should already hold the
            // notifications that the final loop looks for.
            data.NetworkDiagnostics.SaveResult();
            data.NetworkDiagnostics.Dispose();

            // As Report.Window_Loaded does.
            var deviceXmlDoc = new XmlDocument { XmlResolver = null };
            deviceXmlDoc.LoadXml(NetDiagnostics.LoadResultLastXml());
            var xslct = new XslCompiledTransform();
            // TrustedXslt turns on the document() function and embedded script. The XmlUrlResolver
            // resolves the stylesheet's own references.
            xslct.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReportTemplate.xslt"), XsltSettings.TrustedXslt, new XmlUrlResolver());
            var parameters = new XsltArgumentList();
            parameters.AddParam("BrowserMajorVersion", "", 11d);
            var html = new StringWriter();
            xslct.Transform(deviceXmlDoc.CreateNavigator(), parameters, html);

            Assert.Contains("<h3>" + Dns.GetHostName() + "</h3>", html.ToString());
            // Without this check, an empty list would let the loop below pass vacuously.
            Assert.NotEmpty(data.NotificationList);
            foreach (Notification notification in data.NotificationList)
                Assert.Contains(notification.Name, html.ToString());
        }
    }
}
