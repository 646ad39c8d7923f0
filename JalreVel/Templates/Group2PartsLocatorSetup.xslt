<?xml version="1.0" encoding="utf-8"?>
<!-- getStartupData, step 1: from the reply to GetSet Group (Group ADMIN) builds the request for step 2: the group list
     again, then one GetSet PartsLocatorSetup per group. A connection or GetSet error raises; so does an empty list. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:eoapi="http://www.prirorio.com/eoapi"
    xmlns:ext="urn:JalreVel.PRIRORIOExtension" exclude-result-prefixes="ext">
  <xsl:param name="Product"/>
  <xsl:param name="Server"/>
  <xsl:param name="Password"/>
  <xsl:template match="/">
    <xsl:variable name="error" select="(//Reply/ErrorCode)[1]/.."/>
    <xsl:choose>
      <xsl:when test="$error/@type = 'Connection'"><xsl:value-of select="ext:RaiseConnectionException(string($error/ErrorMessage))"/></xsl:when>
      <xsl:when test="$error"><xsl:value-of select="ext:RaiseGetSetException(string($error/ErrorMessage))"/></xsl:when>
      <xsl:when test="not(//Reply/RecordSet/Group)"><xsl:value-of select="ext:RaiseGetSetException('The server returned no groups.')"/></xsl:when>
    </xsl:choose>
    <eoapi:Request version="1.0" ShowUnknownElementErrors="Yes" PassThroughBadRecords="Yes">
      <Session>
        <Connection><Product><xsl:value-of select="$Product"/></Product><Server><xsl:value-of select="$Server"/></Server><Password><xsl:value-of select="$Password"/></Password><Pooling>Yes</Pooling></Connection>
        <GetSet><Object>Group</Object><Group>ADMIN</Group></GetSet>
        <xsl:for-each select="//Reply/RecordSet/Group">
          <GetSet><Object>PartsLocatorSetup</Object><Group><xsl:value-of select="@Name"/></Group></GetSet>
        </xsl:for-each>
      </Session>
    </eoapi:Request>
  </xsl:template>
</xsl:stylesheet>
