/// <summary>
/// The agent's message texts that its callers name as Resource.*; each text says what its name says.
/// </summary>
internal static class Resource
{
    internal static string FileTransferHandler_File_Delete_Not_Allowed => "Deleting files is not allowed on this computer.";

    internal static string UndefinedFileTransferOperationType => "Undefined file transfer operation type:";

    internal static string AddonsClientOpenError => "Could not connect to the add-on manager.";

    internal static string FunctionStartTraceText => "Function started.";

    internal static string InteropHelperException => "The group policy object gave no registry key.";
}
