// Stand-in for Unity's post-processing stack (UnityEngine.Rendering.PostProcessing.PostProcessVolume): a volume holding a profile of effects; no rendering.
namespace UnityEngine.Rendering.PostProcessing
{
    public class PostProcessVolume : MonoBehaviour
    {
        public PostProcessProfile profile = new PostProcessProfile();
    }
}
