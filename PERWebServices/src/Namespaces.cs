// Namespaces that the hand-written files name in a using directive and use nothing from
// (PERUtility/WSUtil.cs, PERWebServiceLogger.cs): declared here so that those directives resolve.
namespace PERWebServices.Security { }
namespace PWDModulus { }
