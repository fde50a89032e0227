// Stand-in for Unity's post-processing stack (UnityEngine.Rendering.PostProcessing.Bloom): the bloom effect's settings.
namespace UnityEngine.Rendering.PostProcessing
{
    public sealed class Bloom : PostProcessEffectSettings
    {
    }
}
