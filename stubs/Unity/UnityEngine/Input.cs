// Stand-in for Unity's engine (UnityEngine): input devices; the stand-in has none, so nothing is touched or pressed.
namespace UnityEngine
{
    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4,
    }

    /// <summary>
    /// Only four of Unity's many key codes are defined here, each with the number Unity gives it.
    /// </summary>
    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        Alpha1 = 49,
        Equals = 61,
    }

    public enum IMECompositionMode
    {
        Auto = 0,
        On = 1,
        Off = 2,
    }

    /// <summary>
    /// This holds only the finger id, position, delta and phase. Unity's Touch also has members
    /// such as tapCount, pressure and deltaTime.
    /// </summary>
    public struct Touch
    {
        public int fingerId { get; set; }

        public Vector2 position { get; set; }

        public Vector2 deltaPosition { get; set; }

        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        private static readonly Touch[] s_NoTouches = new Touch[0];

        public static int touchCount
        {
            get { return s_NoTouches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            if (index < 0 || index >= s_NoTouches.Length)
            {
                throw new UnityException("Index out of bounds.");
            }
            return s_NoTouches[index];
        }

        public static bool multiTouchEnabled { get; set; } = true;

        public static IMECompositionMode imeCompositionMode { get; set; }

        public static Vector3 mousePosition
        {
            get { return Vector3.zero; }
        }

        public static bool anyKey
        {
            get { return false; }
        }

        public static bool anyKeyDown
        {
            get { return false; }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return false;
        }

        public static bool GetMouseButton(int button)
        {
            return false;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return false;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return false;
        }
    }
}
