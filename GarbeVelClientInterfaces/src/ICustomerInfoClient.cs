using GarbeVel.ClientDatasets;

namespace GarbeVel.ClientInterfaces
{
  /// <summary>
  /// <para>Provides interface for the client wishing to get customer information from the provider</para>
  /// <para>All of the get functions will not fetch related tables (CustomerCreditCard is related to Customer) unless
  /// explicitly set in the method (includeRelated parameter)
  /// </para>
  /// </summary>
  public interface ICustomerInfoClient
  {
    /// <summary>
    /// <para>gets the specified customer(s) given the search key</para>
    /// <para>will only return the first result for customers table</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKeys">specifies the customer row keys to look for</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>dataset of customers requested if found</returns>
    Customers getCustomerByKey(object RequestContext, Customers.CustomerRow[] LookupKeys, out TransactionState TransState );
    /// <summary>
    /// <para>queries the provider for a customer given the search and match type</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="CustName">specifies the full or partial first or last name to search for, will return all matches</param>
    /// <param name="MatchType">specifies the match type to perform, full, partial...</param>
    /// <param name="MaxResults">specifies the maximum number of rows to return, 0 for all</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>dataset of customers requested, if found</returns>
    Customers queryCustomerByName(object RequestContext, string CustName, MatchTypeEnum MatchType, int MaxResults, out TransactionState TransState );
    /// <summary>
    /// <para>queries the provider for a customer given the search and match type</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="Phone">specifies the full or partial number to search for, will return all matches</param>
    /// <param name="MatchType">specifies the match type to perform, full, partial...</param>
    /// <param name="MaxResults">specifies the maximum number of rows to return, 0 for all</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>dataset of customers requested, if found</returns>
    Customers queryCustomerByPhone(object RequestContext, string Phone, MatchTypeEnum MatchType, int MaxResults, out TransactionState TransState );
    /// <summary>
    /// <para>queries the provider for a customer cross reference</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="CrossRef">specifies the xref string to search for, can be a value, wildcard, or service search level (ie. *ph, ~ph1 ~ph2..., etc.)</param>
    /// <param name="MaxResults">specifies the maximum number of rows to return, 0 for all</param>
    /// <param name="TransState">transaction state machine status returned</param>
    /// <returns>dataset of customers requested, if found</returns>
    Customers queryCustomerByCrossRef(object RequestContext, string CrossRef, int MaxResults, out TransactionState TransState );
	}

  /// <summary>
  /// <para>Provides interface for the client wishing to get customer information from the provider</para>
  /// <para>All of the get functions will not fetch related tables (CustomerCreditCard is related to Customer) unless
  /// explicitly set in the method (includeRelated parameter)
  /// </para>
  /// </summary>
  public interface ICustomerInfoClientAsync
  {
    /// <summary>
    /// <para>gets the specified customer(s) given the search key</para>
    /// <para>will only return the first result for customers table</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="LookupKeys">specifies the customer row keys to look for</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  getCustomerByKeyAsync(object RequestContext, Customers.CustomerRow[] LookupKeys,  object state );
    /// <summary>
    /// <para>queries the provider for a customer given the search and match type</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="CustName">specifies the full or partial first or last name to search for, will return all matches</param>
    /// <param name="MatchType">specifies the match type to perform, full, partial...</param>
    /// <param name="MaxResults">specifies the maximum number of rows to return, 0 for all</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  queryCustomerByNameAsync(object RequestContext, string CustName, MatchTypeEnum MatchType, int MaxResults,  object state );
    /// <summary>
    /// <para>queries the provider for a customer given the search and match type</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="Phone">specifies the full or partial number to search for, will return all matches</param>
    /// <param name="MatchType">specifies the match type to perform, full, partial...</param>
    /// <param name="MaxResults">specifies the maximum number of rows to return, 0 for all</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  queryCustomerByPhoneAsync(object RequestContext, string Phone, MatchTypeEnum MatchType, int MaxResults,  object state );
    /// <summary>
    /// <para>queries the provider for a customer cross reference</para>
    /// </summary>
    /// <param name="RequestContext">provider specific data for the request - security, customer/system id...</param>
    /// <param name="CrossRef">specifies the xref string to search for, can be a value, wildcard, or service search level (ie. *ph, ~ph1 ~ph2..., etc.)</param>
    /// <param name="MaxResults">specifies the maximum number of rows to return, 0 for all</param>
    /// <param name="state">caller state passed back with the result</param>
    /// <returns>transaction state machine status</returns>
    TransactionState  queryCustomerByCrossRefAsync(object RequestContext, string CrossRef, int MaxResults,  object state );
  }
  /// <summary>
  /// customer type enums
  /// </summary>
  public enum  CustomerTypeEnum
  {
    /// <summary>
    /// unknown customer type
    /// </summary>
    Unknown	=	0,
    /// <summary>
    /// retail overcounter
    /// </summary>
    Retail	=	1,
    /// <summary>
    /// imports
    /// </summary>
    IMT	=	2,
    /// <summary>
    /// dealership
    /// </summary>
    Dealer	=	3,
    /// <summary>
    /// fleet customer
    /// </summary>
    Fleet	=	4	,
    /// <summary>
    /// wholesale
    /// </summary>
    Wholesale	=	5,
    /// <summary>
    /// bodyshop
    /// </summary>
    Bodyshop	=	6,
    /// <summary>
    /// other
    /// </summary>
    Other	=	7
  };
}
