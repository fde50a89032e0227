// Stand-in for Unity's engine (UnityEngine): a material: a shader, its keywords and property values.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        private static readonly int s_ColorId = Shader.PropertyToID("_Color");
        private static readonly int s_MainTexId = Shader.PropertyToID("_MainTex");

        private readonly PropertyValues m_Values = new PropertyValues();
        private readonly HashSet<string> m_Keywords = new HashSet<string>();
        private int m_RenderQueue = -1;

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader != null ? shader.name : string.Empty;
        }

        public Material(Material source)
        {
            CopyPropertiesFromMaterial(source);
            name = source.name;
        }

        public Shader shader { get; set; }

        /// <summary>-1 means the shader's own queue (Geometry, 2000).</summary>
        public int renderQueue
        {
            // With no queue set this gives 2000 whatever the shader is, where Unity gives the
            // shader's own queue.
            get { return m_RenderQueue >= 0 ? m_RenderQueue : 2000; }
            set { m_RenderQueue = value; }
        }

        public Color color
        {
            get { return m_Values.Has(s_ColorId) ? m_Values.GetColor(s_ColorId) : Color.white; }
            set { m_Values.Set(s_ColorId, value); }
        }

        public Texture mainTexture
        {
            get { return m_Values.GetTexture(s_MainTexId); }
            set { m_Values.Set(s_MainTexId, value); }
        }

        public string[] shaderKeywords
        {
            get
            {
                string[] keywords = new string[m_Keywords.Count];
                m_Keywords.CopyTo(keywords);
                return keywords;
            }
            set
            {
                m_Keywords.Clear();
                if (value != null) foreach (string k in value) m_Keywords.Add(k);
            }
        }

        public void CopyPropertiesFromMaterial(Material mat)
        {
            shader = mat.shader;
            m_Values.CopyFrom(mat.m_Values);
            m_Keywords.Clear();
            foreach (string k in mat.m_Keywords) m_Keywords.Add(k);
            m_RenderQueue = mat.m_RenderQueue;
        }

        /// <summary>
        /// This is true only for a property that was given a value on this material. Unity asks the
        /// shader instead, so a shader property never set here still counts, and a value set under
        /// a name the shader lacks does not.
        /// </summary>
        public bool HasProperty(string name) { return m_Values.Has(Shader.PropertyToID(name)); }
        public bool HasProperty(int nameID) { return m_Values.Has(nameID); }

        public void EnableKeyword(string keyword) { m_Keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { m_Keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return m_Keywords.Contains(keyword); }

        public void SetFloat(string name, float value) { m_Values.Set(Shader.PropertyToID(name), value); }
        public void SetFloat(int nameID, float value) { m_Values.Set(nameID, value); }
        public void SetInt(string name, int value) { m_Values.Set(Shader.PropertyToID(name), (float)value); }
        public void SetInt(int nameID, int value) { m_Values.Set(nameID, (float)value); }
        public void SetColor(string name, Color value) { m_Values.Set(Shader.PropertyToID(name), value); }
        public void SetColor(int nameID, Color value) { m_Values.Set(nameID, value); }
        public void SetVector(string name, Vector4 value) { m_Values.Set(Shader.PropertyToID(name), value); }
        public void SetVector(int nameID, Vector4 value) { m_Values.Set(nameID, value); }
        public void SetTexture(string name, Texture value) { m_Values.Set(Shader.PropertyToID(name), value); }
        public void SetTexture(int nameID, Texture value) { m_Values.Set(nameID, value); }
        public void SetMatrix(string name, Matrix4x4 value) { m_Values.Set(Shader.PropertyToID(name), value); }

        public float GetFloat(string name) { return m_Values.GetFloat(Shader.PropertyToID(name)); }
        public float GetFloat(int nameID) { return m_Values.GetFloat(nameID); }
        public int GetInt(string name) { return (int)m_Values.GetFloat(Shader.PropertyToID(name)); }
        public int GetInt(int nameID) { return (int)m_Values.GetFloat(nameID); }
        public Color GetColor(string name) { return m_Values.GetColor(Shader.PropertyToID(name)); }
        public Color GetColor(int nameID) { return m_Values.GetColor(nameID); }
        public Vector4 GetVector(string name) { return m_Values.GetVector(Shader.PropertyToID(name)); }
        public Vector4 GetVector(int nameID) { return m_Values.GetVector(nameID); }
        public Texture GetTexture(string name) { return m_Values.GetTexture(Shader.PropertyToID(name)); }
        public Texture GetTexture(int nameID) { return m_Values.GetTexture(nameID); }
    }
}
