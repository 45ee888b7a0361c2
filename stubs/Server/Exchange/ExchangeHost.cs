// Stand-in for the exchange server: hosts ExchangeService (GalmeVan.DataController.IFuture).
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using GalmeVan.DataController;

namespace Server.Exchange
{
    public sealed class ExchangeHost : IDisposable
    {
        public const string Address = "http://127.0.0.1:9000/GalmeVan.IFuture";
        private readonly ServiceHost cHost;

        public ExchangeService Service { get; private set; }

        private ExchangeHost(ExchangeService cService, string strAddress)
        {
            Service = cService;
            cHost = new ServiceHost(cService);
            cHost.AddServiceEndpoint(typeof(IFuture), CreateBinding(), strAddress);
            ServiceDebugBehavior cDebug = cHost.Description.Behaviors.Find<ServiceDebugBehavior>();
            cDebug.IncludeExceptionDetailInFaults = true;
            cHost.Open();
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
