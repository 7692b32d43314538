/*
 * Returns strings by integer id from an embedded resource, decoding each entry once and caching it
 * after that. The first call opens the resource, reads a header that picks either one shared key
 * or a key length, and takes the calling assembly's public key token. Each lookup seeks to an
 * offset derived from the id and reads that entry's key and byte count. It then passes the bytes
 * through XorStreamCipher, may mix in the token, and decodes the result as one byte per char or as
 * UTF-16.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Runtime.CompilerServices;

internal static class StringTable
{
    /// <summary>
    /// Synchronized locks the whole method, so threads never share the reader position or the cache
    /// part-way through a lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public static string Lookup(int id)
    {
        string result;
        if (cache.TryGetValue(id, out result))
            return result;

        if (reader == null)
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            Assembly callingAssembly = Assembly.GetCallingAssembly();
            hexMode = false;
            reader = new BinaryReader(executingAssembly.GetManifestResourceStream("\u2000\u2003\u2003\u2004\u2005\u2008\u2009\u2003\u200B\u2008\u2002\u2003"));
            short header = (short)(reader.ReadInt16() ^ -27184);
            if (header == 0)
                keyLength = (short)(reader.ReadInt16() ^ 2614);
            else
                sharedKey = reader.ReadBytes(header);
            AssemblyName name = callingAssembly.GetName();
            publicKeyToken = name.GetPublicKeyToken();
            // An empty token is treated like no token, so its bytes are never mixed into the data.
            if (publicKeyToken != null && publicKeyToken.Length == 0)
                publicKeyToken = null;
        }
        int offset = id ^ 1048529463;
        reader.BaseStream.Position = offset;
        byte[] key;
        if (sharedKey == null)
        {
            // A keyLength of -1 means each entry stores its own key length, masked with its
            // offset.
            short length = keyLength == -1 ? (short)(reader.ReadInt16() ^ -26899 ^ offset) : keyLength;
            key = length == 0 ? null : reader.ReadBytes(length);
        }
        else
            key = sharedKey;
        int count = reader.ReadInt32() ^ offset ^ -96967928;
        // The top bit of the stored count marks entries stored as one byte per char, and it is
        // cleared to leave the byte count.
        bool narrow = (count & int.MinValue) != 0;
        if (narrow)
            count &= int.MaxValue;
        byte[] data = XorStreamCipher.Transform(key, reader.ReadBytes(count));
        if ((publicKeyToken != null) != hexMode)
            for (int i = 0; i < count; i++)
            {
                byte b = publicKeyToken[i & 7];
                b = (byte)((b << 3) | (b >> 5));
                data[i] = (byte)(data[i] ^ b);
            }
        if (narrow && !hexMode)
        {
            char[] chars = new char[count];
            for (int j = 0; j < count; j++)
                chars[j] = (char)data[j];
            result = new string(chars);
        }
        else
            result = Encoding.Unicode.GetString(data, 0, data.Length);

        if (hexMode)
        {
            result = (id + count ^ 936568).ToString("X");
        }

        result = string.Intern(result);
        cache.Add(id, result);
        // Once the cache reaches 156 entries, the reader and key material are released, and later
        // calls are answered from the cache.
        if (cache.Count != 156)
            return result;
        reader.Close();
        reader = null;
        publicKeyToken = null;
        sharedKey = null;
        return result;
    }

    private static readonly Dictionary<int, string> cache = new Dictionary<int, string>(156);

    private static BinaryReader reader;

    private static byte[] sharedKey;

    private static short keyLength;

    private static bool hexMode;

    private static byte[] publicKeyToken;
}
