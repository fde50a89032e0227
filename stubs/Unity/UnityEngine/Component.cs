// Stand-in for Unity's engine (UnityEngine): a component attached to a GameObject.
namespace UnityEngine
{
    public partial class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject != null ? gameObject.transform : null; }
        }
    }

    public partial class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }
}
