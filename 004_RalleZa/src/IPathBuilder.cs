/// <summary>
/// Builds a path string from five strings, three integers and a boolean flag.
/// </summary>
public interface IPathBuilder
{
    string BuildPath(string first, string second, string third, string fourth, string fifth, int firstNumber, int secondNumber, int thirdNumber, bool flag);
}
