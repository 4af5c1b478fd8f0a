/*
 * Packs a string array into one URL-safe token and unpacks it again. The parts are joined with "│"
 * and UTF-8 encoded, then turned into base64 with '+' and '/' swapped for '-' and '_' and the '='
 * padding cut, then reversed. Decoding undoes these steps in the opposite order.
 */
using System;
using System.Collections.Generic;
using System.Text;

public static class UrlTokenCodec
{
    public static string EncodeTokenParts(string[] args)
    {
        string input = string.Join("│", args);
        string encoded = Convert.ToBase64String(Encoding.UTF8.GetBytes(input)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        return ReverseString(encoded);
    }

    public static string FormatOperationType(RalleZa.Types.FileTransfer.FileTransferOperationType operationType)
    {
        switch (operationType)
        {
            case RalleZa.Types.FileTransfer.FileTransferOperationType.Move:
                return "move";
            case RalleZa.Types.FileTransfer.FileTransferOperationType.Copy:
                return "copy";
            default:
                throw new ArgumentException("Unknown operation type: " + operationType);
        }
    }

    private static IEnumerable<string> DecodeFilePaths(string encoded)
    {
        encoded = ReverseString(encoded).Replace('_', '/').Replace('-', '+');
        // Padding is rebuilt from the length: 6 characters need "==" and 7 need "=". A remainder
        // of 1 can't come from encoding, and FromBase64String throws on it.
        switch (encoded.Length % 4)
        {
            case 2: encoded += "=="; break;
            case 3: encoded += "="; break;
        }
        string decodedData = Encoding.UTF8.GetString(Convert.FromBase64String(encoded));
        // A part that itself contained "│" comes back as several paths.
        string[] paths = decodedData.Split(new[] { "│" }, StringSplitOptions.None);
        return paths;
    }

    private static string ReverseString(string input)
    {
        var charArray = input.ToCharArray();
        Array.Reverse(charArray);
        return new string(charArray);
    }
}
