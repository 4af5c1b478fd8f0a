using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

/// <summary>
/// Cryptography methods
/// </summary>
public static class RandomHelper
{
    /// <summary>
    /// Generates a random number within the given range, seeded from a cryptographic random source.
    /// </summary>
    /// <param name="minimum">Minimum</param>
    /// <param name="maximum">Maximum</param>
    public static int NextRandomInRange(int minimum, int maximum)
    {
        // Verify min/max range
        if (maximum <= minimum)
        {
            // The upper bound is exclusive, so equal bounds would leave no possible value.
            throw new ArgumentOutOfRangeException("__________________");
        }

        // RNGCryptoServiceProvider is an implementation of a random number generator.
        RNGCryptoServiceProvider provider = new RNGCryptoServiceProvider();
        byte[] bytes = new byte[4];

        try
        {
            // The array is now filled with cryptographically strong random bytes.
            provider.GetBytes(bytes);

            // Masking the top byte with 0x7f clears the sign bit, so the seed is never negative.
            // For example, bytes FF 00 00 01 give 0x7F000001 = 2130706433.
            int seed = ((int)(bytes[0] & 0x7f) << 24) |
                              ((int)bytes[1] << 16) |
                              ((int)bytes[2] << 8) |
                              ((int)bytes[3]);

            // Use the four bytes to seed the random number generator:
            Random random = new Random(seed);

            // Use rng functions.
            return random.Next(minimum, maximum);
        }
        catch (Exception e)
        {
            throw e;
        }
        finally
        {
            // Dispose RNG provider instance
            if (provider != null) provider.Dispose();
        }
    }
}
