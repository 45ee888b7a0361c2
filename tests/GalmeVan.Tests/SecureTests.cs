using System.Collections.Generic;
using System.Linq;
using BITx509Service;
using GalmeVan.DataController;
using Secure;
using Xunit;

namespace GalmeVan.Tests
{
    public class SecureTests
    {
        /// <summary>
        /// This is internal because the relogin test in TradingTests enters the same PIN.
        /// </summary>
        internal const string Pin = "12345678";
        private static readonly byte[] Key = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray();
        private static readonly byte[] OtherKey = Enumerable.Range(2, 32).Select(i => (byte)i).ToArray();
        private static readonly string[] Data = Enumerable.Range(0, 5000).Select(i => "рядок " + i).ToArray();

        [Fact]
        public void PackedMessageComesBackWithItsKeyOnly()
        {
            byte[] raw = CSecure.PackMsg(Data, Key);
            Assert.Equal(Data, (string[])CSecure.ExtractMsg(raw, Key));
            // A wrong key yields null, not an exception.
            Assert.Null(CSecure.ExtractMsg(raw, OtherKey));
            // One flipped bit in the middle must also yield null rather than altered strings.
            raw[raw.Length / 2] ^= 1;
            Assert.Null(CSecure.ExtractMsg(raw, Key));
        }

        [Fact]
        public void SignedMessageComesBackVerifiedWithItsKeyOnly()
        {
            string strMsg, strError;
            // The token is opened with Pin before anything is signed.
            Assert.True(CryptoService.CheckPin(TokenCommon.TokenMediaType.MEDIA_REMOVABLE, Pin, 0, out strMsg));
            byte[] raw = CSecure.PackSignMsg(Data, Key, out strError), rawSign, rawContent;
            Assert.Equal("", strError);
            Assert.Equal(Data, (string[])CSecure.ExtractSignMsg(raw, out rawSign, out rawContent, Key, out strError));
            Assert.NotNull(rawSign);
            Assert.Null(CSecure.ExtractSignMsg(raw, out rawSign, out rawContent, OtherKey, out strError));
        }

        [Fact]
        public void MessageOfAnotherTypeIsRefused()
        {
            Assert.IsType<BrokerData>(CSecure.ExtractMsg(CSecure.PackMsg(new BrokerData(), Key), Key));
            // A List<string> packs without error but comes back null. A string[] or BrokerData
            // comes back.
            Assert.Null(CSecure.ExtractMsg(CSecure.PackMsg(new List<string>(Data), Key), Key));
        }
    }
}
