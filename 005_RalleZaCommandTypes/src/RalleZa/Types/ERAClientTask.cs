namespace RalleZa.Types
{
    public enum ERAClientTask
    {
        Scan,
        UpdateSignatures
    }
}
