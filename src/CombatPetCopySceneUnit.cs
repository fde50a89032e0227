/*
 * Shows one combat-pet copy scene stage. Init resolves the base row and copy scene limit row from
 * the stage row, fills three reward icons, and works out the highlight, star count and lock state
 * from player data. Clicking an unlocked stage highlights it and fires
 * Event_CombatPetCopySceneUnitItem, so every other registered unit drops its highlight in
 * SetState. It also stores the stage type and one-based index as the player's selection, which the
 * next Init reads back.
 */
using Games.GlobeDefine;
using Games.Item;
using System.Collections.Generic;
using UnityEngine;

public class CombatPetCopySceneUnit : ComponentBase
{
    GameObject m_SelectObj;
    GameObject m_StarRoot;
    Transform m_StarRootTr;
    UILabel m_NameLabel;
    UILabel m_UnLockLabel;
    AttributeList m_AttrList;
    UIItemCtrl m_ItemCtrl1;
    UIItemCtrl m_ItemCtrl2;
    UIItemCtrl m_ItemCtrl3;
    GameObject m_Mask;

    /// <summary>
    /// Set in Awake and passed to each reward icon in Init.
    /// </summary>
    int            m_BitNum      = -1;
    Garrevex.Tab_CopySceneLimit mTab = null;
    Garrevex.Tab_CombatPetBase mBaseData = null;
    int mStageType = 1;
    /// <summary>
    /// Starts locked and is cleared only by Init, when the stage has stars or is the stored lock
    /// stage.
    /// </summary>
    bool m_bLock = true;

    int m_Index = 0;
    int m_StageIndex = 0;

    private void InitInspector()
    {
        m_AttrList = GetAttrList();
        m_SelectObj = m_AttrList.m_lstGameObj[0];
        m_StarRoot = m_AttrList.m_lstGameObj[1];
        m_StarRootTr = m_StarRoot.transform;
        m_ItemCtrl1 = CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[2]);        
        m_ItemCtrl2 = CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[3]);        
        m_ItemCtrl3 = CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[4]);        
        m_NameLabel = m_AttrList.m_lstLabel[0];
        m_UnLockLabel = m_AttrList.m_lstLabel[1];
        m_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(BtnOnClick));
        m_Mask = m_AttrList.m_lstGameObj[5];
    }

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(13001);
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_CombatPetCopySceneUnitItem, SetState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_CombatPetCopySceneUnitItem, SetState);
    }

    public void Init(Garrevex.Tab_CombatPetScene mData, string mStage, int nIndex, int nStageIndex)
    {
        // The lock is reset before any check, so an Init that returns early on a missing row
        // leaves the unit locked.
        m_bLock = true;

        if (mData == null)
        {
            return;
        }

        mBaseData = Garrevex.DataInstance<Garrevex.Tab_CombatPetBase>.Instance.GetDataById(mData.CombatPetBaseId);
        if (mBaseData == null)
        {
            return;
        }

        mTab = Garrevex.DataInstance<Garrevex.Tab_CopySceneLimit>.Instance.GetDataById(mBaseData.CopySceneId);
        if (mTab == null)
        {
            return;
        }
        m_Index = nIndex;
        m_StageIndex = nStageIndex;

        mStageType = mData.StageType;
        m_NameLabel.text = mData.StageName;
        var tItem = new CItem();
        // The stage row must list at least three item ids, one for each reward icon.
        tItem.ItemId = mData.ItemListList[0];
        m_ItemCtrl1.ChangeItem(tItem, m_BitNum);
        m_ItemCtrl1.SetBtnOnClickNoneBtnAndNoneGetPath();

        tItem = new CItem();
        tItem.ItemId = mData.ItemListList[1];
        m_ItemCtrl2.ChangeItem(tItem, m_BitNum);
        m_ItemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();

        tItem = new CItem();
        tItem.ItemId = mData.ItemListList[2];
        m_ItemCtrl3.ChangeItem(tItem, m_BitNum);
        m_ItemCtrl3.SetBtnOnClickNoneBtnAndNoneGetPath();

        List<CombatPetCopySceneIdAndStar> tList = GameManager.gameManager.PlayerDataPool.m_combatPetData.m_CombatPetCopyData;
        // Stored selection indexes are one-based: this unit is highlighted when its type matches
        // and m_SelectStageIndex equals nIndex + 1, e.g. nIndex 0 with a stored index of 1.
        if (GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageType == mStageType && GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageIndex == nIndex + 1)
        {
            m_SelectObj.SetActive(true);
            m_NameLabel.color = new Color(45f / 255f, 48f / 255f, 60 / 255f);
        }
        else
        {
            m_SelectObj.SetActive(false);
            m_NameLabel.color = new Color(255f / 255f, 234f / 255f, 197 / 255f);
        }
        

        int tStarNum = 0;
        // If several entries share this base id, the last one's star count wins.
        for (int i = 0; i < tList.Count; i++)
        {
            if (mBaseData.ID == tList[i].StageId)
            {
                tStarNum = tList[i].nStarNum;
            }
        }
        if (tStarNum > 0)
        {
            m_Mask.SetActive(false);
            m_UnLockLabel.gameObject.SetActive(true);
            m_bLock = false;
            // The star root needs at least three children; with 2 stars, children 0 and 1 show
            // Star and child 2 shows Star_bg.
            for (int i=0; i< 3; i++)
            {
                if (i < tStarNum)
                {
                    m_StarRootTr.GetChild(i).GetComponent<UISprite>().spriteName = "Star";
                }
                else
                {
                    m_StarRootTr.GetChild(i).GetComponent<UISprite>().spriteName = "Star_bg";
                }
            }
            m_UnLockLabel.text = StrDictionary.GetClientDictionaryString(2030904);
            m_UnLockLabel.color = new Color(95f / 255f, 255f / 255f, 185f / 255f);
        }
        else
        {
            for (int i = 0; i < 3; i++)
            {
                m_StarRootTr.GetChild(i).GetComponent<UISprite>().spriteName = "Star_bg";
            }
            // A stage with no stars is still playable when it is the stored lock stage, compared
            // by type and by m_Index + 1; it then shows neither mask nor label.
            if (mStageType == GameManager.gameManager.PlayerDataPool.m_combatPetData.m_LockStageType && m_Index + 1 == GameManager.gameManager.PlayerDataPool.m_combatPetData.m_LockStageIndex)
            {
                m_Mask.SetActive(false);
                m_UnLockLabel.gameObject.SetActive(false);
                m_bLock = false;
            }
            else
            {
                m_Mask.SetActive(true);
                m_UnLockLabel.gameObject.SetActive(true);
                // A player below MinLvl gets a label built with MinLvl minus 350, e.g. MinLvl 400
                // gives 50; otherwise the label gets the other locked text.
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level < mBaseData.MinLvl)
                {
                    m_UnLockLabel.text = StrDictionary.GetClientDictionaryString(2030905, (mBaseData.MinLvl - 350));
                    m_UnLockLabel.color = new Color(251f / 255f, 1f, 1f);
                }
                else
                {
                    m_UnLockLabel.text = StrDictionary.GetClientDictionaryString(2030906);
                    m_UnLockLabel.color = new Color(251f / 255f, 1f, 1f);
                }
            }
        }
    }

    /// <summary>
    /// Handler for the selection event: units whose base id differs from nId lose the highlight,
    /// while the matching unit keeps the one it set itself in BtnOnClick; nIndex is not read.
    /// </summary>
    void SetState(int nId, int nIndex)
    {
        // mBaseData is null when Init returned early; such a unit is never the selected one.
        if (mBaseData == null || nId != mBaseData.ID)
        {
            m_SelectObj.SetActive(false);
            m_NameLabel.color = new Color(255f / 255f, 234f / 255f, 197 / 255f);
        }
    }

    public void BtnOnClick()
    {
        if (mTab == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        // The level check comes before the lock check, and both show the same tip.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < mBaseData.MinLvl)   
        {
            MessageTipManager.ShowTips(2030910);
            return;
        }
        if (m_bLock)
        {
            MessageTipManager.ShowTips(2030910);
            return;
        }


        // The highlight is set before the event fires, since SetState only clears units whose id
        // does not match.
        m_SelectObj.SetActive(true);
        m_NameLabel.color = new Color(45f / 255f, 48f / 255f, 60 / 255f);
        CEventManager.Instance.FireEvent(EEventType.Event_CombatPetCopySceneUnitItem, mBaseData.ID, mBaseData.ID);
        // The selection is saved with a one-based index, so a later Init of this unit restores the
        // highlight.
        GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageType = mStageType;
        GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageIndex = m_Index + 1; 
    }
}
