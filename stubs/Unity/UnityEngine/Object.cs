// Stand-in for Unity's engine (UnityEngine): the base of every engine object.
namespace UnityEngine
{
    public partial class Object
    {
        public string name { get; set; }
    }
}
