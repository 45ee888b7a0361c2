// Stand-in for the outside token library BITx509Service (devices, certificates, PIN, CMS signing), written from
// what 005 FrmLogin and 008 CSecure call. There are no USB tokens or smart cards here: the one device is a file
// token in slot 0, the PKCS#12 files in BITx509Token/ beside this assembly, protected by the token PIN (README).
// The cryptography is Portable.BouncyCastle's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DsLib;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Store;

namespace BITx509Service
{
    public static class TokenCommon
    {
        public enum TokenMediaType { MEDIA_FIXED_CODE, MEDIA_REMOVABLE, MEDIA_SMART_12 }
    }

    public class CDevice
    {
        public CDevice(int nSlot, TokenCommon.TokenMediaType type, string strName)
        {
            UsbSlot = nSlot;
            DeviceType = type;
            DeviceName = strName;
        }

        public string DeviceName { get; private set; }
        public int UsbSlot { get; private set; }
        public TokenCommon.TokenMediaType DeviceType { get; private set; }

        public static List<CDevice> GetDevicesList(out string strMsg)
        {
            strMsg = String.Empty;
            var lst = new List<CDevice>();
            if (FileToken.Files(0).Length > 0)
                lst.Add(new CDevice(0, TokenCommon.TokenMediaType.MEDIA_REMOVABLE, "Файловий токен 0"));
            else
                strMsg = "Носіїв ключів не знайдено: " + FileToken.Folder(0);
            return lst;
        }
    }

    public class CertificateWithAttribute
    {
        public CertificateWithAttribute(Certificate cert)
        {
            Cert = cert;
            CN = Attribute(Org.BouncyCastle.Asn1.X509.X509Name.CN);
            OU = Attribute(Org.BouncyCastle.Asn1.X509.X509Name.OU);
        }

        public string CN { get; private set; }
        public string OU { get; private set; }
        public Certificate Cert { get; private set; }

        private string Attribute(DerObjectIdentifier oid)
        {
            if (Cert == null) return String.Empty;
            IList values = Cert.X509.SubjectDN.GetValueList(oid);
            return values.Count > 0 ? (string)values[0] : String.Empty;
        }

        public static List<CertificateWithAttribute> GetCertWithAttribList(List<Certificate> certs)
        {
            return certs.Select(c => new CertificateWithAttribute(c)).ToList();
        }
    }

    /// <summary>Signing with the token opened by CheckPin: one CMS signer per certificate of the token.</summary>
    public static class CryptoService
    {
        private static List<KeyValuePair<X509Certificate, AsymmetricKeyParameter>> lstSigners;

        public static bool CheckPin(TokenCommon.TokenMediaType type, string strPin, int nSlot, out string strMsg)
        {
            strMsg = String.Empty;
            if (type != TokenCommon.TokenMediaType.MEDIA_REMOVABLE || FileToken.Files(nSlot).Length == 0)
            {
                strMsg = String.Format("Носій ключів у слоті {0} не знайдено", nSlot);
                return false;
            }
            try
            {
                var lst = new List<KeyValuePair<X509Certificate, AsymmetricKeyParameter>>();
                foreach (string strFile in FileToken.Files(nSlot))
                {
                    Pkcs12Store store = FileToken.Open(strFile, strPin ?? String.Empty);
                    foreach (string strAlias in store.Aliases.Cast<string>().Where(store.IsKeyEntry))
                        lst.Add(new KeyValuePair<X509Certificate, AsymmetricKeyParameter>(
                            store.GetCertificate(strAlias).Certificate, store.GetKey(strAlias).Key));
                }
                lstSigners = lst;
                return true;
            }
            catch (IOException)
            {
                strMsg = "Невірний PIN-код";
                return false;
            }
        }

        public static byte[] SignData(byte[] rawData)
        {
            var signers = lstSigners;
            if (signers == null || signers.Count == 0) throw new DsException("Носій ключів не відкрито (PIN-код не перевірено)", 4);
            var gen = new CmsSignedDataGenerator();
            foreach (var signer in signers)
                gen.AddSigner(signer.Value, signer.Key, CmsSignedGenerator.DigestSha256);
            gen.AddCertificates(X509StoreFactory.Create("Certificate/Collection",
                new X509CollectionStoreParameters(signers.Select(s => s.Key).ToList())));
            return gen.Generate(new CmsProcessableByteArray(rawData), true).GetEncoded();
        }

        public static bool SignVerify(byte[] signedMessage, ref byte[] rawContent, out string strError)
        {
            strError = String.Empty;
            try
            {
                var cms = new CmsSignedData(signedMessage);
                IX509Store certs = cms.GetCertificates("Collection");
                ICollection signers = cms.GetSignerInfos().GetSigners();
                if (signers.Count == 0) strError = "Підпис відсутній";
                foreach (SignerInformation si in signers)
                {
                    var cert = certs.GetMatches(si.SignerID).Cast<X509Certificate>().FirstOrDefault();
                    if (cert == null || !si.Verify(cert))
                        strError = "Підпис недійсний: " + (cert == null ? "немає сертифіката" : cert.SubjectDN.ToString());
                }
                if (strError.Length > 0) return false;
                rawContent = (byte[])cms.SignedContent.GetContent();
                return true;
            }
            catch (Exception ex)
            {
                strError = "Підпис недійсний: " + ex.Message;
                return false;
            }
        }
    }

    /// <summary>The file token of a slot: the *.p12 files of BITx509Token/ (slot 0) beside this assembly.</summary>
    internal static class FileToken
    {
        internal static string Folder(int nSlot)
        {
            // CodeBase, not Location: a shadow-copied assembly (test runners) sits apart from its files.
            string strDir = Path.GetDirectoryName(new Uri(typeof(FileToken).Assembly.CodeBase).LocalPath);
            return Path.Combine(strDir, nSlot == 0 ? "BITx509Token" : "BITx509Token" + nSlot);
        }

        internal static string[] Files(int nSlot)
        {
            string strDir = Folder(nSlot);
            if (!Directory.Exists(strDir)) return new string[0];
            string[] files = Directory.GetFiles(strDir, "*.p12");
            Array.Sort(files, StringComparer.Ordinal);
            return files;
        }

        /// <summary>A wrong PIN fails the file's MAC check (IOException).</summary>
        internal static Pkcs12Store Open(string strFile, string strPin)
        {
            using (var fs = File.OpenRead(strFile))
                return new Pkcs12Store(fs, strPin.ToCharArray());
        }

        /// <summary>The certificate bags are not encrypted: they are read without the PIN, as a token shows its certificates.</summary>
        internal static List<Certificate> Certificates(int nSlot)
        {
            var lst = new List<Certificate>();
            foreach (string strFile in Files(nSlot))
            {
                Pfx pfx = Pfx.GetInstance(Asn1Object.FromByteArray(File.ReadAllBytes(strFile)));
                foreach (ContentInfo ci in AuthenticatedSafe.GetInstance(Octets(pfx.AuthSafe.Content)).GetContentInfo())
                {
                    if (!ci.ContentType.Equals(PkcsObjectIdentifiers.Data)) continue;
                    foreach (Asn1Encodable bag in Asn1Sequence.GetInstance(Octets(ci.Content)))
                    {
                        SafeBag sb = SafeBag.GetInstance(bag);
                        if (sb.BagID.Equals(PkcsObjectIdentifiers.CertBag))
                            lst.Add(new Certificate(Asn1OctetString.GetInstance(CertBag.GetInstance(sb.BagValue).CertValue).GetOctets()));
                    }
                }
            }
            return lst;
        }

        private static Asn1Object Octets(Asn1Encodable content)
        {
            return Asn1Object.FromByteArray(Asn1OctetString.GetInstance(content).GetOctets());
        }
    }
}

namespace BITx509Service.Token337
{
    public class Av337Token
    {
        private static readonly Av337Token instance = new Av337Token();
        public static Av337Token Instance { get { return instance; } }

        /// <summary>Hardware tokens: there are none here.</summary>
        public List<Certificate> GetCertificateListFromDeviceToken(uint nSlot, out string strError)
        {
            strError = String.Format("Апаратний носій ключів у слоті {0} не знайдено", nSlot);
            return new List<Certificate>();
        }

        public List<Certificate> GetCertificateListFromFileToken(uint nSlot, out string strError)
        {
            strError = String.Empty;
            if (FileToken.Files((int)nSlot).Length == 0)
            {
                strError = String.Format("Файловий носій ключів у слоті {0} не знайдено", nSlot);
                return new List<Certificate>();
            }
            return FileToken.Certificates((int)nSlot);
        }
    }
}

namespace BITx509Service.Token318
{
    public class NKICard
    {
        private static readonly NKICard instance = new NKICard();
        public static NKICard Instance { get { return instance; } }

        /// <summary>Smart cards: there are none here.</summary>
        public byte[] GetSertRawFromNKI(string strCardName, int nCertNo, out string strErr)
        {
            strErr = String.Format("Смарт-картку \"{0}\" не знайдено", strCardName);
            return null;
        }
    }
}

namespace X509Client
{
    public static class CryptoService
    {
        /// <summary>The demo certificate: the first certificate of the file token.</summary>
        public static Certificate GetDemoCert()
        {
            return BITx509Service.FileToken.Certificates(0).FirstOrDefault();
        }
    }
}
