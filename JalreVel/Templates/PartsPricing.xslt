<?xml version="1.0" encoding="utf-8"?>
<!-- getCustomerPriceByKey result. Input: <root><Keys><PartKey PartNum PartMfg Source/>*</Keys> + the reply to the
     PartsPricing batch (one PartsPricing per key, in key order). Output: <CustomerPrices><CustomerPrice> per key whose
     PartNum is the key's own value (the caller matches on it); a part the server refused carries its error. TaxCode: the
     caller's, else the customer's from the server. SaleType: the one asked for, also when empty (a sale type, not none). A
     connection error raises. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:eoapi="http://www.prirorio.com/eoapi"
    xmlns:ext="urn:JalreVel.PRIRORIOExtension" xmlns="http://velvatix.braronor.com/GarbeVelObjects.xsd" exclude-result-prefixes="ext eoapi">
  <xsl:param name="CustomerId"/>
  <xsl:param name="SaleType"/>
  <xsl:param name="TaxCode"/>
  <xsl:variable name="prices" select="/root/eoapi:Response/Session/Reply[@type='Execute']/PartsPricing"/>

  <xsl:template match="/">
    <xsl:variable name="connection" select="/root/eoapi:Response/Session/Reply[@type='Connection'][ErrorCode]"/>
    <xsl:if test="$connection"><xsl:value-of select="ext:RaiseConnectionException(string($connection[1]/ErrorMessage))"/></xsl:if>
    <CustomerPrices>
      <xsl:for-each select="/root/Keys/PartKey">
        <xsl:variable name="i" select="position()"/>
        <xsl:variable name="pp" select="$prices[$i]"/>
        <CustomerPrice>
          <PartNum><xsl:value-of select="@PartNum"/></PartNum>
          <PartMfg><xsl:value-of select="@PartMfg"/><xsl:if test="string(@PartMfg) = ''"><xsl:value-of select="$pp/@MfgCode"/></xsl:if></PartMfg>
          <CustomerId><xsl:value-of select="$CustomerId"/></CustomerId>
          <xsl:if test="string(number($pp/@Price)) != 'NaN'"><Price><xsl:value-of select="normalize-space($pp/@Price)"/></Price></xsl:if>
          <xsl:choose>
            <xsl:when test="$TaxCode != ''"><TaxCode><xsl:value-of select="$TaxCode"/></TaxCode></xsl:when>
            <xsl:when test="string($pp/@TaxCode) != ''"><TaxCode><xsl:value-of select="$pp/@TaxCode"/></TaxCode></xsl:when>
          </xsl:choose>
          <SaleType><xsl:value-of select="$SaleType"/></SaleType>
          <xsl:if test="string(@Source) != ''"><Source><xsl:value-of select="@Source"/></Source></xsl:if>
          <xsl:if test="$pp/ErrorCode"><ErrorCode><xsl:value-of select="$pp/ErrorCode"/></ErrorCode><ErrorMessage><xsl:value-of select="$pp/ErrorMessage"/></ErrorMessage></xsl:if>
        </CustomerPrice>
      </xsl:for-each>
    </CustomerPrices>
  </xsl:template>
</xsl:stylesheet>
