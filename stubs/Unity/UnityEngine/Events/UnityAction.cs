// Stand-in for Unity's engine (UnityEngine.Events): a callback with no arguments.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
