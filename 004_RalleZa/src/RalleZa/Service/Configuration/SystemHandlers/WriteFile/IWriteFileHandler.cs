using RalleZa.Types;

namespace RalleZa.Service.Configuration.SystemHandlers.WriteFile
{
    public interface IWriteFileHandler
    {
        /// <summary>Writes the file the request describes; an exception means it was not written.</summary>
        void Execute(Request request);
    }
}
