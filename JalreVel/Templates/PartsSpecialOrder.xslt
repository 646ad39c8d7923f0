<?xml version="1.0" encoding="utf-8"?>
<!-- Turns PRIRORIO PartsSpecialOrder replies into <SpecialOrders><SOR> for the XmlSerializer (getSORByKey, updateSORByValue,
     createSORByValue). The input is one reply, or a bare <root> holding the header reply, the line replies and synthetic
     <Reply type="Execute"> elements. The header is the last PartsSpecialOrder of an Execute reply, the lines every
     PartsSpecialOrderDetail; a line's error (ErrorCode/ErrorMessage inside it or beside it in its Reply) stays on that line.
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
        <SpecialOrders>
          <xsl:apply-templates select="(//Reply[@type = 'Execute']/PartsSpecialOrder)[last()]"/>
        </SpecialOrders>
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template match="PartsSpecialOrder">
    <SOR>
      <xsl:apply-templates select="@SpecialOrderNumber"><xsl:with-param name="to" select="'SORId'"/></xsl:apply-templates>
      <xsl:apply-templates select="@CustomerNumber"><xsl:with-param name="to" select="'CustomerId'"/></xsl:apply-templates>
      <xsl:apply-templates select="@CustomerName"><xsl:with-param name="to" select="'CustomerName'"/></xsl:apply-templates>
      <xsl:apply-templates select="@CustomerName2"><xsl:with-param name="to" select="'CustomerName2'"/></xsl:apply-templates>
      <xsl:apply-templates select="@CustomerAddress"><xsl:with-param name="to" select="'CustomerAddress'"/></xsl:apply-templates>
      <xsl:apply-templates select="@CustomerCity"><xsl:with-param name="to" select="'CustomerCity'"/></xsl:apply-templates>
      <xsl:apply-templates select="@CustomerState"><xsl:with-param name="to" select="'CustomerState'"/></xsl:apply-templates>
      <xsl:apply-templates select="@CustomerZipCode"><xsl:with-param name="to" select="'CustomerZip'"/></xsl:apply-templates>
      <xsl:apply-templates select="@CustomerHomePhone"><xsl:with-param name="to" select="'HomePhone'"/></xsl:apply-templates>
      <xsl:apply-templates select="@CustomerBusPhone"><xsl:with-param name="to" select="'BusinessPhone'"/></xsl:apply-templates>
      <xsl:apply-templates select="@VehidID"><xsl:with-param name="to" select="'VehicleId'"/></xsl:apply-templates>
      <xsl:apply-templates select="@ServiceWriterNumber"><xsl:with-param name="to" select="'ServiceAdvisorId'"/></xsl:apply-templates>
      <xsl:apply-templates select="@OpenDate"><xsl:with-param name="to" select="'OpenDate'"/></xsl:apply-templates>
      <xsl:apply-templates select="@VoidDate"><xsl:with-param name="to" select="'VoidDate'"/></xsl:apply-templates>
      <xsl:apply-templates select="@CloseDate"><xsl:with-param name="to" select="'CloseDate'"/></xsl:apply-templates>
      <xsl:apply-templates select="@NotificationDate"><xsl:with-param name="to" select="'NotifyDate'"/></xsl:apply-templates>
      <xsl:apply-templates select="@PONumber"><xsl:with-param name="to" select="'PO'"/></xsl:apply-templates>
      <xsl:apply-templates select="@Comment1"><xsl:with-param name="to" select="'Comment1'"/></xsl:apply-templates>
      <xsl:apply-templates select="@Comment2"><xsl:with-param name="to" select="'Comment2'"/></xsl:apply-templates>
      <xsl:call-template name="error"/>
      <xsl:for-each select="//Reply[@type = 'Execute']/PartsSpecialOrderDetail">
        <SORDetail>
          <xsl:apply-templates select="@LineNumber"><xsl:with-param name="to" select="'LineNum'"/></xsl:apply-templates>
          <xsl:apply-templates select="@PartNumber"><xsl:with-param name="to" select="'PartNum'"/></xsl:apply-templates>
          <xsl:apply-templates select="@MfgCode"><xsl:with-param name="to" select="'PartMfg'"/></xsl:apply-templates>
          <xsl:apply-templates select="@PartDesc"><xsl:with-param name="to" select="'Description'"/></xsl:apply-templates>
          <xsl:apply-templates select="@QuantityOrdered" mode="integer"><xsl:with-param name="to" select="'QtyOrdered'"/></xsl:apply-templates>
          <xsl:apply-templates select="@PrimaryBin"><xsl:with-param name="to" select="'PrimaryBin'"/></xsl:apply-templates>
          <xsl:apply-templates select="@RefId"><xsl:with-param name="to" select="'RefId'"/></xsl:apply-templates>
          <xsl:if test="@RefType != ''">
            <RefType>
              <xsl:choose>
                <xsl:when test="@RefType = 'I'">Invoice</xsl:when>
                <xsl:when test="@RefType = 'Q'">Quote</xsl:when>
                <xsl:when test="@RefType = 'C'">CreditMemo</xsl:when>
                <xsl:when test="@RefType = 'P'">PrePaid</xsl:when>
                <xsl:when test="@RefType = 'R'">RepairOrder</xsl:when>
                <xsl:when test="@RefType = 'S'">SpecialOrder</xsl:when>
                <xsl:when test="@RefType = 'O'">Other</xsl:when>
                <xsl:otherwise>Unknown</xsl:otherwise>
              </xsl:choose>
            </RefType>
          </xsl:if>
          <xsl:apply-templates select="@EmployeeNumber"><xsl:with-param name="to" select="'EmployeeId'"/></xsl:apply-templates>
          <xsl:apply-templates select="@SalesmanNumber"><xsl:with-param name="to" select="'SalesmanId'"/></xsl:apply-templates>
          <xsl:apply-templates select="@Priority"><xsl:with-param name="to" select="'Priority'"/></xsl:apply-templates>
          <xsl:call-template name="error"/>
        </SORDetail>
      </xsl:for-each>
    </SOR>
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
