// A plain stand-in for Unity's post-processing package: a volume's profile and the two effects Timer sets.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Rendering.PostProcessing;

public class FloatParameter
{
    public float value;
    /// <summary>
    /// Only sets the value; Unity's Override also sets overrideState to true.
    /// </summary>
    public void Override(float x) => value = x;
}

public class PostProcessEffectSettings { }

public class Vignette : PostProcessEffectSettings { public FloatParameter intensity = new(); }

public class AutoExposure : PostProcessEffectSettings { public FloatParameter keyValue = new(); }

public class PostProcessProfile
{
    public List<PostProcessEffectSettings> settings = new();

    public bool TryGetSettings<T>(out T outSetting) where T : PostProcessEffectSettings
    {
        outSetting = settings.OfType<T>().FirstOrDefault();
        return outSetting != null;
    }
}

public class PostProcessVolume : Component { public PostProcessProfile profile = new(); }
