/*
 * Turns an integer id into a string read from an embedded resource stream and caches each result.
 * Resolve opens the stream lazily on its first miss and sets up a seed from StringSeed.Get plus
 * the assembly's public key token. For each id it seeks to a position computed from the id and
 * seed, then reads key bytes and a flag header, following redirects to other ids. It decrypts with
 * ByteCipher, optionally unpacks with Decompress, and decodes the bytes as ASCII or UTF-16. All of
 * this runs under a lock on the cache, which also guards the static reader state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

static internal class StringTable
{
    static private BinaryReader reader;
    /// <summary>
    /// Set when the stream's first header is non-zero; one key then serves every entry.
    /// </summary>
    static private byte[] sharedKey;
    /// <summary>
    /// Per-entry key size used when sharedKey is null; -1 means each entry stores its own size.
    /// </summary>
    static private short keyLength;
    /// <summary>
    /// Built up during setup from checks on the calling stack frame. Its final value decides
    /// whether the token step runs and whether the decoded text is kept.
    /// </summary>
    static private int state;
    static private byte[] publicKeyToken;
    static private int seed;

    /// <summary>
    /// The capacity matches the count at which Resolve releases the stream and key material.
    /// </summary>
    static private readonly Dictionary<int, string> cache = new Dictionary<int, string>(666);

    [MethodImpl(MethodImplOptions.NoInlining)]
    static internal string Resolve(int id)
    {
        string Result;
        int key;
        int position;
        byte[] keyBytes;
        int header;

        lock (cache)
        {
            while (true)
            {
                // A hit returns at once. After a redirect the loop comes back here with the new
                // id.
                if (cache.TryGetValue(id, out Result))
                    return Result;

                // The reader is null before the first miss and again after the cache fills, so a
                // later miss repeats this setup.
                if (reader == null)
                {
                    Assembly executingAssembly = Assembly.GetExecutingAssembly(), callingAssembly;
                    state = 1610370;
                    Stream bin = executingAssembly.GetManifestResourceStream("\u2007\u2001\u2005\u2000\u2006\u2009\u200A\u2008\u200B\u200A");
                    int level = 1;
                    StackTrace stackTrace = new StackTrace(level, false);
                    state ^= 6470 | level;
                    level--;
                    StackFrame frame = stackTrace.GetFrame(level);
                    MethodBase method = frame == null ? null : frame.GetMethod();
                    state ^= level + 128;
                    Type type = method == null ? null : method.DeclaringType;
                    if (frame == null)
                        state ^= 219315;
                    bool cond = type == typeof(System.RuntimeMethodHandle);
                    state ^= 160;
                    if (!cond)
                    {
                        cond = type == null;
                        if (cond)
                            state ^= 219283;
                    }
                    if (cond != (stackTrace == null))
                        state ^= 32;
                    state ^= 6502 | level + 1;

                    reader = new BinaryReader(bin);
                    short firstLength = (short)(reader.ReadInt16() ^ unchecked((short)(-~~-~-(-~-~~-15997))));
                    if (firstLength == 0)
                        keyLength = (short)(reader.ReadInt16() ^ unchecked((short)(-~-~~-~-(-~~12028))));
                    else
                        sharedKey = reader.ReadBytes(firstLength);
                    callingAssembly = executingAssembly;
                    AssemblyName assemblyName;
                    try
                    {
                        assemblyName = callingAssembly.GetName();
                    }
                    catch
                    {
                        assemblyName = new AssemblyName(callingAssembly.FullName);
                    }
                    publicKeyToken = assemblyName.GetPublicKeyToken();
                    // An empty token is stored as null so only a real token counts in the check
                    // further down.
                    if (publicKeyToken != null && publicKeyToken.Length == 0)
                        publicKeyToken = null;
                    key = -1761488004;
                    long ticks = StringSeed.Get();
                    key ^= (int)(uint)ticks;
                    key ^= ~unchecked(-~-~-(-~~-~1111618122));
                    seed = key;
                    state = (state & 268435314 ^ 6788);
                }
                else
                    key = seed;

                // The entry's offset comes from the id mixed with the seed, and the stream is
                // positioned there before any read.
                position = id ^ -307492481 ^ key;
                reader.BaseStream.Position = (long)position;
                if (sharedKey != null)
                    keyBytes = sharedKey;
                else
                {
                    short size;
                    if (keyLength == -1)
                        size = (short)(reader.ReadInt16() ^ 12143 ^ position);
                    else
                        size = keyLength;
                    if (size == 0)
                        keyBytes = null;
                    else
                    {
                        keyBytes = reader.ReadBytes(size);
                        for (int i = 0; i < keyBytes.Length; i++)
                            keyBytes[i] ^= (byte)(seed >> ((i & 3) << 3));
                    }
                }
                header = reader.ReadInt32() ^ position ^ ~unchecked(-(-~~-~-~437802259)) ^ key;
                // A header of -2 marks a redirect. The next four bytes, reordered and mixed with
                // the seed, give another id, and the loop starts over.
                if (header != -2)
                    break;

                byte[] redirect = reader.ReadBytes(4);
                id = -437802262 ^ key;
                id = ((int)redirect[2] | (int)redirect[3] << 16 | (int)redirect[0] << 8 | (int)redirect[1] << 24) ^ -id;
            }

            // The top three bits are flags (ASCII text, compressed, keep out of cache). The low 29
            // bits are the stored length in bytes.
            bool isAscii = (header & int.MinValue) != 0;
            bool isCompressed = (header & 1073741824) != 0;
            bool skipCache = (header & 536870912) != 0;
            header &= 536870911;
            byte[] bts = ByteCipher.Decrypt(keyBytes, reader.ReadBytes(header));
            if ((publicKeyToken != null) == (state == 1607814))
            {
                for (int i = 0; i < header; i++)
                {
                    // Each token byte is rotated left by three bits and XORed into the data,
                    // cycling through eight token bytes.
                    byte b = publicKeyToken[i & 7];
                    b = (byte)(b << 3 | b >> 5);
                    bts[i] = (byte)(bts[i] ^ b);
                }
            }
            int check = state - 12;
            int length;
            byte[] buffer;
            if (!isCompressed)
            {
                buffer = bts;
                length = header;
            }
            else
            {
                // Compressed data starts with the output length, built from bytes 1, 0, 3, 2 from
                // most to least significant. The packed stream follows at offset 4.
                length = (int)(bts[2] | bts[0] << 16 | bts[3] << 8 | bts[1] << 24);
                buffer = new byte[length];
                Decompress(bts, 4, buffer);
            }
            // ASCII text widens each byte to one char; otherwise the bytes are decoded as UTF-16
            // little-endian.
            if (isAscii && check == 1607802)
            {
                char[] chars = new char[length];
                for (int j = 0; j < length; j++)
                    chars[j] = (char)buffer[j];
                Result = new string(chars);
            }
            else
                Result = Encoding.Unicode.GetString(buffer, 0, buffer.Length);
            check += 127 + (check & 3) << 5;
            // When the adjusted state misses the expected value, the text is replaced by a
            // hexadecimal number computed from the id and header.
            if (check != 1611930)
                Result = (id + header ^ 936568 ^ (check & 1293)).ToString("X");
            // Entries flagged to skip the cache are neither interned nor stored, so each request
            // decodes them again.
            if (!skipCache)
            {
                Result = string.Intern(Result);
                cache.Add(id, Result);
                if (cache.Count == 666)
                {
                    reader.Close();
                    reader = null;
                    publicKeyToken = null;
                    sharedKey = null;
                }
            }
            return Result;
        }
    }

    /// <summary>
    /// Unpacks an LZ-style stream. One flag byte governs the next eight items: a clear bit copies
    /// one literal byte, and a set bit reads a two-byte back reference. Output stops when target is
    /// full or a reference points before its start.
    /// </summary>
    private static void Decompress(byte[] source, int offset, byte[] target)
    {
        int written = 0;
        int flags = 0;
        int mask = 128;
        int length = target.Length;
        while (written < length)
        {
            // mask starts at 128, so the first pass shifts it to 256 and reads a flag byte before
            // any item.
            if ((mask <<= 1) == 256)
            {
                mask = 1;
                flags = (int)source[offset++];
            }
            if ((flags & mask) != 0)
            {
                // Length is the first byte's top six bits plus 3 (3 to 66), and distance is the
                // low ten bits of both bytes. For example, 0x08 0x05 gives length 5 and distance
                // 5.
                int count = (int)(source[offset] >> 2) + 3;
                int distance = (int)(((source[offset] << 8 | source[offset + 1]) & 1023));
                offset += 2;
                int from = written - distance;
                if (from < 0)
                    return;
                // Copying one byte at a time lets a reference overlap its own output, so distance
                // 1 repeats the last byte.
                while ((count = count - 1) >= 0 && written < length)
                    target[written++] = target[from++];
                continue;
            }
            target[written++] = source[offset++];
        }
    }
}
