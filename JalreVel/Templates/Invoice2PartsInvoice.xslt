<?xml version="1.0" encoding="utf-8"?>
<!-- Turns a serialized invoice (<Invoices><Invoice>, XmlSerializer output) into a PRIRORIO eoapi:Request for createInvoiceByValue.
     mode=PartsInvoice: one Execute with the header (PartsInvoice, Action=$ExecuteAction); mode=PartsInvoiceDetail: one Execute
     per line (PartsInvoiceDetail, LineNumber = the line's SeqNum, else its position). The attributes are those that
     updateInvoiceByValue writes: the header's field map, and on lines prices only where their Override flag is set. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:eoapi="http://www.prirorio.com/eoapi"
    xmlns:g="http://velvatix.braronor.com/GarbeVelObjects.xsd" exclude-result-prefixes="g">
  <xsl:param name="mode"/>
  <xsl:param name="Group"/>
  <xsl:param name="ExecuteAction" select="'Add'"/>
  <xsl:param name="Product"/>
  <xsl:param name="Server"/>
  <xsl:param name="Password"/>

  <xsl:template match="/">
    <eoapi:Request version="1.0" ShowUnknownElementErrors="Yes" PassThroughBadRecords="Yes">
      <Session>
        <Connection>
          <Product><xsl:value-of select="$Product"/></Product>
          <Server><xsl:value-of select="$Server"/></Server>
          <Password><xsl:value-of select="$Password"/></Password>
          <Pooling>Yes</Pooling>
        </Connection>
        <xsl:for-each select="/g:Invoices/g:Invoice[1]">
          <xsl:choose>
            <xsl:when test="$mode = 'PartsInvoice'"><Execute><xsl:apply-templates select="." mode="header"/></Execute></xsl:when>
            <xsl:when test="$mode = 'PartsInvoiceDetail'">
              <xsl:for-each select="g:InvoiceDetail"><Execute><xsl:apply-templates select="." mode="line"/></Execute></xsl:for-each>
            </xsl:when>
          </xsl:choose>
        </xsl:for-each>
      </Session>
    </eoapi:Request>
  </xsl:template>

  <!-- The document keys, which header and lines both carry. -->
  <xsl:template name="keys">
    <xsl:param name="invoice"/>
    <xsl:attribute name="Action"><xsl:value-of select="$ExecuteAction"/></xsl:attribute>
    <xsl:attribute name="GroupName"><xsl:value-of select="$Group"/></xsl:attribute>
    <xsl:attribute name="InvoiceNumber"><xsl:value-of select="$invoice/g:InvoiceId"/></xsl:attribute>
    <xsl:attribute name="InvoiceType">
      <xsl:choose>
        <xsl:when test="$invoice/g:InvoiceType = 'Quote'">Q</xsl:when>
        <xsl:when test="$invoice/g:InvoiceType = 'PrePaid'">P</xsl:when>
        <xsl:otherwise>I</xsl:otherwise>
      </xsl:choose>
    </xsl:attribute>
  </xsl:template>

  <xsl:template match="g:Invoice" mode="header">
    <PartsInvoice>
      <xsl:call-template name="keys"><xsl:with-param name="invoice" select="."/></xsl:call-template>
      <xsl:apply-templates select="g:AirFreightCharge"><xsl:with-param name="to" select="'AirFreightCharge'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:AirFreightIn"><xsl:with-param name="to" select="'AirFreightInCharge'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:AirFreightOut"><xsl:with-param name="to" select="'AirFreightOutCharge'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:BOL"><xsl:with-param name="to" select="'BillOfLadingNumber'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:Comments"><xsl:with-param name="to" select="'Comments'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:CustomerAddress"><xsl:with-param name="to" select="'CustomerAddress'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:CustomerCity"><xsl:with-param name="to" select="'CustomerCity'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:CustomerName"><xsl:with-param name="to" select="'CustomerName'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:CustomerName2"><xsl:with-param name="to" select="'CustomerName2'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:CustomerId"><xsl:with-param name="to" select="'CustomerNumber'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:CustomerState"><xsl:with-param name="to" select="'CustomerState'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:CustomerZip"><xsl:with-param name="to" select="'CustomerZipCode'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:ContactPhone"><xsl:with-param name="to" select="'CustomerTelephone'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:DebitControlNum"><xsl:with-param name="to" select="'DebitControlNumber'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:EmployeeId"><xsl:with-param name="to" select="'EmployeeNumber'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:FreightCharge"><xsl:with-param name="to" select="'FreightCharge'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:FreightIn"><xsl:with-param name="to" select="'FreightInCharge'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:FreightOut"><xsl:with-param name="to" select="'FreightOutCharge'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:PO"><xsl:with-param name="to" select="'PurchaseOrder'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:SaleType"><xsl:with-param name="to" select="'SaleType'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:ShipToName"><xsl:with-param name="to" select="'ShipToLine1'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:ShipToLine1"><xsl:with-param name="to" select="'ShipToLine2'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:ShipToLine2"><xsl:with-param name="to" select="'ShipToLine3'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:City"><xsl:with-param name="to" select="'ShipToLine4'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:ShipVia"><xsl:with-param name="to" select="'ShipVia'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:TaxNum"><xsl:with-param name="to" select="'TaxExemptNumber'"/></xsl:apply-templates>
    </PartsInvoice>
  </xsl:template>

  <xsl:template match="g:InvoiceDetail" mode="line">
    <PartsInvoiceDetail>
      <xsl:call-template name="keys"><xsl:with-param name="invoice" select=".."/></xsl:call-template>
      <xsl:attribute name="LineNumber">
        <xsl:choose>
          <xsl:when test="string(g:SeqNum) != ''"><xsl:value-of select="g:SeqNum"/></xsl:when>
          <xsl:otherwise><xsl:value-of select="count(preceding-sibling::g:InvoiceDetail) + 1"/></xsl:otherwise>
        </xsl:choose>
      </xsl:attribute>
      <xsl:apply-templates select="g:Comments"><xsl:with-param name="to" select="'Comment'"/></xsl:apply-templates>
      <xsl:if test="g:OverrideComp = 'true'"><xsl:attribute name="CompPrice"><xsl:value-of select="g:Comp"/></xsl:attribute></xsl:if>
      <xsl:if test="g:OverrideCost = 'true'"><xsl:attribute name="Cost"><xsl:value-of select="g:Cost"/></xsl:attribute></xsl:if>
      <xsl:attribute name="EmployeeNumber"><xsl:value-of select="g:EmployeeId"/></xsl:attribute>
      <xsl:if test="g:OverrideList = 'true'"><xsl:apply-templates select="g:List"><xsl:with-param name="to" select="'ListPrice'"/></xsl:apply-templates></xsl:if>
      <xsl:attribute name="OrderQty"><xsl:value-of select="sum(g:QtyOrdered)"/></xsl:attribute>
      <xsl:apply-templates select="g:Description"><xsl:with-param name="to" select="'PartDesc'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:PartNum"><xsl:with-param name="to" select="'PartNumber'"/></xsl:apply-templates>
      <xsl:if test="g:OverrideCustomerPrice = 'true'"><xsl:attribute name="SalePrice"><xsl:value-of select="sum(g:CustomerPrice)"/></xsl:attribute></xsl:if>
      <xsl:apply-templates select="g:SalesmanId"><xsl:with-param name="to" select="'Salesman'"/></xsl:apply-templates>
      <xsl:apply-templates select="g:ServiceCharge"><xsl:with-param name="to" select="'ServiceCharge'"/></xsl:apply-templates>
    </PartsInvoiceDetail>
  </xsl:template>

  <!-- One serialized field as the attribute named $to (the serializer leaves out null fields and zero amounts). -->
  <xsl:template match="*">
    <xsl:param name="to"/>
    <xsl:attribute name="{$to}"><xsl:value-of select="."/></xsl:attribute>
  </xsl:template>
</xsl:stylesheet>
