/// <summary>
/// Lazily created shared instance of T. Instance and GetInstance return the same object; after
/// DestroyInstance the next access creates a fresh one.
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static T s_Instance;

    public static T Instance
    {
        get { return GetInstance(); }
    }

    public static T GetInstance()
    {
        if (s_Instance == null)
        {
            s_Instance = new T();
        }
        return s_Instance;
    }

    public static void DestroyInstance()
    {
        s_Instance = null;
    }
}
