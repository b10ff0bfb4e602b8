<?xml version="1.0" encoding="utf-8"?>
<!-- Default view of XML notice content: one line per element, "name attr=value: text". -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template match="/">
    <html><body><xsl:apply-templates select="*"/></body></html>
  </xsl:template>
  <xsl:template match="*">
    <b><xsl:value-of select="local-name()"/></b>
    <xsl:for-each select="@*">
      <xsl:value-of select="concat(' ', local-name(), '=', .)"/>
    </xsl:for-each>
    <xsl:if test="normalize-space(text())">
      <xsl:value-of select="concat(': ', normalize-space(text()))"/>
    </xsl:if>
    <br/>
    <xsl:apply-templates select="*"/>
  </xsl:template>
</xsl:stylesheet>
