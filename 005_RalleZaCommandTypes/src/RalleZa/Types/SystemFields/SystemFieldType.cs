namespace RalleZa.Types.SystemFields
{
    public enum SystemFieldType
    {

    }
}
