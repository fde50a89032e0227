// Stand-in for the host project's Android bridge (AndroidFuction): calls a method on the Unity player activity; off Android there is no activity and every call answers default(T).
public static class AndroidFuction
{
    public static T CallUnityPlayerActivityMethod<T>(string methodName, params object[] args)
    {
        UnityEngine.Debug.Log("AndroidFuction." + methodName + ": no Android activity");
        return default(T);
    }
}
