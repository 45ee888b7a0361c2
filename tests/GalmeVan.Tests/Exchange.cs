using System.Threading.Tasks;
using Server.Exchange;
using Xunit;

namespace GalmeVan.Tests
{
    /// <summary>
    /// One exchange stand-in per test run on the settings' address (under Mono a second host on
    /// the same address in one process never answers); tests that use it join this collection.
    /// Under Mono a WCF call made on a thread with xunit's SynchronizationContext can hang until
    /// its timeout: such tests clear the context first.
    /// </summary>
    [CollectionDefinition("Exchange")]
    public class ExchangeCollection
    {
        /// <summary>Opened on a pool thread: no test's SynchronizationContext is captured by the host.</summary>
        public static readonly ExchangeHost Host = Task.Run(() => ExchangeHost.Start()).Result;
    }
}
