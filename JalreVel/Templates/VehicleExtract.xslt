<?xml version="1.0" encoding="utf-8"?>
<!-- getVehicleByKey, queryVehicleByTemplate: the reply to GetSet Vehicle as <Vehicles><Vehicle> (objects namespace), one
     per Vehicle record (VEHID gives VehicleId, CUSTNO CustomerId). A connection error or a GetSet error raises with the
     server's message. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:ext="urn:JalreVel.PRIRORIOExtension"
    xmlns="http://velvatix.braronor.com/GarbeVelObjects.xsd" exclude-result-prefixes="ext">
  <xsl:template match="/">
    <xsl:variable name="error" select="(//Reply/ErrorCode)[1]/.."/>
    <xsl:choose>
      <xsl:when test="$error/@type = 'Connection'"><xsl:value-of select="ext:RaiseConnectionException(string($error/ErrorMessage))"/></xsl:when>
      <xsl:when test="$error"><xsl:value-of select="ext:RaiseGetSetException(string($error/ErrorMessage))"/></xsl:when>
    </xsl:choose>
    <Vehicles>
      <xsl:for-each select="//Reply/RecordSet/Vehicle">
        <Vehicle>
          <VehicleId><xsl:value-of select="@VEHID"/></VehicleId>
          <xsl:for-each select="@VIN | @RegNum | @RegState | @RegCountry | @Make | @Model | @Year | @EngineSummary | @BuildDate | @TagNum">
            <xsl:element name="{local-name()}" namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd"><xsl:value-of select="."/></xsl:element>
          </xsl:for-each>
          <CustomerId><xsl:value-of select="@CUSTNO"/></CustomerId>
          <xsl:for-each select="@Mileage | @Color | @Transmission | @LastServiceDate">
            <xsl:element name="{local-name()}" namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd"><xsl:value-of select="."/></xsl:element>
          </xsl:for-each>
        </Vehicle>
      </xsl:for-each>
    </Vehicles>
  </xsl:template>
</xsl:stylesheet>
