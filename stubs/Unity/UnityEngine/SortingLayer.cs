// Stand-in for Unity's engine (UnityEngine): the project's sorting layers.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct SortingLayer
    {
        // The project's own table is not known here: "Default", the layer names the code sets, then
        // free slots; a name first seen takes the next free slot and keeps it.
        private const int kSlots = 32;
        private static readonly List<string> s_Names = new List<string> { "Default", "TYPE_BASE", "TYPE_POP", "TYPE_STORY", "TYPE_TIP" };

        private int m_Id;

        public int id { get { return m_Id; } }
        public string name { get { return IDToName(m_Id); } }
        public int value { get { return m_Id; } }

        public static SortingLayer[] layers
        {
            get
            {
                SortingLayer[] result = new SortingLayer[kSlots];
                for (int i = 0; i < kSlots; i++) result[i].m_Id = i;
                return result;
            }
        }

        public static string IDToName(int id)
        {
            if (id >= 0 && id < s_Names.Count) return s_Names[id];
            return id >= 0 && id < kSlots ? "Layer" + id : "<unknown layer>";
        }

        public static int NameToID(string name)
        {
            if (string.IsNullOrEmpty(name)) return 0;
            int index = s_Names.IndexOf(name);
            if (index >= 0) return index;
            if (s_Names.Count >= kSlots) return 0;
            s_Names.Add(name);
            return s_Names.Count - 1;
        }

        public static int GetLayerValueFromID(int id) { return id; }
    }
}
