/// <summary>
/// Declares an empty internal class with no members or behaviour.
/// </summary>
internal sealed class ReservedType
{
}
