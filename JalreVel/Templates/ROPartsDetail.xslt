<?xml version="1.0" encoding="utf-8"?>
<!-- addPartsToRO: the serialized <ROs><RO> (objects namespace) as an eoapi:Request with one Execute per ROPartDetail:
     RepairOrderParts Action="ADD", the attributes and cuts of updateROByValue's line add (LaborLineNum "A-2" gives
     LineCode A and LineSeq 2; a price only when its Override flag is set). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:eoapi="http://www.prirorio.com/eoapi"
    xmlns:o="http://velvatix.braronor.com/GarbeVelObjects.xsd" exclude-result-prefixes="o">
  <xsl:param name="Group"/>
  <xsl:param name="Product"/>
  <xsl:param name="Server"/>
  <xsl:param name="Password"/>
  <xsl:param name="LabelPrintQueue"/>

  <xsl:template match="/">
    <eoapi:Request version="1.0" ShowUnknownElementErrors="Yes" PassThroughBadRecords="Yes">
      <Session>
        <Connection>
          <Product><xsl:value-of select="$Product"/></Product>
          <Server><xsl:value-of select="$Server"/></Server>
          <Password><xsl:value-of select="$Password"/></Password>
          <Pooling>Yes</Pooling>
        </Connection>
        <xsl:for-each select="/o:ROs/o:RO/o:ROPartDetail">
          <Execute>
            <RepairOrderParts Action="ADD" GroupName="{substring($Group, 1, 25)}" OrderNumber="{substring(../o:ROId, 1, 10)}">
              <xsl:if test="string(o:LaborLineNum) != ''">
                <xsl:attribute name="LineCode"><xsl:value-of select="substring-before(concat(o:LaborLineNum, '-'), '-')"/></xsl:attribute>
                <xsl:if test="contains(o:LaborLineNum, '-')">
                  <xsl:attribute name="LineSeq"><xsl:value-of select="substring-before(concat(substring-after(o:LaborLineNum, '-'), '-'), '-')"/></xsl:attribute>
                </xsl:if>
              </xsl:if>
              <xsl:attribute name="PartNumber"><xsl:value-of select="substring(o:PartNum, 1, 30)"/></xsl:attribute>
              <xsl:attribute name="OrderQty"><xsl:value-of select="o:QtyOrdered"/><xsl:if test="not(o:QtyOrdered)">0</xsl:if></xsl:attribute>
              <xsl:if test="o:OverrideCost = 'true' and o:Cost"><xsl:attribute name="Cost"><xsl:value-of select="o:Cost"/></xsl:attribute></xsl:if>
              <xsl:if test="o:OverrideCustomerPrice = 'true' and o:SalePrice"><xsl:attribute name="SalePrice"><xsl:value-of select="o:SalePrice"/></xsl:attribute></xsl:if>
              <xsl:if test="o:OverrideComp = 'true' and o:Comp"><xsl:attribute name="CompPrice"><xsl:value-of select="o:Comp"/></xsl:attribute></xsl:if>
              <xsl:if test="o:OverrideList = 'true' and o:List"><xsl:attribute name="ListPrice"><xsl:value-of select="o:List"/></xsl:attribute></xsl:if>
              <xsl:call-template name="cut"><xsl:with-param name="name" select="'PartDesc'"/><xsl:with-param name="value" select="o:Description"/><xsl:with-param name="length" select="30"/></xsl:call-template>
              <xsl:call-template name="cut"><xsl:with-param name="name" select="'EmployeeNumber'"/><xsl:with-param name="value" select="o:EmployeeId"/><xsl:with-param name="length" select="10"/></xsl:call-template>
              <xsl:if test="o:ServiceCharge"><xsl:attribute name="ServiceCharge"><xsl:value-of select="o:ServiceCharge"/></xsl:attribute></xsl:if>
              <xsl:call-template name="cut"><xsl:with-param name="name" select="'Salesman'"/><xsl:with-param name="value" select="o:SalesmanId"/><xsl:with-param name="length" select="10"/></xsl:call-template>
              <xsl:call-template name="cut"><xsl:with-param name="name" select="'LineStatusDesc'"/><xsl:with-param name="value" select="o:LineStatus"/><xsl:with-param name="length" select="25"/></xsl:call-template>
              <xsl:call-template name="cut"><xsl:with-param name="name" select="'Comment'"/><xsl:with-param name="value" select="o:Comments"/><xsl:with-param name="length" select="80"/></xsl:call-template>
              <xsl:if test="string($LabelPrintQueue) != ''"><xsl:attribute name="LabelPrintQueue"><xsl:value-of select="$LabelPrintQueue"/></xsl:attribute></xsl:if>
            </RepairOrderParts>
          </Execute>
        </xsl:for-each>
      </Session>
    </eoapi:Request>
  </xsl:template>

  <!-- The attribute, cut to length, when the value is not empty. -->
  <xsl:template name="cut">
    <xsl:param name="name"/>
    <xsl:param name="value"/>
    <xsl:param name="length"/>
    <xsl:if test="string($value) != ''"><xsl:attribute name="{$name}"><xsl:value-of select="substring($value, 1, $length)"/></xsl:attribute></xsl:if>
  </xsl:template>
</xsl:stylesheet>
