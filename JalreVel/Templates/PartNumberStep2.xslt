<?xml version="1.0" encoding="utf-8"?>
<!-- getPartByKey step 2. Input: the reply to the PartNumber + PartMaster READ batch. Output: an eoapi:Request with a
     PartsPricing per part found (when a customer is given; GroupName from the echo) and a PartNumber + PartMaster READ
     per replacement (NewPartNumber). A connection error raises; with nothing to ask it raises "ENDREQUEST". -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:eoapi="http://www.prirorio.com/eoapi"
    xmlns:ext="urn:JalreVel.PRIRORIOExtension" exclude-result-prefixes="ext">
  <xsl:param name="Product"/>
  <xsl:param name="Server"/>
  <xsl:param name="Password"/>
  <xsl:param name="CustomerId"/>
  <xsl:param name="SaleType"/>
  <xsl:param name="PartMaster"/>
  <xsl:param name="Source"/>
  <xsl:variable name="replies" select="/eoapi:Response/Session/Reply[@type='Execute']"/>
  <!-- per key: the group's record, else the catalog's -->
  <xsl:variable name="found" select="$replies/PartNumber[not(ErrorCode)] | $replies/PartMaster[not(ErrorCode)][not(../preceding-sibling::Reply[1]/PartNumber[not(ErrorCode)])]"/>
  <xsl:variable name="priced" select="$found[string($CustomerId) != '']"/>
  <xsl:variable name="replaced" select="$found[string(@NewPartNumber) != '']"/>

  <xsl:template match="/">
    <xsl:variable name="connection" select="/eoapi:Response/Session/Reply[@type='Connection'][ErrorCode]"/>
    <xsl:if test="$connection"><xsl:value-of select="ext:RaiseConnectionException(string($connection[1]/ErrorMessage))"/></xsl:if>
    <xsl:if test="not($priced or $replaced)"><xsl:value-of select="ext:RaiseExecuteException('ENDREQUEST')"/></xsl:if>
    <eoapi:Request version="1.0" ShowUnknownElementErrors="Yes" PassThroughBadRecords="Yes">
      <Session>
        <Connection>
          <Product><xsl:value-of select="$Product"/></Product>
          <Server><xsl:value-of select="$Server"/></Server>
          <Password><xsl:value-of select="$Password"/></Password>
          <Pooling>Yes</Pooling>
        </Connection>
        <xsl:for-each select="$priced">
          <Execute><PartsPricing GroupName="{@GroupName}" CustomerNumber="{$CustomerId}" SaleType="{$SaleType}" PartNumber="{@PartNumber}" Source="{$Source}"/></Execute>
        </xsl:for-each>
        <xsl:for-each select="$replaced">
          <Execute><PartNumber Action="READ" GroupName="{@GroupName}" PartNumber="{@NewPartNumber}" MfgCode="{$PartMaster}"/></Execute>
          <Execute><PartMaster Action="READ" GroupName="{@GroupName}" PartNumber="{@NewPartNumber}" MfgCode="{$PartMaster}"/></Execute>
        </xsl:for-each>
      </Session>
    </eoapi:Request>
  </xsl:template>
</xsl:stylesheet>
