namespace RalleZa.Types
{
    public enum ERAClientTask
    {
    }
}
