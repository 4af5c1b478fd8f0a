/// <summary>
/// What every data-packet handler is built with. The container registers one FormatterProxy for
/// it, which is also the ISerializer that reads the request payloads and writes the replies.
/// </summary>
internal abstract class HandlerContext
{
}
