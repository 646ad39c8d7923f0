<?xml version="1.0" encoding="utf-8"?>
<!-- Part[] to the flat client Parts dataset. Each Part becomes a Part row (its plain fields, ContextId and ProviderId,
     the provider's number, make and description, the first ReplacementPart, ErrorCode as ErrorNum) and its
     PartCustomerPrice becomes a PartCustomerPrice row under the same key (SaleType as ProviderSaleType). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:v="http://velvatix.braronor.com/GarbeVelObjects.xsd">
  <xsl:param name="ContextId" />
  <xsl:param name="ProviderId" />
  <xsl:param name="Namespace" />
  <xsl:template match="/">
    <xsl:element name="Parts" namespace="{$Namespace}">
      <xsl:apply-templates select="*/v:Part" />
    </xsl:element>
  </xsl:template>
  <xsl:template match="v:Part">
    <xsl:element name="Part" namespace="{$Namespace}">
      <xsl:call-template name="key" />
      <xsl:apply-templates select="*[not(*) and not(@*) and local-name() != 'PartNum' and local-name() != 'PartMfg']" />
      <xsl:call-template name="field"><xsl:with-param name="name">ProviderPartNum</xsl:with-param><xsl:with-param name="value" select="v:PartNum" /></xsl:call-template>
      <xsl:call-template name="field"><xsl:with-param name="name">ProviderPartMfg</xsl:with-param><xsl:with-param name="value" select="v:PartMfg" /></xsl:call-template>
      <xsl:call-template name="field"><xsl:with-param name="name">ProviderDescription</xsl:with-param><xsl:with-param name="value" select="v:Description" /></xsl:call-template>
      <xsl:apply-templates select="v:ReplacementPart[1]/v:ReplacementPartNum | v:ReplacementPart[1]/v:ReplacementType" />
      <xsl:if test="string(v:ErrorCode) != ''">
        <xsl:call-template name="field">
          <xsl:with-param name="name">ErrorNum</xsl:with-param>
          <xsl:with-param name="value"><xsl:choose><xsl:when test="number(v:ErrorCode) = number(v:ErrorCode)"><xsl:value-of select="number(v:ErrorCode)" /></xsl:when><xsl:otherwise>1</xsl:otherwise></xsl:choose></xsl:with-param>
        </xsl:call-template>
      </xsl:if>
    </xsl:element>
    <xsl:for-each select="v:PartCustomerPrice">
      <xsl:element name="PartCustomerPrice" namespace="{$Namespace}">
        <xsl:call-template name="key" />
        <xsl:apply-templates select="*[not(*) and not(@*) and local-name() != 'SaleType']" />
        <xsl:call-template name="field"><xsl:with-param name="name">ProviderSaleType</xsl:with-param><xsl:with-param name="value" select="v:SaleType" /></xsl:call-template>
        <xsl:call-template name="field"><xsl:with-param name="name">ProviderPartNum</xsl:with-param><xsl:with-param name="value" select="../v:PartNum" /></xsl:call-template>
        <xsl:call-template name="field"><xsl:with-param name="name">ProviderPartMfg</xsl:with-param><xsl:with-param name="value" select="../v:PartMfg" /></xsl:call-template>
      </xsl:element>
    </xsl:for-each>
  </xsl:template>
  <!-- The row key: context, provider, the part's number and make (PartMfg "" when the part has none). -->
  <xsl:template name="key">
    <xsl:element name="ContextId" namespace="{$Namespace}"><xsl:value-of select="$ContextId" /></xsl:element>
    <xsl:element name="ProviderId" namespace="{$Namespace}"><xsl:value-of select="$ProviderId" /></xsl:element>
    <xsl:element name="PartNum" namespace="{$Namespace}"><xsl:value-of select="ancestor-or-self::v:Part/v:PartNum" /></xsl:element>
    <xsl:element name="PartMfg" namespace="{$Namespace}"><xsl:value-of select="ancestor-or-self::v:Part/v:PartMfg" /></xsl:element>
  </xsl:template>
  <xsl:template name="field">
    <xsl:param name="name" />
    <xsl:param name="value" />
    <xsl:if test="string($value) != ''">
      <xsl:element name="{$name}" namespace="{$Namespace}"><xsl:value-of select="$value" /></xsl:element>
    </xsl:if>
  </xsl:template>
  <xsl:template match="*">
    <xsl:element name="{local-name()}" namespace="{$Namespace}"><xsl:value-of select="." /></xsl:element>
  </xsl:template>
</xsl:stylesheet>
