// Stand-in for Unity's engine (UnityEngine): a renderer of a polyline (its points are kept).
using System;

namespace UnityEngine
{
    public sealed class LineRenderer : Renderer
    {
        /// <summary>
        /// This starts with two points, both at the origin; a new Unity line also has two, but its
        /// second point is at (0, 0, 1).
        /// </summary>
        private Vector3[] m_Positions = new Vector3[2];

        public bool useWorldSpace { get; set; } = true;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;

        public int positionCount
        {
            get { return m_Positions.Length; }
            set { Array.Resize(ref m_Positions, Math.Max(0, value)); }
        }

        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= m_Positions.Length)
                throw new ArgumentOutOfRangeException("index", "LineRenderer.SetPosition index out of bounds!");
            m_Positions[index] = position;
        }

        public Vector3 GetPosition(int index)
        {
            if (index < 0 || index >= m_Positions.Length)
                throw new ArgumentOutOfRangeException("index", "LineRenderer.GetPosition index out of bounds!");
            return m_Positions[index];
        }
    }
}
