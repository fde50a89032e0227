// Stand-in for Unity's post-processing stack (UnityEngine.Rendering.PostProcessing): the camera-side layer.
namespace UnityEngine.Rendering.PostProcessing
{
    public sealed class PostProcessLayer : MonoBehaviour
    {
    }
}
