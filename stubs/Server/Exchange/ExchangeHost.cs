// Stand-in for the exchange server: hosts ExchangeService (GalmeVan.DataController.IFuture).
using System;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Description;
using GalmeVan.DataController;

namespace Server.Exchange
{
    public sealed class ExchangeHost : IDisposable
    {
        public const string Address = "http://127.0.0.1:9000/GalmeVan.IFuture";
        /// <summary>Where the files of Exchange/Update (the new client's zip the login answer links to) are served.</summary>
        public const string UpdateAddress = "http://127.0.0.1:9002/";
        private readonly ServiceHost cHost;
        private readonly HttpListener cUpdateListener = new HttpListener();

        public ExchangeService Service { get; private set; }

        private ExchangeHost(ExchangeService cService, string strAddress)
        {
            Service = cService;
            cHost = new ServiceHost(cService);
            cHost.AddServiceEndpoint(typeof(IFuture), CreateBinding(), strAddress);
            ServiceDebugBehavior cDebug = cHost.Description.Behaviors.Find<ServiceDebugBehavior>();
            cDebug.IncludeExceptionDetailInFaults = true;
            // A plain GET of the address answers a page naming the service (the settings' connection test reads it).
            cDebug.HttpHelpPageUrl = new Uri(strAddress + "/");
            cHost.Description.Name = nameof(ExchangeService);
            cHost.Open();
            cUpdateListener.Prefixes.Add(UpdateAddress);
            cUpdateListener.Start();
            cUpdateListener.BeginGetContext(ServeUpdate, null);
        }

        /// <summary>
        /// GET /name answers the file Exchange/Update/name beside the program, or 404.
        /// </summary>
        private void ServeUpdate(IAsyncResult ar)
        {
            HttpListenerContext cContext;
            try
            {
                cContext = cUpdateListener.EndGetContext(ar);
                cUpdateListener.BeginGetContext(ServeUpdate, null);
            }
            catch (Exception)
            {
                return;
            }
            using (HttpListenerResponse cResponse = cContext.Response)
            {
                string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Exchange", "Update", Path.GetFileName(cContext.Request.Url.AbsolutePath));
                if (!File.Exists(strFile))
                {
                    cResponse.StatusCode = 404;
                    return;
                }
                byte[] rawFile = File.ReadAllBytes(strFile);
                cResponse.ContentType = "application/zip";
                cResponse.ContentLength64 = rawFile.Length;
                cResponse.OutputStream.Write(rawFile, 0, rawFile.Length);
            }
        }

        /// <summary>
        /// Hosts the exchange seeded from Exchange/ExchangeSeed.xml beside the program (or the
        /// given file) at Address.
        /// </summary>
        public static ExchangeHost Start(string strSeedFile = null, string strAddress = Address)
        {
            if (strSeedFile == null)
                strSeedFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Exchange", "ExchangeSeed.xml");
            return new ExchangeHost(new ExchangeService(strSeedFile), strAddress);
        }

        /// <summary>
        /// Typed DataTables cross the wire: large quotas.
        /// </summary>
        public static BasicHttpBinding CreateBinding()
        {
            BasicHttpBinding cBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);
            cBinding.MaxReceivedMessageSize = int.MaxValue;
            cBinding.MaxBufferSize = int.MaxValue;
            cBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            cBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            cBinding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            cBinding.ReaderQuotas.MaxDepth = 64;
            cBinding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
            return cBinding;
        }

        public void Dispose()
        {
            cUpdateListener.Close();
            try
            {
                cHost.Close();
            }
            catch
            {
                cHost.Abort();
            }
        }
    }
}
