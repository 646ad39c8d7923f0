<?xml version="1.0" encoding="utf-8"?>
<!-- The flat client Parts dataset (DataSet.WriteXml) to Part[]: each Part row with its non-empty fields, its
     ReplacementPartNum/Type as a ReplacementPart and its first PartCustomerPrice row (same context, number and make)
     as the nested PartCustomerPrice (ProviderSaleType as SaleType). Client-only columns are ignored by the reader. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:c="urn:braronor:garbevel:client" xmlns="http://velvatix.braronor.com/GarbeVelObjects.xsd" exclude-result-prefixes="c">
  <xsl:template match="/">
    <Parts>
      <xsl:apply-templates select="*/c:Part" />
    </Parts>
  </xsl:template>
  <xsl:template match="c:Part">
    <xsl:variable name="part" select="." />
    <Part>
      <xsl:apply-templates select="*[local-name() != 'ReplacementType']" />
      <xsl:if test="string(c:ReplacementPartNum) != ''">
        <ReplacementPart>
          <xsl:apply-templates select="c:ReplacementPartNum | c:ReplacementType" />
        </ReplacementPart>
      </xsl:if>
      <xsl:for-each select="../c:PartCustomerPrice[c:ContextId = $part/c:ContextId and c:PartNum = $part/c:PartNum and string(c:PartMfg) = string($part/c:PartMfg)][1]">
        <PartCustomerPrice>
          <xsl:apply-templates select="*" />
          <xsl:if test="string(c:ProviderSaleType) != ''"><SaleType><xsl:value-of select="c:ProviderSaleType" /></SaleType></xsl:if>
        </PartCustomerPrice>
      </xsl:for-each>
    </Part>
  </xsl:template>
  <xsl:template match="*[. = '']" />
  <xsl:template match="*">
    <xsl:element name="{local-name()}" namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd"><xsl:value-of select="." /></xsl:element>
  </xsl:template>
</xsl:stylesheet>
