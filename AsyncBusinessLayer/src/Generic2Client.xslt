<?xml version="1.0" encoding="utf-8"?>
<!-- Service objects (serialized arrays) to a client dataset: every element moves into the client namespace
     ($Namespace) and every record (an element with child elements, nested ones included) gets ContextId and ProviderId. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:param name="ContextId" />
  <xsl:param name="ProviderId" />
  <xsl:param name="Namespace" />
  <xsl:template match="/">
    <xsl:element name="{local-name(*)}" namespace="{$Namespace}">
      <xsl:apply-templates select="*/*" />
    </xsl:element>
  </xsl:template>
  <xsl:template match="*[*]">
    <xsl:element name="{local-name()}" namespace="{$Namespace}">
      <xsl:copy-of select="@*" />
      <xsl:element name="ContextId" namespace="{$Namespace}"><xsl:value-of select="$ContextId" /></xsl:element>
      <xsl:element name="ProviderId" namespace="{$Namespace}"><xsl:value-of select="$ProviderId" /></xsl:element>
      <xsl:apply-templates select="*" />
    </xsl:element>
  </xsl:template>
  <xsl:template match="*">
    <xsl:element name="{local-name()}" namespace="{$Namespace}"><xsl:value-of select="." /></xsl:element>
  </xsl:template>
</xsl:stylesheet>
