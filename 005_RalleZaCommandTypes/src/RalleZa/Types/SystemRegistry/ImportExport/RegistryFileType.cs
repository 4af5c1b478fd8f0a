namespace RalleZa.Types.SystemRegistry.ImportExport
{
    public enum RegistryFileType
    {
        Auto,
        BackupFile,
        Binary,
        File,
        Folder,
        Rdat,
        Reg,
        Txt,
    }
}
