// Stand-in for Unity's engine (UnityEngine): shaders by name, property ids, global keywords and values.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        private static readonly Dictionary<string, int> s_PropertyIds = new Dictionary<string, int>();
        private static readonly List<string> s_PropertyNames = new List<string>();
        private static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
        private static readonly HashSet<string> s_GlobalKeywords = new HashSet<string>();
        internal static readonly PropertyValues globals = new PropertyValues();

        public static int globalMaximumLOD { get; set; } = int.MaxValue;

        public int maximumLOD { get; set; } = int.MaxValue;

        /// <summary>
        /// This is always true here, while Unity gives false for a shader the graphics hardware
        /// can't run.
        /// </summary>
        public bool isSupported { get { return true; } }

        private Shader(string name)
        {
            this.name = name;
        }

        /// <summary>The shader of that name; every name is known here (no shader code is compiled).</summary>
        public static Shader Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            Shader shader;
            // Unity's Shader.Find returns null for a name that matches no shader in the build,
            // while here any name that is not empty makes and caches a shader.
            if (!s_Shaders.TryGetValue(name, out shader))
            {
                shader = new Shader(name);
                s_Shaders.Add(name, shader);
            }
            return shader;
        }

        public static int PropertyToID(string name)
        {
            int id;
            if (!s_PropertyIds.TryGetValue(name, out id))
            {
                id = s_PropertyNames.Count;
                s_PropertyNames.Add(name);
                s_PropertyIds.Add(name, id);
            }
            return id;
        }

        public static void EnableKeyword(string keyword) { s_GlobalKeywords.Add(keyword); }
        public static void DisableKeyword(string keyword) { s_GlobalKeywords.Remove(keyword); }
        public static bool IsKeywordEnabled(string keyword) { return s_GlobalKeywords.Contains(keyword); }

        public static void SetGlobalFloat(string name, float value) { globals.Set(PropertyToID(name), value); }
        public static void SetGlobalFloat(int nameID, float value) { globals.Set(nameID, value); }
        public static void SetGlobalInt(string name, int value) { globals.Set(PropertyToID(name), (float)value); }
        public static void SetGlobalColor(string name, Color value) { globals.Set(PropertyToID(name), value); }
        public static void SetGlobalColor(int nameID, Color value) { globals.Set(nameID, value); }
        public static void SetGlobalVector(string name, Vector4 value) { globals.Set(PropertyToID(name), value); }
        public static void SetGlobalVector(int nameID, Vector4 value) { globals.Set(nameID, value); }
        public static void SetGlobalTexture(string name, Texture value) { globals.Set(PropertyToID(name), value); }
        public static void SetGlobalMatrix(string name, Matrix4x4 value) { globals.Set(PropertyToID(name), value); }

        public static float GetGlobalFloat(string name) { return globals.GetFloat(PropertyToID(name)); }
        public static Color GetGlobalColor(string name) { return globals.GetColor(PropertyToID(name)); }
        public static Vector4 GetGlobalVector(string name) { return globals.GetVector(PropertyToID(name)); }
    }

    /// <summary>Shader property values by id, as kept by a material, a property block or the globals.</summary>
    internal sealed class PropertyValues
    {
        private readonly Dictionary<int, object> m_Values = new Dictionary<int, object>();

        public bool isEmpty { get { return m_Values.Count == 0; } }

        public void Set(int id, object value) { m_Values[id] = value; }
        public bool Has(int id) { return m_Values.ContainsKey(id); }
        public void Clear() { m_Values.Clear(); }

        public void CopyFrom(PropertyValues other)
        {
            m_Values.Clear();
            foreach (KeyValuePair<int, object> pair in other.m_Values) m_Values.Add(pair.Key, pair.Value);
        }

        public float GetFloat(int id)
        {
            object v;
            return m_Values.TryGetValue(id, out v) && v is float ? (float)v : 0f;
        }

        public Color GetColor(int id)
        {
            object v;
            if (!m_Values.TryGetValue(id, out v)) return new Color(0f, 0f, 0f, 0f);
            if (v is Color) return (Color)v;
            if (v is Vector4) return (Vector4)v;
            return new Color(0f, 0f, 0f, 0f);
        }

        public Vector4 GetVector(int id)
        {
            object v;
            if (!m_Values.TryGetValue(id, out v)) return Vector4.zero;
            if (v is Vector4) return (Vector4)v;
            if (v is Color) return (Color)v;
            return Vector4.zero;
        }

        public Matrix4x4 GetMatrix(int id)
        {
            object v;
            return m_Values.TryGetValue(id, out v) && v is Matrix4x4 ? (Matrix4x4)v : Matrix4x4.identity;
        }

        public Texture GetTexture(int id)
        {
            object v;
            return m_Values.TryGetValue(id, out v) ? v as Texture : null;
        }
    }
}
