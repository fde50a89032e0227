// Stand-in for Unity's engine (UnityEngine): position and place in the tree of a GameObject.
namespace UnityEngine
{
    public partial class Transform : Component
    {
    }
}
