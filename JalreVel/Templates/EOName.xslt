<?xml version="1.0" encoding="utf-8"?>
<!-- queryCustomerByName/Phone/CrossRef: the reply to GetSet EOName as <Customers><Customer> (objects namespace), one per
     EOName record; the record's attributes of the Customer's field names become its elements, AccountType also gives
     CustomerType. A connection error or a GetSet error raises with the server's message. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:ext="urn:JalreVel.PRIRORIOExtension"
    xmlns="http://velvatix.braronor.com/GarbeVelObjects.xsd" exclude-result-prefixes="ext">
  <xsl:template match="/">
    <xsl:variable name="error" select="(//Reply/ErrorCode)[1]/.."/>
    <xsl:choose>
      <xsl:when test="$error/@type = 'Connection'"><xsl:value-of select="ext:RaiseConnectionException(string($error/ErrorMessage))"/></xsl:when>
      <xsl:when test="$error"><xsl:value-of select="ext:RaiseGetSetException(string($error/ErrorMessage))"/></xsl:when>
    </xsl:choose>
    <Customers>
      <xsl:for-each select="//Reply/RecordSet/EOName">
        <xsl:call-template name="Customer"/>
      </xsl:for-each>
    </Customers>
  </xsl:template>

  <!-- The Customer of the context record; Customer.xslt holds the same template. -->
  <xsl:template name="Customer">
    <Customer>
      <CustomerId><xsl:value-of select="@CustomerId"/></CustomerId>
      <xsl:variable name="type" select="translate(@AccountType, 'abcdefghijklmnopqrstuvwxyz', 'ABCDEFGHIJKLMNOPQRSTUVWXYZ')"/>
      <xsl:variable name="member" select="substring-before(substring-after('|RETAIL:Retail|IMT:IMT|DEALER:Dealer|FLEET:Fleet|WHOLESALE:Wholesale|BODYSHOP:Bodyshop|CASH:Cash|', concat('|', $type, ':')), '|')"/>
      <CustomerType>
        <xsl:choose>
          <xsl:when test="$type = ''">Unknown</xsl:when>
          <xsl:when test="$member != ''"><xsl:value-of select="$member"/></xsl:when>
          <xsl:otherwise>Other</xsl:otherwise>
        </xsl:choose>
      </CustomerType>
      <xsl:call-template name="fields">
        <xsl:with-param name="names" select="'CustomerName FirstName MiddleName LastName Title Suffix AccountType TaxCode TaxNum Taxability AddressLine1 AddressLine2 Village City State County Region PostalCode PostalCode2 Country Phone AlternatePhone Fax MobilePhone EMail URL Pager PagerAccessCode '"/>
      </xsl:call-template>
    </Customer>
  </xsl:template>

  <!-- One element per name (space-separated list) that the context record has as an attribute, in list order. -->
  <xsl:template name="fields">
    <xsl:param name="names"/>
    <xsl:variable name="name" select="substring-before($names, ' ')"/>
    <xsl:if test="$name != ''">
      <xsl:for-each select="@*[local-name() = $name]">
        <xsl:element name="{$name}" namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd"><xsl:value-of select="."/></xsl:element>
      </xsl:for-each>
      <xsl:call-template name="fields">
        <xsl:with-param name="names" select="substring-after($names, ' ')"/>
      </xsl:call-template>
    </xsl:if>
  </xsl:template>
</xsl:stylesheet>
