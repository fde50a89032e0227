/*
 * Shows a tip for a star-soul item: its name, icon, description, get-path text and list of passive
 * skills. Awake binds the widgets and creates a per-frame update timer. InitItem reads the item
 * and the opening control from the player data pool, fills every section, then UpdateSize stacks
 * the sections vertically and positions the panel. Update runs CheckToClose each frame, which
 * closes the tip on a click or tap outside the background and the opening control.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using Games.Item;
using UnityEngine;

//神兽星魂坠tip
public class TipSuiCong : ComponentBase
{
    #region 界面参数
    private UILabel m_SuiCongName;
    private UIItemCtrl m_SuiCongCtrl;
    private UILabel m_ItemDesc;
    private UILabel m_GetPath;
    private GameObject m_Skill;
    private GameObject m_SkillRoot;
    private Transform m_SkillRootTr;
    UISprite m_QualityBg;
    private UIWidget m_AnchorWidget;//跟着条目动的那个界面，用于处理动画
    private Transform m_AnchorWidgetTr;//跟着条目动的那个界面，的Transform

    private CItem m_SelectItem;
    /// <summary>
    /// A click on this object does not close the tip.
    /// </summary>
    private GameObject m_ButtonGo;
    private UIItemCtrl m_ItemCtrl;
    #endregion

    public override void Awake()
    {
        SetAttributes();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void SetAttributes()
    {
        AttributeList tAttrList = GetAttrList();
        // Attribute indices 0 to 7 must match the prefab's setup order.
        m_SuiCongName = tAttrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_SuiCongCtrl = CheckAndAddComp<UIItemCtrl>(tAttrList.m_lstGameObj[1]);
        m_ItemDesc = tAttrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_GetPath = tAttrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_Skill = tAttrList.m_lstGameObj[4];
        m_SkillRoot = tAttrList.m_lstGameObj[5];
        m_SkillRootTr = m_SkillRoot.transform;
        m_QualityBg = tAttrList.m_lstGameObj[6].GetComponent<UISprite>();
        m_AnchorWidget = tAttrList.m_lstGameObj[7].GetComponent<UIWidget>();
        m_AnchorWidgetTr = m_AnchorWidget.transform;
    }

    public override void Update()
    {
        CheckToClose();
    }

    private void ScaleEffect(bool bIsRight)
    {
        if (m_AnchorWidget != null) //放大动画
        {
            if (bIsRight)
            {
                // Same pinning as the pop animation's right-side case: the left edge stays fixed
                // and the children shift by half the width, so the panel grows away from the
                // clicked element.
                m_AnchorWidget.pivot = UIWidget.Pivot.Left;
                for (int i = 0; i < m_AnchorWidgetTr.childCount; i++)
                {
                    m_AnchorWidgetTr.GetChild(i).localPosition = new Vector3(m_AnchorWidget.width / 2, 0, 0);
                }
            }
            else
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.Right;
                for (int i = 0; i < m_AnchorWidgetTr.childCount; i++)
                {
                    m_AnchorWidgetTr.GetChild(i).localPosition = new Vector3(-m_AnchorWidget.width / 2, 0, 0);
                }
            }

            TweenScale Tween = m_AnchorWidget.gameObject.GetComponent<TweenScale>();
            if (Tween == null)
            {
                Tween = m_AnchorWidget.gameObject.AddComponent<TweenScale>();
            }

            // Scales from zero to full size in 0.25 seconds on a fixed curve, ignoring time scale.
            Tween.from = Vector3.zero;
            Tween.to = new Vector3(1f, 1f, 1f);
            Tween.style = UITweener.Style.Once;
            Tween.duration = 0.25f;
            Tween.delay = 0;
            Tween.ignoreTimeScale = true;
            Tween.animationCurve = new AnimationCurve(new Keyframe(0f, 0.001708984f, 2.513753f, 2.513753f), new Keyframe(0.25f, 0.65f, 2.32096f, 1.031073f), new Keyframe(1f, 1f, 0.09053117f, 0.09053117f));
        }
    }

    /// <summary>
    /// 神兽星魂坠 TIP页面
    /// </summary>
    /// <param name="vPos">位置信息</param>
    /// <param name="bIsRight">位于右边还是左边</param>
    public void InitItem(Vector3 vPos, bool bIsRight)
    {
        ScaleEffect(bIsRight);
        m_SelectItem = GameManager.gameManager.PlayerDataPool.TipItem;
        // The star-soul row is found through the common item table's UseParamSec value, not the
        // item's own id.
        Tab_StarSoulUnitBase vSuiCongTab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.UseParamSec);
        if (vSuiCongTab == null)
        {
            LogModule.ErrorLog("vSuiCongTab Is Null!");
            // Returns before m_ItemCtrl and m_ButtonGo are refreshed, so they keep any earlier
            // values.
            return;
        }

        m_ItemCtrl = GameManager.gameManager.PlayerDataPool.ItemCtrl;
        if (m_ItemCtrl != null)
        {
            m_ButtonGo = m_ItemCtrl.gameObject;
        }
        else
        {
            m_ButtonGo = null;
        }

        m_SuiCongName.text = vSuiCongTab.Name;
        m_SuiCongCtrl.ChangeItem(m_SelectItem);
        m_ItemDesc.text = GetPopItemSummaryContent(m_SelectItem.GetCommonItemTab);

        Tab_GetPathInfo getPathInfo = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.GetPathID);
        // With no get-path row, m_GetPath keeps its previous text.
        if (getPathInfo != null)
        {
            m_GetPath.text = StrDictionary.GetClientDictionaryString(getPathInfo.NoPathID);
        }

        InitSkill(vSuiCongTab);
        UpdateSize(vPos, bIsRight);
    }
    #region 界面初始化
    /// <summary>
    /// 装备Tip的物品词条解析
    /// </summary>
    /// <param name="select_item">Item</param>
    /// <returns>物品词条字符串</returns>
    private string GetPopItemSummaryContent(Tab_CommonItem select_item)
    {
        string szTips = select_item.Tips.Replace("[43596b]", "[C4C4C4]").Replace("#r", "\n").Replace("\\n", "\n");
        return szTips;
    }

    private void InitSkill(Tab_StarSoulUnitBase vSuiCongTab)
    {
        List<int> vSkillList = vSuiCongTab.SkillList;
        // Skill i fills child i of the skill root, so the root needs at least as many children as
        // the list has entries; children past the list are left as they are.
        for (int i = 0; i < vSkillList.Count; i++)
        {
            GameObject vObj = m_SkillRootTr.GetChild(i).gameObject;
            // An id of -1 marks an empty skill slot and hides that child.
            if (vSkillList[i] != -1)
            {
                vObj.SetActive(true);
                Tab_StarSoulSkill vSkillData = DataInstance<Tab_StarSoulSkill>.Instance.GetDataById(vSkillList[i]);
                // The child is shown even when the skill rows are missing, but its icon and texts
                // then stay as before.
                if (vSkillData != null)
                {
                    Tab_PassiveSkillBase vPassiveSkill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vSkillData.PassiveSkillId);
                    if (vPassiveSkill != null)
                    {
                        UIManager.SetSkillIcon(vObj.transform.Find("Icon").GetComponent<UISprite>(), vPassiveSkill.Icon);
                        vObj.transform.Find("Name").GetComponent<UILabel>().text = vPassiveSkill.Name;
                        vObj.transform.Find("SkillDesc").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(vPassiveSkill.SkillDescId);
                    }
                }
            }
            else
            {
                vObj.SetActive(false);
            }
        }
    }
    #endregion

    public void UpdateSize(Vector3 pos, bool bIsRight)
    {
        // Sections are stacked top-down with 25 units between them: description, then get-path
        // text, then the skill block.
        int posY = m_ItemDesc.height + 25;

        m_GetPath.transform.localPosition = new Vector3(0, -posY, 0);
        posY += m_GetPath.height + 25;
        m_Skill.transform.localPosition = new Vector3(0, -posY, 0);
        // Each active skill entry places the next entry below it. The last child is only moved,
        // never measured, so its Line and TopSplitLine are not toggled here.
        for (int i = 0; i < m_SkillRootTr.childCount - 1; i++)
        {
            GameObject vObj = m_SkillRootTr.GetChild(i).gameObject;
            GameObject vChildObj = m_SkillRootTr.GetChild(i + 1).gameObject;
            if (vObj.activeSelf)
            {
                // Height scales with the description label, with a minimum of 115. Example: a
                // 50-high label gives 85, raised to 115 with Line shown; a 75-high label gives
                // 127.5 with TopSplitLine shown.
                float vSize = vObj.transform.Find("SkillDesc").GetComponent<UILabel>().height / 25f * 42.5f;
                if (vSize < 115)
                {
                    vSize = 115;
                    vObj.transform.Find("Line").gameObject.SetActive(true);
                    vObj.transform.Find("TopSplitLine").gameObject.SetActive(false);
                }
                else
                {
                    vObj.transform.Find("Line").gameObject.SetActive(false);
                    vObj.transform.Find("TopSplitLine").gameObject.SetActive(true);
                }
                vChildObj.transform.localPosition = new Vector3(0, vObj.transform.localPosition.y - vSize, 0);
            }
        }

        // The background height is fixed at 514 whatever the content height is.
        int nBgHeight = 514;
        // The background sprite is the first child of the first child; the same object is the
        // click target in CheckToClose.
        int nHalfWidth = transform.GetChild(0).GetChild(0).GetComponent<UISprite>().width;
        UISprite im = transform.GetChild(0).GetChild(0).GetComponent<UISprite>();
        if (bIsRight)
        {
            pos.x += nHalfWidth / 2;
        }
        else
        {
            pos.x -= nHalfWidth / 2;
        }

        im.height = nBgHeight;

        UIRoot mUIRoot = UIRoot.list[0];
        if (mUIRoot == null)
        {
            LogModule.ErrorLog("UIRoot is null !");
        }
        // Integer half of manualHeight; the tip is raised when its bottom would fall below the
        // root. This method has no horizontal clamp.
        float nfUiRootSize = mUIRoot.manualHeight / 2;
        if (pos.y + nfUiRootSize < im.height)
        {
            pos.y = im.height - nfUiRootSize;
        }

        transform.localPosition = pos;
    }

    public void CheckToClose()
    {
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool isHit = true;
                Vector3 worldPos = Input.mousePosition;
                RaycastHit[] hitInfos = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(worldPos));
                foreach (RaycastHit hitInfo in hitInfos)
                {
                    // A hit on the background or on the opening control keeps the tip open; any
                    // other mouse-down closes it.
                    if (hitInfo.collider.gameObject == transform.GetChild(0).GetChild(0).gameObject)
                    {
                        isHit = false;
                        break;
                    }
                    if (m_ButtonGo != null)
                    {
                        if (hitInfo.collider.gameObject == m_ButtonGo)
                        {
                            isHit = false;
                            break;
                        }
                    }
                }
                if (isHit)
                {
                    ClosePopItemUI();
                }
            }
        }
        else //移动平台，手机
        {
            if (Input.touchCount > 0)
            {
                bool isHit = true;
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    Touch touch = Input.GetTouch(i);
                    // Moving, stationary or ending touches keep the tip open this frame; only
                    // Began or Canceled touches are ray-tested against the background.
                    if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Stationary)
                    {
                        isHit = false;
                        break;
                    }

                    RaycastHit[] hitInfos = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(touch.position));
                    foreach (RaycastHit hitInfo in hitInfos)
                    {
                        if (hitInfo.collider.gameObject == transform.GetChild(0).GetChild(0).gameObject)
                        {
                            isHit = false;
                            break;
                        }
                        if (m_ButtonGo != null)
                        {
                            if (hitInfo.collider.gameObject == m_ButtonGo)
                            {
                                isHit = false;
                                break;
                            }
                        }
                    }
                    if(!isHit)
                        break;
                }
                if (isHit)
                {
                    ClosePopItemUI();
                }
            }
        }
    }

    public void ClosePopItemUI()
    {
        // Closes the UI_TipGoods panel; unlike the divine-beast tip, it does not deselect the
        // opening control.
        UIManager.CloseUI((int)UIManager.EUIID.UI_TipGoods);
    }
}
