<?xml version="1.0" encoding="utf-8"?>
<!-- Checks a PRIRORIO reply for errors. A connection error raises the connection exception; an Execute error the execute
     exception; a Get/GetSet error the get/set exception. With ErrorAction (AddError or AddWarning) each error is handed to
     the extension's list instead. The server puts the code in brackets in the message. The output is the reply's root alone. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:ext="urn:JalreVel.PRIRORIOExtension" exclude-result-prefixes="ext">
  <xsl:param name="ErrorAction"/>
  <xsl:template match="/">
    <Errors>
      <xsl:for-each select="//Reply[ErrorCode or */ErrorCode]">
        <xsl:variable name="error" select="(ErrorCode | */ErrorCode)[1]/.."/>
        <xsl:variable name="msg" select="string($error/ErrorMessage)"/>
        <xsl:choose>
          <xsl:when test="$ErrorAction = 'AddError'"><xsl:value-of select="ext:AddError($msg)"/></xsl:when>
          <xsl:when test="$ErrorAction = 'AddWarning'"><xsl:value-of select="ext:AddWarning($msg)"/></xsl:when>
          <xsl:when test="@type = 'Connection'"><xsl:value-of select="ext:RaiseConnectionException($msg)"/></xsl:when>
          <xsl:when test="@type = 'Execute'"><xsl:value-of select="ext:RaiseExecuteException($msg)"/></xsl:when>
          <xsl:otherwise><xsl:value-of select="ext:RaiseGetSetException($msg)"/></xsl:otherwise>
        </xsl:choose>
      </xsl:for-each>
    </Errors>
  </xsl:template>
</xsl:stylesheet>
