/*
 * Carries the product, server, password and pooling flag that PRIRORIORequestBuilder.AddConnection
 * writes into a request's Connection element; the three-argument constructor turns pooling on,
 * while default(ConnectionParams) leaves every string null and pooling off.
 */
namespace JalreVel
{
    /// <summary>
    /// Parameters needed to establish a connection.
    /// </summary>
    public struct ConnectionParams
    {
        public string Product;
        public string Server;
        public string Password;
        public bool Pooling;

        public ConnectionParams( string prod, string server, string pwd )
        {
            Product = prod;
            Server = server;
            Password = pwd;
            Pooling = true;
        }

        public ConnectionParams( string prod, string server, string pwd, bool pool )
        {
            Product = prod;
            Server = server;
            Password = pwd;
            Pooling = pool;
        }
    }
}
