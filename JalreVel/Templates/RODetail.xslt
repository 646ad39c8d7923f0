<?xml version="1.0" encoding="utf-8"?>
<!-- getROByKey: the reply to Get RepairOrderDetail as <ROs><RO> (objects namespace) with ROLaborDetail and ROPartDetail
     per RepairOrderLabor and RepairOrderParts line; a line's LineCode and LineSeq give its LaborLineNum "A-2". An unknown
     order gives an empty RecordSet and so <ROs/>. A connection error or a Get error raises with the server's message. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:ext="urn:JalreVel.PRIRORIOExtension"
    xmlns="http://velvatix.braronor.com/GarbeVelObjects.xsd" exclude-result-prefixes="ext">
  <xsl:template match="/">
    <xsl:variable name="error" select="(//Reply/ErrorCode)[1]/.."/>
    <xsl:choose>
      <xsl:when test="$error/@type = 'Connection'"><xsl:value-of select="ext:RaiseConnectionException(string($error/ErrorMessage))"/></xsl:when>
      <xsl:when test="$error"><xsl:value-of select="ext:RaiseGetSetException(string($error/ErrorMessage))"/></xsl:when>
    </xsl:choose>
    <ROs>
      <xsl:for-each select="//Reply/RecordSet/RepairOrderDetail">
        <RO>
          <xsl:call-template name="header"/>
          <xsl:for-each select="RepairOrderLabor">
            <ROLaborDetail>
              <xsl:call-template name="LaborLineNum"/>
              <xsl:call-template name="fields">
                <xsl:with-param name="names" select="'LineCode LineDesc LaborCode LaborDesc MenuId OELaborCode OELaborDesc OEMenuId TimeUnits LaborRate ServiceTech TotalValue TotalHours LaborValue LaborCost '"/>
              </xsl:call-template>
            </ROLaborDetail>
          </xsl:for-each>
          <xsl:for-each select="RepairOrderParts">
            <ROPartDetail>
              <xsl:call-template name="fields">
                <xsl:with-param name="names" select="'PartNumber:PartNum PartSeq:PartLineNum '"/>
              </xsl:call-template>
              <xsl:call-template name="LaborLineNum"/>
              <xsl:call-template name="fields">
                <xsl:with-param name="names" select="'MfgCode:PartMfg PartDesc:Description EmployeeNumber:EmployeeId Salesman:SalesmanId OrderQty:QtyOrdered SaleQty:QtySold FillQty:QtyFilled Cost SalePrice CompPrice:Comp ListPrice:List ServiceCharge Source LineStatusDesc:LineStatus Comment:Comments '"/>
              </xsl:call-template>
            </ROPartDetail>
          </xsl:for-each>
        </RO>
      </xsl:for-each>
    </ROs>
  </xsl:template>

  <xsl:template name="LaborLineNum">
    <xsl:if test="string(@LineCode) != ''">
      <LaborLineNum><xsl:value-of select="@LineCode"/><xsl:if test="string(@LineSeq) != ''">-<xsl:value-of select="@LineSeq"/></xsl:if></LaborLineNum>
    </xsl:if>
  </xsl:template>

  <!-- The RO header fields of the context record; VinFromRO.xslt holds the same template. -->
  <xsl:template name="header">
    <xsl:call-template name="fields">
      <xsl:with-param name="names" select="'OrderNumber:ROId Tag VehidID:VehicleId VIN Year Make MakeName Model ModelName CustomerNumber:CustomerId CustomerName CustomerName2 CustomerAddress CustomerCityStateZip ContactPhone PaymentMethod OpenDate VoidDate CloseDate PromiseDate PromiseTime EstDate EstTime PONumber:PO TaxCode TaxNum Taxability TotalRO TotalTax TotalParts TotalPartCost Comments ServiceAdvisor:ServiceAdvisorId '"/>
    </xsl:call-template>
  </xsl:template>

  <!-- One element per entry of the space-separated list ("Attr" or "Attr:Element") that the context record has as a
       non-empty attribute, in list order. -->
  <xsl:template name="fields">
    <xsl:param name="names"/>
    <xsl:variable name="pair" select="substring-before($names, ' ')"/>
    <xsl:if test="$pair != ''">
      <xsl:variable name="wire" select="substring-before(concat($pair, ':'), ':')"/>
      <xsl:variable name="name">
        <xsl:choose>
          <xsl:when test="contains($pair, ':')"><xsl:value-of select="substring-after($pair, ':')"/></xsl:when>
          <xsl:otherwise><xsl:value-of select="$pair"/></xsl:otherwise>
        </xsl:choose>
      </xsl:variable>
      <xsl:for-each select="@*[local-name() = $wire][. != '']">
        <xsl:element name="{$name}" namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd"><xsl:value-of select="."/></xsl:element>
      </xsl:for-each>
      <xsl:call-template name="fields">
        <xsl:with-param name="names" select="substring-after($names, ' ')"/>
      </xsl:call-template>
    </xsl:if>
  </xsl:template>
</xsl:stylesheet>
