namespace RalleZa.Types.RD
{
    /// <summary>
    /// How the viewer of a remote-control session proved who it is.
    /// </summary>
    public enum AuthenticationMethod
    {
        None,
        Password,
        Certificate,
    }
}
