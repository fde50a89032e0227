// Stand-in for Unity's engine (UnityEngine): a render target (size and settings; nothing is drawn into it).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Depth = 1,
        ARGBHalf = 2,
        Default = 7,
    }

    public class RenderTexture : Texture
    {
        private static readonly List<RenderTexture> s_Pool = new List<RenderTexture>();

        public RenderTexture(int width, int height, int depth)
            : this(width, height, depth, RenderTextureFormat.Default)
        {
        }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
            this.format = format;
        }

        public static RenderTexture active { get; set; }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public int antiAliasing { get; set; } = 1;
        public bool isCreated { get; private set; }

        public bool Create()
        {
            // Allocates nothing and always reports success in this stub, unlike Unity, which makes
            // the texture on the GPU.
            isCreated = true;
            return true;
        }

        public void Release()
        {
            isCreated = false;
        }

        public bool IsCreated() { return isCreated; }

        /// <summary>A render texture of that size from the pool, made when none is free.</summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.Default)
        {
            for (int i = 0; i < s_Pool.Count; i++)
            {
                RenderTexture rt = s_Pool[i];
                if (rt.width == width && rt.height == height && rt.depth == depthBuffer && rt.format == format)
                {
                    s_Pool.RemoveAt(i);
                    return rt;
                }
            }
            return new RenderTexture(width, height, depthBuffer, format);
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
            // The pool holds textures for the whole run; Unity frees temporaries left unused for a
            // few frames.
            if (temp != null && !s_Pool.Contains(temp)) s_Pool.Add(temp);
        }
    }
}
