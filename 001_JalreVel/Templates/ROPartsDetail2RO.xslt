<?xml version="1.0" encoding="utf-8"?>
<!-- addPartsToRO's result: the request that ROPartsDetail.xslt built (not the reply) as <ROs><RO> (objects namespace),
     one RO per OrderNumber with an ROPartDetail per RepairOrderParts it adds; a sent price sets its Override flag. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns="http://velvatix.braronor.com/GarbeVelObjects.xsd">
  <xsl:key name="order" match="RepairOrderParts" use="@OrderNumber"/>

  <xsl:template match="/">
    <ROs>
      <xsl:for-each select="//Execute/RepairOrderParts[generate-id() = generate-id(key('order', @OrderNumber)[1])]">
        <RO>
          <ROId><xsl:value-of select="@OrderNumber"/></ROId>
          <xsl:for-each select="key('order', @OrderNumber)">
            <ROPartDetail>
              <PartNum><xsl:value-of select="@PartNumber"/></PartNum>
              <xsl:if test="string(@LineCode) != ''">
                <LaborLineNum><xsl:value-of select="@LineCode"/><xsl:if test="@LineSeq">-<xsl:value-of select="@LineSeq"/></xsl:if></LaborLineNum>
              </xsl:if>
              <xsl:if test="@PartDesc"><Description><xsl:value-of select="@PartDesc"/></Description></xsl:if>
              <xsl:if test="@EmployeeNumber"><EmployeeId><xsl:value-of select="@EmployeeNumber"/></EmployeeId></xsl:if>
              <xsl:if test="@Salesman"><SalesmanId><xsl:value-of select="@Salesman"/></SalesmanId></xsl:if>
              <QtyOrdered><xsl:value-of select="@OrderQty"/></QtyOrdered>
              <xsl:if test="@Cost"><OverrideCost>true</OverrideCost></xsl:if>
              <xsl:if test="@SalePrice"><OverrideCustomerPrice>true</OverrideCustomerPrice></xsl:if>
              <xsl:if test="@ListPrice"><OverrideList>true</OverrideList></xsl:if>
              <xsl:if test="@CompPrice"><OverrideComp>true</OverrideComp></xsl:if>
              <xsl:if test="@Cost"><Cost><xsl:value-of select="@Cost"/></Cost></xsl:if>
              <xsl:if test="@SalePrice"><SalePrice><xsl:value-of select="@SalePrice"/></SalePrice></xsl:if>
              <xsl:if test="@CompPrice"><Comp><xsl:value-of select="@CompPrice"/></Comp></xsl:if>
              <xsl:if test="@ListPrice"><List><xsl:value-of select="@ListPrice"/></List></xsl:if>
              <xsl:if test="@ServiceCharge"><ServiceCharge><xsl:value-of select="@ServiceCharge"/></ServiceCharge></xsl:if>
              <xsl:if test="@LineStatusDesc"><LineStatus><xsl:value-of select="@LineStatusDesc"/></LineStatus></xsl:if>
              <xsl:if test="@Comment"><Comments><xsl:value-of select="@Comment"/></Comments></xsl:if>
            </ROPartDetail>
          </xsl:for-each>
        </RO>
      </xsl:for-each>
    </ROs>
  </xsl:template>
</xsl:stylesheet>
