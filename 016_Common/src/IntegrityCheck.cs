/*
 * Computes a 64-bit value from the executing assembly's public key token, its simple name and the
 * metadata tokens of this file's nested types, and keeps it in encrypted form. ComputeChecksum
 * checks that its caller is in this assembly, then decrypts the stored value from TeaState; zero
 * counts as not yet computed, so it hashes the bytes, XORs a constant and encrypts the result
 * back. The TypeHash classes call one another in an acyclic chain and blend tokens through
 * HashMixer, so the result follows the token layout of these types. TeaState runs the same caller
 * checks before either of its methods does any work.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

internal static class IntegrityCheck
{
    /// <summary>
    /// The constructor encrypts 0, which ComputeChecksum reads as not yet computed.
    /// </summary>
    private static TeaState state = new TeaState();

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static long ComputeChecksum()
    {
        // Callers from another assembly, or failing the stack check, get 0.
        if ((object)Assembly.GetCallingAssembly() != (object)typeof(IntegrityCheck).Assembly || !IsTrustedCaller()) { return 0L; }

        long result;
        // The lock keeps two threads from computing and storing the value at once.
        lock (state)
        {
            long checksum = state.Decrypt();
            if (checksum == 0L)
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                List<byte> list = new List<byte>();
                AssemblyName assemblyName;
                try { assemblyName = assembly.GetName(); }
                catch { assemblyName = new AssemblyName(assembly.FullName); }
                // Hashed bytes: the token if any, the UTF-16 name, then eight bytes interleaving
                // the type-token value and the TypeHashOne result.
                byte[] b = assemblyName.GetPublicKeyToken();
                if (b != null && b.Length == 0) { b = null; }
                if (b != null) { list.AddRange(b); }
                list.AddRange(Encoding.Unicode.GetBytes(assemblyName.Name));
                int sha_code = BaseHashCode(typeof(IntegrityCheck)),
                        typeHash = TypeHashOne.ComputeOne();
                list.Add((byte)(sha_code >> 0x10));
                list.Add((byte)(typeHash >> 0x10));
                list.Add((byte)(sha_code >> 0x18));
                list.Add((byte)(typeHash));
                list.Add((byte)(sha_code));
                list.Add((byte)(typeHash >> 0x8));
                list.Add((byte)(sha_code >> 0x8));
                list.Add((byte)(typeHash >> 0x18));
                int ln = list.Count;
                ulong hash = 0UL;
                // Per byte: add it, add a 20-bit left shift, XOR a 12-bit right shift, wrapping in
                // 64 bits; e.g. from 0, byte 1 gives 0x100001 then 0x100101. Each list entry is
                // zeroed once used.
                for (int i = 0; i != ln; ++i)
                {
                    hash += list[i];
                    hash += hash << 20;
                    hash ^= hash >> 12;
                    list[i] = 0;
                }
                // Final mixing steps, applied once after all bytes.
                hash += hash << 6;
                hash ^= hash >> 22;
                hash += hash << 30;
                checksum = (long)hash;
                checksum ^= -4329838613401629075L;
                state.Encrypt(checksum);
            }
            result = checksum;
        }
        return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsTrustedCaller()
    {
        if (!IsCallerInAssembly()) { return false; }
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsCallerInAssembly()
    {
        // Frame 3 of a fresh trace is the caller of the method that called IsTrustedCaller, frames
        // 0 to 2 being this method, IsTrustedCaller and that method; NoInlining on them keeps this
        // count fixed. A RuntimeMethodHandle or null declaring type, or one from another assembly,
        // gives false.
        StackTrace trace = new StackTrace();
        StackFrame frame = trace.GetFrame(3);
        MethodBase method = frame == null ? null : frame.GetMethod();
        Type type = (object)method == null ? null : method.DeclaringType;
        if (type == typeof(RuntimeMethodHandle)) { return false; }
        if ((object)type == null) { return false; }
        if ((object)type.Assembly != (object)typeof(IntegrityCheck).Assembly) { return false; }
        return true;
    }

    /// <summary>
    /// The type's metadata token, so these hashes change whenever type tokens change.
    /// </summary>
    private static int BaseHashCode(Type type) { return type.MetadataToken; }

    /// <summary>
    /// Head of the chain: One calls Five, Five calls Six, Six calls Three and Two, Three calls Two,
    /// and Two calls Four, which only reads tokens, so there is no cycle.
    /// </summary>
    private sealed class TypeHashOne
    {
        public TypeHashOne() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeOne()
        {
            return HashMixer.CombineMixed(HashMixer.CombineDifference(BaseHashCode(typeof(TypeHashTwo)), HashMixer.CombineMixed(BaseHashCode(typeof(TypeHashOne)), BaseHashCode(typeof(TypeHashSix)))), TypeHashFive.ComputeFive());
        }
    }

    /// <summary>
    /// ^ binds looser than + and -, so CombineXor is p1 ^ (p2 - c), CombineDifference is (p1 - c1)
    /// ^ (p2 + c2), and CombineMixed is p1 ^ ((p2 - c) ^ (p1 - p2)); arithmetic wraps silently.
    /// </summary>
    private static class HashMixer
    {
        internal static int CombineXor(int p1, int p2)
        {
            return p1 ^ p2 - unchecked(-~-~~-(-~~1281041875));
        }

        internal static int CombineDifference(int p1, int p2)
        {
            return unchecked(p1 - -~-~~-~-(-~~126186779) ^ p2 + -~~-(-~~-~-~1609632310));
        }

        internal static int CombineMixed(int p1, int p2)
        {
            return p1 ^ (p2 - unchecked(-~-~-~~-(-~~1294777390)) ^ p1 - p2);
        }
    }

    private sealed class TypeHashTwo
    {
        public TypeHashTwo() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeTwo()
        {
            return HashMixer.CombineXor(BaseHashCode(typeof(TypeHashThree)), BaseHashCode(typeof(TypeHashFour)) ^ HashMixer.CombineDifference(BaseHashCode(typeof(TypeHashTwo)), HashMixer.CombineMixed(BaseHashCode(typeof(TypeHashFive)), TypeHashFour.ComputeFour())));
        }
    }

    private sealed class TypeHashThree
    {
        public TypeHashThree() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeThree()
        {
            return unchecked(HashMixer.CombineMixed(HashMixer.CombineXor(TypeHashTwo.ComputeTwo() ^ -~-~~-(-~~-527758445), BaseHashCode(typeof(TypeHashFour))), HashMixer.CombineDifference(BaseHashCode(typeof(TypeHashOne)) ^ BaseHashCode(typeof(TypeHashFive)), -~-~-~-~~-~-906695794)));
        }
    }

    /// <summary>
    /// Holds the value as two encrypted 32-bit halves; Decrypt returns a fixed value and Encrypt
    /// does nothing unless both caller checks pass.
    /// </summary>
    private sealed class TeaState
    {
        private int first;
        private int second;

        internal TeaState() { Encrypt(0L); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal long Decrypt()
        {
            if ((object)Assembly.GetCallingAssembly() != (object)typeof(TeaState).Assembly) { return 2918384L; }
            if (!IsTrustedCaller()) { return 2918384L; }
            // Key words are built locally and zeroed after use.
            int[] key = new int[4];
            key[3] = ~unchecked(-~-(-~~-~-283547840));
            key[1] = unchecked(-~-~~-(-~~-856116138));
            key[2] = unchecked(-~~-(-~-~~940313313));
            key[0] = unchecked(-~~-(-~-~~-~-1428841011));

            int v0 = first;
            int v1 = second;
            int delta = unchecked(-~~-~-(-~-~~1640531527));
            int sum = unchecked(-~-~~-(-~~957401313));
            // 32 rounds in the reverse order of Encrypt's, subtracting where it adds and stepping
            // sum down from a fixed start.
            for (int p = 0; p != 32; p++)
            {
                v1 -= (v0 << 4 ^ v0 >> 5) + v0 ^ sum + key[sum >> 11 & 3];
                sum -= delta;
                v0 -= (v1 << 4 ^ v1 >> 5) + v1 ^ sum + key[sum & 3];
            }
            for (int i = 0; i != 4; i++) { key[i] = 0; }
            // v1 becomes the high half and v0 the low half; the uint cast stops v0 from
            // sign-extending into the high bits.
            ulong returnval = (ulong)v1 << 32;
            returnval |= (uint)v0;
            return (long)returnval;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Encrypt(long value)
        {
            if ((object)Assembly.GetCallingAssembly() != (object)typeof(TeaState).Assembly) { return; }
            if (!IsTrustedCaller()) { return; }
            int[] key = new int[4];
            key[1] = ~unchecked(-(-~~-~-~-856116142));
            key[0] = ~unchecked(-(-~~-~-~-~-1428841015));
            key[2] = unchecked(-~-~-~~-~940313313);
            key[3] = ~unchecked(-~-~-(-~~-~-283547841));

            int delta = ~unchecked(-(-~~-~-~1640531524));
            // Low 32 bits go to v0 and high 32 bits to v1.
            int v0 = (int)value;
            int v1 = (int)(value >> 32);
            int sum = 0;
            // 32 rounds; each mixes one half into the other with shifts, addition and a key word
            // picked by sum & 3 or sum >> 11 & 3.
            for (int p = 0; p != 32; p++)
            {
                v0 += (v1 << 4 ^ v1 >> 5) + v1 ^ sum + key[sum & 3];
                sum += delta;
                v1 += (v0 << 4 ^ v0 >> 5) + v0 ^ sum + key[sum >> 11 & 3];
            }
            for (int y = 0; y != 4; y++) { key[y] = 0; }
            first = v0;
            second = v1;
        }
    }

    private sealed class TypeHashFour
    {
        public TypeHashFour() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeFour()
        {
            return HashMixer.CombineMixed(BaseHashCode(typeof(TypeHashFour)), HashMixer.CombineXor(BaseHashCode(typeof(TypeHashOne)), HashMixer.CombineDifference(BaseHashCode(typeof(TypeHashTwo)), HashMixer.CombineMixed(BaseHashCode(typeof(TypeHashThree)), HashMixer.CombineXor(BaseHashCode(typeof(TypeHashSix)), BaseHashCode(typeof(TypeHashFive)))))));
        }
    }

    private sealed class TypeHashFive
    {
        public TypeHashFive() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeFive()
        {
            return HashMixer.CombineXor(BaseHashCode(typeof(TypeHashFive)), HashMixer.CombineMixed(HashMixer.CombineDifference(BaseHashCode(typeof(TypeHashSix)), BaseHashCode(typeof(TypeHashOne))), HashMixer.CombineMixed(BaseHashCode(typeof(TypeHashThree)) ^ ~unchecked(-(-~~-(-~-~~107405916))), TypeHashSix.ComputeSix())));
        }
    }

    private sealed class TypeHashSix
    {
        public TypeHashSix() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeSix()
        {
            return HashMixer.CombineDifference(HashMixer.CombineDifference(TypeHashThree.ComputeThree(), HashMixer.CombineXor(BaseHashCode(typeof(TypeHashSix)), TypeHashTwo.ComputeTwo())), BaseHashCode(typeof(TypeHashFive)));
        }
    }
}
