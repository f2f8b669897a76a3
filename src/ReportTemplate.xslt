<?xml version="1.0" encoding="utf-8"?>
<!-- The report: turns the saved scan result (NetDiagnostics.LoadResultLastXml) into HTML. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes" />

  <!-- The major version of the browser that shows the report; passed by the Report window. -->
  <xsl:param name="BrowserMajorVersion" select="0" />

  <xsl:template match="/ScanResult">
    <html>
      <head>
        <title>MyNetView Report</title>
        <style>
          body { font-family: Arial, sans-serif; font-size: 10pt; }
          th { text-align: left; padding-right: 12px; }
          .CRITICAL_OR_HIGH { color: #b00000; }
        </style>
      </head>
      <body>
        <h1>Network Report</h1>
        <table>
          <tr><th>Scan date</th><td><xsl:value-of select="@Time" /></td></tr>
          <tr><th>Network</th><td><xsl:value-of select="@Network" /></td></tr>
        </table>

        <h2>Notifications</h2>
        <xsl:if test="not(Notifications/Notification)">
          <p>None.</p>
        </xsl:if>
        <table>
          <xsl:for-each select="Notifications/Notification">
            <tr class="{@Level}">
              <th><xsl:value-of select="@Level" /></th>
              <td><xsl:value-of select="Name" /></td>
              <td><xsl:value-of select="Description" /></td>
            </tr>
          </xsl:for-each>
        </table>

        <h2>Devices</h2>
        <xsl:for-each select="Devices/Device">
          <h3><xsl:value-of select="Name" /></h3>
          <table>
            <xsl:for-each select="*">
              <tr>
                <th><xsl:value-of select="name()" /></th>
                <td><xsl:value-of select="." /></td>
              </tr>
            </xsl:for-each>
          </table>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
