// Host start of the RestService: the tree has none (no .svc or web.config), so a WebServiceHost serves it.
using System;
using System.ServiceModel.Web;

namespace CB_RestService {
    public static class Program {
        /// <summary>
        /// Serves the RestService at the given address (default http://localhost:8734/DorreNia/RestService/) until Enter or end of input
        /// </summary>
        public static void Main( string[] args ) {
            var address = new Uri( args.Length > 0 ? args[0] : "http://localhost:8734/DorreNia/RestService/" );
            using ( var host = new WebServiceHost( typeof( RestService ), address ) ) {
                host.Open();
                Console.WriteLine( "RestService listening at " + address );
                Console.ReadLine();
                host.Close();
            }
        }
    }
}
