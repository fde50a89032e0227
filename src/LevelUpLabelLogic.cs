using Garrevex;
using Games.LogicObj;
using UnityEngine;

/// <summary>
/// The level-up banner (window 44, "LevelUpLabel"): shows the new level of the player, or of the
/// avatar when the avatar's level rose, then closes itself after a short time.
/// </summary>
public class LevelUpLabelLogic : ComponentBase
{
    private const int UI_ID = 44;
    private const float ShowSeconds = 2f;

    private static LevelUpLabelLogic s_Instance;
    private static bool s_IsAvatar;

    private UILabel m_LevelLabel;
    private float m_CloseTime;

    public override void Awake()
    {
        s_Instance = this;
        m_LevelLabel = transform.Find("Label").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        if (s_Instance == this)
        {
            s_Instance = null;
        }
    }

    /// <summary>The UI-open callback; param[0] is true for the avatar's level, false for the player's.</summary>
    public static void OnShowUI(bool bSucc, object[] param)
    {
        if (!bSucc)
        {
            return;
        }
        s_IsAvatar = param != null && param.Length > 0 && (bool)param[0];
        if (s_Instance != null)
        {
            s_Instance.Refresh();
        }
    }

    private void Refresh()
    {
        int nLevel;
        if (s_IsAvatar)
        {
            nLevel = GameManager.gameManager.PlayerDataPool.AvatarData.AvatarLevel;
        }
        else
        {
            Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
            nLevel = mainPlayer != null ? mainPlayer.BaseAttr.Level : 0;
        }
        m_LevelLabel.text = nLevel.ToString();
        m_CloseTime = Time.time + ShowSeconds;
    }

    public override void Update()
    {
        if (m_CloseTime > 0f && Time.time >= m_CloseTime)
        {
            m_CloseTime = 0f;
            UIManager.CloseUI(UI_ID);
        }
    }
}
