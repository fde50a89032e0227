// Stand-in for Unity's engine (UnityEngine): per-renderer shader property overrides.
namespace UnityEngine
{
    public sealed class MaterialPropertyBlock
    {
        internal readonly PropertyValues values = new PropertyValues();

        public bool isEmpty { get { return values.isEmpty; } }

        public void Clear() { values.Clear(); }

        public void SetFloat(string name, float value) { values.Set(Shader.PropertyToID(name), value); }
        public void SetFloat(int nameID, float value) { values.Set(nameID, value); }
        public void SetInt(string name, int value) { values.Set(Shader.PropertyToID(name), (float)value); }
        public void SetInt(int nameID, int value) { values.Set(nameID, (float)value); }
        public void SetColor(string name, Color value) { values.Set(Shader.PropertyToID(name), value); }
        public void SetColor(int nameID, Color value) { values.Set(nameID, value); }
        public void SetVector(string name, Vector4 value) { values.Set(Shader.PropertyToID(name), value); }
        public void SetVector(int nameID, Vector4 value) { values.Set(nameID, value); }
        public void SetTexture(string name, Texture value) { values.Set(Shader.PropertyToID(name), value); }
        public void SetTexture(int nameID, Texture value) { values.Set(nameID, value); }
        public void SetMatrix(string name, Matrix4x4 value) { values.Set(Shader.PropertyToID(name), value); }

        public float GetFloat(string name) { return values.GetFloat(Shader.PropertyToID(name)); }
        public float GetFloat(int nameID) { return values.GetFloat(nameID); }
        public int GetInt(string name) { return (int)values.GetFloat(Shader.PropertyToID(name)); }
        public Color GetColor(string name) { return values.GetColor(Shader.PropertyToID(name)); }
        public Color GetColor(int nameID) { return values.GetColor(nameID); }
        public Vector4 GetVector(string name) { return values.GetVector(Shader.PropertyToID(name)); }
        public Vector4 GetVector(int nameID) { return values.GetVector(nameID); }
        public Texture GetTexture(string name) { return values.GetTexture(Shader.PropertyToID(name)); }
    }
}
