// Stand-in for Unity's engine (UnityEngine): renderers keep their materials (one blank material on a placeholder prefab), property block and sorting; nothing is drawn.
namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material[] m_SharedMaterials = new Material[0];
        private bool m_MaterialsInstanced;
        private readonly MaterialPropertyBlock m_Block = new MaterialPropertyBlock();

        public bool enabled { get; set; } = true;
        /// <summary>
        /// Always false in this stub, since nothing is drawn, unlike Unity, which reports true
        /// while any camera sees the renderer.
        /// </summary>
        public bool isVisible { get { return false; } }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }

        public string sortingLayerName
        {
            get { return SortingLayer.IDToName(sortingLayerID); }
            set { sortingLayerID = SortingLayer.NameToID(value); }
        }

        public bool receiveShadows { get; set; } = true;
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; } = Rendering.ShadowCastingMode.On;

        public Material sharedMaterial
        {
            get
            {
                // A renderer of a placeholder prefab (missing art) carries one blank material.
                if (m_SharedMaterials.Length == 0 && gameObject != null && gameObject.m_IsPlaceholder) m_SharedMaterials = new[] { new Material((Shader)null) };
                return m_SharedMaterials.Length > 0 ? m_SharedMaterials[0] : null;
            }
            set
            {
                if (m_SharedMaterials.Length == 0) m_SharedMaterials = new Material[1];
                m_SharedMaterials[0] = value;
            }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])m_SharedMaterials.Clone(); }
            set
            {
                m_SharedMaterials = value != null ? (Material[])value.Clone() : new Material[0];
                m_MaterialsInstanced = false;
            }
        }

        /// <summary>This renderer's own copy of its first material, made on first use.</summary>
        public Material material
        {
            get
            {
                InstanceMaterials();
                return sharedMaterial;
            }
            set
            {
                sharedMaterial = value;
            }
        }

        public Material[] materials
        {
            get
            {
                InstanceMaterials();
                return sharedMaterials;
            }
            set
            {
                sharedMaterials = value;
                m_MaterialsInstanced = true;
            }
        }

        private void InstanceMaterials()
        {
            if (m_MaterialsInstanced) return;
            m_MaterialsInstanced = true;
            for (int i = 0; i < m_SharedMaterials.Length; i++)
            {
                Material shared = m_SharedMaterials[i];
                if (shared != null)
                {
                    Material copy = new Material(shared);
                    copy.name = shared.name + " (Instance)";
                    m_SharedMaterials[i] = copy;
                }
            }
        }

        public void GetPropertyBlock(MaterialPropertyBlock properties)
        {
            properties.values.CopyFrom(m_Block.values);
        }

        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            if (properties == null)
                m_Block.Clear();
            else
                m_Block.values.CopyFrom(properties.values);
        }

        public bool HasPropertyBlock() { return !m_Block.isEmpty; }
    }

    public class MeshRenderer : Renderer
    {
    }
}
