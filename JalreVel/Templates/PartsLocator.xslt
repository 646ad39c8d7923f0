<?xml version="1.0" encoding="utf-8"?>
<!-- getPartLocationByKey result. Input: the reply to GetSet PartsLocator (one PartsLocator per part, in key order, with a
     Location per store holding the quantity) with <Keys xmlns=objects><PartLocateKey>* appended under its root.
     Output: <PartLocations><PartLocation> per key (PartNum, PartMfg, Qty as asked) with a LocationDetail per Location.
     A connection error or a GetSet error (unknown locator list, bad selection) raises with the server's message. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:eoapi="http://www.prirorio.com/eoapi"
    xmlns:ext="urn:JalreVel.PRIRORIOExtension" xmlns:g="http://velvatix.braronor.com/GarbeVelObjects.xsd"
    xmlns="http://velvatix.braronor.com/GarbeVelObjects.xsd" exclude-result-prefixes="ext eoapi g">
  <xsl:param name="MfgCodeIn"/>
  <xsl:variable name="reply" select="/eoapi:Response/Session/Reply"/>

  <xsl:template match="/">
    <xsl:if test="$reply[@type='Connection']/ErrorCode"><xsl:value-of select="ext:RaiseConnectionException(string($reply[@type='Connection']/ErrorMessage))"/></xsl:if>
    <xsl:if test="$reply[@type='GetSet']/ErrorCode"><xsl:value-of select="ext:RaiseGetSetException(string($reply[@type='GetSet']/ErrorMessage))"/></xsl:if>
    <PartLocations>
      <xsl:for-each select="/eoapi:Response/g:Keys/g:PartLocateKey">
        <xsl:variable name="i" select="position()"/>
        <xsl:variable name="located" select="($reply[@type='GetSet']/RecordSet/PartsLocator)[$i]"/>
        <PartLocation>
          <PartNum><xsl:value-of select="g:PartNum"/></PartNum>
          <PartMfg><xsl:value-of select="g:PartMfg"/><xsl:if test="string(g:PartMfg) = ''"><xsl:value-of select="$MfgCodeIn"/></xsl:if></PartMfg>
          <Qty><xsl:value-of select="g:Qty"/></Qty>
          <xsl:for-each select="$located/Location">
            <LocationDetail>
              <xsl:apply-templates select="@*"/>
            </LocationDetail>
          </xsl:for-each>
        </PartLocation>
      </xsl:for-each>
    </PartLocations>
  </xsl:template>

  <xsl:template match="@*"/>
  <xsl:template match="@BusinessName | @ContactName | @ContactTitle | @Phone | @AddressLine1 | @AddressLine2 | @Village | @City | @State
      | @County | @Region | @PostalCode | @PostalCode2 | @Country | @Comments">
    <xsl:element name="{local-name()}"><xsl:value-of select="."/></xsl:element>
  </xsl:template>
  <xsl:template match="@LocatedPartNumber"><LocatedPartNum><xsl:value-of select="."/></LocatedPartNum></xsl:template>
  <xsl:template match="@OnHand">
    <xsl:if test="string(number(.)) != 'NaN'"><OnHand><xsl:value-of select="normalize-space(.)"/></OnHand></xsl:if>
  </xsl:template>
</xsl:stylesheet>
