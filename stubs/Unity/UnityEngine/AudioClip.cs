// Stand-in for Unity's engine (UnityEngine): a sound asset (its length is kept; there is no sample data).
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length { get; internal set; }
        public int channels { get; internal set; } = 1;
        public int frequency { get; internal set; } = 44100;
    }
}
