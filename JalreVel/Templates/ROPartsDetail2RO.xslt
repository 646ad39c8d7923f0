<?xml version="1.0" encoding="utf-8"?>
<!-- addPartsToRO's result: the reply to the request that ROPartsDetail.xslt built, as <ROs><RO> (objects namespace), one RO
     per OrderNumber with an ROPartDetail per echoed RepairOrderParts: the line as the server holds it (its PartSeq, filled
     prices and quantities) and the server's error on a line it refused. A connection error raises. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:eoapi="http://www.prirorio.com/eoapi"
    xmlns:ext="urn:JalreVel.PRIRORIOExtension" xmlns="http://velvatix.braronor.com/GarbeVelObjects.xsd" exclude-result-prefixes="ext eoapi">
  <xsl:key name="order" match="Reply[@type='Execute']/RepairOrderParts" use="@OrderNumber"/>

  <xsl:template match="/">
    <xsl:variable name="connection" select="/eoapi:Response/Session/Reply[@type='Connection'][ErrorCode]"/>
    <xsl:if test="$connection"><xsl:value-of select="ext:RaiseConnectionException(string($connection[1]/ErrorMessage))"/></xsl:if>
    <ROs>
      <xsl:for-each select="/eoapi:Response/Session/Reply[@type='Execute']/RepairOrderParts[generate-id() = generate-id(key('order', @OrderNumber)[1])]">
        <RO>
          <ROId><xsl:value-of select="@OrderNumber"/></ROId>
          <xsl:for-each select="key('order', @OrderNumber)">
            <ROPartDetail>
              <PartNum><xsl:value-of select="@PartNumber"/></PartNum>
              <xsl:if test="string(@PartSeq) != ''"><PartLineNum><xsl:value-of select="@PartSeq"/></PartLineNum></xsl:if>
              <xsl:if test="string(@LineCode) != ''">
                <LaborLineNum><xsl:value-of select="@LineCode"/><xsl:if test="@LineSeq">-<xsl:value-of select="@LineSeq"/></xsl:if></LaborLineNum>
              </xsl:if>
              <xsl:if test="@MfgCode"><PartMfg><xsl:value-of select="@MfgCode"/></PartMfg></xsl:if>
              <xsl:if test="@PartDesc"><Description><xsl:value-of select="@PartDesc"/></Description></xsl:if>
              <xsl:if test="@EmployeeNumber"><EmployeeId><xsl:value-of select="@EmployeeNumber"/></EmployeeId></xsl:if>
              <xsl:if test="@Salesman"><SalesmanId><xsl:value-of select="@Salesman"/></SalesmanId></xsl:if>
              <QtyOrdered><xsl:value-of select="@OrderQty"/></QtyOrdered>
              <xsl:if test="string(@SaleQty) != ''"><QtySold><xsl:value-of select="@SaleQty"/></QtySold></xsl:if>
              <xsl:if test="string(@FillQty) != ''"><QtyFilled><xsl:value-of select="@FillQty"/></QtyFilled></xsl:if>
              <xsl:if test="@Cost"><Cost><xsl:value-of select="@Cost"/></Cost></xsl:if>
              <xsl:if test="@SalePrice"><SalePrice><xsl:value-of select="@SalePrice"/></SalePrice></xsl:if>
              <xsl:if test="@CompPrice"><Comp><xsl:value-of select="@CompPrice"/></Comp></xsl:if>
              <xsl:if test="@ListPrice"><List><xsl:value-of select="@ListPrice"/></List></xsl:if>
              <xsl:if test="@ServiceCharge"><ServiceCharge><xsl:value-of select="@ServiceCharge"/></ServiceCharge></xsl:if>
              <xsl:if test="@LineStatusDesc"><LineStatus><xsl:value-of select="@LineStatusDesc"/></LineStatus></xsl:if>
              <xsl:if test="@Comment"><Comments><xsl:value-of select="@Comment"/></Comments></xsl:if>
              <xsl:if test="ErrorCode"><ErrorCode><xsl:value-of select="ErrorCode"/></ErrorCode><ErrorMessage><xsl:value-of select="ErrorMessage"/></ErrorMessage></xsl:if>
            </ROPartDetail>
          </xsl:for-each>
        </RO>
      </xsl:for-each>
    </ROs>
  </xsl:template>
</xsl:stylesheet>
