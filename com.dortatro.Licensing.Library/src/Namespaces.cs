// Namespaces that Web_Caller.cs names in its usings; no type from either is used.
namespace Daltetec.Licensing { }
namespace ProxyHelper { }
