<?xml version="1.0" encoding="utf-8"?>
<!-- getPartByKey result. Input: <root> + step-1 request + its reply [+ step-2 request + its reply]. Output: <Parts><Part>
     per key, in key order, from the group's PartNumber record, else the catalog's PartMaster record; PartNum is the key's
     value. A part found in neither is NOF with the server's error. ReplacementPart from NewPartNumber/SupersedeCode with
     the replacement's read; PartCustomerPrice (MfgAddlPrice from UnitPrice6-10) from the PartsPricing reply. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:eoapi="http://www.prirorio.com/eoapi"
    xmlns:ext="urn:JalreVel.PRIRORIOExtension" xmlns="http://velvatix.braronor.com/GarbeVelObjects.xsd" exclude-result-prefixes="ext eoapi">
  <xsl:param name="CustomerId"/>
  <xsl:param name="SaleType"/>
  <xsl:param name="PartMaster"/>
  <xsl:variable name="reply" select="/root/eoapi:Response[1]/Session/Reply[@type='Execute']"/>
  <xsl:variable name="step2" select="/root/eoapi:Response[2]/Session/Reply[@type='Execute']"/>

  <xsl:template match="/">
    <xsl:variable name="connection" select="/root/eoapi:Response/Session/Reply[@type='Connection'][ErrorCode]"/>
    <xsl:if test="$connection"><xsl:value-of select="ext:RaiseConnectionException(string($connection[1]/ErrorMessage))"/></xsl:if>
    <Parts>
      <xsl:for-each select="/root/eoapi:Request[1]/Session/Execute/PartNumber">
        <xsl:variable name="i" select="position()"/>
        <xsl:variable name="pn" select="($reply/PartNumber)[$i]"/>
        <xsl:variable name="rec" select="$pn[not(ErrorCode)] | ($reply/PartMaster)[$i][not(ErrorCode)][not($pn[not(ErrorCode)])]"/>
        <Part>
          <PartNum><xsl:value-of select="@PartNumber"/></PartNum>
          <xsl:choose>
            <xsl:when test="not($rec)">
              <PartMfg><xsl:value-of select="@MfgCode"/></PartMfg>
              <NOF>true</NOF>
              <ErrorCode><xsl:value-of select="$pn/ErrorCode"/></ErrorCode>
              <ErrorMessage><xsl:value-of select="$pn/ErrorMessage"/></ErrorMessage>
            </xsl:when>
            <xsl:otherwise>
              <xsl:apply-templates select="$rec/@*" mode="part"/>
              <xsl:apply-templates select="$rec/Bin"/>
              <xsl:if test="string($rec/@NewPartNumber) != ''">
                <xsl:variable name="rp" select="($step2/PartNumber | $step2/PartMaster)[not(ErrorCode)][@PartNumber = $rec/@NewPartNumber][1]"/>
                <ReplacementPart>
                  <ReplacementPartNum><xsl:value-of select="$rec/@NewPartNumber"/></ReplacementPartNum>
                  <ReplacementType>
                    <xsl:choose>
                      <xsl:when test="$rec/@SupersedeCode = 'RB'">ReplacedBy</xsl:when>
                      <xsl:when test="$rec/@SupersedeCode = 'WAS'">Was</xsl:when>
                      <xsl:when test="$rec/@SupersedeCode = 'DELAY'">Delay</xsl:when>
                      <xsl:when test="$rec/@SupersedeCode = 'DEL'">Delete</xsl:when>
                      <xsl:when test="string($rec/@SupersedeCode) = ''">Unknown</xsl:when>
                      <xsl:otherwise>Other</xsl:otherwise>
                    </xsl:choose>
                  </ReplacementType>
                  <xsl:apply-templates select="$rp/@Description | $rp/@OnHandQty | $rp/@Cost | $rp/@List | $rp/@Trade | $rp/@Comp | $rp/@Exchange" mode="part"/>
                </ReplacementPart>
              </xsl:if>
              <xsl:for-each select="($step2/PartsPricing[@PartNumber = $rec/@PartNumber])[1]">
                <PartCustomerPrice>
                  <CustomerId><xsl:value-of select="$CustomerId"/></CustomerId>
                  <xsl:apply-templates select="@Price | @UnitPrice6 | @UnitPrice7 | @UnitPrice8 | @UnitPrice9 | @UnitPrice10" mode="part"/>
                  <xsl:if test="string(@TaxCode) != ''"><TaxCode><xsl:value-of select="@TaxCode"/></TaxCode></xsl:if>
                  <xsl:if test="$SaleType != ''"><SaleType><xsl:value-of select="$SaleType"/></SaleType></xsl:if>
                  <xsl:if test="string(@Source) != ''"><Source><xsl:value-of select="@Source"/></Source></xsl:if>
                  <xsl:if test="ErrorCode"><ErrorCode><xsl:value-of select="ErrorCode"/></ErrorCode><ErrorMessage><xsl:value-of select="ErrorMessage"/></ErrorMessage></xsl:if>
                </PartCustomerPrice>
              </xsl:for-each>
              <NOF>false</NOF>
            </xsl:otherwise>
          </xsl:choose>
        </Part>
      </xsl:for-each>
    </Parts>
  </xsl:template>

  <!-- record attributes to Part fields (the names addParts writes) -->
  <xsl:template match="@*" mode="part"/>
  <xsl:template match="@MfgCode" mode="part"><PartMfg><xsl:value-of select="."/></PartMfg></xsl:template>
  <xsl:template match="@Description | @Source | @SpecialStatus" mode="part"><xsl:element name="{local-name()}"><xsl:value-of select="."/></xsl:element></xsl:template>
  <xsl:template match="@Classification" mode="part"><MfgClass><xsl:value-of select="."/></MfgClass></xsl:template>
  <xsl:template match="@Manufacturer1" mode="part"><InterchangeCode><xsl:value-of select="."/></InterchangeCode></xsl:template>
  <xsl:template match="@Manufacturer2" mode="part"><MfgAddlInfo><xsl:value-of select="."/></MfgAddlInfo></xsl:template>
  <xsl:template match="@Comment" mode="part"><Comments><xsl:value-of select="."/></Comments></xsl:template>
  <xsl:template match="@BinLocations" mode="part"><BinSummary><xsl:value-of select="."/></BinSummary></xsl:template>
  <xsl:template match="@Cost | @List | @Trade | @Comp | @Exchange | @Price" mode="part">
    <xsl:if test="string(number(.)) != 'NaN'"><xsl:element name="{local-name()}"><xsl:value-of select="normalize-space(.)"/></xsl:element></xsl:if>
  </xsl:template>
  <xsl:template match="@OnHandQty | @PreSoldQuantity | @RequestedQuantity" mode="part">
    <xsl:if test="string(number(.)) != 'NaN'"><xsl:element name="{substring-before(local-name(), 'Q')}"><xsl:value-of select="round(.)"/></xsl:element></xsl:if>
  </xsl:template>
  <xsl:template match="@UnitPrice6 | @UnitPrice7 | @UnitPrice8 | @UnitPrice9 | @UnitPrice10" mode="part">
    <xsl:if test="string(number(.)) != 'NaN'"><MfgAddlPrice Name="Price{substring-after(local-name(), 'UnitPrice')}" Price="{normalize-space(.)}"/></xsl:if>
  </xsl:template>
  <xsl:template match="Bin"><Bin Name="{@Name}"/></xsl:template>
</xsl:stylesheet>
