/*
 * Decodes strings stored in an embedded manifest resource on demand and caches them by integer id.
 * The static constructor checks the stack to classify how the class was first reached and adds the
 * result into callerHash. The first Lookup miss combines that value with
 * IntegrityCheck.ComputeChecksum and a ThreadSequence pass to derive the seed that locates and
 * unmasks every entry. Each entry is found by seeking to a position derived from id and seed, read
 * through ResourceReader, unmasked with a generated byte stream and, when present, the assembly's
 * public key token, optionally expanded by Decompress, and stored in the StringTable. The public
 * Lookup runs all of this under a lock on the cache, and the resource stream and key material are
 * released once the cache holds six strings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

internal static class SequenceHost
{
    /// <summary>
    /// Lookup creates one of these with a derived state value and a Position preset to the seed
    /// being mixed; its enumeration behaviour comes from SequenceBase&lt;int&gt;.
    /// </summary>
    internal sealed class ThreadSequence : SequenceBase<int>, IStateProvider, IIntEnumerable<int>, IResettable, IState
    {
        private int state;
        private int current;
        private int initialThreadId;
        private int seed;
        /// <summary>
        /// Public so Lookup can set it in an object initializer before calling GetEnumerator.
        /// </summary>
        public int Position;

        [DebuggerHidden]
        public ThreadSequence(int state)
        {
            this.state = state;
            initialThreadId = Thread.CurrentThread.ManagedThreadId;
        }
    }
}

internal static class ResourceStrings
{
    /// <summary>
    /// Set by the static constructor to record how the class was first reached; the values are
    /// distinct bits so they combine with |, and Lookup later tests flags against a mask.
    /// </summary>
    [Flags]
    private enum ResourceFlags
    {
        None = 0,
        Direct = 1,
        Reflected = 4,
        Shared = 16
    }

    /// <summary>
    /// Token of the executing assembly, or null when it has none; when present, and depending on
    /// accessState, it is XORed over each decoded entry.
    /// </summary>
    private static byte[] publicKeyToken;
    /// <summary>
    /// Key for all entries, read from the resource header when its length field is non-zero; when
    /// null, each entry carries its own key.
    /// </summary>
    private static byte[] sharedKey;
    /// <summary>
    /// Null before the first miss and again after the cache fills, and either case sends Lookup
    /// through its set-up branch.
    /// </summary>
    private static ResourceReader reader;
    private static ResourceFlags flags;
    /// <summary>
    /// Id-to-string cache used by both Lookup overloads; the public overload locks on this object.
    /// </summary>
    private static StringTable cache;
    /// <summary>
    /// Built by the static constructor from the caller check; Lookup reads it once into the seed
    /// and then resets it to zero.
    /// </summary>
    private static int callerHash;
    /// <summary>
    /// Changed by each caller check in Lookup's set-up; its final value decides between normal
    /// decoding, a fixed short result and the numeric fallback.
    /// </summary>
    private static int accessState;
    /// <summary>
    /// Per-entry key length read from the header when the shared-key length is zero; -1 means each
    /// entry stores its own length.
    /// </summary>
    private static short keyLength;
    /// <summary>
    /// Seed computed on the first miss and reused afterwards; its four bytes also unmask per-entry
    /// keys.
    /// </summary>
    private static int storedSeed;

    [MethodImpl(MethodImplOptions.NoInlining)]
    static ResourceStrings()
    {
        int hash, depth;
        int keyA = -980163606;
        int keyB = 1428852042 + keyA;
        // Six slots requested: StringTable doubles this to 12 and rounds up to its 16-bucket
        // minimum.
        cache = new StringTable(6);
        depth = 2;
        StackFrame frame;
        // Skips two frames and reads frame 0 of the rest; if that frame is missing, a full trace
        // is taken and frame 1 is read instead, and frameIndex records which position was used so
        // IsSharedCaller can look one frame higher.
        StackTrace callTrace = new StackTrace(depth, false);
        depth -= 2;
        frame = callTrace.GetFrame(depth);
        int frameIndex = depth;
        if (frame == null)
        {
            callTrace = new StackTrace();
            frameIndex = 1;
            frame = callTrace.GetFrame(frameIndex);
        }
        // Starting value for hash; each branch below XORs in a different constant, so the amount
        // added to callerHash, and through it Lookup's seed and every entry position, depends on
        // which caller case was taken.
        hash = -~~-~-~-~(-836670588 - keyA + keyB) ^ -~~-(-~-~-~~((-845680456 ^ keyA) - keyB));
        Type callerType;
        MethodBase method = frame != null ? frame.GetMethod() : null;
        if (frame != null)
        {
            hash ^= -~~-~-~-(-~~(-1743031628 - keyA + keyB));
        }
        callerType = method != null ? method.DeclaringType : null;
        // A frame whose declaring type is RuntimeMethodHandle is recorded as Reflected.
        if (callerType == typeof(RuntimeMethodHandle))
        {
            hash ^= (-550660175 ^ keyA) - keyB + depth;
            flags = ResourceFlags.Reflected | flags;
        }
        else if (callerType == null)
        {
            // A null declaring type is split by IsSharedCaller, which checks the assembly one
            // frame further up.
            if (IsSharedCaller(callTrace, frameIndex))
            {
                hash ^= -~-~-~~-~(keyA + 531451135 + keyB) - depth;
                flags = ResourceFlags.Shared | flags;
            }
            else
            {
                flags |= ResourceFlags.Direct;
                hash ^= ~-(-~~-~-~-~(-531512220 - keyA - keyB));
            }
        }
        else
        {
            // Any other declaring type is recorded as Shared.
            flags = ResourceFlags.Shared | flags;
            hash ^= ~-~-(-~-~~-~((550687500 ^ keyA) + keyB)) - depth;
        }
        // Added rather than assigned, so it combines with whatever callerHash already holds;
        // Lookup clears it after use.
        callerHash += hash;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string Lookup(int id)
    {
        // The lookup, decode and insert below run one at a time under this lock, which the private
        // overload relies on.
        lock (cache)
        {
            string value = cache.Find(id);
            if (value != null) return value;
            // Miss: decode, and with store true the result is interned and cached unless its entry
            // is marked otherwise.
            return Lookup(id, true);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static string Lookup(int id, bool store)
    {
        // Nearly every constant below is derived from keyA and keyB, so changing either moves
        // every resource offset and mask.
        int keyA = 220480672;
        int keyB = keyA ^ 1407893015;
        string result = null;

        // Loops only to follow redirect entries: a redirect replaces id and continues, while every
        // other path returns.
        while (true)
        {
            int seed;
            // First use, or first use after the cache filled: open the resource and rebuild
            // reader, keys and seed; otherwise storedSeed is reused.
            if (reader == null)
            {
                Assembly executing = Assembly.GetExecutingAssembly();
                accessState |= 1370629013 + keyA ^ keyB;

                // The resource name is built from characters packed two per int, and the order of
                // the appends fixes the character order.
                StringBuilder sb = new StringBuilder();
                int part = -832738835 - keyA + keyB;
                sb.Append((char)part).Append((char)(part >> 16));
                part = 1906873873 + keyA ^ keyB;
                sb.Append((char)(part >> 16)).Append((char)part);
                part = (-871210513 ^ keyA) + keyB;
                sb.Append((char)(part >> 16)).Append((char)part);
                part = 1907086872 + keyA - keyB;
                sb.Append((char)(part >> 16)).Append((char)part);
                part = -1370134032 - keyA + keyB;
                sb.Append((char)part);
                Stream stream = executing.GetManifestResourceStream(sb.ToString());

                // Repeats the static constructor's caller check, but folds the result into
                // accessState instead of callerHash.
                int depth = 2;
                StackTrace callTrace = new StackTrace(depth, false);
                accessState ^= (1407932253 ^ keyA) - keyB | depth;
                depth -= 2;
                StackFrame frame = callTrace.GetFrame(depth);
                int frameIndex = depth;
                if (frame == null)
                {
                    callTrace = new StackTrace();
                    frameIndex = 1;
                    frame = callTrace.GetFrame(frameIndex);
                }
                MethodBase method = frame != null ? frame.GetMethod() : null;
                accessState ^= depth + (-1370142103 - keyA + keyB);
                Type callerType = method != null ? method.DeclaringType : null;
                if (frame == null)
                {
                    accessState ^= 1370053988 + keyA ^ keyB;
                }
                bool reflected = callerType == typeof(RuntimeMethodHandle);
                accessState ^= -1370142071 - keyA + keyB;
                if (!reflected)
                {
                    reflected = callerType == null;
                    if (reflected)
                    {
                        if (IsSharedCaller(callTrace, frameIndex))
                        {
                            reflected = false;
                        }
                        else
                        {
                            accessState ^= (keyA ^ 1408636906) - keyB;
                        }
                    }
                }
                // callTrace is always assigned above, so this sets bit 5 of accessState exactly
                // when reflected is true.
                if (reflected == (callTrace != null))
                {
                    accessState ^= 32;
                }
                accessState ^= -1811097073 + keyA + keyB | depth + 1;

                // The header starts with a masked Int16: non-zero is the byte count of one key for
                // all entries, zero is followed by a second Int16 giving the per-entry key length.
                reader = new ResourceReader(stream);
                short keyHeader = (short)(reader.ReadInt16() ^ (short)~-(-~~-~-~((keyA ^ 1407932310) - keyB)));
                if (keyHeader == 0)
                {
                    keyLength = (short)(reader.ReadInt16() ^ (short)~-(-~~-~-~(-1811134684 + keyA + keyB)));
                }
                else
                {
                    sharedKey = reader.ReadBytes(keyHeader);
                }

                // A failing GetName falls back to FullName; an assembly without a token yields
                // null, which skips the token pass in decoding.
                AssemblyName assemblyName = GetAssemblyName(executing);
                publicKeyToken = GetPublicKeyToken(assemblyName);

                // callerHash is used once here and reset so it does not enter a later seed.
                seed = callerHash;
                callerHash = 0;
                // Only the low 32 bits of the checksum enter the seed, and ComputeChecksum returns
                // 0 when its caller check fails, which gives a different seed.
                long checksum = IntegrityCheck.ComputeChecksum();
                seed ^= (int)(uint)checksum;
                seed ^= (1999574456 ^ keyA) - keyB;
                seed ^= keyA + 192144287 + keyB;

                int offset = 0;
                int mixed = seed;
                // Position is set to the current mixed value before GetEnumerator is called.
                IIntEnumerable<int> sequence = ((SequenceBase<int>)new SequenceHost.ThreadSequence(-1370142231 - keyA ^ keyB) { Position = mixed }).GetEnumerator();
                try
                {
                    // Each item the sequence yields is XORed into mixed after subtracting offset,
                    // and offset then grows by half of mixed (arithmetic shift), so later items
                    // meet a moving offset.
                    while (((IState)sequence).IsReady())
                    {
                        int item = sequence.Current();
                        mixed ^= item - offset;
                        offset += mixed >> 1;
                    }
                }
                finally
                {
                    // Reset runs even if enumeration throws.
                    if (sequence != null)
                    {
                        sequence.Reset();
                    }
                }

                // Combines the mixed value with the seed through a multiply and remainder;
                // storedSeed keeps the result for later lookups.
                int scaled = mixed - (-1184099209 + keyA - keyB) ^ 205228235 - keyA + keyB;
                seed ^= -~-~-~~-~(1469314013 + keyA ^ keyB);
                int product = (1370147524 + keyA - keyB) * scaled % ((keyA ^ -1342433386) + keyB);
                seed = product + seed;
                storedSeed = seed;
                // accessState is narrowed to a fixed pattern, and if flags lacks the bits tested
                // next it is overwritten with a constant.
                accessState = accessState & -1101706917 - keyA + keyB ^ 1370149019 + keyA - keyB;
                if (((int)flags & -~~-(-~-~~((keyA ^ -1407893094) + keyB))) == 0)
                {
                    accessState = 1370186193 + keyA - keyB;
                }
            }
            else
            {
                seed = storedSeed;
            }

            // This accessState value skips decoding and returns a fixed three-character string
            // without reading the stream.
            if (accessState == (keyA ^ -1407847005) + keyB)
            {
                char[] chars = new char[3];
                chars[0] = (char)(keyA + 1370142287 ^ keyB);
                chars[1] = '0';
                chars[2] = (char)((1407893423 ^ keyA) - keyB);
                result = new string(chars);
                return result;
            }

            // The entry offset is id XOR seed XOR two derived constants, so a different seed seeks
            // to a different place.
            int position = id ^ (keyA + 1788449911 ^ keyB) ^ seed;
            position ^= (keyA ^ -813739998) - keyB;
            reader.GetStream().Position = (long)position;

            byte[] key;
            if (sharedKey != null)
            {
                key = sharedKey;
            }
            else
            {
                short length;
                // With keyLength == -1 the length is stored before each key, masked with the entry
                // position.
                if (keyLength == -1)
                {
                    length = (short)(reader.ReadInt16() ^ (1811073802 - keyA ^ keyB) ^ position);
                }
                else
                {
                    length = keyLength;
                }
                if (length == 0)
                {
                    key = null;
                }
                else
                {
                    key = reader.ReadBytes(length);
                    // Unmasks each key byte with one byte of storedSeed, cycling low to high: i =
                    // 5 gives (5 & 3) << 3 = 8, the second-lowest byte.
                    for (int i = 0; i != key.Length; i++)
                    {
                        key[i] ^= (byte)(storedSeed >> ((i & 3) << 3));
                    }
                }
            }

            // After unmasking with position, a derived constant and the seed, the header holds
            // flag bits plus the byte length.
            int entryHeader = reader.ReadInt32() ^ position ^ -~~-~-(-~-~~(1494817540 + keyA - keyB)) ^ seed;
            // A header equal to this derived value marks a redirect to another entry.
            if (entryHeader == -1370142233 - keyA + keyB)
            {
                byte[] redirect = reader.ReadBytes(4);
                id = (1514459498 ^ keyA) - keyB ^ seed;
                // The new id takes the redirect bytes in the order [1], [3], [0], [2] from high to
                // low, then is XORed with the negated derived value.
                id = (redirect[2] | redirect[3] << 16 | redirect[0] << 8 | redirect[1] << 24) ^ -id;
                result = cache.Find(id);
                if (result != null)
                {
                    return result;
                }
                // Target not cached: loop with the new id; reader is already open, so the stored
                // seed is used.
                continue;
            }

            // Three flag bits choose ASCII or UTF-16 output, compression and whether to cache; the
            // mask then keeps the data length.
            bool ascii = (entryHeader & (296400407 + keyA ^ keyB)) != 0;
            bool compressed = (entryHeader & -336380073 - keyA - keyB) != 0;
            bool noCache = (entryHeader & -1274232663 + keyA + keyB) != 0;
            entryHeader &= 1582647784 - keyA ^ keyB;

            byte[] data = reader.ReadBytes(entryHeader);
            // Keystream: salt is key[1], and a 32-bit generator seeded from key[0], key[2] and a
            // byte made from the length and salt, (length + 11) ^ (7 + salt), yields 16 bits per
            // two data bytes, low byte first.
            byte salt = key[1];
            int dataLength = data.Length;
            byte previous = (byte)(dataLength + 11 ^ 7 + salt);
            uint cipher = (key[0] | (uint)key[2] << 8) + ((uint)previous << 3);
            ushort keyStream = 0;
            for (int i = 0; i < dataLength; i++)
            {
                // The generator advances only on even indices; odd indices use the upper byte left
                // after the shift.
                if ((1 & i) == 0)
                {
                    cipher = cipher * (uint)((1408662036 ^ keyA) - keyB) + (uint)(keyA + 1371807700 ^ keyB);
                    keyStream = (ushort)(cipher >> 16);
                }
                byte mask = (byte)keyStream;
                keyStream >>= 8;
                byte current = data[i];
                // + binds tighter than ^, so each byte is XORed with salt, (3 + previous) and the
                // mask; previous is the prior ciphertext byte, so each byte depends on the one
                // before.
                data[i] = (byte)(salt ^ current ^ 3 + previous ^ mask);
                previous = current;
            }

            // The condition equals (publicKeyToken != null) == (accessState == derived value);
            // with a token, each byte is XORed with token byte i & 7 rotated left 3 bits, e.g.
            // 0x21 becomes 0x09.
            if ((publicKeyToken != null) != !(accessState == (-1402091153 ^ keyA) + keyB))
            {
                for (int i = 0; i < entryHeader; i++)
                {
                    byte tokenByte = publicKeyToken[7 & i];
                    tokenByte = (byte)(tokenByte << 3 | tokenByte >> 5);
                    data[i] = (byte)(data[i] ^ tokenByte);
                }
            }

            // check, taken from accessState, decides below whether ASCII decoding applies and
            // whether the text is replaced by a number.
            int check = accessState - 12;
            byte[] plain;
            int plainLength;
            if (!compressed)
            {
                plain = data;
                plainLength = entryHeader;
            }
            else
            {
                // Compressed entries begin with the expanded length, bytes [1], [0], [3], [2] from
                // high to low; the packed data starts at index 4.
                plainLength = data[2] | data[0] << 16 | data[3] << 8 | data[1] << 24;
                plain = new byte[plainLength];
                Decompress(data, 4, plain);
            }

            // ASCII entries widen each byte to one char; all others are read as UTF-16
            // little-endian.
            if (ascii && check == 1371750033 + keyA - keyB)
            {
                char[] chars = new char[plainLength];
                for (int i = 0; i < plainLength; i++)
                {
                    chars[i] = (char)plain[i];
                }
                result = new string(chars);
            }
            else
            {
                result = Encoding.Unicode.GetString(plain, 0, plain.Length);
            }

            // check is stepped once more; unless it hits the expected value, the text is replaced
            // by a number made from id and the entry length, formatted with a one-character format
            // string.
            check += (keyA ^ 1407893096 ^ keyB) + (3 & check) << 5;
            if (check != keyA + -1809491645 + keyB)
            {
                int fallback = id + entryHeader ^ (keyA ^ 1407513711 ^ keyB) ^ check & 1811104868 - keyA - keyB;
                StringBuilder format = new StringBuilder();
                int formatChar = keyA ^ 1407893071 ^ keyB;
                format.Append((char)(byte)formatChar);
                result = fallback.ToString(format.ToString());
            }

            // Only cacheable entries reached through the public overload are interned and stored;
            // & evaluates both operands.
            if (!noCache & store)
            {
                result = string.Intern(result);
                cache.Insert(id, result);
                // Once the cache holds six entries the stream is closed and the reader and key
                // material dropped, so a later miss reopens the resource through the set-up
                // branch.
                if (cache.GetCount() == 6)
                {
                    reader.CloseStream();
                    reader = null;
                    sharedKey = null;
                    publicKeyToken = null;
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Falls back to parsing FullName when GetName throws.
    /// </summary>
    private static AssemblyName GetAssemblyName(Assembly assembly)
    {
        try { return assembly.GetName(); }
        catch { return new AssemblyName(assembly.FullName); }
    }

    /// <summary>
    /// An empty token becomes null, so callers need only a null check.
    /// </summary>
    private static byte[] GetPublicKeyToken(AssemblyName name)
    {
        byte[] val = name.GetPublicKeyToken();
        if (val != null && val.Length == 0)
        { val = null; }

        return val;
    }

    /// <summary>
    /// Reports whether the frame one above index i belongs to an assembly whose public key token is
    /// 8 bytes with the given first and last bytes; a missing frame, method or type gives false.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsSharedCaller(StackTrace trace, int i)
    {
        StackFrame frame = trace.GetFrame(i + 1);
        Assembly assembly = null;
        if (frame != null)
        {
            MethodBase method = frame.GetMethod();
            if (method != null && method.DeclaringType != null)
            {
                assembly = method.DeclaringType.Assembly;
            }
        }
        if (assembly != null)
        {
            AssemblyName name = GetAssemblyName(assembly);
            byte[] key = GetPublicKeyToken(name);
            if (key != null && key.Length == 8 && key[0] == 0xB7 && key[7] == 0x89)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Expands an LZ-style stream into dest until dest is full. A flag byte precedes each group of
    /// eight items and its bits are used low to high: a set bit means a two-byte back-reference, a
    /// clear bit one literal byte.
    /// </summary>
    private static void Decompress(byte[] src, int index, byte[] dest)
    {
        int destPos = 0;
        int flag;
        int flags = 0;
        // Starting at 0x80 makes the first shift reach 0x100, so a flag byte is read before the
        // first item.
        flag = 0x80;
        int destLen = dest.Length;
        while (destPos < destLen)
        {
            if ((flag = flag << 1) == 0x100)
            {
                flag = 1;
                flags = src[index++];
            }
            if ((flags & flag) != 0)
            {
                // Length is the top six bits plus 3 (3 to 66); offset is the low two bits of the
                // first byte with all of the second (0 to 1023). E.g. 0x0C 0x05 gives length 6 and
                // offset 5.
                int len = (src[index] >> 2) + 3;
                int offs = ((src[index] << 8) | src[index + 1]) & 0x3ff;
                index += 2;
                int start = destPos - offs;
                // A reference before the start of dest ends decoding, leaving the rest of dest
                // zero.
                if (start < 0) return;
                // Copying byte by byte lets an offset shorter than the length repeat recent
                // output; the copy also stops at the end of dest.
                while ((len = len - 1) >= 0 && destPos < destLen)
                {
                    dest[destPos++] = dest[start++];
                }
            }
            else { dest[destPos++] = src[index++]; }
        }
    }

    /// <summary>
    /// Little-endian reader over the resource stream; a four-byte buffer serves the integer reads.
    /// </summary>
    private sealed class ResourceReader
    {
        private Stream s; private byte[] block;
        public ResourceReader(Stream stream) { this.s = stream; block = new byte[4]; }
        public Stream GetStream() { return s; }
        public short ReadInt16()
        {
            Fill(2); return (short)(block[0] | (block[1] << 8));
        }
        public int ReadInt32()
        {
            Fill(4); return block[0] | (block[1] << 8) | (block[2] << 16) | (block[3] << 24);
        }
        private void ThrowEndOfStream() { throw new EndOfStreamException(); }
        /// <summary>
        /// Reads exactly d bytes into block, looping over partial reads and throwing
        /// EndOfStreamException if the stream ends first.
        /// </summary>
        private void Fill(int d)
        {
            int off = 0, r = 0;
            if (d == 1)
            { r = (s.ReadByte()); if (r == -1) { ThrowEndOfStream(); } block[0] = (byte)r; return; }
            do
            {
                r = s.Read(block, off, d - off);
                if (r == 0) ThrowEndOfStream();
                off += r;
            } while (off < d);
        }
        public void CloseStream()
        {
            // The stream field is cleared before closing, so a second call closes nothing.
            Stream stream = this.s; this.s = null;
            if (stream != null) { stream.Close(); }
            this.block = null;
        }
        /// <summary>
        /// Unlike Fill, a short stream is no error here: the array is trimmed to the bytes actually
        /// read. Negative counts throw.
        /// </summary>
        public byte[] ReadBytes(int count)
        {
            if (count < 0) { throw new ArgumentOutOfRangeException(); }

            byte[] retval = new byte[count];
            int offset = 0;
            do
            {
                // count shrinks as bytes arrive, so each Read asks only for what is still missing.
                int r = s.Read(retval, offset, count);
                if (r == 0) break;
                offset += r;
                count -= r;
            } while (count > 0);

            if (offset != retval.Length)
            {
                byte[] newval = new byte[offset];
                Buffer.BlockCopy(retval, 0, newval, 0, offset);
                retval = newval;
            }

            return retval;
        }
    }

    /// <summary>
    /// Open-addressing table from int keys to strings with linear probing; capacity is a power of
    /// two so key &amp; (length - 1) picks the home slot, and a null Value marks an empty slot.
    /// </summary>
    internal sealed class StringTable
    {
        private Bucket[] buckets;
        private int count;

        public StringTable() { buckets = new Bucket[16]; }

        public StringTable(int size)
        {
            int defaults = 16;
            size <<= 1;
            // Doubles from 16 until at least twice the request, e.g. 20 gives 40 and a capacity of
            // 64; if doubling overflows to negative, 16 is used.
            for (; defaults < size && defaults > 0; defaults <<= 1) { }
            if (defaults < 0) { defaults = 16; }
            buckets = new Bucket[defaults];
        }

        public int GetCount() { return count; }

        /// <summary>
        /// Rehashes each occupied slot into an array twice as long and recounts; if doubling
        /// overflows, the table is left unchanged.
        /// </summary>
        private void Grow()
        {
            int pos, index;
            Bucket[] source = buckets;
            int length = source.Length;
            int size = length * 2;
            if (size <= 0) { return; }
            Bucket[] target = new Bucket[size];
            int newCount = 0;
            for (index = 0; index < length; index++)
            {
                string value = source[index].Value;
                if (value == null) { continue; }
                int key = source[index].Key;
                pos = key & (size - 1);
                while (true)
                {
                    if (target[pos].Value == null)
                    {
                        target[pos].Value = value;
                        target[pos].Key = key;
                        newCount++;
                        break;
                    }
                    ++pos;
                    if (pos >= size) { pos = 0; }
                }
            }
            buckets = target;
            count = newCount;
        }

        /// <summary>
        /// Probes from the home slot until the key matches or an empty slot is reached, returning
        /// null when absent; Insert's growth rule keeps empty slots available to end the probe.
        /// </summary>
        public string Find(int key)
        {
            Bucket[] source = buckets;
            int length = source.Length;
            int pos = key & (length - 1);
            string val = null;
            while (true)
            {
                if (source[pos].Key == key)
                {
                    val = source[pos].Value;
                    break;
                }
                if (source[pos].Value == null) { break; }
                pos++;
                if (pos >= length) { pos = 0; }
            }
            return val;
        }

        /// <summary>
        /// Replaces the value of an existing key or fills the first empty slot on the probe path; a
        /// new entry past half capacity calls Grow, e.g. the ninth key in a 16-slot table.
        /// </summary>
        public void Insert(int key, string value)
        {
            int pos;
            Bucket[] target = buckets;
            int length = target.Length;
            int limit = length >> 1;

            pos = key & (length - 1);
            while (true)
            {
                int existing = target[pos].Key;
                bool empty = target[pos].Value == null;
                if (existing == key | empty)
                {
                    target[pos].Value = value;
                    if (empty)
                    {
                        target[pos].Key = key;
                        count++;
                        if (count > limit) { Grow(); }
                    }
                    return;
                }
                pos += 1;
                if (pos >= length) { pos = 0; }
            }
        }

        internal struct Bucket
        {
            public int Key;
            public string Value;
        }
    }
}
