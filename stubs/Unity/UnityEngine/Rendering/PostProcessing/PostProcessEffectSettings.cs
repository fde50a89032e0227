// Stand-in for Unity's post-processing stack (UnityEngine.Rendering.PostProcessing): effect settings and their parameters.
namespace UnityEngine.Rendering.PostProcessing
{
    /// <summary>
    /// A plain class here, so new T() makes one; in the post-processing stack it is a
    /// ScriptableObject made with CreateInstance.
    /// </summary>
    public class PostProcessEffectSettings
    {
        public bool active = true;
        public BoolParameter enabled = new BoolParameter { value = false };
    }

    public class ParameterOverride<T>
    {
        public bool overrideState;
        public T value;

        public void Override(T x)
        {
            overrideState = true;
            value = x;
        }
    }

    public sealed class FloatParameter : ParameterOverride<float>
    {
    }

    public sealed class BoolParameter : ParameterOverride<bool>
    {
    }

    public sealed class ColorParameter : ParameterOverride<Color>
    {
    }

    public sealed class Bloom : PostProcessEffectSettings
    {
        public FloatParameter intensity = new FloatParameter();
        public FloatParameter threshold = new FloatParameter { value = 1f };
    }

    public sealed class ColorGrading : PostProcessEffectSettings
    {
        public FloatParameter temperature = new FloatParameter();
        public FloatParameter tint = new FloatParameter();
        public FloatParameter hueShift = new FloatParameter();
        public FloatParameter saturation = new FloatParameter();
        public FloatParameter brightness = new FloatParameter();
        public FloatParameter contrast = new FloatParameter();
        public ColorParameter colorFilter = new ColorParameter { value = Color.white };
    }
}
