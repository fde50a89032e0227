using UnityEngine;

/// <summary>
/// Answers the build and platform questions that the project would otherwise ask of compile-time
/// symbols. Platform answers come from the running player; the build switches default to the
/// release build of this hot-fix assembly and may be set by the host before start-up.
/// </summary>
public static class EnvUtils
{
    public static bool CustomAccount;
    public static bool EditorABMode;
    public static bool EncryptedAB;
    public static bool Il2CppArm64;
    public static bool LYZX;
    public static bool LowIOS;
    public static bool ObfuscatedCode;
    public static bool UseProfiler;
    public static bool VoiceButton;

    public static bool IsUnity_Editor()
    {
        RuntimePlatform p = Application.platform;
        return p == RuntimePlatform.WindowsEditor || p == RuntimePlatform.OSXEditor || p == RuntimePlatform.LinuxEditor;
    }

    public static bool IsUNITY_STANDALONE()
    {
        RuntimePlatform p = Application.platform;
        return p == RuntimePlatform.WindowsPlayer || p == RuntimePlatform.OSXPlayer || p == RuntimePlatform.LinuxPlayer;
    }

    public static bool IsUNITY_ANDROID()
    {
        return Application.platform == RuntimePlatform.Android;
    }

    public static bool IsUNITY_IOS()
    {
        return Application.platform == RuntimePlatform.IPhonePlayer;
    }

    public static bool IsUNITY_IPHONE()
    {
        return IsUNITY_IOS();
    }

    public static bool IsDEVELOPMENT_BUILD()
    {
        return Debug.isDebugBuild;
    }

    /// <summary>This assembly is the hot-fix code, so it always runs as hot-fix.</summary>
    public static bool IsHotFix()
    {
        return true;
    }

    public static bool IsCustomAccout()
    {
        return CustomAccount;
    }

    public static bool IsEDITOR_ABMOD()
    {
        return EditorABMode;
    }

    public static bool IsEncryAB()
    {
        return EncryptedAB;
    }

    public static bool IsIl2CPP_ARM64()
    {
        return Il2CppArm64;
    }

    public static bool IsLYZX()
    {
        return LYZX;
    }

    public static bool IsLowiOS()
    {
        return LowIOS && IsUNITY_IOS();
    }

    public static bool IsObfucateCode()
    {
        return ObfuscatedCode;
    }

    public static bool IsUseProfiler()
    {
        return UseProfiler;
    }

    public static bool ShowVoiceBtn()
    {
        return VoiceButton;
    }
}
