// Stand-in for Unity's engine (UnityEngine): a physics body (its settings are kept; nothing is simulated).
namespace UnityEngine
{
    public sealed class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public float mass { get; set; } = 1f;
        public Vector3 velocity { get; set; }
    }
}
