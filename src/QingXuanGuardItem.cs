/*
 * Shows one guard slot of a camp: its name, head texture and died marker, the camp-level bonus
 * text for the slot, and the camp level. Awake binds the widgets and button and resets
 * m_RoleBaseId. Init fills the slot from the camp role data at the given index in CSQingXuanData
 * and keeps its role id. A button click starts auto-pathing to that NPC's configured scene
 * position and closes the QingXuanChange UI.
 */
using System;
using System.Text;
using UnityEngine;

class QingXuanGuardItem : ComponentBase
{
    GameObject m_Died;
    UILabel m_LabName;
    UILabel m_LabAdd;
    UILabel m_LabLv;
    UITexture m_TexGuard;

    private int m_RoleBaseId = 0;       //角色基础属性表Id

    public override void Awake()
    {
        InitInspector();
        InitVar();
        OnEnable();
    }
    public override void OnEnable()
    {
        
    }

    public override void OnDisable()
    {
        
    }
    public override void OnDestroy()
    {
        ResetVar();
        ResetInspector();
    }

    public void Init(int nIndex)
    {
        // Reset first, so a slot with no role data leaves the button inert, because OnBtnGuard
        // needs an id above 0. The labels and texture keep whatever an earlier call set.
        m_RoleBaseId = -1;
        Garrevex.WELTATROBattlefieldCampRoleData data = GameManager.gameManager.PlayerDataPool.CSQingXuanData.GetCampRoleDataByIndex(nIndex);
        if(data != null)
        {
            m_RoleBaseId = data.RoleBaseId;
            //是否被攻击致死
            bool bDied = ((Garrevex.WELTATROBattlefieldCampRoleStatus.WELTATRODiedStateConst)data.Status == Garrevex.WELTATROBattlefieldCampRoleStatus.WELTATRODiedStateConst.WELTATRO_DIED_STATE_DIED);
            // m_Died is active while the guard is dead. It is toggled only when its current state
            // disagrees, so calling again with the same status leaves it unchanged.
            if(m_Died != null && m_Died.activeSelf != bDied)
            {
                m_Died.SetActive(bDied);
            }
            Garrevex.Tab_RoleBaseAttr tabRoleBase = Garrevex.DataInstance<Garrevex.Tab_RoleBaseAttr>.Instance.GetDataById(data.RoleBaseId);
            if (tabRoleBase != null)
            {
                // The same RoleBaseId keys both the role-attribute table and the NPC table. The
                // name is written only if the NPC row exists.
                Garrevex.Tab_CSQXuanSNpc tabCSQNpc = Garrevex.DataInstance<Garrevex.Tab_CSQXuanSNpc>.Instance.GetDataById(data.RoleBaseId);
                if (tabCSQNpc != null)
                {
                    m_LabName.text = tabCSQNpc.Name;
                }
                //建筑头像
                Garrevex.Tab_CharModel tabCharModel = Garrevex.DataInstance<Garrevex.Tab_CharModel>.Instance.GetDataById(tabRoleBase.CharModelID);
                if (tabCharModel != null)
                {
                    // A head picture that is empty or contains "Nil" counts as unset and is logged
                    // as a config error instead of being loaded.
                    if (!string.IsNullOrEmpty(tabCharModel.HeadPic) && !tabCharModel.HeadPic.Contains("Nil"))
                    {
                        StringBuilder strBuilder = MyStrBuilder.Get();
                        strBuilder.Append("Texture/BossIcon/");
                        strBuilder.Append(tabCharModel.HeadPic);
                        string IconPath = strBuilder.ToString();
                        MyStrBuilder.Recycle(strBuilder);
                        // Queues a texture load through the asset-bundle manager into m_TexGuard,
                        // using the path "Texture/BossIcon/" followed by HeadPic.
                        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(IconPath, m_TexGuard));
                    }
                    else
                    {
                        LogModule.ErrorLog("表 Tab_CharModel ID 為 " + tabRoleBase.CharModelID.ToString() + " 的數據沒有給BOSS配置頭像！請找相關策劃！");
                    }
                }
            }
        }

        // The bonus row is chosen by camp level, and its BuffAddList is indexed by slot, so slot 2
        // shows the third entry. An index past the list leaves the label unchanged. This step and
        // the level label run even when the role data is null.
        Garrevex.Tab_BattlefieldCampLevelBuff tabCampLevelBuff = Garrevex.DataInstance<Garrevex.Tab_BattlefieldCampLevelBuff>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CSQingXuanData.CampLevel);
        if(tabCampLevelBuff != null && tabCampLevelBuff.BuffAddList != null)
        {
            if (nIndex < tabCampLevelBuff.BuffAddList.Count)
            {
                m_LabAdd.text = tabCampLevelBuff.BuffAddList[nIndex];
            }
        }
        m_LabLv.text = (GameManager.gameManager.PlayerDataPool.CSQingXuanData.CampLevel).ToString();
    }

    private void InitInspector()
    {
        AttributeList attributeList = GetAttrList();
        m_Died              = attributeList.m_lstGameObj[0];
        m_LabName           = attributeList.m_lstLabel[0];
        m_LabAdd            = attributeList.m_lstLabel[1];
        m_LabLv             = attributeList.m_lstLabel[2];
        m_TexGuard          = attributeList.m_lstTexture[0];
        attributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnGuard));
    }
    private void InitVar()
    {
        m_RoleBaseId = -1;
    }
    private void ResetInspector()
    {
        m_Died              = null;
        m_LabName           = null;
        m_LabAdd            = null;
        m_LabLv             = null;
        m_TexGuard          = null;
    }
    private void ResetVar()
    {
        m_RoleBaseId = -1;
    }
    private void OnBtnGuard()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUISoundId.UI_GradeUP, 1);
        // Needs a role id from a successful Init. With -1 (the reset value) or 0, the click only
        // plays the sound.
        if (m_RoleBaseId > 0)
        {
            Garrevex.Tab_CSQXuanSNpc tabCSQNpcInfo = Garrevex.DataInstance<Garrevex.Tab_CSQXuanSNpc>.Instance.GetDataById(m_RoleBaseId);
            if (tabCSQNpcInfo != null)
            {
                AutoSearchPoint autoPoint = new AutoSearchPoint(tabCSQNpcInfo.SceneID, tabCSQNpcInfo.PosX, tabCSQNpcInfo.PosZ);
                // The move type is set before BuildPath, so the path is built toward an EBuildPos
                // target.
                autoPoint.ChangeSenceType = (int)Garrevex.ENextMoveType.EBuildPos;
                GameManager.gameManager.AutoSearch.BuildPath(autoPoint, false, false, 2f, null);
                UIManager.CloseUI((int)EUIINDEX.QingXuanChange);
            }
        }
    }
}
