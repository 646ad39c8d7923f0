<?xml version="1.0" encoding="utf-8"?>
<!-- addParts result. Input: the reply to the PartNumber ADD batch. Output: <Parts><Part> per echoed PartNumber, with the
     fields as the server holds them (cut as sent) and the server's error on a part it refused. A connection error raises. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:eoapi="http://www.prirorio.com/eoapi"
    xmlns:ext="urn:JalreVel.PRIRORIOExtension" xmlns="http://velvatix.braronor.com/GarbeVelObjects.xsd" exclude-result-prefixes="ext eoapi">
  <xsl:template match="/">
    <xsl:variable name="connection" select="/eoapi:Response/Session/Reply[@type='Connection'][ErrorCode]"/>
    <xsl:if test="$connection"><xsl:value-of select="ext:RaiseConnectionException(string($connection[1]/ErrorMessage))"/></xsl:if>
    <Parts>
      <xsl:for-each select="/eoapi:Response/Session/Reply[@type='Execute']/PartNumber">
        <Part>
          <PartNum><xsl:value-of select="@PartNumber"/></PartNum>
          <xsl:apply-templates select="@*" mode="part"/>
          <xsl:for-each select="Bin"><Bin Name="{@Name}"/></xsl:for-each>
          <xsl:if test="string(@NewPartNumber) != ''">
            <ReplacementPart>
              <ReplacementPartNum><xsl:value-of select="@NewPartNumber"/></ReplacementPartNum>
              <ReplacementType>
                <xsl:choose>
                  <xsl:when test="@SupersedeCode = 'RB'">ReplacedBy</xsl:when>
                  <xsl:when test="@SupersedeCode = 'WAS'">Was</xsl:when>
                  <xsl:when test="@SupersedeCode = 'DELAY'">Delay</xsl:when>
                  <xsl:when test="@SupersedeCode = 'DEL'">Delete</xsl:when>
                  <xsl:when test="string(@SupersedeCode) = ''">Unknown</xsl:when>
                  <xsl:otherwise>Other</xsl:otherwise>
                </xsl:choose>
              </ReplacementType>
            </ReplacementPart>
          </xsl:if>
          <xsl:if test="ErrorCode"><ErrorCode><xsl:value-of select="ErrorCode"/></ErrorCode><ErrorMessage><xsl:value-of select="ErrorMessage"/></ErrorMessage></xsl:if>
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
  <xsl:template match="@Cost | @List | @Trade | @Comp | @Exchange" mode="part">
    <xsl:if test="string(number(.)) != 'NaN'"><xsl:element name="{local-name()}"><xsl:value-of select="normalize-space(.)"/></xsl:element></xsl:if>
  </xsl:template>
  <xsl:template match="@OnHandQty | @PreSoldQuantity | @RequestedQuantity" mode="part">
    <xsl:if test="string(number(.)) != 'NaN'"><xsl:element name="{substring-before(local-name(), 'Q')}"><xsl:value-of select="round(.)"/></xsl:element></xsl:if>
  </xsl:template>
  <xsl:template match="@UnitPrice6 | @UnitPrice7 | @UnitPrice8 | @UnitPrice9 | @UnitPrice10" mode="part">
    <xsl:if test="string(number(.)) != 'NaN'"><MfgAddlPrice Name="Price{substring-after(local-name(), 'UnitPrice')}" Price="{normalize-space(.)}"/></xsl:if>
  </xsl:template>
</xsl:stylesheet>
