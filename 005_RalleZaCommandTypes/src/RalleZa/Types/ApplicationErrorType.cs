namespace RalleZa.Types
{
    public enum ApplicationErrorType
    {
        FileShareAccessDeniedEitherUsernameOrPassworddsAreInvalid,
        FileShareInvalidHostNameOrIpAddress,
        FileShareInvalidUsernameOrPassword
    }
}
