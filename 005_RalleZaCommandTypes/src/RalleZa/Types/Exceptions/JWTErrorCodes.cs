namespace RalleZa.Types.Exceptions
{
    public enum JWTErrorCodes
    {
        IncorrectJwt,
        SignatureVerification,
        TokenExpired,
    }
}
