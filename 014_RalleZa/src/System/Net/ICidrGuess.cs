/*
 * Try-pattern contract whose bool result tells whether the out cidr byte is meaningful.
 */
using System;

namespace System.Net
{
    public interface ICidrGuess
    {
        bool TryGuessCidr(string ip, out Byte cidr);
    }
}
