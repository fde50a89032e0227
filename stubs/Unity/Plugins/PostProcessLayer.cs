// Stand-in for Unity's post-processing stack (UnityEngine.Rendering.PostProcessing.PostProcessLayer): turns post-processing on for a camera; no rendering.
namespace UnityEngine.Rendering.PostProcessing
{
    public class PostProcessLayer : MonoBehaviour
    {
    }
}
