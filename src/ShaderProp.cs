/*
 * Turns shader property names into the integer ids that Unity's Material and MaterialPropertyBlock
 * setters accept, so callers pass an int instead of a string on every set. Each field is a static
 * readonly int, filled by Shader.PropertyToID when the class is first initialised, and it never
 * changes after that. Unity gives the same name the same id for the rest of the run, but the id
 * can differ between runs. The ids are therefore for use in memory only and must not be saved or
 * sent anywhere. The class holds no other state and has no methods.
 */
using UnityEngine;

/// <summary>
/// Shader property ids used with Material / MaterialPropertyBlock setters, each looked up once from
/// the property name (the field name with Unity's leading underscore).
/// </summary>
public static class ShaderProp
{
    /// <summary>
    /// Setting a property through this id skips the string-to-id lookup that the string overloads
    /// of the setters perform on every call.
    /// </summary>
    public static readonly int Alpha = Shader.PropertyToID("_Alpha");
    public static readonly int BlurSpread = Shader.PropertyToID("_BlurSpread");
    public static readonly int ClipRange0 = Shader.PropertyToID("_ClipRange0");
    public static readonly int Dey1 = Shader.PropertyToID("_Dey1");
    public static readonly int Discoloration = Shader.PropertyToID("_Discoloration");
    /// <summary>
    /// The EyeBrow, Eye and Tatto names each form a set of nine ids: Off and Scale on X and Y, a
    /// Tex, and the XLimitMax, XLimitMin, YLimitMax and YLimitMin values. The Lip set lacks the
    /// Scale pair. Adding a member to one set does not add it to the others.
    /// </summary>
    public static readonly int EyeBrowOffX = Shader.PropertyToID("_EyeBrowOffX");
    public static readonly int EyeBrowOffY = Shader.PropertyToID("_EyeBrowOffY");
    public static readonly int EyeBrowScaleX = Shader.PropertyToID("_EyeBrowScaleX");
    public static readonly int EyeBrowScaleY = Shader.PropertyToID("_EyeBrowScaleY");
    public static readonly int EyeBrowTex = Shader.PropertyToID("_EyeBrowTex");
    public static readonly int EyeBrowXLimitMax = Shader.PropertyToID("_EyeBrowXLimitMax");
    public static readonly int EyeBrowXLimitMin = Shader.PropertyToID("_EyeBrowXLimitMin");
    public static readonly int EyeBrowYLimitMax = Shader.PropertyToID("_EyeBrowYLimitMax");
    public static readonly int EyeBrowYLimitMin = Shader.PropertyToID("_EyeBrowYLimitMin");
    public static readonly int EyeOffX = Shader.PropertyToID("_EyeOffX");
    public static readonly int EyeOffY = Shader.PropertyToID("_EyeOffY");
    public static readonly int EyeScaleX = Shader.PropertyToID("_EyeScaleX");
    public static readonly int EyeScaleY = Shader.PropertyToID("_EyeScaleY");
    public static readonly int EyeTex = Shader.PropertyToID("_EyeTex");
    public static readonly int EyeXLimitMax = Shader.PropertyToID("_EyeXLimitMax");
    public static readonly int EyeXLimitMin = Shader.PropertyToID("_EyeXLimitMin");
    public static readonly int EyeYLimitMax = Shader.PropertyToID("_EyeYLimitMax");
    public static readonly int EyeYLimitMin = Shader.PropertyToID("_EyeYLimitMin");
    /// <summary>
    /// FixedViewDir and TeamFixedViewDir (below) are different names, so they have separate ids.
    /// Setting one never changes the other.
    /// </summary>
    public static readonly int FixedViewDir = Shader.PropertyToID("_FixedViewDir");
    public static readonly int FresnelColor = Shader.PropertyToID("_FresnelColor");
    public static readonly int FresnelPower = Shader.PropertyToID("_FresnelPower");
    public static readonly int FresnelSize = Shader.PropertyToID("_FresnelSize");
    public static readonly int GrayPow = Shader.PropertyToID("_GrayPow");
    public static readonly int GrayRange = Shader.PropertyToID("_GrayRange");
    public static readonly int GrayValue = Shader.PropertyToID("_GrayValue");
    public static readonly int LightColor = Shader.PropertyToID("_LightColor");
    public static readonly int LightPower = Shader.PropertyToID("_LightPower");
    public static readonly int LipOffX = Shader.PropertyToID("_LipOffX");
    public static readonly int LipOffY = Shader.PropertyToID("_LipOffY");
    public static readonly int LipTex = Shader.PropertyToID("_LipTex");
    public static readonly int LipXLimitMax = Shader.PropertyToID("_LipXLimitMax");
    public static readonly int LipXLimitMin = Shader.PropertyToID("_LipXLimitMin");
    public static readonly int LipYLimitMax = Shader.PropertyToID("_LipYLimitMax");
    public static readonly int LipYLimitMin = Shader.PropertyToID("_LipYLimitMin");
    /// <summary>
    /// These four names have no prefix, so they are distinct from every prefixed Limit property
    /// above.
    /// </summary>
    public static readonly int MaxX = Shader.PropertyToID("_MaxX");
    public static readonly int MaxY = Shader.PropertyToID("_MaxY");
    public static readonly int MinX = Shader.PropertyToID("_MinX");
    public static readonly int MinY = Shader.PropertyToID("_MinY");
    public static readonly int OutPower = Shader.PropertyToID("_OutPower");
    /// <summary>
    /// The lookup matches case and every underscore exactly. A name that differs even by one
    /// character gets a new id that matches no property the shader declares, and setting it shows
    /// no effect and raises no error.
    /// </summary>
    public static readonly int Point_X_Pos = Shader.PropertyToID("_Point_X_Pos");
    public static readonly int Point_Y_Pos = Shader.PropertyToID("_Point_Y_Pos");
    public static readonly int PowerX = Shader.PropertyToID("_PowerX");
    public static readonly int PowerY = Shader.PropertyToID("_PowerY");
    public static readonly int Radius = Shader.PropertyToID("_Radius");
    public static readonly int RimbColor = Shader.PropertyToID("_RimbColor");
    public static readonly int TattoOffX = Shader.PropertyToID("_TattoOffX");
    public static readonly int TattoOffY = Shader.PropertyToID("_TattoOffY");
    public static readonly int TattoScaleX = Shader.PropertyToID("_TattoScaleX");
    public static readonly int TattoScaleY = Shader.PropertyToID("_TattoScaleY");
    public static readonly int TattoTex = Shader.PropertyToID("_TattoTex");
    public static readonly int TattoXLimitMax = Shader.PropertyToID("_TattoXLimitMax");
    public static readonly int TattoXLimitMin = Shader.PropertyToID("_TattoXLimitMin");
    public static readonly int TattoYLimitMax = Shader.PropertyToID("_TattoYLimitMax");
    public static readonly int TattoYLimitMin = Shader.PropertyToID("_TattoYLimitMin");
    public static readonly int TeamFixedViewDir = Shader.PropertyToID("_TeamFixedViewDir");
    public static readonly int Value = Shader.PropertyToID("_Value");
    /// <summary>
    /// Kept exactly as written, in lower case, because the lookup is case sensitive.
    /// </summary>
    public static readonly int node_11 = Shader.PropertyToID("_node_11");
}
