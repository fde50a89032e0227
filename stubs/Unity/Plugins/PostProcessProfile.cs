// Stand-in for Unity's post-processing stack (UnityEngine.Rendering.PostProcessing.PostProcessProfile): the effects of a volume, each with its settings.
using System.Collections.Generic;

namespace UnityEngine.Rendering.PostProcessing
{
    public class PostProcessProfile
    {
        public readonly List<PostProcessEffectSettings> settings = new List<PostProcessEffectSettings>();

        /// <summary>The profile's settings of type T, if it has them.</summary>
        public bool TryGetSettings<T>(out T outSetting) where T : PostProcessEffectSettings
        {
            foreach (PostProcessEffectSettings s in settings)
            {
                T found = s as T;
                if (found != null)
                {
                    outSetting = found;
                    return true;
                }
            }
            outSetting = null;
            return false;
        }
    }

    public class PostProcessEffectSettings
    {
        public bool active = true;
    }

    public class ParameterOverride<T>
    {
        public T value;
    }

    public class FloatParameter : ParameterOverride<float>
    {
    }

    public class ColorParameter : ParameterOverride<Color>
    {
    }
}
