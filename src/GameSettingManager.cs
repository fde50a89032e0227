/*
 * Applies and persists the client's graphics, audio, auto-combat, team and push-notification
 * settings, storing each choice in PlayerPreferenceData and passing it on to the engine or to
 * other game managers. Init caps the frame rate, fixes a few QualitySettings, applies the stored
 * quality tier, may replace it with the device's default tier, and creates the push data. A tier
 * is a Tab_OptionType row whose OptionList slots each drive one setter (effects, bloom, player
 * count, shadow, texture, shader, scene culling, effect count, post-process bloom); with no row,
 * each step falls back to its own stored preference. The two presets near the end force a low
 * tier, a player count and the simplified-scene flags, then refresh the pooled objects.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

/// <summary>
/// Quality tiers numbered from 1. The integer value is what GameFrameQuality stores and what
/// UpdateQuality looks up as a Tab_OptionType id, and ResetByDefaultFrame treats 3 and above (High,
/// VeryHigh) as strong devices.
/// </summary>
public enum JalvoLiaQualitySetting
{
    Low = 1,
    Medium,
    High,
    VeryHigh,
}

/// <summary>
/// Keeps the in-memory side of the settings: the applied tier row, the player-count level and the
/// effect budget. Everything else lives in PlayerPreferenceData.
/// </summary>
public class GameSettingManager
{
    /// <summary>
    /// Upper bound for concurrent effects, loaded from Tab_ClientConfig by SetEffectNum. It stays 0
    /// until an effect-count option is applied, and with 0 IsEffectNumLimit reports the limit as
    /// reached even with no effects (0 &gt;= 0).
    /// </summary>
    public int EffectCountLimit;
    /// <summary>
    /// Counter compared against EffectCountLimit; this class only reads it and zeroes it in
    /// ResetEffectNum.
    /// </summary>
    public int CurrentEffectCount;

    /// <summary>
    /// In-memory player-count level 0..3 mirroring RoleNumSet. The role setters compare against
    /// this field, not the preference, to skip repeat calls.
    /// </summary>
    public int RoleNum;
    /// <summary>
    /// Row of the current tier, or null when the id has no row. Null makes every step of
    /// UpdateQuality use its individual stored preference.
    /// </summary>
    public Tab_OptionType m_GameFrameData;
    /// <summary>
    /// False until the first UpdateQuality finishes. While it is false, the shadow, texture and
    /// shader setters run even when the stored value already matches, so the first pass pushes
    /// stored values into the engine. Afterwards they skip unchanged values.
    /// </summary>
    private bool m_QualityApplied;
    public GameObject GroupPointRoot;

    public int GameFrameQuality
    {
        get
        {
            // 0 means no tier row is loaded.
            return m_GameFrameData != null ? m_GameFrameData.Id : 0;
        }
    }

    public GameSettingManager()
    {

    }

    public void Init()
    {
        SetFps();
        // vSyncCount must be 0 for the Application.targetFrameRate set by SetFps to take effect,
        // since Unity follows vsync instead while it is on.
        QualitySettings.vSyncCount = 0;
        QualitySettings.antiAliasing = 0;
        QualitySettings.masterTextureLimit = 0;
        QualitySettings.blendWeights = BlendWeights.TwoBones;

        // The stored tier is applied first and ResetByDefaultFrame may then replace it. The push
        // data is created last, so the push methods below need Init to have run or they hit a null
        // m_PushSetData.
        InitGameFrameQuality();
        ResetByDefaultFrame();

        m_PushSetData = new PushSetData();
    }

    /// <summary>
    /// Picks a tier from system RAM in MB. Android: 8192 or more gives VeryHigh, 6144 or more High,
    /// 4096 or more Medium, else Low, so 6000 MB gives Medium. iOS uses a strict bound at the top:
    /// exactly 3072 MB gives High, 2048 or more High, less Medium.
    /// </summary>
    public static JalvoLiaQualitySetting GetDefaultGameQualitySetting()
    {
        if ( EnvUtils.IsUNITY_ANDROID() && !EnvUtils.IsUnity_Editor() )
        {
            if ( SystemInfo.systemMemorySize >= 8192 )
            {
                return JalvoLiaQualitySetting.VeryHigh;
            }
            else if( SystemInfo.systemMemorySize >= 6144 )
            {
                return JalvoLiaQualitySetting.High;
            }
            else if( SystemInfo.systemMemorySize >= 4096 )
            {
                return JalvoLiaQualitySetting.Medium;
            }
            else
            {
                return JalvoLiaQualitySetting.Low;
            }
        }
        else if ( EnvUtils.IsUNITY_IOS() && !EnvUtils.IsUnity_Editor() )
        {
            if ( SystemInfo.systemMemorySize > 3072 )
            {
                return JalvoLiaQualitySetting.VeryHigh;
            }
            else if ( SystemInfo.systemMemorySize >= 2048 )
            {
                return JalvoLiaQualitySetting.High;
            }
            else
            {
                return JalvoLiaQualitySetting.Medium;
            }
        }
        // Reached in the editor for either mobile target as well as on every other platform.
        return JalvoLiaQualitySetting.VeryHigh;
    }

    public void SetFps()
    {
        // 0 caps at 30, 1 at 60, and 2 sets -1, which lets the platform use its default rate; any
        // other value leaves targetFrameRate as it was.
        switch ( PlayerPreferenceData.SettingFps )
        {
            case 0:
                Application.targetFrameRate = 30;
                break;
            case 1:
                Application.targetFrameRate = 60;
                break;
            case 2:
                Application.targetFrameRate = -1;
                break;
        }
    }

    void MainPlayerReset()
    {
        // Called after each auto-combat preference change below.
        Singleton<ObjManager>.GetInstance().MainPlayer.ResetAutoCombat();
    }

    public void InitGameFrameQuality()
    {
        // The stored GameFrameQuality serves directly as the Tab_OptionType id.
        int defaultQuality = PlayerPreferenceData.GameFrameQuality;
        UpdateQuality( defaultQuality );
    }

    void ResetByDefaultFrame()
    {
        // The enum cast gives 1..4; 3 or more means High or VeryHigh.
        int currentDevice = ( int )GetDefaultGameQualitySetting();
        // Only strong devices that still have the senior shielding preset on, and no refusal flag,
        // get the preset dropped: every selection and hide flag is cleared and the device tier
        // becomes the stored tier. For example an Android device with 8192 MB gives 4, so
        // GameFrameQuality becomes 4.
        if ( currentDevice >= 3 && PlayerPreferenceData.SystemSeniorShielding && !PlayerPreferenceData.RefuseAutoQuitShield )
        {
            PlayerPreferenceData.SystemSeniorShielding = false;

            //初始化游戏画质  设置为当前画质
            PlayerPreferenceData.GameFrameQuality = currentDevice;
            PlayerPreferenceData.SystemChuJiPingBi = false;
            PlayerPreferenceData.SelectRoleNumHight = false;
            PlayerPreferenceData.SelectRoleNumMiddle = false;
            PlayerPreferenceData.SelectRoleNumLow = false;
            PlayerPreferenceData.SelectRoleNumNone = false;

            PlayerPreferenceData.SelectGameFrameQualityVeryHigh = false;
            PlayerPreferenceData.SelectGameFrameQualityHigh = false;
            PlayerPreferenceData.SelectGameFrameQualityMiddle = false;
            PlayerPreferenceData.SelectGameFrameQualityLow = false;

            PlayerPreferenceData.SelectHideBossEffect = false;
            PlayerPreferenceData.SelectHidePlayerEffect = false;
            PlayerPreferenceData.SelectHideNameBoard = false;
            PlayerPreferenceData.SelectHideTitle = false;
            PlayerPreferenceData.SelectHidePlayer = false;
            PlayerPreferenceData.SelectHideMonster = false;

            PlayerPreferenceData.SystemBossEffect = false;
            PlayerPreferenceData.SystemPlayerEffect = false;
            PlayerPreferenceData.SystemNameBoard = false;
            PlayerPreferenceData.SystemTitle = false;
            PlayerPreferenceData.SystemHidePlayerModel = false;
            PlayerPreferenceData.SystemHideMonster = false;

            // Re-applies after Init already applied a tier, so the device tier replaces the stored
            // one. m_QualityApplied is true by now, so shadow, texture and shader are only pushed
            // where the value changes.
            UpdateQuality( PlayerPreferenceData.GameFrameQuality );
        }
    }

    public void UpdateQuality( int nGameFrameQuality )
    {
        // A missing id leaves m_GameFrameData null and switches every step below to the stored
        // preferences.
        m_GameFrameData = DataInstance<Tab_OptionType>.Instance.GetDataById( nGameFrameQuality );
        // OptionList slots: 0 effects, 1 bloom, 8 post-process bloom, 3 shadow, 4 texture, 6
        // scene, 7 effect count, 2 player count, 5 shader. A row therefore needs at least nine
        // entries.
        InitEffectQuality();        
        InitCameraBloom();
        InitCameraBloom2();
        InitShadowQuality();
        InitTextureQuality();
        InitSceneQuality();
        InitEffectNum();
        InitRoleNum();
        InitShaderQuality();
        // Set only after all steps, so the whole first pass runs with the flag false.
        m_QualityApplied = true;
    }
    /// <summary>
    /// Maps 0, 1 and 2 to low, middle and high effects; other values change nothing.
    /// </summary>
    void InitEffectQuality()
    {
        int eMode = -1;
        if ( null == m_GameFrameData )
        {
            eMode = PlayerPreferenceData.EffectMode;
        }
        else
        {
            eMode = m_GameFrameData.OptionList[0];
        }

        switch( eMode )
        {
            case 0:
                {
                    SetEffectQuality_Low();
                    break;
                }
            case 1:
                {
                    SetEffectQuality_Middle();
                    break;
                }
            case 2:
                {
                    SetEffectQuality_Hight();
                    break;
                }
        }
    }
    /// <summary>
    /// The effect setters skip by comparing EffectSettingManager's live setting, not the
    /// preference. The preference is rewritten whenever the manager differs, even if it already
    /// held the same value.
    /// </summary>
    public void SetEffectQuality_Hight()
    {
        if ( EffectSettingManager.Instance.CurrentSetting == EffectMode.EffectMode_High )
        {
            return;
        }

        PlayerPreferenceData.EffectMode = (int)EffectMode.EffectMode_High;
        EffectSettingManager.Instance.CurrentSetting = EffectMode.EffectMode_High;
    }

    public void SetEffectQuality_Middle()
    {
        if ( EffectSettingManager.Instance.CurrentSetting == EffectMode.EffectMode_Middle )
        {
            return;
        }

        PlayerPreferenceData.EffectMode = (int)EffectMode.EffectMode_Middle;
        EffectSettingManager.Instance.CurrentSetting = EffectMode.EffectMode_Middle;
    }

    public void SetEffectQuality_Low()
    {
        if ( EffectSettingManager.Instance.CurrentSetting == EffectMode.EffectMode_Low )
        {
            return;
        }

        PlayerPreferenceData.EffectMode = (int)EffectMode.EffectMode_Low;
        EffectSettingManager.Instance.CurrentSetting = EffectMode.EffectMode_Low;
    }

    /// <summary>
    /// 0 turns the camera bloom off and 1 turns it on; other values are ignored.
    /// </summary>
    void InitCameraBloom()
    {
        int nCmareBloom = -1;
        if ( null == m_GameFrameData )
        {
            nCmareBloom = PlayerPreferenceData.SettingBloom;
        }
        else
        {
            nCmareBloom = m_GameFrameData.OptionList[1];
        }

        switch( nCmareBloom )
        {
            case 0:
                {
                    SetCameraBloom_Close();
                    break;
                }
            case 1:
                {
                    SetCameraBloom_Open();
                    break;
                }
        }
    }

    public void SetCameraBloom_Open()
    {
        // The early return compares only the stored preference. On the first UpdateQuality, a
        // stored value that already matches leaves the component as it is.
        if ( PlayerPreferenceData.SettingBloom == 1 )
        {
            return;
        }

        // The preference is stored even when the main camera has no ImageEffect_MoblieBloom, so
        // later calls with the same value return at the guard above.
        ImageEffect_MoblieBloom moblieBloom = Camera.main.GetComponent<ImageEffect_MoblieBloom>();
        if( moblieBloom )
        {
            moblieBloom.enabled = true;
        }

        PlayerPreferenceData.SettingBloom = 1;
    }

    public void SetCameraBloom_Close()
    {
        if ( PlayerPreferenceData.SettingBloom == 0 )
        {
            return;
        }

        ImageEffect_MoblieBloom moblieBloom = Camera.main.GetComponent<ImageEffect_MoblieBloom>();
        if( moblieBloom )
        {
            moblieBloom.enabled = false;
        }

        PlayerPreferenceData.SettingBloom = 0;
    }

    /// <summary>
    /// Reads slot 8 of the tier row, with the same 0 off and 1 on mapping as the camera bloom.
    /// </summary>
    void InitCameraBloom2()
    {
        int nCameraBloom2 = -1;
        if ( null == m_GameFrameData )
        {
            nCameraBloom2 = PlayerPreferenceData.SettingBloom2;
        }
        else
        {
            nCameraBloom2 = m_GameFrameData.OptionList[ 8 ];
        }

        switch ( nCameraBloom2 )
        {
            case 0:
                {
                    SetCameraBloom2_Close();
                    break;
                }
            case 1:
                {
                    SetCameraBloom2_Open();
                    break;
                }
        }
    }
    public void SetCameraBloom2_Open()
    {
        if ( PlayerPreferenceData.SettingBloom2 == 1 )
        {
            return;
        }

        // Without an active scene that has a PostProcess object, the call returns before storing.
        // The preference then stays unchanged and the next call tries again.
        if( GameManager.gameManager.ActiveScene == null )
        {
            return;
        }

        if ( null == GameManager.gameManager.ActiveScene.PostProcess )
        {
            return;
        }
        
        // Written before UpdateBloomStatus, because that method reads the preference to set the
        // Bloom's active flag.
        PlayerPreferenceData.SettingBloom2 = 1;

        UpdateBloomStatus();
    }

    public void SetCameraBloom2_Close()
    {
        if ( PlayerPreferenceData.SettingBloom2 == 0 )
        {
            return;
        }
        if( GameManager.gameManager.ActiveScene == null )
        {
            return;
        }

        if ( null == GameManager.gameManager.ActiveScene.PostProcess )
        {
            return;
        }

        PlayerPreferenceData.SettingBloom2 = 0;

        UpdateBloomStatus();
    }
    /// <summary>
    /// Looks up the Bloom override in the active scene's PostProcessVolume profile and sets its
    /// active flag from SettingBloom2 (1 is on, anything else off). A profile without Bloom is left
    /// alone.
    /// </summary>
    public void UpdateBloomStatus()
    {
        if( GameManager.gameManager.ActiveScene == null || null == GameManager.gameManager.ActiveScene.PostProcess )
        {
            return;
        }
        // Requires the PostProcess object to carry a PostProcessVolume component.
        PostProcessProfile profile = GameManager.gameManager.ActiveScene.PostProcess.GetComponent<PostProcessVolume>().profile;
        Bloom setBoom = null;
        if ( profile.TryGetSettings( out setBoom ))
        {
            setBoom.active = ( 1 == PlayerPreferenceData.SettingBloom2 ) ? true : false;
        }
    }

    /// <summary>
    /// 0 picks low shadows and 1 high; other values are ignored.
    /// </summary>
    void InitShadowQuality()
    {
        int nShadow = -1;
        if ( null == m_GameFrameData )
        {
            nShadow = PlayerPreferenceData.SettingShadow;
        }
        else
        {
            nShadow = m_GameFrameData.OptionList[3];
        }

        switch( nShadow )
        {
            case 0:
                {
                    SetShadowQuality_Low();
                    break;
                }
            case 1:
                {
                    SetShadowQuality_Hight();
                    break;
                }
        }
    }

    public void SetShadowQuality_Hight()
    {
        if ( m_QualityApplied && PlayerPreferenceData.SettingShadow == 1 )
        {
            return;
        }

        PlayerPreferenceData.SettingShadow = 1;
        // The projector level follows the preference one to one, then ObjManager is told to update
        // character shadows.
        GameManager.gameManager.ProjectorManager.Level = 1;

        Singleton<ObjManager>.Instance.UpdateCharactorShadowEffect();
    }

    public void SetShadowQuality_Low()
    {
        if ( m_QualityApplied && PlayerPreferenceData.SettingShadow == 0 )
        {
            return;
        }

        PlayerPreferenceData.SettingShadow = 0;
        GameManager.gameManager.ProjectorManager.Level = 0;

        Singleton<ObjManager>.Instance.UpdateCharactorShadowEffect();
    }

    /// <summary>
    /// The texture scale is inverted: 0 is high, 1 middle and 2 low, matching the SettingTexture
    /// values the three setters store.
    /// </summary>
    void InitTextureQuality()
    {
        int nTextureQuality = -1;
        if ( null == m_GameFrameData )
        {
            nTextureQuality = PlayerPreferenceData.SettingTexture;
        }
        else
        {
            nTextureQuality = m_GameFrameData.OptionList[4];
        }

        switch( nTextureQuality )
        {
            case 0:
                {
                    GameManager.gameManager.GameSettingManager.SetTextureQuality_Hight();
                    break;
                }
            case 1:
                {
                    GameManager.gameManager.GameSettingManager.SetTextureQuality_Middle();
                    break;
                }
            case 2:
                {
                    GameManager.gameManager.GameSettingManager.SetTextureQuality_Low();
                    break;
                }
        }
    }

    public void SetTextureQuality_Hight()
    {
        if ( m_QualityApplied && PlayerPreferenceData.SettingTexture == 0 )
        {
            return;
        }

        PlayerPreferenceData.SettingTexture = 0;
        // The stored value is passed on, so ResetRenderTexture receives 0 for high, 1 for middle
        // and 2 for low.
        GameManager.gameManager.ResetRenderTexture( PlayerPreferenceData.SettingTexture );
    }

    public void SetTextureQuality_Middle()
    {
        if ( m_QualityApplied && PlayerPreferenceData.SettingTexture == 1 )
        {
            return;
        }

        PlayerPreferenceData.SettingTexture = 1;
        GameManager.gameManager.ResetRenderTexture( PlayerPreferenceData.SettingTexture );
    }

    public void SetTextureQuality_Low()
    {
        if ( m_QualityApplied && PlayerPreferenceData.SettingTexture == 2 )
        {
            return;
        }

        PlayerPreferenceData.SettingTexture = 2;
        GameManager.gameManager.ResetRenderTexture( PlayerPreferenceData.SettingTexture );
    }

    /// <summary>
    /// 0 picks the low shader level and 1 the high one; other values are ignored.
    /// </summary>
    void InitShaderQuality()
    {
        int nShader = -1;
        if ( null == m_GameFrameData )
        {
            nShader = PlayerPreferenceData.SettingShader;
        }
        else
        {
            nShader = m_GameFrameData.OptionList[ 5 ];
        }

        switch( nShader )
        {
            case 0:
                {
                    SetShaderQuality_Low();
                    break;
                }
            case 1:
                {
                    SetShaderQuality_Hight();
                    break;
                }
        }
    }

    public void SetShaderQuality_Hight()
    {
        if ( m_QualityApplied && PlayerPreferenceData.SettingShader == 1 )
        {
            return;
        }
        // Only the low setting also changes QualitySettings.antiAliasing; this one leaves it as it
        // is.
        Shader.globalMaximumLOD = ( int )ShaderLODType.LODTYPE_VeryHigh;
        PlayerPreferenceData.SettingShader = 1;
    }

    public void SetShaderQuality_Low()
    {
        if ( m_QualityApplied && PlayerPreferenceData.SettingShader == 0 )
        {
            return;
        }

        Shader.globalMaximumLOD = ( int )ShaderLODType.LODTYPE_Low;
        QualitySettings.antiAliasing = (int)ShaderAntiAliasingMode.ANTI_ALIASING_MODE_LOW;

        PlayerPreferenceData.SettingShader = 0;
    }
    /// <summary>
    /// Scene levels run 1..3 with 3 as high; a slot value of 0 or any other number changes nothing.
    /// </summary>
    void InitSceneQuality()
    {
        int nScene = -1;
        if ( null == m_GameFrameData )
        {
            nScene = PlayerPreferenceData.SettingScene;
        }
        else
        {
            nScene = m_GameFrameData.OptionList[ 6 ];
        }

        switch( nScene )
        {
            case 3:
                {
                    SetSceneQuality_Hight();
                    break;
                }
            case 2:
                {
                    SetSceneQuality_Middle();
                    break;
                }
            case 1:
                {
                    SetSceneQuality_Low();
                    break;
                }
        }
    }

    public void SetSceneQuality_Hight()
    {
        // The scene setters compare only the stored preference, then store the level and rebuild
        // culling.
        if ( PlayerPreferenceData.SettingScene == 3 )
        {
            return;
        }

        PlayerPreferenceData.SettingScene = 3;
        UpdateSceneCulling();
    }

    public void SetSceneQuality_Middle()
    {
        if ( PlayerPreferenceData.SettingScene == 2 )
        {
            return;
        }

        PlayerPreferenceData.SettingScene = 2;
        UpdateSceneCulling();
    }

    public void SetSceneQuality_Low()
    {
        if ( PlayerPreferenceData.SettingScene == 1 )
        {
            return;
        }

        PlayerPreferenceData.SettingScene = 1;
        UpdateSceneCulling();
    }

    /// <summary>
    /// Order matters: the shared parameter list is refilled before the camera's LayerCulling is
    /// asked to update.
    /// </summary>
    void UpdateSceneCulling()
    {
        LoadLayerCullingData();

        LayerCulling cull = Camera.main.GetComponent<LayerCulling>();
        if ( cull )
        {
            cull.UpdateCullDistances();
        }
    }

    /// <summary>
    /// Refills GfxLogicBrige's shared list in place with six values for the running scene and the
    /// stored level: the LOD, two fog values and three ranges. The list is cleared first, so a
    /// scene with no Tab_SceneCullingParam row, or a level outside 0..3, leaves it empty.
    /// </summary>
    public void LoadLayerCullingData()
    {
        List<float> AllParam = GfxLogicBrige.Instance.SceneCullParams;
        AllParam.Clear();
        Tab_SceneCullingParam sParam = DataInstance<Tab_SceneCullingParam>.Instance.GetDataById( GameManager.gameManager.RunningScene );
        if ( null == sParam )
        {
            return;
        }
        switch ( PlayerPreferenceData.SettingScene )
        {
            case 0:
                AllParam.Add( sParam.LowestLOD );
                AllParam.Add( sParam.LowestFogList[ 0 ] );
                AllParam.Add( sParam.LowestFogList[ 1 ] );
                AllParam.Add( sParam.LowestRangeList[ 0 ] );
                AllParam.Add( sParam.LowestRangeList[ 1 ] );
                AllParam.Add( sParam.LowestRangeList[ 2 ] );
                break;
            case 1:
                AllParam.Add( sParam.LowLOD );
                AllParam.Add( sParam.LowFogList[ 0 ] );
                AllParam.Add( sParam.LowFogList[ 1 ] );
                AllParam.Add( sParam.LowRangeList[ 0 ] );
                AllParam.Add( sParam.LowRangeList[ 1 ] );
                AllParam.Add( sParam.LowRangeList[ 2 ] );
                break;
            case 2:
                AllParam.Add( sParam.MidLOD );
                AllParam.Add( sParam.MidFogList[ 0 ] );
                AllParam.Add( sParam.MidFogList[ 1 ] );
                AllParam.Add( sParam.MidRangeList[ 0 ] );
                AllParam.Add( sParam.MidRangeList[ 1 ] );
                AllParam.Add( sParam.MidRangeList[ 2 ] );
                break;
            case 3:
                AllParam.Add( sParam.HighLOD );
                AllParam.Add( sParam.HighFogList[ 0 ] );
                AllParam.Add( sParam.HighFogList[ 1 ] );
                AllParam.Add( sParam.HighRangeList[ 0 ] );
                AllParam.Add( sParam.HighRangeList[ 1 ] );
                AllParam.Add( sParam.HighRangeList[ 2 ] );
                break;
            default: break;
        }
    }
    /// <summary>
    /// Entry point for a tier picked by the player: it returns if the tier is unchanged, otherwise
    /// stores it and re-applies. An id with no row makes each setting follow its own stored
    /// preference.
    /// </summary>
    public void SetGameFrameQuality( int nGameQuality )
    {
        if ( PlayerPreferenceData.GameFrameQuality == nGameQuality )
        {
            return;
        }

        PlayerPreferenceData.GameFrameQuality = nGameQuality;
        UpdateQuality( nGameQuality );
    }

    public void SetNameBoardSet( int nIndex, bool bSet )
    {
        
    }

    /// <summary>
    /// The value is an EClientConfig id. Only the three effect-count ids are accepted; any other
    /// value leaves EffectCountLimit unchanged.
    /// </summary>
    void InitEffectNum()
    {
        int nEffectNumSet = -1;
        if ( null == m_GameFrameData )
        {
            nEffectNumSet = PlayerPreferenceData.EffectNumSet;
        }
        else
        {
            nEffectNumSet = m_GameFrameData.OptionList[ 7 ];
        }

        switch ( (EClientConfig)nEffectNumSet )
        {
            case EClientConfig.Param_EffectCount_Low:
                {
                    SetEffectNumConfig( (EClientConfig)nEffectNumSet );
                    break;
                }
            case EClientConfig.Param_EffectCount_Mid:
                {
                    SetEffectNumConfig( (EClientConfig)nEffectNumSet );
                    break;
                }
            case EClientConfig.Param_EffectCount_High:
                {
                    SetEffectNumConfig( (EClientConfig)nEffectNumSet );
                    break;
                }
        }
    }
    /// <summary>
    /// The enum value is both the stored preference and the Tab_ClientConfig id whose Param becomes
    /// the limit.
    /// </summary>
    public void SetEffectNumConfig( EClientConfig eClientConfig )
    {
        int nConfigId = (int)eClientConfig;
        PlayerPreferenceData.EffectNumSet = nConfigId;
        SetEffectNum( nConfigId );
    }

    void SetEffectNum( int nConfigId )
    {
        Tab_ClientConfig pClientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById( nConfigId );
        if ( null != pClientConfig )
        {
            EffectCountLimit = pClientConfig.Param;
        }
        else
        {
            // Fallback when the config row is missing.
            EffectCountLimit = 10;
        }
    }

    public bool IsEffectNumLimit()
    {
        // Equality counts as reached, so with a limit of 10 this turns true once the count is 10.
        return CurrentEffectCount >= EffectCountLimit;
    }
    public void ResetEffectNum()
    {
        CurrentEffectCount = 0;
    }

    /// <summary>
    /// A low player count that the player picked (SelectRoleNumLow, as the basic preset sets it)
    /// overrides the tier and forces case 0, which is SetRoleNum_Low. A low count that a tier
    /// applied does not stick: a higher tier raises it again.
    /// </summary>
    void InitRoleNum()
    {
        // Without a row, RoleNumSet 1..3 maps to cases 0..2, so 3 - 1 = 2 selects high. RoleNumSet
        // 0 gives -1, which no case handles, so the none level is kept.
        int nRoleNum = -1;
        if ( null == m_GameFrameData )
        {
            nRoleNum = PlayerPreferenceData.RoleNumSet - 1;
        }
        else
        {
            nRoleNum = m_GameFrameData.OptionList[ 2 ];
        }

        if ( PlayerPreferenceData.SelectRoleNumLow )
        {
            nRoleNum = 0;
        }

        switch( nRoleNum )
        {
            case 0:
                {
                    SetRoleNum_Low();
                    break;
                }
            case 1:
                {
                    SetRoleNum_Middle();
                    break;
                }
            case 2:
                {
                    SetRoleNum_Hight();
                    break;
                }
        }
    }

    /// <summary>
    /// Each role setter stores its level (3 high, 2 middle, 1 low, 0 none) in both RoleNumSet and
    /// RoleNum, sets the visible-player cap to 30, 10, 5 or 0, and asks ObjManager to update hidden
    /// players.
    /// </summary>
    public void SetRoleNum_Hight()
    {
        if ( RoleNum == 3 )
        {
            return;
        }

        PlayerPreferenceData.RoleNumSet = 3;
        RoleNum = 3;

        PlayerPreferenceData.SystemShowOtherPlayerCount = 30;
        Singleton<ObjManager>.Instance.UpdateHidePlayers( -1 );
    }

    public void SetRoleNum_Middle()
    {
        if ( RoleNum == 2 )
        {
            return;
        }

        PlayerPreferenceData.RoleNumSet = 2;
        RoleNum = 2;

        PlayerPreferenceData.SystemShowOtherPlayerCount = 10;
        Singleton<ObjManager>.Instance.UpdateHidePlayers( -1 );
    }

    public void SetRoleNum_Low()
    {
        if ( RoleNum == 1 )
        {
            return;
        }

        PlayerPreferenceData.RoleNumSet = 1;
        RoleNum = 1;

        PlayerPreferenceData.SystemShowOtherPlayerCount = 5;
        Singleton<ObjManager>.Instance.UpdateHidePlayers( -1 );
    }

    public void SetRoleNum_None()
    {
        // RoleNum starts at 0, so calling this before any other role setter returns without
        // writing the preferences.
        if ( RoleNum == 0 )
        {
            return;
        }

        PlayerPreferenceData.RoleNumSet = 0;
        RoleNum = 0;

        PlayerPreferenceData.SystemShowOtherPlayerCount = 0;
        Singleton<ObjManager>.Instance.UpdateHidePlayers( -1 );
    }

    public void SetMusic_Open()
    {
        if ( PlayerPreferenceData.SystemMusic == 1 )
        {
            return;
        }

        PlayerPreferenceData.SystemMusic = 1;
        // Restarts the background music named in the running scene's Tab_SceneClass row; that row
        // must exist.
        Utils.PlaySceneMusic( DataInstance<Tab_SceneClass>.Instance.GetDataById( GameManager.gameManager.RunningScene ).BGMusic );
        GameManager.gameManager.SoundManager.EnableBGM = true;
    }

    public void SetMusic_Close()
    {
        if ( PlayerPreferenceData.SystemMusic == 0 )
        {
            return;
        }

        PlayerPreferenceData.SystemMusic = 0;
        // Stopping the music and disabling BGM both happen only when the stored switch actually
        // changes.
        Utils.StopSceneMusic();
        GameManager.gameManager.SoundManager.EnableBGM = false;
    }

    public void SetSoundEffect_Open()
    {
        // The sound-effect switches store the flag and set EnableSFX only on a real change.
        if( PlayerPreferenceData.SystemSoundEffect == 1 )
        {
            return;
        }

        PlayerPreferenceData.SystemSoundEffect = 1;

        GameManager.gameManager.SoundManager.EnableSFX = true;
    }

    public void SetSountEffect_Close()
    {
        if( PlayerPreferenceData.SystemSoundEffect == 0 )
        {
            return;
        }

        PlayerPreferenceData.SystemSoundEffect = 0;

        GameManager.gameManager.SoundManager.EnableSFX = false;
    }

    /// 组队 开关
    public void SetTeamInvite( bool bFlag )
    {
        // The four team switches only store the flag when it changes; nothing else reacts in this
        // class.
        if( PlayerPreferenceData.AutoAcceptTeamInvite== bFlag )
        {
            return;
        }
        
        PlayerPreferenceData.AutoAcceptTeamInvite = bFlag;
    }

    public void SetTeamApplicant( bool bFlag )
    {
        if( PlayerPreferenceData.AutoAcceptTeamApplicant == bFlag )
        {
            return;
        }

        PlayerPreferenceData.AutoAcceptTeamApplicant = bFlag;
    }

    public void SetTeamEnter(bool bFlag)
    {
        if (PlayerPreferenceData.AutoAcceptTeamEnter == bFlag)
        {
            return;
        }

        PlayerPreferenceData.AutoAcceptTeamEnter = bFlag;
    }

    public void SetTeamShip(bool bFlag)
    {
        if (PlayerPreferenceData.AutoAcceptTeamShip == bFlag)
        {
            return;
        }

        PlayerPreferenceData.AutoAcceptTeamShip = bFlag;
    }

    /// 摇杆开关
    public void SetJoyStick_Show()
    {
        // The event fires only on a real change, so listeners get one show or hide per switch.
        if( PlayerPreferenceData.JoyStickSet == 1 )
        {
            return;
        }

        PlayerPreferenceData.JoyStickSet = 1;

        GfxLogicBrige.GfxEventManager.FireEvent( GfxEventType.GfxEvent_ShowGameJoyStick );
    }

    public void SetJoyStick_Hide()
    {
        if( PlayerPreferenceData.JoyStickSet == 0 )
        {
            return;
        }

        PlayerPreferenceData.JoyStickSet = 0;

        GfxLogicBrige.GfxEventManager.FireEvent( GfxEventType.GfxEvent_HideGameJoyStick );
    }

    public void SetCombatArea_Hight()
    {
        // The range comes from a Tab_ClientConfig row whose Param is stored as AutoCombatRange;
        // the three combat-area setters differ only in the row id.
        Tab_ClientConfig pClientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById( (int)EClientConfig.GaiJiSkillFanWei_High );
        if ( PlayerPreferenceData.AutoCombatRange == pClientConfig.Param )
        {
            return;
        }

        PlayerPreferenceData.AutoCombatRange = pClientConfig.Param;
        MainPlayerReset();
    }

    public void SetCombatArea_Middle()
    {
        Tab_ClientConfig pClientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById( (int)EClientConfig.GaiJiSkillFanWei_Middle );
        if ( PlayerPreferenceData.AutoCombatRange == pClientConfig.Param )
        {
            return;
        }

        PlayerPreferenceData.AutoCombatRange = pClientConfig.Param;
        MainPlayerReset();
    }

    public void SetCombatArea_Low()
    {
        Tab_ClientConfig pClientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById( (int)EClientConfig.GaiJiSkillFanWei_Low );
        if ( PlayerPreferenceData.AutoCombatRange == pClientConfig.Param )
        {
            return;
        }

        PlayerPreferenceData.AutoCombatRange = pClientConfig.Param;
        MainPlayerReset();
    }

    public void SetHupUsedPercent( int nPercent )
    {
        // Stored as given, with no range check and no early return.
        PlayerPreferenceData.AutoCombatHpUseDrug = nPercent;
        MainPlayerReset();
    }

    public void SetAutoCombatSet( int nIndex, bool bSet )
    {
        int uInt = PlayerPreferenceData.AutoCombatSkillUseDrug;
        if ( BitOperator.GetBitFlag( uInt, (int)EGuaJiModelType.EGuaJiModelType_Default ) )
        {
            uInt = BitOperator.SetBitFlag( uInt, (int)EGuaJiModelType.EGuaJiModelType_Default, true );
        }

        // Sets or clears bit nIndex of the stored mask and writes the result back.
        PlayerPreferenceData.AutoCombatSkillUseDrug = BitOperator.SetBitFlag( uInt, nIndex, bSet );
        MainPlayerReset();
    }

    public void SetGuaJiParam( EGuaJiGameSetType eType, bool bSet )
    {
        // Only sends the request; no local state changes here.
        CG_GuaJiSet_Ask vSendMsg = new CG_GuaJiSet_Ask();
        vSendMsg.Type = (int)eType;
        vSendMsg.GuaJiSet = bSet;
        NetworkSystem.Instance.SendMessage( vSendMsg );
    }

    /// <summary>
    /// Client copy of the push settings: a mute flag with its start and end time, and the ids of
    /// enabled common pushes.
    /// </summary>
    public class PushSetData
    {
        public PushSetData()
        {
            
        }

        public bool IsNoPush { get; set; }
        public int StartTime { get; set; }
        public int EndTime { get; set; }
        public List<int> CommonPushList { get; set; }
    }

    private PushSetData m_PushSetData;

    public PushSetData PushData
    {
        get
        {
            return m_PushSetData;
        }
    }

    public void InitPushSetData(GC_PushSet_Ret vMsg)
    {
        // Overwrites every field of the local copy with the server's values.
        m_PushSetData.IsNoPush = vMsg.IsNoPush;
        m_PushSetData.StartTime = vMsg.StartTime;
        m_PushSetData.EndTime = vMsg.EndTime;
        m_PushSetData.CommonPushList = vMsg.CommonTags;

        // Ids go to PushNotificationConnector as strings, so 12 becomes "12".
        List<string> list = MyListPool<string>.Get();
        for (int i = 0; i < m_PushSetData.CommonPushList.Count; i++)
        {
            list.Add(m_PushSetData.CommonPushList[i].ToString());
        }

        PushNotificationConnector.SetTags(list);
    }

    /// <summary>
    /// Changes only the local copy; SendPushSet is what sends it to the server.
    /// </summary>
    public void SetNoPush(bool bSet, int nStarTime, int nEndTime)
    {
        m_PushSetData.IsNoPush = bSet;
        m_PushSetData.StartTime = nStarTime;
        m_PushSetData.EndTime = nEndTime;
    }

    public void SetCommonPushSet(int nPushID, bool bSet)
    {
        // The Contains check keeps the ids unique; Remove drops the id if present and does nothing
        // otherwise.
        if (bSet)
        {
            if (!m_PushSetData.CommonPushList.Contains(nPushID))
            {
                m_PushSetData.CommonPushList.Add(nPushID);
            }
        }
        else
        {
            m_PushSetData.CommonPushList.Remove(nPushID);
        }
    }

    /// <summary>
    /// True when the id is in the enabled list.
    /// </summary>
    public bool IsPush(int nPushID)
    {
        return m_PushSetData.CommonPushList.Contains(nPushID);
    }

    public bool IsNoPush()
    {
        return m_PushSetData.IsNoPush;
    }

    public void GetPushSet()
    {
        // Only sends a Get request; no local state changes here.
        CG_PushSet_Ask vSendMsg = new CG_PushSet_Ask();
        vSendMsg.Type = ( int )ENUM_PushSet_Type.ENUM_PushSet_Type_Get;
        NetworkSystem.Instance.SendMessage( vSendMsg );
    }

    /// <summary>
    /// Sends the whole local state in one Set request, then mirrors the id list to the notification
    /// service.
    /// </summary>
    public void SendPushSet()
    {
        CG_PushSet_Ask vSendMsg = new CG_PushSet_Ask();
        vSendMsg.Type = ( int )ENUM_PushSet_Type.ENUM_PushSet_Type_Set;
        vSendMsg.IsNoPush = m_PushSetData.IsNoPush;
        vSendMsg.StartTime = m_PushSetData.StartTime;
        vSendMsg.EndTime = m_PushSetData.EndTime;
        vSendMsg.CommonTags.AddRange( m_PushSetData.CommonPushList );
        NetworkSystem.Instance.SendMessage( vSendMsg );

        SetTags();
    }
    /// <summary>
    /// 设置推送列表
    /// </summary>
    public void SetTags()
    {
        // The list is null between Init and the first InitPushSetData, since the PushSetData
        // constructor leaves it unset.
        if (m_PushSetData.CommonPushList == null)
        {
            return;
        }
        List<string> list = MyListPool<string>.Get();
        for (int i = 0; i < m_PushSetData.CommonPushList.Count; i++)
        {
            list.Add(m_PushSetData.CommonPushList[i].ToString());
        }

        PushNotificationConnector.SetTags(list);
    }

    public void SetActivityTuiSong( int nIndex, bool bSet )
    {
        // Sets or clears bit nIndex of the activity push mask.
        PlayerPreferenceData.ActivityTuiSong = BitOperator.SetBitFlag( PlayerPreferenceData.ActivityTuiSong, nIndex, bSet );
    }

    #region  画面精简方案中的特效设置
    /// <summary>
    /// Sets no flag itself: callers write the System and SelectHide flags first, then this walks
    /// ObjManager's pool and calls ResetVisibal on each NPC. HideBossModel has the same body.
    /// </summary>
    public void HideBossEffect()
    {
        List<Obj> GetObjValue = Singleton<ObjManager>.Instance.ObjPoolsValues;
        for (int i = 0; i < GetObjValue.Count; i++)
        {
            if (GetObjValue[i].ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
            {
                GetObjValue[i].ResetVisibal();
            }
        }
    }
    /// <summary>
    /// Same pass as HideOtherPlayerModel: ResetVisibal on each other player in the pool.
    /// </summary>
    public void HidePlayerEffect()
    {
        List<Obj> GetObjValue = Singleton<ObjManager>.Instance.ObjPoolsValues;
        for (int i = 0; i < GetObjValue.Count; i++)
        {
            if (GetObjValue[i].ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
            {
                GetObjValue[i].ResetVisibal();
            }
        }
    }
    /// <summary>
    /// Each pooled object is tested as both Obj_Character and Obj_GroupPoint, and any match gets
    /// ShowNameBoard.
    /// </summary>
    public void HideNameBoard()
    {
        List<Obj> GetObjValue = Singleton<ObjManager>.Instance.ObjPoolsValues;
        for (int i = 0; i < GetObjValue.Count; i++)
        {
            Obj_Character Character = GetObjValue[i] as Obj_Character;
            if (Character != null)
            {
                Character.ShowNameBoard();
            }

            Obj_GroupPoint GroupPoint = GetObjValue[i] as Obj_GroupPoint;
            if (GroupPoint != null)
            {
                GroupPoint.ShowNameBoard();
            }
        }
    }
    public void HideOtherPlayerModel()
    {
        List<Obj> GetObjValue = Singleton<ObjManager>.Instance.ObjPoolsValues;
        for (int i = 0; i < GetObjValue.Count; i++)
        {
            if (GetObjValue[i].ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
            {
                GetObjValue[i].ResetVisibal();
            }
        }
    }
    public void HideBossModel()
    {
        List<Obj> GetObjValue = Singleton<ObjManager>.Instance.ObjPoolsValues;
        for (int i = 0; i < GetObjValue.Count; i++)
        {
            if (GetObjValue[i].ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
            {
                GetObjValue[i].ResetVisibal();
            }
        }
    }
    /// <summary>
    /// Heaviest preset: tier 1 (Low) and no other players. SetRoleNum_None comes after
    /// InitGameFrameQuality, so it overrides the player count the tier just applied.
    /// </summary>
    public void GojiPingBiSetting(bool IsEnabel)
    {

        PlayerPreferenceData.GameFrameQuality = 1;
        InitGameFrameQuality();
        SetRoleNum_None();

        //场景相关
        SetRoleNumState();//玩家数量
        SetQualityState();//玩家画质

        // The two State calls above clear every selection flag first; only Low and None are marked
        // afterwards.
        PlayerPreferenceData.SelectGameFrameQualityLow = true;
        PlayerPreferenceData.SelectRoleNumNone = true;
        GameManager.gameManager.setDesignContentScale();
        //画面精简相关
        PlayerPreferenceData.SystemBossEffect = IsEnabel;
        PlayerPreferenceData.SystemPlayerEffect = IsEnabel;
        PlayerPreferenceData.SystemNameBoard = IsEnabel;
        PlayerPreferenceData.SystemTitle = IsEnabel;
        PlayerPreferenceData.SystemHidePlayerModel = IsEnabel;

        HideBossEffect();
        HideOtherPlayerModel();
        HideNameBoard();
    }
    /// <summary>
    /// These UI helpers treat child 0 of the given object as its selection marker, so the object
    /// needs at least one child.
    /// </summary>
    public void SetSelectFalse( GameObject vObj )
    {
        GameObject GetObj = vObj.transform.GetChild( 0 ).gameObject;
        if ( GetObj.activeSelf == true )
        {
            GetObj.SetActive( false );
        }
    }
    public void SetSelectTrue( GameObject vObj )
    {
        GameObject GetObj = vObj.transform.GetChild( 0 ).gameObject;
        if ( GetObj.activeSelf == false )
        {
            GetObj.SetActive( true );
        }
    }
    /// <summary>
    /// Looks for a direct child named Sprite; nothing happens if it is absent.
    /// </summary>
    public void SetSelectActive( GameObject vObj,bool bActive )
    {
        Transform GetTrans = vObj.transform.Find("Sprite");
        if( GetTrans !=null)
        {
            GetTrans.gameObject.SetActive( bActive );
        }
    }
    public bool IsActive( GameObject vObj )
    {
        GameObject GetObj = vObj.transform.GetChild( 0 ).gameObject;
        if ( GetObj.activeSelf == true )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Basic preset: tier 2, low player count and every hide flag on. RoleNumSet is written
    /// directly because SetRoleNum_Low returns early when RoleNum is already 1.
    /// </summary>
    public void ChujiPingBiSetting()
    {
        PlayerPreferenceData.SystemChuJiPingBi = true;
        PlayerPreferenceData.GameFrameQuality = 2;
        InitGameFrameQuality();
        PlayerPreferenceData.RoleNumSet = 1;

        SetRoleNum_Low();

        //场景相关
        SetRoleNumState();//玩家数量
        SetQualityState();//玩家画质

        PlayerPreferenceData.SelectGameFrameQualityMiddle = true;
        // Marked after the tier was applied, so it affects later InitRoleNum calls, not the one
        // just run.
        PlayerPreferenceData.SelectRoleNumLow = true;

        SetHideEffect(true);
    }
    /// <summary>
    /// Clears all four player-count selection flags; the presets call it before marking their own
    /// choice.
    /// </summary>
    public void SetRoleNumState()
    {
        PlayerPreferenceData.SelectRoleNumNone = false;
        PlayerPreferenceData.SelectRoleNumLow = false;
        PlayerPreferenceData.SelectRoleNumMiddle = false;
        PlayerPreferenceData.SelectRoleNumHight = false;
    }
    /// <summary>
    /// Clears all four quality selection flags; the presets call it before marking their own
    /// choice.
    /// </summary>
    public void SetQualityState()
    {
        PlayerPreferenceData.SelectGameFrameQualityVeryHigh = false;
        PlayerPreferenceData.SelectGameFrameQualityHigh = false;
        PlayerPreferenceData.SelectGameFrameQualityMiddle = false;
        PlayerPreferenceData.SelectGameFrameQualityLow = false;
    }
    /// <summary>
    /// Writes each System flag with its SelectHide twin and refreshes after each pair; the title
    /// pair reuses the name-board refresh.
    /// </summary>
    public void SetHideEffect(bool IsEnabel)
    {
        PlayerPreferenceData.SystemBossEffect = IsEnabel;
        PlayerPreferenceData.SelectHideBossEffect = IsEnabel;
        GameManager.gameManager.GameSettingManager.HideBossEffect();
        PlayerPreferenceData.SystemPlayerEffect = IsEnabel;
        PlayerPreferenceData.SelectHidePlayerEffect = IsEnabel;
        GameManager.gameManager.GameSettingManager.HidePlayerEffect();
        PlayerPreferenceData.SystemNameBoard = IsEnabel;
        PlayerPreferenceData.SelectHideNameBoard = IsEnabel;
        GameManager.gameManager.GameSettingManager.HideNameBoard();
        PlayerPreferenceData.SystemTitle = IsEnabel;
        PlayerPreferenceData.SelectHideTitle = IsEnabel;
        GameManager.gameManager.GameSettingManager.HideNameBoard();
        PlayerPreferenceData.SystemHidePlayerModel = IsEnabel;
        PlayerPreferenceData.SelectHidePlayer = IsEnabel;
        GameManager.gameManager.GameSettingManager.HideOtherPlayerModel();
    }
    #endregion
    /// <summary>
    /// 挂机自动战斗开关
    /// </summary>
    /// <param name="isOpen"></param>
    public void SetAFKAutoCombatSwitch(bool isOpen)
    {
        // Only stores the flag.
        PlayerPreferenceData.AutoCombatWhenAFK = isOpen;
    }
}
