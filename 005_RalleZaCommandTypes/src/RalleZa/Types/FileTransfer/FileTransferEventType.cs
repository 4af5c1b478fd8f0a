namespace RalleZa.Types.FileTransfer
{
    public enum FileTransferEventType
    {
        Failed,
        Succeeded,
        TransferInterrupt,
        TransferStart,
    }
}
