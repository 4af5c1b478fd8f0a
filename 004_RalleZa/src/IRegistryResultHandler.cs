using RalleZa.Types.SystemRegistry;
using RalleZa.Types.SystemRegistry.Actions;
using RalleZa.Types.SystemRegistry.ImportExport;
using RalleZa.Types.SystemRegistry.Search;

public interface IRegistryResultHandler
{
	void OnReadResult(string requestId, RegistryReadResult result);

	void OnActionResult(string requestId, RegistryActionResult result);

	void OnSearchResult(string requestId, RegistrySearchResult result);

	void OnImportResult(string requestId, RegistryImportResult result);

	void OnExportResult(string requestId, RegistryExportResult result);
}
