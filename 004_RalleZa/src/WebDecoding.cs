/*
 * Thin wrappers passing strings to HttpUtility for HTML-entity and URL decoding.
 */
using System.Web;

internal static class WebDecoding
{
	public static string DecodeHtml(string value) => HttpUtility.HtmlDecode(value);

	public static string DecodeUrl(string value) => HttpUtility.UrlDecode(value);
}
