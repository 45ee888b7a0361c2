/*
 * Turns objects into encrypted, gzip-compressed byte arrays and back, with an optional signature
 * over the serialized bytes through CryptoService. Packing runs BinaryFormatter into a GZipStream,
 * reads the compressed bytes back with ReadAllBytes, then encrypts them with a
 * ContentEncryptionAlg from the shared algFactory. Unpacking copies the input, decrypts it,
 * gunzips it and deserializes through CMsgBinder, which rejects types outside its list. The signed
 * path serializes the object, signs those bytes and packs the signed byte array as the object, so
 * ExtractSignMsg expects a byte array back before it verifies. Most methods catch their own
 * exceptions and return null, passing the message to evtProcessError subscribers or, in several
 * methods, to Trace.
 */
using BITx509Service;
using DsLib.Algorithms;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Diagnostics;

namespace Secure
{
    public static class CSecure
    {
        /// <summary>
        /// Algorithm identifier given to algFactory by all four encrypt and decrypt methods, so
        /// packing and unpacking agree on the cipher.
        /// </summary>
        private static readonly string EncAlgoritm = "1.2.804.2.1.1.1.1.1.1.3";
        /// <summary>
        /// One factory shared by all calls; each method requests its own ContentEncryptionAlg from
        /// it with the caller's Key.
        /// </summary>
        static readonly CryptolibAlgFactory algFactory = new CryptolibAlgFactory();

        /// <summary>
        /// Subscribers get caught error text. PackMsg, ExtractMsg, Compress, Decompress and the
        /// four encrypt/decrypt methods write to Trace only when it has none; the signed methods
        /// have no Trace fallback.
        /// </summary>
        public static event ProcessErrorDelegate evtProcessError = null;

        /// <summary>
        /// Admits only the types the messages carry: the terminal's message classes and typed
        /// DataTables (assembly GalmeVan), DataTable, and the Version and nullable dates inside them.
        /// </summary>
        private sealed class CMsgBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // throwOnError is true, so a name that cannot be resolved fails here before the
                // allow-list check.
                Type type = Type.GetType(typeName + ", " + assemblyName, true);
                // Only the simple assembly name is compared, so any version of GalmeVan passes,
                // while the other types must match exactly.
                if (new AssemblyName(assemblyName).Name == "GalmeVan" || type == typeof(System.Data.DataTable)
                    || type == typeof(Version) || type == typeof(DateTime?))
                    return type;
                throw new SerializationException("Secure: unexpected type " + typeName);
            }
        }


        /// <summary>
        /// Null input gives null without any report. objEncryptAndCompress catches and reports its
        /// own failures, so a null result can also mean packing failed.
        /// </summary>
        public static Byte[] PackMsg(Object objData, Byte[] Key)
        {

            try
            {
                if (objData == null)
                {
                    return null;
                }

                return objEncryptAndCompress(objData, Key);
            }
            catch (Exception ex)
            {

                if (evtProcessError != null)
                {
                    evtProcessError("Secure.PackMsg :" + ex.Message);
                }
                else
                    Trace.WriteLine("Secure.PackMsg : " + ex.Message);


                return null;

            }
        }

        /// <summary>
        /// Reverse of PackMsg with the same Key; damaged data or a type refused by CMsgBinder also
        /// ends as null, reported inside objDecryptAndDecompress.
        /// </summary>
        public static Object ExtractMsg(Byte[] rawData, Byte[] Key)
        {

            try
            {
                if (rawData == null)
                {
                    return null;
                }

                return objDecryptAndDecompress(rawData, Key);
            }
            catch (Exception ex)
            {
                if (evtProcessError != null)
                {
                    evtProcessError("Secure.ExtractMsg: " + ex.Message);
                }
                else
                    Trace.WriteLine("Secure.ExtractMsg: " + ex.Message);

                return null;

            }

        }

        /// <summary>
        /// strError is empty on success, "NULL Data" for null input, or the tagged exception text,
        /// while evtProcessError subscribers get only the bare message.
        /// </summary>
        public static Byte[] PackSignMsg(Object objData, Byte[] Key, out String strError)
        {
            strError = string.Empty;
            try
            {
                if (objData == null)
                {
                    strError = "NULL Data";
                    return null;
                }
                Byte[] rawData = null;

                BinaryFormatter bf = new BinaryFormatter();
                using (MemoryStream ms = new MemoryStream())
                {
                    // No compression at this stage: the signed bytes are the raw BinaryFormatter
                    // output, which ExtractSignMsg deserializes after verification.
                    bf.Serialize(ms, objData);
                    ms.Position = 0;
                    rawData = ms.ToArray();
                    ms.Close();
                }

                if (rawData == null)
                {
                    return null;
                }


                // objEncryptAndCompress serializes this byte array as an object of its own, so the
                // wire form is encrypt(gzip(serialize(signed bytes))).
                Byte[] rawSignData = CryptoService.SignData(rawData);

                return objEncryptAndCompress(rawSignData, Key);
            }

            catch (Exception ex)
            {
                strError = "Secure.PackMsg : " + ex.Message;
                if (evtProcessError != null)
                {
                    evtProcessError(ex.Message);
                }

                return null;

            }
        }

        /// <summary>
        /// Only on successful verification does it set rawSign to the whole signed blob and
        /// rawExtractMessage to the signed content. Null or damaged rawData ends as null through
        /// objDecryptAndDecompress, but exceptions from Deserialize, including CMsgBinder
        /// rejections, are not caught here and reach the caller.
        /// </summary>
        public static Object ExtractSignMsg(Byte[] rawData, out Byte[] rawSign, out Byte[] rawExtractMessage, Byte[] Key)
        {
            rawSign = null;
            rawExtractMessage = null;
            Object ExtractedMsg = null;
            String strError;
            // The as cast gives null both when unpacking failed and when the packed object was not
            // a byte array, so messages packed by PackMsg are refused.
            Byte[] SignMessage = objDecryptAndDecompress(rawData, Key) as Byte[];

            if (SignMessage == null)
            {
                return null;
            }

            // SignVerify fills rawExtractMessage through the ref argument; on failure its strError
            // text is what gets reported.
            if (CryptoService.SignVerify(SignMessage, ref rawExtractMessage, out strError))
            {
                using (MemoryStream ms = new MemoryStream(rawExtractMessage))
                {
                    ms.Position = 0;
                    BinaryFormatter bf = new BinaryFormatter { Binder = new CMsgBinder() };
                    ExtractedMsg = bf.Deserialize(ms);
                    ms.Close();
                    rawSign = SignMessage;
                }

            }
            else
            {
                if (evtProcessError != null)
                {
                    evtProcessError("Secure.ExtractSignMsg : " + strError);
                }

                return null;

            }

            return ExtractedMsg;
        }

        /// <summary>
        /// Same flow as the overload above, inside a try so any exception returns null with
        /// strError set; null rawData or an unpackable blob returns null with strError still empty.
        /// </summary>
        public static Object ExtractSignMsg(Byte[] rawData, out Byte[] rawSign, out Byte[] rawExtractMessage, Byte[] Key, out string strError)
        {
            rawSign = null;
            rawExtractMessage = null;
            strError = string.Empty;
            try
            {

                if (rawData == null)
                {
                    return null;
                }
                Object ExtractedMsg = null;
                Byte[] SignMessage = objDecryptAndDecompress(rawData, Key) as Byte[];

                if (SignMessage == null)
                {
                    return null;
                }

                if (CryptoService.SignVerify(SignMessage, ref rawExtractMessage, out strError))
                {
                    using (MemoryStream ms = new MemoryStream(rawExtractMessage))
                    {
                        ms.Position = 0;
                        BinaryFormatter bf = new BinaryFormatter { Binder = new CMsgBinder() };
                        ExtractedMsg = bf.Deserialize(ms);
                        ms.Close();
                        rawSign = SignMessage;
                        return ExtractedMsg;
                    }

                }
                else
                {
                    strError = "Secure.ExtractSignMsg : " + strError;
                    if (evtProcessError != null)
                    {
                        evtProcessError(strError);
                    }

                    return null;
                }

            }
            catch (Exception ex)
            {
                strError = "Secure.ExtractMsg : " + ex.Message;
                if (evtProcessError != null)
                {

                    evtProcessError(strError);
                }
                return null;
            }

        }

        /// <summary>
        /// Either array null or differing lengths give false; two empty arrays give true. Example:
        /// {1,2,3} and {1,2,4} stop at index 2 and return false.
        /// </summary>
        public static bool CompareHash(Byte[] rawHash1, Byte[] rawHash2)
        {
            if (rawHash1 == null || rawHash2 == null)
                return false;

            if (rawHash1.Length != rawHash2.Length)
            {
                return false;
            }

            for (int i = 0; i < rawHash1.Length; i++)
            {
                if (rawHash1[i] != rawHash2[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The caller's formatter is used, so its binder and settings apply; null input returns
        /// null without a report.
        /// </summary>
        public static Byte[] Compress(BinaryFormatter bf, Object obj)
        {
            if (obj == null)
                return null;

            try
            {

                Byte[] result = null;

                using (MemoryStream ms = new MemoryStream())
                {
                    // leaveOpen is true so ms survives ds.Close(), which must run before ToArray
                    // to flush the last compressed block and the GZip trailer.
                    using (GZipStream ds = new GZipStream(ms, CompressionMode.Compress, true))
                    {
                        bf.Serialize(ds, obj);
                        ds.Close();
                        ms.Seek(0, System.IO.SeekOrigin.Begin);

                        result = ms.ToArray();
                        ms.Close();
                    }

                }

                return result;
            }
            catch (Exception ex)
            {

                if (evtProcessError != null)
                {
                    evtProcessError("Secure.Compress : " + ex.Message);

                }
                else
                    Trace.WriteLine("Secure.Compress : " + ex.Message);

                return null;

            }

        }

        /// <summary>
        /// Reverse of Compress with the caller's formatter; null data makes the MemoryStream
        /// constructor throw, which is caught and reported, giving null.
        /// </summary>
        public static Object Decompress(BinaryFormatter bf, Byte[] data)
        {
            Object result = null;

            try
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(data))
                {
                    ms.Seek(0, System.IO.SeekOrigin.Begin);

                    using (System.IO.Compression.GZipStream ds = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Decompress, true))
                    {
                        result = bf.Deserialize(ds);
                        ds.Close();
                    }
                    ms.Close();
                }


                return result;
            }
            catch (Exception ex)
            {
                if (evtProcessError != null)
                {
                    evtProcessError("Secure.Decompress: " + ex.Message);

                }
                else
                    Trace.WriteLine("Secure.Decompress : " + ex.Message);

                return null;

            }

        }

        /// <summary>
        /// Uses Deflate, not GZip, so its output has no GZip header and must be read with
        /// DeserializeObj rather than Decompress; failures go only to Trace.
        /// </summary>
        public static Byte[] SerializeObj(Object obj)
        {

            try
            {
                if (obj == null)
                    return null;

                byte[] result = null;

                using (MemoryStream stream = new MemoryStream())
                {
                    using (DeflateStream ds = new DeflateStream(stream, CompressionMode.Compress, true))
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        bf.Serialize(ds, obj);
                        // Closing the deflate stream writes its final block into stream, kept open
                        // by leaveOpen, before ToArray reads it.
                        ds.Close();
                    }

                    stream.Seek(0, SeekOrigin.Begin);

                    result = stream.ToArray();

                    stream.Close();
                }
                return result;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(": Secure.SerializeObj : " + ex.Message);


                return null;
            }


        }

        private static Byte[] BytesFromStream(Stream stream)
        {
            Byte[] buffer = new Byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);

            return buffer;

        }

        /// <summary>
        /// Reverse of SerializeObj: null data gives null, and inflate or deserialize errors go only
        /// to Trace before null is returned.
        /// </summary>
        public static Object DeserializeObj(Byte[] data)

        {
            try
            {
                if (data == null)
                    return null;

                object result = null;

                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(data))
                {
                    ms.Seek(0, System.IO.SeekOrigin.Begin);

                    using (System.IO.Compression.DeflateStream ds = new System.IO.Compression.DeflateStream(ms, System.IO.Compression.CompressionMode.Decompress))
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        result = bf.Deserialize(ds);
                        ds.Close();
                    }
                    ms.Close();
                }

                return result;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(": Secure.DeserializeObj : " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Gzips raw bytes rather than an object, then encrypts them with Key; null rawInput throws
        /// at Write and ends as a reported null. The returned array is the one passed to encrypt.
        /// </summary>
        public static Byte[] EncryptAndCompress(Byte[] rawInput, Byte[] Key)
        {
            try
            {
                MemoryStream ms = new MemoryStream();

                Byte[] rawTransmistData;

                // leaveOpen keeps ms readable after the gzip stream closes; if it were false,
                // ReadAllBytes would see CanRead false and return null, and the Length access
                // below would throw into the catch.
                using (GZipStream ds = new GZipStream(ms, CompressionMode.Compress, true))
                {
                    ds.Write(rawInput, 0, rawInput.Length);
                    ds.Close();
                }

                rawTransmistData = ReadAllBytes(ms);

                ContentEncryptionAlg enc = algFactory.getEncryptionAlg(EncAlgoritm, null, Key);
                int outputLen = 0;

                enc.encrypt(rawTransmistData, 0, rawTransmistData.Length, ref outputLen);

                return rawTransmistData;
            }
            catch (Exception ex)
            {
                if (evtProcessError != null)
                {
                    evtProcessError("EncryptAndCompress: " + ex.Message);

                }
                else
                    Trace.WriteLine(ex.Message);

                return null;
            }




        }

        /// <summary>
        /// Same as EncryptAndCompress, but serializes objInput straight into the gzip stream;
        /// PackMsg and PackSignMsg pack through here.
        /// </summary>
        public static Byte[] objEncryptAndCompress(Object objInput, Byte[] Key)
        {
            try
            {
                MemoryStream ms = new MemoryStream();

                Byte[] rawTransmistData;

                using (GZipStream ds = new GZipStream(ms, CompressionMode.Compress, true))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(ds, objInput);
                    ds.Close();
                }

                rawTransmistData = ReadAllBytes(ms);
                
                ContentEncryptionAlg enc = algFactory.getEncryptionAlg(EncAlgoritm, null, Key);
                int outputLen = 0;

                enc.encrypt(rawTransmistData, 0, rawTransmistData.Length, ref outputLen);

                return rawTransmistData;
            }
            catch (Exception ex)
            {
                if (evtProcessError != null)
                {
                    evtProcessError("objEncryptAndCompress: " + ex.Message);

                }
                else
                    Trace.WriteLine(ex.Message);

                return null;
            }




        }

        /// <summary>
        /// Reverse of EncryptAndCompress, returning the gunzipped bytes without deserializing; null
        /// rawInput fails at Length and returns a reported null.
        /// </summary>
        public static Byte[] DecryptAndDecompress(Byte[] rawInput, Byte[] Key)
        {
            try
            {
                Byte[] raw = new Byte[rawInput.Length];
                Byte[] rawOutput = null;

                // Decryption works on a copy, so whatever decrypt does to its buffer leaves the
                // caller's rawInput unchanged.
                rawInput.CopyTo(raw, 0);
                ContentEncryptionAlg enc = algFactory.getEncryptionAlg(EncAlgoritm, null, Key);
                int outputLen = 0;

                enc.decrypt(raw, 0, raw.Length, ref outputLen);

                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(raw))
                {

                    // leaveOpen is false, so disposing the gzip stream also disposes ms; a
                    // GZipStream cannot seek, so ReadAllBytes reads it from where it stands.
                    using (System.IO.Compression.GZipStream ds = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Decompress, false))
                    {

                        rawOutput = ReadAllBytes(ds);
                        ds.Close();

                    }
                }


                return rawOutput;
            }
            catch (Exception ex)
            {
                if (evtProcessError != null)
                {
                    evtProcessError("DecryptAndDecompress: " + ex.Message);
                }
                else
                    Trace.WriteLine(ex.Message);


                return null;
            }




        }

        /// <summary>
        /// Reverse of objEncryptAndCompress with the same Key; ExtractMsg and both ExtractSignMsg
        /// overloads unpack through here.
        /// </summary>
        public static Object objDecryptAndDecompress(Byte[] rawInput, Byte[] Key)
        {
            try
            {
                object result = null;
                Byte[] raw = new Byte[rawInput.Length];

                rawInput.CopyTo(raw, 0);

                ContentEncryptionAlg enc = algFactory.getEncryptionAlg(EncAlgoritm, null, Key);
                int outputLen = 0;

                enc.decrypt(raw, 0, raw.Length, ref outputLen);

                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(raw))
                {

                    using (System.IO.Compression.GZipStream ds = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Decompress, false))
                    {
                        BinaryFormatter bf = new BinaryFormatter { Binder = new CMsgBinder() };

                        result = bf.Deserialize(ds);

                        ds.Close();

                    }
                }


                return result;
            }
            catch (Exception ex)
            {
                if (evtProcessError != null)
                {
                    evtProcessError("objDecryptAndDecompress: " + ex.Message);
                }
                else
                    Trace.WriteLine("objDecryptAndDecompress: " + ex.Message);


                return null;
            }




        }

        /// <summary>
        /// Null or unreadable input gives null; a seekable stream is rewound first, since after
        /// writing, a MemoryStream's position sits at its end.
        /// </summary>
        private static Byte[] ReadAllBytes(Stream inputStream)
        {
            if ((inputStream == null) || (!inputStream.CanRead))
                return null;

            // Declaring Buffer Length
            int bufferLength = 100;

            //Declaring Array and its Length
            byte[] buffer = new byte[bufferLength];

            if (inputStream.CanSeek)
            {
                inputStream.Seek(0, SeekOrigin.Begin);
            }


            //Declaring Counter Variables
            int bytesRead = 0;
            int currentPos = 0;
            int totalRead = 0;

            //Looping till the length
            do
            {
                // Making sure our buffer has enough room to hold the next chunk.
                if (buffer.Length < (totalRead + bufferLength))
                {
                    // The next chunk won't fit so we need to expand the buffer to hold it.
                    byte[] next = new byte[buffer.Length * 2];
                    Array.Copy(buffer, next, buffer.Length);
                    buffer = next;
                }

                // The growth check guarantees at least 100 free bytes past currentPos before each
                // Read, since doubling a buffer of 100 or more adds at least 100. Example with 250
                // bytes: read 100, grow to 200 and read 100, grow to 400 and read 50, then a Read
                // of 0 ends the loop with totalRead 250.
                bytesRead = inputStream.Read(buffer, currentPos, bufferLength);
                currentPos += bytesRead;
                totalRead += bytesRead;
            } while (bytesRead > 0);
            // Getting the bytes
            byte[] raw = new byte[totalRead];
            // Trims to the bytes actually read; an empty stream gives a zero-length array.
            Array.Copy(buffer, raw, totalRead);

            return raw;

        }
    }
}
