// Stand-in for Unity's post-processing stack (UnityEngine.Rendering.PostProcessing): a list of effect settings.
using System;
using System.Collections.Generic;

namespace UnityEngine.Rendering.PostProcessing
{
    public sealed class PostProcessProfile : Object
    {
        public List<PostProcessEffectSettings> settings = new List<PostProcessEffectSettings>();

        public bool TryGetSettings<T>(out T outSetting) where T : PostProcessEffectSettings
        {
            foreach (PostProcessEffectSettings s in settings)
            {
                if (s is T)
                {
                    outSetting = (T)s;
                    return true;
                }
            }
            outSetting = null;
            return false;
        }

        public bool HasSettings<T>() where T : PostProcessEffectSettings
        {
            T s;
            return TryGetSettings(out s);
        }

        public T AddSettings<T>() where T : PostProcessEffectSettings, new()
        {
            if (HasSettings<T>()) throw new InvalidOperationException("An effect of this type is already in the profile.");
            T s = new T();
            settings.Add(s);
            return s;
        }

        internal PostProcessProfile Copy()
        {
            PostProcessProfile copy = new PostProcessProfile();
            copy.name = name;
            // The copy shares these effect objects, so edits reach the source profile; the
            // post-processing stack copies each effect.
            copy.settings.AddRange(settings);
            return copy;
        }
    }
}
