// Stand-in for Unity's engine (UnityEngine): the frame clock, advanced by the player loop.
namespace UnityEngine
{
    public static class Time
    {
        private static float s_TimeScale = 1f;

        /// <summary>Scaled seconds since the start, at the beginning of this frame.</summary>
        public static float time { get; private set; }

        /// <summary>Scaled seconds the last frame took.</summary>
        public static float deltaTime { get; private set; }

        public static float unscaledTime { get; private set; }

        public static float unscaledDeltaTime { get; private set; }

        /// <summary>
        /// Seconds since the start. The stand-in's only clock is the frames the host runs, so this is
        /// their unscaled time.
        /// </summary>
        public static float realtimeSinceStartup
        {
            get { return unscaledTime; }
        }

        /// <summary>Scaled time at the last fixed step.</summary>
        public static float fixedTime { get; private set; }

        public static float fixedDeltaTime { get; set; } = 0.02f;

        public static int frameCount { get; private set; }

        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = value < 0f ? 0f : value; }
        }

        internal static void Advance(float unscaledDelta)
        {
            if (unscaledDelta < 0f)
            {
                unscaledDelta = 0f;
            }
            frameCount++;
            unscaledDeltaTime = unscaledDelta;
            unscaledTime += unscaledDelta;
            deltaTime = unscaledDelta * s_TimeScale;
            time += deltaTime;
            if (fixedDeltaTime > 0f)
            {
                fixedTime = (float)System.Math.Floor(time / fixedDeltaTime) * fixedDeltaTime;
            }
        }
    }
}
