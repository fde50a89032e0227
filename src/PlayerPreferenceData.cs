/*
 * Keeps named player settings in Unity PlayerPrefs behind typed static properties, with a per-key
 * in-memory cache in front of it. A getter passes its key and default to a typed reader. The first
 * read of a key takes the stored value, or the default, from PlayerPrefs and caches it; later
 * reads come from the cache. A setter updates the cache, writes PlayerPrefs and saves at once, so
 * memory and storage agree after every write. Booleans go through the int path as 0 or 1, and
 * longs through the string path as invariant-culture text. Init empties the cache, so values are
 * read again from PlayerPrefs afterwards.
 */
using System.Globalization;
using UnityEngine;

/// <summary>
/// The player's saved preferences (settings, last account and server, chat and combat options).
/// Each value lives in the host's PlayerPrefs under its own name and is written through at once;
/// reads before anything was saved give the default shown beside each property. Init loads the
/// values into memory and PlayerPrefs.Save is called on every write.
/// </summary>
public static class PlayerPreferenceData
{
    /// <summary>
    /// Maps each key to its boxed value, in the type it was first read or written as: int for int
    /// and bool keys, float for float keys, string for string and long keys. A key must stay in one
    /// of these families, since each reader unboxes with a direct cast and a mismatched type would
    /// throw InvalidCastException.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<string, object> s_Cache = new System.Collections.Generic.Dictionary<string, object>();

    /// <summary>
    /// Reads nothing from PlayerPrefs itself; it only drops every cached value, so each property
    /// reads its key again lazily on its next access. Calling it picks up values that other code
    /// changed directly in PlayerPrefs after they were cached.
    /// </summary>
    public static void Init()
    {
        s_Cache.Clear();
    }

    /// <summary>
    /// Reads through the cache: on a miss the stored int, or def when the key was never saved, is
    /// boxed and cached. The default is cached too, so a later call for the same key with a
    /// different def still gets the first result until Init or a set replaces it. Example:
    /// AutoCombatHpUseDrug with nothing saved yields 50 on first access, and 50 stays cached.
    /// </summary>
    private static int GetInt(string key, int def)
    {
        object v;
        if (!s_Cache.TryGetValue(key, out v))
        {
            v = PlayerPrefs.GetInt(key, def);
            s_Cache[key] = v;
        }
        // The unboxing cast needs the cached object to be exactly an int; a float or string cached
        // under the same key would throw here.
        return (int)v;
    }

    /// <summary>
    /// Updates the cache before PlayerPrefs, so a read right after the set returns the new value
    /// with no PlayerPrefs lookup.
    /// </summary>
    private static void SetInt(string key, int value)
    {
        s_Cache[key] = value;
        PlayerPrefs.SetInt(key, value);
        // Flushes to storage on every single write, so a setter called many times in a row pays
        // for a Save each time.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Stores booleans as ints, with def mapped to 1 or 0. Any nonzero stored value reads as true,
    /// so a stored 2 or -1 also gives true. Example: IsFirstLogin with nothing saved calls GetInt
    /// with 1, gets 1 and returns true.
    /// </summary>
    private static bool GetBool(string key, bool def)
    {
        return GetInt(key, def ? 1 : 0) != 0;
    }

    /// <summary>
    /// Writes exactly 1 or 0, the same mapping GetBool uses for its default.
    /// </summary>
    private static void SetBool(string key, bool value)
    {
        SetInt(key, value ? 1 : 0);
    }

    /// <summary>
    /// Same lazy caching as GetInt, but the value is boxed as a float. On the first miss the
    /// default, 1f for the volume keys, is cached along with real values.
    /// </summary>
    private static float GetFloat(string key, float def)
    {
        object v;
        if (!s_Cache.TryGetValue(key, out v))
        {
            v = PlayerPrefs.GetFloat(key, def);
            s_Cache[key] = v;
        }
        return (float)v;
    }

    /// <summary>
    /// Same write-through order as SetInt: cache, then PlayerPrefs, then an immediate Save.
    /// </summary>
    private static void SetFloat(string key, float value)
    {
        s_Cache[key] = value;
        PlayerPrefs.SetFloat(key, value);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Lazy string read: on a miss the stored text, or def, is cached. If a setter stored null, the
    /// cache holds null and this returns null until Init clears it, because a cache hit skips both
    /// PlayerPrefs and def.
    /// </summary>
    private static string GetString(string key, string def)
    {
        object v;
        if (!s_Cache.TryGetValue(key, out v))
        {
            v = PlayerPrefs.GetString(key, def);
            s_Cache[key] = v;
        }
        return (string)v;
    }

    /// <summary>
    /// The value is cached as given, including null or empty text. Empty text written here reads
    /// back as empty from the cache, not as the property's default.
    /// </summary>
    private static void SetString(string key, string value)
    {
        s_Cache[key] = value;
        PlayerPrefs.SetString(key, value);
        PlayerPrefs.Save();
    }

    /// <summary>Longs are kept as text, since PlayerPrefs holds only 32-bit integers.</summary>
    private static long GetLong(string key, long def)
    {
        // Goes through GetString with an empty default, so the cache holds the text and it is
        // parsed again on every read. Missing, empty or unparsable text gives def. Example: stored
        // "123456789012" returns 123456789012; with nothing saved the text is "", TryParse fails
        // and CurGuid reads 0.
        long value;
        string text = GetString(key, "");
        // InvariantCulture with NumberStyles.Integer accepts an optional sign and surrounding
        // white space and ignores the device locale, so text written by SetLong parses back to the
        // same number. A value outside the long range fails TryParse and yields def.
        return long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : def;
    }

    private static void SetLong(string key, long value)
    {
        // Formats with InvariantCulture so the text round-trips through GetLong; long.MinValue,
        // for instance, is written as its full signed digits and parses back unchanged.
        SetString(key, value.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Each property's key is the string literal repeated in its getter and setter, and the two
    /// must match. Changing the text leaves the earlier saved value under the old key, and reads
    /// then fall back to the default.
    /// </summary>
    public static int ActivityTuiSong
    {
        get { return GetInt("ActivityTuiSong", 0); }
        set { SetInt("ActivityTuiSong", value); }
    }

    public static bool AutoAcceptTeamApplicant
    {
        get { return GetBool("AutoAcceptTeamApplicant", false); }
        set { SetBool("AutoAcceptTeamApplicant", value); }
    }

    public static bool AutoAcceptTeamEnter
    {
        get { return GetBool("AutoAcceptTeamEnter", false); }
        set { SetBool("AutoAcceptTeamEnter", value); }
    }

    public static bool AutoAcceptTeamInvite
    {
        get { return GetBool("AutoAcceptTeamInvite", false); }
        set { SetBool("AutoAcceptTeamInvite", value); }
    }

    public static bool AutoAcceptTeamShip
    {
        get { return GetBool("AutoAcceptTeamShip", false); }
        set { SetBool("AutoAcceptTeamShip", value); }
    }

    /// <summary>
    /// Reads 50 until first saved. Like every int setting here, the number is stored as given, and
    /// nothing in this class clamps it to a range.
    /// </summary>
    public static int AutoCombatHpUseDrug
    {
        get { return GetInt("AutoCombatHpUseDrug", 50); }
        set { SetInt("AutoCombatHpUseDrug", value); }
    }

    public static int AutoCombatRange
    {
        get { return GetInt("AutoCombatRange", 0); }
        set { SetInt("AutoCombatRange", value); }
    }

    /// <summary>
    /// Reads 31 until first saved, and is stored unclamped like the other int settings.
    /// </summary>
    public static int AutoCombatSkillUseDrug
    {
        get { return GetInt("AutoCombatSkillUseDrug", 31); }
        set { SetInt("AutoCombatSkillUseDrug", value); }
    }

    public static bool AutoCombatWhenAFK
    {
        get { return GetBool("AutoCombatWhenAFK", false); }
        set { SetBool("AutoCombatWhenAFK", value); }
    }

    public static bool AutoEncourage
    {
        get { return GetBool("AutoEncourage", false); }
        set { SetBool("AutoEncourage", value); }
    }

    public static bool AutoEncouragePeaceMiJing
    {
        get { return GetBool("AutoEncouragePeaceMiJing", false); }
        set { SetBool("AutoEncouragePeaceMiJing", value); }
    }

    /// <summary>
    /// Float default 1f. BGMVolume and BGMVolumeClose are separate keys, and setting one leaves the
    /// other unchanged.
    /// </summary>
    public static float BGMVolume
    {
        get { return GetFloat("BGMVolume", 1f); }
        set { SetFloat("BGMVolume", value); }
    }

    public static float BGMVolumeClose
    {
        get { return GetFloat("BGMVolumeClose", 1f); }
        set { SetFloat("BGMVolumeClose", value); }
    }

    public static int BigSkillCamAnim
    {
        get { return GetInt("BigSkillCamAnim", 1); }
        set { SetInt("BigSkillCamAnim", value); }
    }

    public static bool BuyLadderCountCommit
    {
        get { return GetBool("BuyLadderCountCommit", false); }
        set { SetBool("BuyLadderCountCommit", value); }
    }

    /// <summary>
    /// The whole text is kept under one key; its format is up to the callers. It reads "" until
    /// saved.
    /// </summary>
    public static string CharListData
    {
        get { return GetString("CharListData", ""); }
        set { SetString("CharListData", value); }
    }

    public static bool ChatAPSoundCurrent
    {
        get { return GetBool("ChatAPSoundCurrent", false); }
        set { SetBool("ChatAPSoundCurrent", value); }
    }

    public static bool ChatAPSoundGuild
    {
        get { return GetBool("ChatAPSoundGuild", false); }
        set { SetBool("ChatAPSoundGuild", value); }
    }

    public static bool ChatAPSoundTeam
    {
        get { return GetBool("ChatAPSoundTeam", false); }
        set { SetBool("ChatAPSoundTeam", value); }
    }

    public static bool ChatAPSoundWorld
    {
        get { return GetBool("ChatAPSoundWorld", false); }
        set { SetBool("ChatAPSoundWorld", value); }
    }

    /// <summary>
    /// ChatInfos and ChatInfosKey are separate keys, each written and saved by its own setter, so
    /// the pair matches only once both setters have run.
    /// </summary>
    public static string ChatInfos
    {
        get { return GetString("ChatInfos", ""); }
        set { SetString("ChatInfos", value); }
    }

    public static string ChatInfosKey
    {
        get { return GetString("ChatInfosKey", ""); }
        set { SetString("ChatInfosKey", value); }
    }

    /// <summary>
    /// The chat channel switches default to true, so with nothing saved every one of them reads as
    /// on until a false is saved.
    /// </summary>
    public static bool ChatSettingCurrent
    {
        get { return GetBool("ChatSettingCurrent", true); }
        set { SetBool("ChatSettingCurrent", value); }
    }

    public static bool ChatSettingFormTeam
    {
        get { return GetBool("ChatSettingFormTeam", true); }
        set { SetBool("ChatSettingFormTeam", value); }
    }

    public static bool ChatSettingGuild
    {
        get { return GetBool("ChatSettingGuild", true); }
        set { SetBool("ChatSettingGuild", value); }
    }

    public static bool ChatSettingSystem
    {
        get { return GetBool("ChatSettingSystem", true); }
        set { SetBool("ChatSettingSystem", value); }
    }

    public static bool ChatSettingTeam
    {
        get { return GetBool("ChatSettingTeam", true); }
        set { SetBool("ChatSettingTeam", value); }
    }

    public static bool ChatSettingWorld
    {
        get { return GetBool("ChatSettingWorld", true); }
        set { SetBool("ChatSettingWorld", value); }
    }

    public static int ChatSoundChannal
    {
        get { return GetInt("ChatSoundChannal", 0); }
        set { SetInt("ChatSoundChannal", value); }
    }

    public static int CombatShakeCamera
    {
        get { return GetInt("CombatShakeCamera", 1); }
        set { SetInt("CombatShakeCamera", value); }
    }

    /// <summary>
    /// A long on the text path: the cache holds the decimal string and each get parses it again,
    /// giving 0 until a parsable value is saved.
    /// </summary>
    public static long CurGuid
    {
        get { return GetLong("CurGuid", 0L); }
        set { SetLong("CurGuid", value); }
    }

    public static int EffectMode
    {
        get { return GetInt("EffectMode", 0); }
        set { SetInt("EffectMode", value); }
    }

    public static int EffectNumSet
    {
        get { return GetInt("EffectNumSet", 0); }
        set { SetInt("EffectNumSet", value); }
    }

    public static int FirstCreateRole
    {
        get { return GetInt("FirstCreateRole", 0); }
        set { SetInt("FirstCreateRole", value); }
    }

    public static bool FirstKillBossChuWei
    {
        get { return GetBool("FirstKillBossChuWei", false); }
        set { SetBool("FirstKillBossChuWei", value); }
    }

    public static int FirstRecharge
    {
        get { return GetInt("FirstRecharge", 0); }
        set { SetInt("FirstRecharge", value); }
    }

    public static string FriendRecentList
    {
        get { return GetString("FriendRecentList", ""); }
        set { SetString("FriendRecentList", value); }
    }

    public static int GameFrameQuality
    {
        get { return GetInt("GameFrameQuality", 1); }
        set { SetInt("GameFrameQuality", value); }
    }

    public static bool HaveLogin
    {
        get { return GetBool("HaveLogin", false); }
        set { SetBool("HaveLogin", value); }
    }

    public static bool HaveSet2DMode
    {
        get { return GetBool("HaveSet2DMode", false); }
        set { SetBool("HaveSet2DMode", value); }
    }

    public static bool IsAgreeGameAgreement
    {
        get { return GetBool("IsAgreeGameAgreement", false); }
        set { SetBool("IsAgreeGameAgreement", value); }
    }

    /// <summary>
    /// Unlike most flags here it defaults to true, so it reads true until false is saved.
    /// </summary>
    public static bool IsFirstLogin
    {
        get { return GetBool("IsFirstLogin", true); }
        set { SetBool("IsFirstLogin", value); }
    }

    public static int IsLoadAuction
    {
        get { return GetInt("IsLoadAuction", 0); }
        set { SetInt("IsLoadAuction", value); }
    }

    public static int IsLoadFriend
    {
        get { return GetInt("IsLoadFriend", 0); }
        set { SetInt("IsLoadFriend", value); }
    }

    public static bool IsNeedRobotTeamember
    {
        get { return GetBool("IsNeedRobotTeamember", false); }
        set { SetBool("IsNeedRobotTeamember", value); }
    }

    public static bool IsSet3DView
    {
        get { return GetBool("IsSet3DView", false); }
        set { SetBool("IsSet3DView", value); }
    }

    public static bool IsShowMenPai
    {
        get { return GetBool("IsShowMenPai", false); }
        set { SetBool("IsShowMenPai", value); }
    }

    public static bool IsShowYuanShenExp
    {
        get { return GetBool("IsShowYuanShenExp", false); }
        set { SetBool("IsShowYuanShenExp", value); }
    }

    /// <summary>
    /// Stored and returned as one whole 32-bit int; the property neither reads nor changes single
    /// bits.
    /// </summary>
    public static int JieYuanDecomposeMask
    {
        get { return GetInt("JieYuanDecomposeMask", 0); }
        set { SetInt("JieYuanDecomposeMask", value); }
    }

    public static int JoyStickSet
    {
        get { return GetInt("JoyStickSet", 0); }
        set { SetInt("JoyStickSet", value); }
    }

    public static string LastAccount
    {
        get { return GetString("LastAccount", ""); }
        set { SetString("LastAccount", value); }
    }

    public static string LastAccountRequestCharList
    {
        get { return GetString("LastAccountRequestCharList", ""); }
        set { SetString("LastAccountRequestCharList", value); }
    }

    /// <summary>
    /// Long stored as text like CurGuid; it reads 0 when nothing was saved or when the stored text
    /// does not parse.
    /// </summary>
    public static long LastDateRequestCharList
    {
        get { return GetLong("LastDateRequestCharList", 0L); }
        set { SetLong("LastDateRequestCharList", value); }
    }

    public static long LastGuid
    {
        get { return GetLong("LastGuid", 0L); }
        set { SetLong("LastGuid", value); }
    }

    /// <summary>
    /// Defaults to -1 rather than 0, so a read of -1 shows no level was saved yet, unless -1 itself
    /// was written.
    /// </summary>
    public static int LastLevel
    {
        get { return GetInt("LastLevel", -1); }
        set { SetInt("LastLevel", value); }
    }

    public static int LastPlayMethodMessageID
    {
        get { return GetInt("LastPlayMethodMessageID", 0); }
        set { SetInt("LastPlayMethodMessageID", value); }
    }

    /// <summary>
    /// Also defaults to -1, so -1 reads back both when nothing was saved and when -1 was written.
    /// </summary>
    public static int LastServer
    {
        get { return GetInt("LastServer", -1); }
        set { SetInt("LastServer", value); }
    }

    public static int NameBoardSet
    {
        get { return GetInt("NameBoardSet", 0); }
        set { SetInt("NameBoardSet", value); }
    }

    public static int NewRegister
    {
        get { return GetInt("NewRegister", 0); }
        set { SetInt("NewRegister", value); }
    }

    public static string NoReadCountDict
    {
        get { return GetString("NoReadCountDict", ""); }
        set { SetString("NoReadCountDict", value); }
    }

    public static bool RefuseAutoQuitShield
    {
        get { return GetBool("RefuseAutoQuitShield", false); }
        set { SetBool("RefuseAutoQuitShield", value); }
    }

    public static string RoleName
    {
        get { return GetString("RoleName", ""); }
        set { SetString("RoleName", value); }
    }

    public static int RoleNumSet
    {
        get { return GetInt("RoleNumSet", 0); }
        set { SetInt("RoleNumSet", value); }
    }

    public static float SFXVolume
    {
        get { return GetFloat("SFXVolume", 1f); }
        set { SetFloat("SFXVolume", value); }
    }

    public static float SFXVolumeClose
    {
        get { return GetFloat("SFXVolumeClose", 1f); }
        set { SetFloat("SFXVolumeClose", value); }
    }

    /// <summary>
    /// The four SelectGameFrameQuality flags are independent keys; setting one does not clear or
    /// set the others.
    /// </summary>
    public static bool SelectGameFrameQualityHigh
    {
        get { return GetBool("SelectGameFrameQualityHigh", false); }
        set { SetBool("SelectGameFrameQualityHigh", value); }
    }

    public static bool SelectGameFrameQualityLow
    {
        get { return GetBool("SelectGameFrameQualityLow", false); }
        set { SetBool("SelectGameFrameQualityLow", value); }
    }

    public static bool SelectGameFrameQualityMiddle
    {
        get { return GetBool("SelectGameFrameQualityMiddle", false); }
        set { SetBool("SelectGameFrameQualityMiddle", value); }
    }

    public static bool SelectGameFrameQualityVeryHigh
    {
        get { return GetBool("SelectGameFrameQualityVeryHigh", false); }
        set { SetBool("SelectGameFrameQualityVeryHigh", value); }
    }

    public static bool SelectHideBossEffect
    {
        get { return GetBool("SelectHideBossEffect", false); }
        set { SetBool("SelectHideBossEffect", value); }
    }

    public static bool SelectHideMonster
    {
        get { return GetBool("SelectHideMonster", false); }
        set { SetBool("SelectHideMonster", value); }
    }

    public static bool SelectHideNameBoard
    {
        get { return GetBool("SelectHideNameBoard", false); }
        set { SetBool("SelectHideNameBoard", value); }
    }

    public static bool SelectHideNoDrop
    {
        get { return GetBool("SelectHideNoDrop", false); }
        set { SetBool("SelectHideNoDrop", value); }
    }

    public static bool SelectHidePlayer
    {
        get { return GetBool("SelectHidePlayer", false); }
        set { SetBool("SelectHidePlayer", value); }
    }

    public static bool SelectHidePlayerEffect
    {
        get { return GetBool("SelectHidePlayerEffect", false); }
        set { SetBool("SelectHidePlayerEffect", value); }
    }

    public static bool SelectHideTitle
    {
        get { return GetBool("SelectHideTitle", false); }
        set { SetBool("SelectHideTitle", value); }
    }

    /// <summary>
    /// The four SelectRoleNum flags are likewise separate keys, and nothing here keeps more than
    /// one of them from being true.
    /// </summary>
    public static bool SelectRoleNumHight
    {
        get { return GetBool("SelectRoleNumHight", false); }
        set { SetBool("SelectRoleNumHight", value); }
    }

    public static bool SelectRoleNumLow
    {
        get { return GetBool("SelectRoleNumLow", false); }
        set { SetBool("SelectRoleNumLow", value); }
    }

    public static bool SelectRoleNumMiddle
    {
        get { return GetBool("SelectRoleNumMiddle", false); }
        set { SetBool("SelectRoleNumMiddle", value); }
    }

    public static bool SelectRoleNumNone
    {
        get { return GetBool("SelectRoleNumNone", false); }
        set { SetBool("SelectRoleNumNone", value); }
    }

    public static int SettingBloom
    {
        get { return GetInt("SettingBloom", 0); }
        set { SetInt("SettingBloom", value); }
    }

    public static int SettingBloom2
    {
        get { return GetInt("SettingBloom2", 0); }
        set { SetInt("SettingBloom2", value); }
    }

    public static int SettingFps
    {
        get { return GetInt("SettingFps", 1); }
        set { SetInt("SettingFps", value); }
    }

    /// <summary>
    /// Defaults to 2, while the other Setting ints default to 0 or 1.
    /// </summary>
    public static int SettingScene
    {
        get { return GetInt("SettingScene", 2); }
        set { SetInt("SettingScene", value); }
    }

    public static int SettingShader
    {
        get { return GetInt("SettingShader", 0); }
        set { SetInt("SettingShader", value); }
    }

    public static int SettingShadow
    {
        get { return GetInt("SettingShadow", 0); }
        set { SetInt("SettingShadow", value); }
    }

    public static int SettingTexture
    {
        get { return GetInt("SettingTexture", 0); }
        set { SetInt("SettingTexture", value); }
    }

    public static int ShenWangZhanJiaCurId
    {
        get { return GetInt("ShenWangZhanJiaCurId", 0); }
        set { SetInt("ShenWangZhanJiaCurId", value); }
    }

    public static int ShengLingSelectBossCount
    {
        get { return GetInt("ShengLingSelectBossCount", 0); }
        set { SetInt("ShengLingSelectBossCount", value); }
    }

    public static string ShiLianBossCommit
    {
        get { return GetString("ShiLianBossCommit", ""); }
        set { SetString("ShiLianBossCommit", value); }
    }

    public static bool ShowReporterOnStart
    {
        get { return GetBool("ShowReporterOnStart", false); }
        set { SetBool("ShowReporterOnStart", value); }
    }

    public static bool ShowShenWangZhanJiaCSNextBtn
    {
        get { return GetBool("ShowShenWangZhanJiaCSNextBtn", false); }
        set { SetBool("ShowShenWangZhanJiaCSNextBtn", value); }
    }

    public static bool ShutWeatherMgr
    {
        get { return GetBool("ShutWeatherMgr", false); }
        set { SetBool("ShutWeatherMgr", value); }
    }

    public static bool SkipNiuDanAnim
    {
        get { return GetBool("SkipNiuDanAnim", false); }
        set { SetBool("SkipNiuDanAnim", value); }
    }

    public static bool StarSoulHideMaxLevel
    {
        get { return GetBool("StarSoulHideMaxLevel", false); }
        set { SetBool("StarSoulHideMaxLevel", value); }
    }

    public static string SysChatInfos
    {
        get { return GetString("SysChatInfos", ""); }
        set { SetString("SysChatInfos", value); }
    }

    /// <summary>
    /// Defaults to true, as do SystemNameBoard, SystemPlayerEffect and SystemTitle; the other
    /// System flags default to false.
    /// </summary>
    public static bool SystemBossEffect
    {
        get { return GetBool("SystemBossEffect", true); }
        set { SetBool("SystemBossEffect", value); }
    }

    public static bool SystemChuJiPingBi
    {
        get { return GetBool("SystemChuJiPingBi", false); }
        set { SetBool("SystemChuJiPingBi", value); }
    }

    public static bool SystemHideMonster
    {
        get { return GetBool("SystemHideMonster", false); }
        set { SetBool("SystemHideMonster", value); }
    }

    public static bool SystemHidePlayerModel
    {
        get { return GetBool("SystemHidePlayerModel", false); }
        set { SetBool("SystemHidePlayerModel", value); }
    }

    public static int SystemMusic
    {
        get { return GetInt("SystemMusic", 1); }
        set { SetInt("SystemMusic", value); }
    }

    public static bool SystemNameBoard
    {
        get { return GetBool("SystemNameBoard", true); }
        set { SetBool("SystemNameBoard", value); }
    }

    public static bool SystemPlayerEffect
    {
        get { return GetBool("SystemPlayerEffect", true); }
        set { SetBool("SystemPlayerEffect", value); }
    }

    public static bool SystemSeniorShielding
    {
        get { return GetBool("SystemSeniorShielding", false); }
        set { SetBool("SystemSeniorShielding", value); }
    }

    /// <summary>
    /// Reads 30 until saved. The count is stored as given, so 0 or a negative value reads back
    /// unchanged.
    /// </summary>
    public static int SystemShowOtherPlayerCount
    {
        get { return GetInt("SystemShowOtherPlayerCount", 30); }
        set { SetInt("SystemShowOtherPlayerCount", value); }
    }

    public static int SystemSoundEffect
    {
        get { return GetInt("SystemSoundEffect", 1); }
        set { SetInt("SystemSoundEffect", value); }
    }

    public static bool SystemTitle
    {
        get { return GetBool("SystemTitle", true); }
        set { SetBool("SystemTitle", value); }
    }

    /// <summary>
    /// The four UsedSkillValueSymbol keys differ only by their suffix and are stored separately,
    /// each reading 0 until saved.
    /// </summary>
    public static int UsedSkillValueSymbolJL
    {
        get { return GetInt("UsedSkillValueSymbolJL", 0); }
        set { SetInt("UsedSkillValueSymbolJL", value); }
    }

    public static int UsedSkillValueSymbolLX
    {
        get { return GetInt("UsedSkillValueSymbolLX", 0); }
        set { SetInt("UsedSkillValueSymbolLX", value); }
    }

    public static int UsedSkillValueSymbolQL
    {
        get { return GetInt("UsedSkillValueSymbolQL", 0); }
        set { SetInt("UsedSkillValueSymbolQL", value); }
    }

    /// <summary>
    /// Like every setter in the class, this one saves PlayerPrefs at once, so the new value is
    /// already in storage when the setter returns.
    /// </summary>
    public static int UsedSkillValueSymbolQM
    {
        get { return GetInt("UsedSkillValueSymbolQM", 0); }
        set { SetInt("UsedSkillValueSymbolQM", value); }
    }
}
