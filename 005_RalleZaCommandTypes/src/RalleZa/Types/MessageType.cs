namespace RalleZa.Types
{
    public enum MessageType
    {
        INFO,
        TITLE,
        TestAlertBox,
        TestEmail
    }
}
