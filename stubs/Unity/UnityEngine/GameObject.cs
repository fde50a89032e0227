// Stand-in for Unity's engine (UnityEngine): a node of the scene tree holding components.
namespace UnityEngine
{
    public sealed partial class GameObject : Object
    {
        public Transform transform { get; private set; }
    }
}
