// Stand-in for the outside crypto library DsLib (certificates, errors, the GOST 28147-89 content cipher),
// written from what 005 FrmLogin and 008 CSecure call; the cryptography is Portable.BouncyCastle's.
using System;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.X509;

namespace DsLib
{
    /// <summary>X.509 certificate in DER form.</summary>
    public class Certificate
    {
        private readonly byte[] rawEncoded;
        internal readonly X509Certificate X509;

        public Certificate(byte[] encoded)
        {
            X509 = new X509CertificateParser().ReadCertificate(encoded);
            if (X509 == null) throw new DsException("Дані не містять сертифіката", 2);
            rawEncoded = X509.GetEncoded();
        }

        public byte[] getEncoded()
        {
            return (byte[])rawEncoded.Clone();
        }
    }

    public class DsException : Exception
    {
        private readonly int nErrorCode;

        public DsException(string strMessage, int nCode) : base(strMessage)
        {
            nErrorCode = nCode;
        }

        public int getErrorCode()
        {
            return nErrorCode;
        }
    }
}

namespace DsLib.Algorithms
{
    public class CryptolibAlgFactory
    {
        /// <summary>DSTU GOST 28147 in CFB mode (OID 1.2.804.2.1.1.1.1.1.1.3)</summary>
        public const string Gost28147Cfb = "1.2.804.2.1.1.1.1.1.1.3";

        /// <param name="algParams">the IV (8 bytes); null means a zero IV</param>
        public ContentEncryptionAlg getEncryptionAlg(string oid, byte[] algParams, byte[] key)
        {
            if (oid != Gost28147Cfb) throw new DsException("Непідтримуваний алгоритм " + oid, 3);
            return new ContentEncryptionAlg(key, algParams ?? new byte[8]);
        }
    }

    /// <summary>GOST 28147-89 CFB-64 (BouncyCastle's engine and its default S-box), in place and length-preserving.</summary>
    public class ContentEncryptionAlg
    {
        private readonly ICipherParameters param;

        internal ContentEncryptionAlg(byte[] key, byte[] iv)
        {
            param = new ParametersWithIV(new KeyParameter(key), iv);
        }

        public int encrypt(byte[] data, int offset, int length, ref int outputLen)
        {
            return outputLen = Process(true, data, offset, length);
        }

        public int decrypt(byte[] data, int offset, int length, ref int outputLen)
        {
            return outputLen = Process(false, data, offset, length);
        }

        private int Process(bool bEncrypt, byte[] data, int offset, int length)
        {
            var cipher = new BufferedBlockCipher(new CfbBlockCipher(new Gost28147Engine(), 64));
            cipher.Init(bEncrypt, param);
            byte[] output = cipher.DoFinal(data, offset, length);
            Array.Copy(output, 0, data, offset, length);
            return length;
        }
    }
}
