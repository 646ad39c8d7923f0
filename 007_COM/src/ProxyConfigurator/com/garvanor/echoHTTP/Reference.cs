namespace ProxyConfigurator.com.garvanor.echoHTTP {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0"
                    )]
    public delegate void EchoCompletedEventHandler(object sender, EchoCompletedEventArgs e);
}
