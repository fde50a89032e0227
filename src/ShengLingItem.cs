/*
 * Displays one entry in a list of ShengLing entries and reacts when it is clicked. Awake wires the
 * child widgets and click sound, then InitShengLingItem stores the unit and table row, either at
 * once or after a short delay, and ShowItem refreshes the icon, level, Jie text, stars, effect and
 * red point. A null unit marks an entry that is not owned: its labels are blanked and its unlock
 * text is shown. The click handlers clear selection across the list through events, highlight this
 * entry and ask for the ShengLing panel with a panel type.
 */
using System.Collections;
using System.Collections.Generic;
using Games;
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class ShengLingItem : ComponentBase
{
    private GameObject m_ComponentIcon;

    private GameObject m_LevelRoot;

    private UILabel m_LevelLabel;

    private UILabel m_NoOpen;

    private UILabel m_JieLabel;

    private UISprite m_ShengLingIcon;

    private GameObject m_QualityEffectRoot;

    private GameObject m_StarRoot;

    private GameObject m_RedPoint;

    private GameObject m_SelectIcon;

    private WELTATROShengLingUnit m_Item;

    private Tab_ShengLingBase m_Data;

    private int m_Id;

    public int Id
    {
        get { return m_Id; }
    }

    /// <summary>
    /// Takes widgets from AttributeList by fixed position, so slots 0 to 9 must keep this order in
    /// the prefab.
    /// </summary>
    private void InitInspector()
    {
        var attributeList = transform.GetComponent<AttributeList>();
        List<GameObject> lstGameObj = attributeList.m_lstGameObj;
        // Adds the click handler only when the button has none, so running this again does not
        // stack a second sound-and-click handler.
        if (transform.GetComponent<UIButton>().onClick.Count == 0)
        {
            transform.GetComponent<UIButton>().onClick.Add(new EventDelegate(ItemBtnOnClickSound));
        }

        m_ComponentIcon = lstGameObj[0];
        m_LevelRoot = lstGameObj[1];
        m_LevelLabel = lstGameObj[2].GetComponent<UILabel>();
        m_NoOpen = lstGameObj[3].GetComponent<UILabel>();
        m_JieLabel = lstGameObj[4].GetComponent<UILabel>();
        m_ShengLingIcon = lstGameObj[5].GetComponent<UISprite>();
        m_QualityEffectRoot = lstGameObj[6];
        m_StarRoot = lstGameObj[7];
        m_RedPoint = lstGameObj[8];
        m_SelectIcon = lstGameObj[9];
        // Stays -1 until InitShengLingItem copies the table Id.
        m_Id = -1;
    }

    public override void Awake()
    {
        InitInspector();
    }

    /// <summary>
    /// vItem may be null for an entry that is not owned, but vData is dereferenced at once and must
    /// not be null.
    /// </summary>
    public void InitShengLingItem(WELTATROShengLingUnit vItem, Tab_ShengLingBase vData, bool bJiHuo = false)
    {
        m_Item = vItem;
        m_Data = vData;
        m_Id = vData.Id;
        // With bJiHuo the refresh waits 0.6 seconds, so the item may show stale content until
        // then.
        if (bJiHuo)
        {
            AddAndProcessCoroutine(DelayShowItem());
        }
        else
        {
            ShowItem();
        }
    }

    private void ShowItem()
    {
        UpdateIcon();
        UpdateLevel();
        UpdateJieLvl();
        UpdateStar();
        UpdateEffect();
        UpdateRedPoint();
    }

    private IEnumerator DelayShowItem()
    {
        yield return new WaitForSeconds(0.6f);
        // After the wait the component may have been torn down or destroyed, so the refresh is
        // skipped in that case.
        if (!IsInited) yield break;
        if (gameObject == null) yield break;

        ShowItem();
    }

    private void UpdateIcon()
    {
        if (m_Item != null)
        {
            m_ShengLingIcon.gameObject.SetActive(true);
            m_ShengLingIcon.spriteName = m_Data.Icon;
        }
        else
        {
            m_ShengLingIcon.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// With no unit, m_Data.UnlockLevel decides between the unlock-level text and the alternative
    /// text. The colour is set only in the alternative branch.
    /// </summary>
    public void UpdateLevel()
    {
        if (m_Item != null)
        {
            var tbuilder = MyStrBuilder.Get();
            tbuilder.Append("[B8D7FF]Lv.[-]");
            tbuilder.Append(m_Item.Level);
            string vStr = tbuilder.ToString();
            MyStrBuilder.Recycle(tbuilder);
            m_LevelLabel.text = vStr;
            m_NoOpen.text = string.Empty;
        }
        else
        {
            m_LevelLabel.text = string.Empty;
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level < m_Data.UnlockLevel)
            {
                m_NoOpen.text = StrDictionary.GetClientDictionaryString(16000, m_Data.UnlockLevel);
            }
            else
            {
                m_NoOpen.color = Utils.GetColorByString("34BA45");
                m_NoOpen.text = StrDictionary.GetClientDictionaryString(1662358);
            }
        }
    }

    /// <summary>
    /// The shown number is Step divided by 5, rounded up, once Step is above 5. Step 7 gives 7/5=1
    /// and 7%5=2, so it shows 2. Step 10 shows 2 and Step 11 shows 3. Steps 0 to 5 show only string
    /// 1662353.
    /// </summary>
    public void UpdateJieLvl()
    {
        if (m_Item != null)
        {
            if (m_Item.Step / 5 > 0 && m_Item.Step % 5 > 0)
            {
                m_JieLabel.text = (m_Item.Step / 5 + 1) + StrDictionary.GetClientDictionaryString(1662355);
            }
            else if (m_Item.Step / 5 > 0 && m_Item.Step % 5 == 0)
            {
                // Step 5 lands here with 5/5-1 == 0, so it gets the same text as Steps 0 to 4.
                if (m_Item.Step / 5 - 1 == 0)
                {
                    m_JieLabel.text = StrDictionary.GetClientDictionaryString(1662353);
                }
                else
                {
                    m_JieLabel.text = (m_Item.Step / 5) + StrDictionary.GetClientDictionaryString(1662355);
                }
            }
            else
            {
                m_JieLabel.text = StrDictionary.GetClientDictionaryString(1662353);
            }
        }
        else
        {
            m_JieLabel.text = string.Empty;
        }
    }

    public void UpdateEffect()
    {
        if (m_Item != null)
        {
            // The row id packs unit and level: Id 3 at Level 25 gives 100000 + 3000 + 25 = 103025.
            // Levels of 1000 or more would overlap the next Id's range. If no row is found, the
            // children keep whatever they showed before.
            Tab_ShengLingLevelUp vData = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(100000 + m_Item.Id * 1000 + m_Item.Level);
            if (vData != null)
            {
                int nIndex = vData.EffectIndex;

                // An index of 0 or less hides every child, so child 0 is never shown by this
                // method.
                if (nIndex <= 0)
                {
                    for (int i = 0; i < m_QualityEffectRoot.transform.childCount; i++)
                    {
                        m_QualityEffectRoot.transform.GetChild(i).gameObject.SetActive(false);
                    }

                    return;
                }

                // Only the child whose position equals EffectIndex is shown. An index at or beyond
                // childCount hides them all.
                for (int i = 0; i < m_QualityEffectRoot.transform.childCount; i++)
                {
                    if (i == nIndex)
                    {
                        m_QualityEffectRoot.transform.GetChild(i).gameObject.SetActive(true);
                    }
                    else
                    {
                        m_QualityEffectRoot.transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < m_QualityEffectRoot.transform.childCount; i++)
            {
                m_QualityEffectRoot.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    public void UpdateRedPoint()
    {
        if (m_Item != null)
        {
            // For an owned unit, the red point shows if either the QH check or the Jie check
            // passes for this table Id.
            bool bCanQH = GameManager.gameManager.PlayerDataPool.PetData.CanShengLingQH(m_Data.Id);
            bool bCanJie = GameManager.gameManager.PlayerDataPool.PetData.CanShengLingJie(m_Data.Id);
            if (bCanQH || bCanJie)
            {
                m_RedPoint.SetActive(true);
            }
            else
            {
                m_RedPoint.SetActive(false);
            }
        }
        else
        {
            // With neither a unit nor table data, the red point keeps its previous state.
            if (m_Data != null)
            {
                if (GameManager.gameManager.PlayerDataPool.PetData.CanShengLingJH(m_Data.Id))
                {
                    m_RedPoint.SetActive(true);
                }
                else
                {
                    m_RedPoint.SetActive(false);
                }
            }
        }
    }

    public void UpdateStar()
    {
        if (m_Item != null)
        {
            // The first nStarCount children are shown in child order and the rest are hidden. A
            // count above childCount shows them all.
            int nStarCount = Games.Pet.PetData.GetShengLingStarCount(m_Item);
            for (int i = 0; i < m_StarRoot.transform.childCount; i++)
            {
                if (i < nStarCount)
                {
                    m_StarRoot.transform.GetChild(i).gameObject.SetActive(true);
                }
                else
                {
                    m_StarRoot.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
        else
        {
            for (int i = 0; i < m_StarRoot.transform.childCount; i++)
            {
                m_StarRoot.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    public void SetSelect(bool bFlag)
    {
        m_SelectIcon.gameObject.SetActive(bFlag);
    }

    public void PlayJHEffect()
    {
        if (m_Item == null) return;

        // Ids above 7 use the Yuan effect asset and the rest use the Fang asset. The same split
        // applies in PlayQHEffect and PlayJieEffect.
        if (m_Item.Id > 7)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZuoqiShengling_07_Yuan_Jihuo", gameObject, 0, "ShengLingEffect", 3000);
        }
        else
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZuoqiShengling_06_Fang_Jihuo", gameObject, 0, "ShengLingEffect", 3000);
        }
    }

    public void PlayQHEffect()
    {
        if (m_Item == null) return;

        if (m_Item.Id > 7)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZuoqiShengling_05_Yuan_Levelup", m_ShengLingIcon.gameObject, 0, "ShengLingEffect", 1500);
        }
        else
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZuoqiShengling_04_Fang_Levelup", m_ShengLingIcon.gameObject, 0, "ShengLingEffect", 1500);
        }
    }

    public void PlayJieEffect()
    {
        if (m_Item == null) return;

        if (m_Item.Id > 7)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZuoqiShengling_09_Yuan_Jinjie", m_ShengLingIcon.gameObject, 0, "ShengLingEffect", 1500);
        }
        else
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZuoqiShengling_08_Fang_Jinjie", m_ShengLingIcon.gameObject, 0, "ShengLingEffect", 1500);
        }
    }

    /// <summary>
    /// Maps Level to bands of fifty: 0 up to 50 gives 0, 51 to 100 gives 1, 101 to 150 gives 2, 151
    /// to 200 gives 3, and 201 or more gives 4.
    /// </summary>
    private int GetEffectIndex()
    {
        int nIndex = 0;
        if (m_Item.Level <= 50)
        {
            nIndex = 0;
        }
        else if (m_Item.Level >= 51 && m_Item.Level <= 100)
        {
            nIndex = 1;
        }
        else if (m_Item.Level >= 101 && m_Item.Level <= 150)
        {
            nIndex = 2;
        }
        else if (m_Item.Level >= 151 && m_Item.Level <= 200)
        {
            nIndex = 3;
        }
        else if (m_Item.Level >= 201)
        {
            nIndex = 4;
        }

        return nIndex;
    }

    /// <summary>
    /// Chooses the panel type from the first check that passes, in the order JH, QH, Jie, and falls
    /// back to Type_Invalid.
    /// </summary>
    public void ItemBtnOnClick2()
    {
        if (m_Data == null)
        {
            return;
        }
        // The clear-all event is fired before SetSelect(true), so the order leaves this entry
        // highlighted.
        CEventManager.Instance.FireEvent(EEventType.Event_SetSelectAllFalse);
        SetSelect(true);
        if (GameManager.gameManager.PlayerDataPool.PetData.CanShengLingJH(m_Data.Id))
        {
            CEventManager.Instance.FireEvent<EShengLingPanelType, int>(EEventType.Event_ShowShengLingPanel, EShengLingPanelType.Type_JiHuo, m_Data.Id);
        }
        else if (GameManager.gameManager.PlayerDataPool.PetData.CanShengLingQH(m_Data.Id))
        {
            CEventManager.Instance.FireEvent<EShengLingPanelType, int>(EEventType.Event_ShowShengLingPanel, EShengLingPanelType.Type_QiangHua, m_Data.Id);
        }
        else if (GameManager.gameManager.PlayerDataPool.PetData.CanShengLingJie(m_Data.Id))
        {
            CEventManager.Instance.FireEvent<EShengLingPanelType, int>(EEventType.Event_ShowShengLingPanel, EShengLingPanelType.Type_Jie, m_Data.Id);
        }
        else
        {
            CEventManager.Instance.FireEvent<EShengLingPanelType, int>(EEventType.Event_ShowShengLingPanel, EShengLingPanelType.Type_Invalid, m_Data.Id);
        }
    }

    /// <summary>
    /// The handler registered in InitInspector: it plays sound 22003 and then runs ItemBtnOnClick.
    /// </summary>
    public void ItemBtnOnClickSound()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ItemBtnOnClick();
    }

    /// <summary>
    /// Unlike ItemBtnOnClick2, this always requests Type_Invalid and leaves the choice of view to
    /// the panel.
    /// </summary>
    public void ItemBtnOnClick()
    {
        if (m_Data == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_SetSelectAllFalse);
        SetSelect(true);
        CEventManager.Instance.FireEvent<EShengLingPanelType, int>(EEventType.Event_ShowShengLingPanel, EShengLingPanelType.Type_Invalid, m_Data.Id);
    }
}
