/*
 * Converts an event batch into a transferable event, compressing its entries into Data and
 * reporting failures through Header.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using RalleZa.Types.Unexpected;
using RalleZa.Types.Unexpected.Collect;
using Newtonsoft.Json;

public static class UnexpectedEventExtensions
{
	/// <summary>
	/// Compresses list of low level event information monitor produced and prepares it for
	/// transfer.
	/// </summary>
	public static Event ToUnexpectedEvent(this EventBatch batch)
	{
		var result = new Event();
		// A null batch yields an event holding only a resolved header and no Data.
		if (batch == null)
		{
			result.Header = StringResolver.GetString(-3808451);
			return result;
		}
		if (!string.IsNullOrWhiteSpace(batch.GetSource()))
		{
			result.Identifier = batch.GetSource();
		}
		try
		{
			var entries = batch.GetEntries();
			using (var buffer = new MemoryStream())
			{
				using (var deflate = new DeflateStream(buffer, CompressionMode.Compress))
				using (var writer = new StreamWriter(deflate, Encoding.UTF8))
				using (var jsonWriter = new JsonTextWriter(writer))
				{
					var serializer = new JsonSerializer();
					jsonWriter.Formatting = Formatting.None;
					serializer.Serialize(writer, entries);
					jsonWriter.Flush();
				}
				// The writers are disposed before ToArray so deflate writes its final block;
				// ToArray still works on the closed MemoryStream.
				result.Data = buffer.ToArray();
			}
		}
		catch (Exception ex)
		{
			// Any exception is formatted into Header, leaving Data unset.
			result.Header = string.Format(StringResolver.GetString(-3808507), ex);
		}

		return result;
	}
}
