<?xml version="1.0" encoding="utf-8"?>
<!-- The margin requirement for additional assets as a letter: one tblMarginRequirement row
     (FrmMarginReqForAddAssets.PrintOne) transformed to HTML for FrmPrint. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes" />
  <xsl:template match="/">
    <html>
      <head><title>Маржинальна вимога</title></head>
      <body style="font-family: Times New Roman; font-size: 12pt">
        <xsl:for-each select="//tblMarginRequirement">
          <p align="right"><xsl:value-of select="BrokerName" /></p>
          <p>Вих. № <xsl:value-of select="OutNum" /> від <xsl:value-of select="substring(IsSend, 1, 10)" /></p>
          <h3 align="center">МАРЖИНАЛЬНА ВИМОГА</h3>
          <p>За результатами торгів <xsl:value-of select="substring(TradeDate, 1, 10)" /> ліміт грошових коштів учасника
            (<xsl:value-of select="BrokerID" />) становить <xsl:value-of select="LimitOnEnd" /> грн.
            (<xsl:value-of select="strLimitOnEnd" />).</p>
          <p>Просимо до <xsl:value-of select="translate(substring(ToTime, 1, 16), 'T', ' ')" /> перерахувати
            <b><xsl:value-of select="Summ" /></b> грн. (<xsl:value-of select="strSumm" />)
            на рахунок <xsl:value-of select="BirgAcc" />, МФО <xsl:value-of select="NBU_MFO" />.</p>
          <p><xsl:value-of select="LawerAddress" /></p>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
