/// <summary>
/// Base for processors whose name and category are fixed at construction. Each instance also owns
/// one RegistryValueEditor, reached through GetState. Subclasses supply Execute.
/// </summary>
public abstract class NamedOperationBase : IProcessor
{
    private readonly RegistryValueEditor m_state;
    private readonly string m_name;
    private readonly string m_category;

    public abstract void Execute();

    protected NamedOperationBase(string name, string category)
    {
        m_state = new RegistryValueEditor();
        m_name = name;
        m_category = category;
    }

    protected RegistryValueEditor GetState()
    {
        return m_state;
    }

    protected string GetName()
    {
        return m_name;
    }

    protected string GetCategory()
    {
        return m_category;
    }
}
