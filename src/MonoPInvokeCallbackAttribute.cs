/// <summary>
/// Attribute taking a type argument that its constructor stores nowhere.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(System.Type type)
    {
    }
}
