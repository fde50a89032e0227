using Games.GlobeDefine;

/// <summary>
/// Tabs of the privilege window that other windows open it on (through its cached UI info).
/// </summary>
public enum PrivilegeUIDefine
{
    /// <summary>The divine weapon (artifact) privilege tab.</summary>
    TITNANSHENQI = (int)EPrivilegeTagType.ShenBing,
}
