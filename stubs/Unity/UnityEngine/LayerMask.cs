// Stand-in for Unity's engine (UnityEngine): a mask of the 32 layers, and the layer names (a fixed table).
namespace UnityEngine
{
    public struct LayerMask
    {
        // The engine's built-in layers, and the project layers the code asks for by name in free slots.
        private static readonly string[] s_Names = BuildNames();

        private int m_Mask;

        public int value
        {
            get { return m_Mask; }
            set { m_Mask = value; }
        }

        private static string[] BuildNames()
        {
            string[] names = new string[32];
            names[0] = "Default";
            names[1] = "TransparentFX";
            names[2] = "Ignore Raycast";
            names[4] = "Water";
            names[5] = "UI";
            names[21] = "SceneDetailNear";
            names[22] = "SceneDetailMedium";
            names[23] = "SceneDetailNearFar";
            return names;
        }

        /// <summary>The layer's index, -1 for a name not in the table.</summary>
        public static int NameToLayer(string layerName)
        {
            for (int i = 0; i < s_Names.Length; i++)
                if (s_Names[i] != null && s_Names[i] == layerName) return i;
            return -1;
        }

        /// <summary>The layer's name, "" for an unnamed layer.</summary>
        public static string LayerToName(int layer)
        {
            if (layer < 0 || layer >= s_Names.Length) return string.Empty;
            return s_Names[layer] ?? string.Empty;
        }

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string n in layerNames)
            {
                int layer = NameToLayer(n);
                if (layer != -1) mask |= 1 << layer;
            }
            return mask;
        }

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }

        public static implicit operator LayerMask(int intVal)
        {
            LayerMask mask;
            mask.m_Mask = intVal;
            return mask;
        }
    }
}
