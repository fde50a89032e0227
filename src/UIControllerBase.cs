/// <summary>
/// Holds the one open instance of a UI logic class, set by the logic itself when it wakes, so that
/// other code can reach the window while it is open.
/// </summary>
public class UIControllerBase<T> where T : class
{
    private static T m_Instance;

    public static void SetInstance(T instance)
    {
        m_Instance = instance;
    }

    public static T Instance()
    {
        return m_Instance;
    }
}
