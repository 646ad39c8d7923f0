<?xml version="1.0" encoding="utf-8"?>
<!-- Client dataset XML (DataSet.WriteXml) to service objects: every element moves into the service objects namespace.
     The root becomes $RootOut for the XE datasets (root $RootIn), else keeps its name. Attributes (UpdateAction,
     ModifiedFields) stay; empty fields are left out so that unset enums and numbers keep their defaults. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:param name="RootIn" />
  <xsl:param name="RootOut" />
  <xsl:variable name="ns">http://velvatix.braronor.com/GarbeVelObjects.xsd</xsl:variable>
  <xsl:template match="/">
    <xsl:variable name="root">
      <xsl:choose>
        <xsl:when test="string($RootOut) != ''"><xsl:value-of select="$RootOut" /></xsl:when>
        <xsl:otherwise><xsl:value-of select="local-name(*)" /></xsl:otherwise>
      </xsl:choose>
    </xsl:variable>
    <xsl:element name="{$root}" namespace="{$ns}">
      <xsl:apply-templates select="*/*" />
    </xsl:element>
  </xsl:template>
  <xsl:template match="*[not(*) and not(@*) and . = '']" />
  <xsl:template match="*">
    <xsl:element name="{local-name()}" namespace="{$ns}">
      <xsl:copy-of select="@*" />
      <xsl:apply-templates select="*|text()[not(../*)]" />
    </xsl:element>
  </xsl:template>
</xsl:stylesheet>
