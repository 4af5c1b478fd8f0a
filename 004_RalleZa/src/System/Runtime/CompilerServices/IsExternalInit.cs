/*
 * Supplies the marker type the C# compiler needs for init-only setters on older frameworks.
 */
namespace System.Runtime.CompilerServices
{
	internal class IsExternalInit
	{
	}
}
