using LitJson;

/// <summary>
/// JsonData.Contains(key) as the project's code calls it: whether a JSON object has the key (the
/// LitJson package names this ContainsKey).
/// </summary>
public static class JsonDataExtensions
{
    public static bool Contains(this JsonData data, string key)
    {
        return data != null && data.IsObject && data.ContainsKey(key);
    }
}
