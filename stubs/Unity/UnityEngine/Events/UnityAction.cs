// Stand-in for Unity's engine (UnityEngine.Events): a callback with no or two arguments.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}
