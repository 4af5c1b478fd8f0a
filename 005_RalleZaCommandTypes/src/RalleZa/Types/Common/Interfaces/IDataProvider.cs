namespace RalleZa.Types.Common.Interfaces
{
    public interface IDataProvider<T>
    {
        T GetData();
    }
}
