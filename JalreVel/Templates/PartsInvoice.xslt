<?xml version="1.0" encoding="utf-8"?>
<!-- Turns PRIRORIO PartsInvoice replies into <Invoices><Invoice> for the XmlSerializer (getInvoiceByKey, updateInvoiceByValue,
     createInvoiceByValue). The input is one reply, or a bare <root> holding the header reply, the line replies and synthetic
     <Reply type="Execute"> elements. The header is the last PartsInvoice of an Execute reply, the lines every PartsInvoiceDetail;
     a line's error (ErrorCode/ErrorMessage inside it or beside it in its Reply) stays on that line.
     With mode=CheckErrorsOnly it only raises the first error of the reply, as ErrorCheck.xslt does. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:ext="urn:JalreVel.PRIRORIOExtension"
    xmlns="http://velvatix.braronor.com/GarbeVelObjects.xsd" exclude-result-prefixes="ext">
  <xsl:param name="mode"/>

  <xsl:template match="/">
    <xsl:choose>
      <xsl:when test="$mode = 'CheckErrorsOnly'">
        <Errors>
          <xsl:for-each select="//Reply[ErrorCode or */ErrorCode]">
            <xsl:variable name="msg" select="string((ErrorCode | */ErrorCode)[1]/../ErrorMessage)"/>
            <xsl:choose>
              <xsl:when test="@type = 'Connection'"><xsl:value-of select="ext:RaiseConnectionException($msg)"/></xsl:when>
              <xsl:when test="@type = 'Execute'"><xsl:value-of select="ext:RaiseExecuteException($msg)"/></xsl:when>
              <xsl:otherwise><xsl:value-of select="ext:RaiseGetSetException($msg)"/></xsl:otherwise>
            </xsl:choose>
          </xsl:for-each>
        </Errors>
      </xsl:when>
      <xsl:otherwise>
        <Invoices>
          <xsl:apply-templates select="(//Reply[@type = 'Execute']/PartsInvoice)[last()]"/>
        </Invoices>
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template match="PartsInvoice">
    <Invoice>
      <xsl:apply-templates select="@InvoiceNumber"><xsl:with-param name="to" select="'InvoiceId'"/></xsl:apply-templates>
      <InvoiceType>
        <xsl:choose>
          <xsl:when test="@InvoiceType = 'I'">Invoice</xsl:when>
          <xsl:when test="@InvoiceType = 'Q'">Quote</xsl:when>
          <xsl:when test="@InvoiceType = 'P'">PrePaid</xsl:when>
          <xsl:when test="@InvoiceType = 'C'">CreditMemo</xsl:when>
          <xsl:otherwise>Unknown</xsl:otherwise>
        </xsl:choose>
      </InvoiceType>
      <xsl:apply-templates select="@CustomerNumber"><xsl:with-param name="to" select="'CustomerId'"/></xsl:apply-templates>
      <xsl:apply-templates select="@CustomerName"><xsl:with-param name="to" select="'CustomerName'"/></xsl:apply-templates>
      <xsl:apply-templates select="@CustomerName2"><xsl:with-param name="to" select="'CustomerName2'"/></xsl:apply-templates>
      <xsl:apply-templates select="@CustomerAddress"><xsl:with-param name="to" select="'CustomerAddress'"/></xsl:apply-templates>
      <xsl:apply-templates select="@CustomerCity"><xsl:with-param name="to" select="'CustomerCity'"/></xsl:apply-templates>
      <xsl:apply-templates select="@CustomerState"><xsl:with-param name="to" select="'CustomerState'"/></xsl:apply-templates>
      <xsl:apply-templates select="@CustomerZipCode"><xsl:with-param name="to" select="'CustomerZip'"/></xsl:apply-templates>
      <xsl:apply-templates select="@CustomerTelephone"><xsl:with-param name="to" select="'ContactPhone'"/></xsl:apply-templates>
      <!-- The ship-to lines are shifted by one, as the adapter's field map writes them. -->
      <xsl:apply-templates select="@ShipToLine1"><xsl:with-param name="to" select="'ShipToName'"/></xsl:apply-templates>
      <xsl:apply-templates select="@ShipToLine2"><xsl:with-param name="to" select="'ShipToLine1'"/></xsl:apply-templates>
      <xsl:apply-templates select="@ShipToLine3"><xsl:with-param name="to" select="'ShipToLine2'"/></xsl:apply-templates>
      <xsl:apply-templates select="@ShipToLine4"><xsl:with-param name="to" select="'City'"/></xsl:apply-templates>
      <xsl:apply-templates select="@ShipVia"><xsl:with-param name="to" select="'ShipVia'"/></xsl:apply-templates>
      <xsl:apply-templates select="@FreightCharge" mode="number"><xsl:with-param name="to" select="'FreightCharge'"/></xsl:apply-templates>
      <xsl:apply-templates select="@FreightInCharge" mode="number"><xsl:with-param name="to" select="'FreightIn'"/></xsl:apply-templates>
      <xsl:apply-templates select="@FreightOutCharge" mode="number"><xsl:with-param name="to" select="'FreightOut'"/></xsl:apply-templates>
      <xsl:apply-templates select="@AirFreightCharge" mode="number"><xsl:with-param name="to" select="'AirFreightCharge'"/></xsl:apply-templates>
      <xsl:apply-templates select="@AirFreightInCharge" mode="number"><xsl:with-param name="to" select="'AirFreightIn'"/></xsl:apply-templates>
      <xsl:apply-templates select="@AirFreightOutCharge" mode="number"><xsl:with-param name="to" select="'AirFreightOut'"/></xsl:apply-templates>
      <xsl:apply-templates select="@OpenDate"><xsl:with-param name="to" select="'OpenDate'"/></xsl:apply-templates>
      <xsl:apply-templates select="@VoidDate"><xsl:with-param name="to" select="'VoidDate'"/></xsl:apply-templates>
      <xsl:apply-templates select="@CloseDate"><xsl:with-param name="to" select="'CloseDate'"/></xsl:apply-templates>
      <xsl:apply-templates select="@PurchaseOrder"><xsl:with-param name="to" select="'PO'"/></xsl:apply-templates>
      <xsl:apply-templates select="@BillOfLadingNumber"><xsl:with-param name="to" select="'BOL'"/></xsl:apply-templates>
      <xsl:apply-templates select="@TaxExemptNumber"><xsl:with-param name="to" select="'TaxNum'"/></xsl:apply-templates>
      <xsl:apply-templates select="@SaleType"><xsl:with-param name="to" select="'SaleType'"/></xsl:apply-templates>
      <xsl:apply-templates select="@Comments"><xsl:with-param name="to" select="'Comments'"/></xsl:apply-templates>
      <xsl:apply-templates select="@TotalParts" mode="number"><xsl:with-param name="to" select="'TotalInvoice'"/></xsl:apply-templates>
      <xsl:apply-templates select="@DebitControlNumber"><xsl:with-param name="to" select="'DebitControlNum'"/></xsl:apply-templates>
      <xsl:apply-templates select="@EmployeeNumber"><xsl:with-param name="to" select="'EmployeeId'"/></xsl:apply-templates>
      <xsl:call-template name="error"/>
      <xsl:for-each select="//Reply[@type = 'Execute']/PartsInvoiceDetail">
        <InvoiceDetail>
          <xsl:apply-templates select="@LineNumber"><xsl:with-param name="to" select="'SeqNum'"/></xsl:apply-templates>
          <xsl:apply-templates select="@PartNumber"><xsl:with-param name="to" select="'PartNum'"/></xsl:apply-templates>
          <xsl:apply-templates select="@MfgCode"><xsl:with-param name="to" select="'PartMfg'"/></xsl:apply-templates>
          <xsl:apply-templates select="@OrderQty" mode="integer"><xsl:with-param name="to" select="'QtyOrdered'"/></xsl:apply-templates>
          <xsl:apply-templates select="@PartDesc"><xsl:with-param name="to" select="'Description'"/></xsl:apply-templates>
          <xsl:apply-templates select="@SalePrice" mode="number"><xsl:with-param name="to" select="'CustomerPrice'"/></xsl:apply-templates>
          <xsl:apply-templates select="@Cost" mode="number"><xsl:with-param name="to" select="'Cost'"/></xsl:apply-templates>
          <xsl:apply-templates select="@CompPrice" mode="number"><xsl:with-param name="to" select="'Comp'"/></xsl:apply-templates>
          <xsl:apply-templates select="@ListPrice" mode="number"><xsl:with-param name="to" select="'List'"/></xsl:apply-templates>
          <xsl:apply-templates select="@ServiceCharge" mode="number"><xsl:with-param name="to" select="'ServiceCharge'"/></xsl:apply-templates>
          <xsl:apply-templates select="@SaleQty" mode="number"><xsl:with-param name="to" select="'QtySold'"/></xsl:apply-templates>
          <xsl:apply-templates select="@FillQty" mode="number"><xsl:with-param name="to" select="'QtyFilled'"/></xsl:apply-templates>
          <xsl:apply-templates select="@Salesman"><xsl:with-param name="to" select="'SalesmanId'"/></xsl:apply-templates>
          <xsl:apply-templates select="@Comment"><xsl:with-param name="to" select="'Comments'"/></xsl:apply-templates>
          <xsl:apply-templates select="@EmployeeNumber"><xsl:with-param name="to" select="'EmployeeId'"/></xsl:apply-templates>
          <xsl:call-template name="error"/>
        </InvoiceDetail>
      </xsl:for-each>
    </Invoice>
  </xsl:template>

  <!-- One reply attribute as the field named $to: text when not empty, numbers only when numeric. -->
  <xsl:template match="@*">
    <xsl:param name="to"/>
    <xsl:if test="string(.) != ''"><xsl:element name="{$to}"><xsl:value-of select="."/></xsl:element></xsl:if>
  </xsl:template>
  <xsl:template match="@*" mode="number">
    <xsl:param name="to"/>
    <xsl:if test="string(number(.)) != 'NaN'"><xsl:element name="{$to}"><xsl:value-of select="number(.)"/></xsl:element></xsl:if>
  </xsl:template>
  <xsl:template match="@*" mode="integer">
    <xsl:param name="to"/>
    <xsl:if test="string(number(.)) != 'NaN'"><xsl:element name="{$to}"><xsl:value-of select="floor(number(.))"/></xsl:element></xsl:if>
  </xsl:template>

  <!-- The error of the current record: its own ErrorCode, or that of its Reply (synthetic replies put it there). -->
  <xsl:template name="error">
    <xsl:variable name="error" select="(ErrorCode | ../ErrorCode)[1]/.."/>
    <xsl:if test="$error">
      <ErrorCode><xsl:value-of select="$error/ErrorCode"/></ErrorCode>
      <ErrorMessage><xsl:value-of select="$error/ErrorMessage"/></ErrorMessage>
    </xsl:if>
  </xsl:template>
</xsl:stylesheet>
