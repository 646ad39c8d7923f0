<?xml version="1.0" encoding="utf-8"?>
<!-- getStartupData, step 2: from the reply to the request of Group2PartsLocatorSetup.xslt (the group list, then one
     PartsLocatorSetup reply per group, in the same order) builds the Groups DataSet document (Groups.xsd): the Source row
     (endpoint and date of the read), the groups, and their locator lists and mfg codes. A group whose setup fails is
     kept and its error handed to the extension as a warning; a connection error or a failed group list raises. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:ext="urn:JalreVel.PRIRORIOExtension" exclude-result-prefixes="ext">
  <xsl:param name="endpoint"/>
  <xsl:param name="date"/>
  <xsl:template match="/">
    <xsl:variable name="replies" select="//Reply"/>
    <xsl:variable name="groups" select="$replies[1]/RecordSet/Group"/>
    <xsl:choose>
      <xsl:when test="$replies[1]/@type = 'Connection'"><xsl:value-of select="ext:RaiseConnectionException(string($replies[1]/ErrorMessage))"/></xsl:when>
      <xsl:when test="$replies[1]/ErrorCode"><xsl:value-of select="ext:RaiseGetSetException(string($replies[1]/ErrorMessage))"/></xsl:when>
    </xsl:choose>
    <Groups>
      <Source Endpoint="{$endpoint}" Date="{$date}"/>
      <xsl:for-each select="$groups">
        <xsl:variable name="i" select="position()"/>
        <Group Name="{@Name}" Description="{@Description}"/>
        <xsl:for-each select="$replies[$i + 1]">
          <xsl:if test="ErrorCode"><xsl:value-of select="ext:AddWarning(concat($groups[$i]/@Name, ': ', ErrorMessage))"/></xsl:if>
          <xsl:for-each select="RecordSet/PartsLocatorSetup/LocList">
            <LocList GroupName="{$groups[$i]/@Name}" Name="{@Name}" Description="{@Description}"/>
          </xsl:for-each>
          <xsl:for-each select="RecordSet/PartsLocatorSetup/MfgCode">
            <MfgCode GroupName="{$groups[$i]/@Name}" Code="{@Code}" Description="{@Description}"/>
          </xsl:for-each>
        </xsl:for-each>
      </xsl:for-each>
    </Groups>
  </xsl:template>
</xsl:stylesheet>
