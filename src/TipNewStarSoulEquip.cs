/*
 * Shows a pop-up tip for a star soul equip item. Init resolves the unit row from the item's use
 * parameter, and a level row from either a supplied level or the local player's level. It then
 * builds the name, level, icon, base-attribute, trait and skill sections, removes the underline of
 * the last section, sizes the background and places the tip beside the given point. Widget
 * references are looked up once from the AttributeList and kept for later opens. Combat power is
 * summed across the attribute and trait sections into one label. Update runs CheckToClose, which
 * closes the tip when a click or fresh touch lands outside both the background and the player
 * pool's item control.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Garrevex;

public class TipNewStarSoulEquip : ComponentBase
{
    private GameObject m_BgIcon;//背景
    private UISprite m_QuailtyBg;
    private UIItemCtrl m_EquipCtrl;
    private UILabel m_XingHunName;//星魂名
    private UILabel m_XingHunJie;
    private UILabel m_XingHunCombat;
    private UIScrollView m_EquipScrollView;//星魂

    private GameObject m_XingHunRoot;
    private GameObject m_TeZhiRoot;
    private GameObject m_SkillRoot;

    private GameObject m_XingHunAttrTip;
    private GameObject m_TeZhiAttrTip;
    private GameObject m_SkillTip;
    private BoxCollider m_CenterBox;//星魂盒子碰撞用父类盒子

    private UIWidget m_AnchorWidget;//缩放动效的Widget
    private Transform m_AnchorWidgetTr;
    /// <summary>
    /// Row found through the item's UseParam; both it and m_LevelData must be non-null for any
    /// section to be built.
    /// </summary>
    Garrevex.Tab_XingHunUnitBase m_Data;
    Garrevex.Tab_XingHunLevelUp m_LevelData;
    private CItem m_EquipItem;
    private UIItemCtrl m_ItemCtrl;
    private UIItemCtrl m_ItemCtrl2;
    /// <summary>
    /// GameObject of the pool's item control; a ray hit on it, like one on m_BgIcon, keeps the tip
    /// open.
    /// </summary>
    private GameObject m_ButtonGo;
    private bool m_IsShowButton;

    /// <summary>
    /// Sum of the base-attribute and trait sections' BaseCombatPower; the code only ever adds to
    /// it.
    /// </summary>
    private float m_fCombatPower; //战力

    /// <summary>
    /// Null until InitAttr first runs; once set, it stops the widget lookup from repeating.
    /// </summary>
    private AttributeList m_AttriList;

    #region 固定方法
    public override void Update()
    {
        CheckToClose();
    }

    //缩放动效
    private void ScaleEffect(bool bIsRight)
    {
        // Anchors the pop-in at the tip's inner edge. On the right it pivots top left and shifts
        // every child right by half the widget width; on the left it mirrors this. width is an int
        // halved before the cast, so a width of 301 gives offsets of 150 and -150.
        if (m_AnchorWidget != null)
        {
            //根据左右有一个不同的锚点
            if (bIsRight == true)
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopLeft;
                for (int i = 0; i < m_AnchorWidgetTr.childCount; i++)
                {
                    m_AnchorWidgetTr.GetChild(i).localPosition = new Vector3((float)(m_AnchorWidget.width / 2), 0, 0);
                }
            }
            else
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopRight;
                for (int i = 0; i < m_AnchorWidgetTr.childCount; i++)
                {
                    m_AnchorWidgetTr.GetChild(i).localPosition = new Vector3((float)(-m_AnchorWidget.width / 2), 0, 0);
                }
            }
            // Reuses an existing TweenScale rather than adding a second one; the tween grows from
            // zero to full size in 0.25 s on unscaled time, following the custom curve.
            TweenScale TweenScaleCom = m_AnchorWidget.gameObject.GetComponent<TweenScale>();
            if (TweenScaleCom == null) TweenScaleCom = m_AnchorWidget.gameObject.AddComponent<TweenScale>();

            TweenScaleCom.from = Vector3.zero;
            TweenScaleCom.to = new Vector3(1, 1, 1);
            TweenScaleCom.style = UITweener.Style.Once;
            TweenScaleCom.duration = 0.25f;
            TweenScaleCom.delay = 0f;
            TweenScaleCom.ignoreTimeScale = true;
            TweenScaleCom.animationCurve = new AnimationCurve(new Keyframe(0f, 0.001708984f, 2.513753f, 2.513753f), new Keyframe(0.25f, 0.65f, 2.32096f, 1.031073f), new Keyframe(1f, 1f, 0.09053117f, 0.09053117f));
        }
    }
    private void InitAttr()
    {
        //他人装备界面为空，则寻找赋值
        if (m_AttriList == null)
        {
            // The indices are fixed by the prefab's AttributeList layout; a shorter list throws on
            // these reads.
            m_AttriList = GetAttrList();
            m_BgIcon = m_AttriList.m_lstGameObj[0];
            m_QuailtyBg = m_AttriList.m_lstSprite[0];
            m_EquipCtrl = CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[1], true);
            m_XingHunName = m_AttriList.m_lstLabel[0];
            m_XingHunJie = m_AttriList.m_lstLabel[1];
            m_XingHunCombat = m_AttriList.m_lstLabel[2];
            m_EquipScrollView = m_AttriList.m_lstGameObj[2].GetComponent<UIScrollView>();

            m_XingHunRoot = m_AttriList.m_lstGameObj[3];
            m_TeZhiRoot = m_AttriList.m_lstGameObj[4];
            m_SkillRoot = m_AttriList.m_lstGameObj[5];

            m_XingHunAttrTip = m_AttriList.m_lstGameObj[6];
            m_TeZhiAttrTip = m_AttriList.m_lstGameObj[7];
            m_SkillTip = m_AttriList.m_lstGameObj[8];
            m_CenterBox = m_AttriList.m_lstGameObj[11].GetComponent<BoxCollider>();
            m_AnchorWidget = m_AttriList.m_lstGameObj[12].GetComponent<UIWidget>();
            // Cached so ScaleEffect can walk the anchor's children.
            m_AnchorWidgetTr = m_AnchorWidget.transform;

            m_ItemCtrl2 = CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[13], true);
        }
    }


    #endregion

    public void Init(CItem vItem, Vector3 pos, bool bIsRight, bool bIsShowBtn, int OtherXingHunLvl)
    {
        // InitAttr must come first, because ScaleEffect reads m_AnchorWidget and m_AnchorWidgetTr.
        InitAttr();
        ScaleEffect(bIsRight);
        m_IsShowButton = bIsShowBtn;
        m_EquipItem = vItem;
        // ClosePopEquipUI deselects this pool control, and its GameObject counts as part of the
        // tip in the click test.
        m_ItemCtrl = GameManager.gameManager.PlayerDataPool.ItemCtrl;
        if (m_ItemCtrl != null)
        {
            m_ButtonGo = m_ItemCtrl.gameObject;
        }
        else
        {
            m_ButtonGo = null;
        }

        // The unit row id is the common item's UseParam, not the item's own id.
        m_Data = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(m_EquipItem.GetCommonItemTab.UseParam);

        // A level of zero or more is used as given; any negative value selects the local player's
        // XingHunLvl.
        if(OtherXingHunLvl >= 0)
        {
            m_LevelData = DataInstance<Tab_XingHunLevelUp>.Instance.GetDataById(OtherXingHunLvl);
        }
        else
        {
            m_LevelData = DataInstance<Tab_XingHunLevelUp>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.XingHunData.XingHunLvl);
        }            

        //只有数据不为空才会初始化 防止出现表格有数据缺失 但是UI界面还是跳出来的问题
        if (m_Data != null && m_LevelData != null)
        {
            // Order matters: the sections must exist before CheckLine picks the last one and
            // UpdateSize measures them.
            InitBaseInfo();
            InitXingHunAttr();
            InitTeZhiAttr();
            InitSkill();

            CheckLine();
            UpdateSize(pos,bIsRight);
        }

        // Sits outside the null check, so it runs even when the tip was left unfilled.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }
    /// <summary>
    /// iNextHeight only positions the trait and skill roots, each placed 20 below the section above
    /// it. A base block of 120 puts the trait root at -140, and a trait block of 80 then puts the
    /// skill root at -240.
    /// </summary>
    private void UpdateSize(Vector3 pos, bool bIsRight)
    {
        //单个星魂默认高度
        int _height = 172;
        //在单个星魂内部高度累积值
        int iNextHeight = 0;

        if (m_XingHunRoot.transform.childCount != 0)
        {
            NewStarSoulBaseAttrTip _baseXingHun = CheckAndAddComp<NewStarSoulBaseAttrTip>(m_XingHunRoot.transform.GetChild(0).gameObject,true);
            iNextHeight += _baseXingHun.BaseAttrHeight;
        }
        if (m_TeZhiRoot.transform.childCount != 0)
        {
            iNextHeight += 20;
            m_TeZhiRoot.transform.localPosition = new Vector3(0, -iNextHeight, 0);

            NewTeZhiAttrTip _teZhi = CheckAndAddComp<NewTeZhiAttrTip>(m_TeZhiRoot.transform.GetChild(0).gameObject,true);
            iNextHeight += _teZhi.BaseAttrHeight;
        }
        if (m_SkillRoot.transform.childCount != 0)
        {
            iNextHeight += 20;
            m_SkillRoot.transform.localPosition = new Vector3(0, -iNextHeight, 0);
        }
        // The background height instead comes from 172 plus the scroll view's content height,
        // capped at 458, then 20 is added. Bounds of 200 give 392; bounds of 400 give 572, capped
        // to 458, then 478.
        _height += (int)m_EquipScrollView.bounds.size.y;
        // Called after the bounds are read, so the list is measured before being scrolled back to
        // its start.
        m_EquipScrollView.ResetPosition();

        if (_height > 458)
        {
            _height = 458;
        }
        _height += 20;
        if (_height > 576)
        {
            _height = 576;
        }
        m_BgIcon.GetComponent<UISprite>().height = _height;

        //复制窗口贴背景图
        float _width = m_BgIcon.GetComponent<UISprite>().width;
        float _height2 = _height;
        // Moves the centre half the background width toward the open side, so the tip sits beside
        // the point rather than over it.
        if (bIsRight == true)
        {
            pos.x += (_width / 2.0f);
        }
        else
        {
            pos.x -= (_width / 2.0f);
        }
        //UI位置修复

        UIRoot _uiRoot = UIRoot.list[0];
        if (null == _uiRoot)
        {
            LogModule.ErrorLog("UIRoot is null !");
        }
        // manualHeight is an int halved before conversion. If pos.y plus half the screen is less
        // than the tip height, the tip is lifted: with 720 and 478, a pos.y of -200 gives 160, so
        // pos.y becomes 118.
        float _halfHeight = _uiRoot.manualHeight / 2;
        if ((pos.y + _halfHeight) < _height2)
        {
            pos.y = _height2 - _halfHeight;
        }

        this.transform.localPosition = pos;
    }
    /// <summary>
    /// Removes the underline from whichever section ends the tip: the base block when there is no
    /// trait block, otherwise the trait block when there is no skill block. With all three present,
    /// nothing changes.
    /// </summary>
    private void CheckLine()
    {
        //没有特质行时去除本身的下划线
        if (m_TeZhiRoot.transform.childCount == 0)
        {
            CheckAndAddComp<NewStarSoulBaseAttrTip>(m_XingHunRoot.transform.GetChild(0).gameObject, true).CloseLine();
            return;
        }

        //没有技能时去除最后一行的下划线
        if (m_SkillRoot.transform.childCount == 0)
        {
            CheckAndAddComp<NewTeZhiAttrTip>(m_TeZhiRoot.transform.GetChild(0).gameObject, true).CloseLine();
        }
    }

    private void InitBaseInfo()
    {
        m_XingHunName.text = m_Data.Name;
        // The level text joins the step, dictionary string 1662355, the sub-level and Utils.Ji, in
        // that order.
        m_XingHunJie.text = m_LevelData.Step.ToString() + StrDictionary.GetClientDictionaryString(1662355) + m_LevelData.SubLevel.ToString() + Utils.Ji;

        // A fresh CItem carrying only the unit's ItemId is what the icon control is given.
        CItem _citem = new CItem();
        _citem.ItemId = m_Data.ItemId;

        m_EquipCtrl.ChangeItem(_citem);


        Tab_CommonItem _item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_Data.ItemId);
        if (null == _item)
        {
            return;
        }
    }
    private void InitXingHunAttr()
    {
        // The childCount check keeps a single base-attribute block under the root even if Init
        // runs again.
        if (m_XingHunAttrTip != null && m_XingHunRoot.transform.childCount == 0)
        {
            GameObject _child = NGUITools.AddChild(m_XingHunRoot, m_XingHunAttrTip, false);
            NewStarSoulBaseAttrTip _attrInfoCom = CheckAndAddComp<NewStarSoulBaseAttrTip>(_child);
            _attrInfoCom.InitXingHunAttr(m_Data, m_LevelData);

            // The label shows the running sum truncated, so 1234.7 displays as 1234.
            m_fCombatPower += _attrInfoCom.BaseCombatPower;
            m_XingHunCombat.text = ((int)m_fCombatPower).ToString();
        }
    }
    private void InitTeZhiAttr()
    {
        // Trait and skill data come from the local player's XingHunData, so both sections are left
        // out when viewing another player's tips.
        if (!GameManager.gameManager.OtherPlayerData.IsOtherTips)
        {
            List<XingHunData.TeZhiAttr> _teZhiList = GameManager.gameManager.PlayerDataPool.XingHunData.GetTeZhiAllAttr();
            // An empty trait list adds no block; CheckLine and UpdateSize detect that through
            // childCount.
            if (_teZhiList.Count > 0 && m_TeZhiAttrTip != null && m_TeZhiRoot.transform.childCount == 0)
            {
                GameObject _child = NGUITools.AddChild(m_TeZhiRoot, m_TeZhiAttrTip, false);
                NewTeZhiAttrTip _attrInfoCom = CheckAndAddComp<NewTeZhiAttrTip>(_child);
                _attrInfoCom.InitTeZhiAttr(_teZhiList);

                m_fCombatPower += _attrInfoCom.BaseCombatPower;
                m_XingHunCombat.text = ((int)m_fCombatPower).ToString();
            }
        }
    }
    private void InitSkill()
    {
        if (!GameManager.gameManager.OtherPlayerData.IsOtherTips)
        {
            // The skill block only appears once the summed trait strength level is above zero, and
            // it is built from that level.
            int _lvl = GameManager.gameManager.PlayerDataPool.XingHunData.GetAllTeZhiStrengthLvl();
            if (_lvl > 0 && m_SkillTip != null && m_SkillRoot.transform.childCount == 0)
            {
                GameObject _child = NGUITools.AddChild(m_SkillRoot, m_SkillTip, false);
                TeZhiSkillTip _skillCom = CheckAndAddComp<TeZhiSkillTip>(_child);
                _skillCom.InitTiZhiSkill(_lvl);
            }
        }
    }

    /// <summary>
    /// Editor and standalone builds use the mouse, and other platforms use touches. RaycastAll
    /// returns every collider along the ray, so a hit on the background or m_ButtonGo anywhere
    /// behind other UI still keeps the tip open.
    /// </summary>
    public void CheckToClose()
    {
        //Input 使用为双方平台统一操作方式
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool _isOverCollider = true;
                Vector3 _screenPos = Input.mousePosition;
                Ray _ray = UICamera.mainCamera.ScreenPointToRay(_screenPos);
                foreach (RaycastHit _hitInfo in Physics.RaycastAll(_ray))
                {
                    if (_hitInfo.collider.gameObject == m_BgIcon)
                    {
                        _isOverCollider = false;
                        break;
                    }
                    if (m_ButtonGo != null)
                    {
                        if (_hitInfo.collider.gameObject == m_ButtonGo)
                        {
                            _isOverCollider = false;
                            break;
                        }
                    }
                }
                if (_isOverCollider)
                {
                    ClosePopEquipUI();
                }
            }
        }
        else
        {
            //防止多手指 误操作
            int _touchCount = Input.touchCount;
            // Only touches in the Began or Canceled phase are raycast. The first touch found
            // moving, stationary or ending stops the loop and keeps the tip, so a second finger
            // landing while another is held does not close it.
            if (_touchCount > 0)
            {
                bool _isOverCollider = true;
                for (int i = 0; i < _touchCount; i++)
                {
                    Touch _t = Input.GetTouch(i);
                    if (_t.phase == TouchPhase.Moved || _t.phase == TouchPhase.Ended || _t.phase == TouchPhase.Stationary)
                    {
                        _isOverCollider = false;
                        break;
                    }
                    Ray _ray = UICamera.mainCamera.ScreenPointToRay(_t.position);
                    foreach (RaycastHit _hitInfo in Physics.RaycastAll(_ray))
                    {
                        if (_hitInfo.collider.gameObject == m_BgIcon)
                        {
                            _isOverCollider = false;
                            break;
                        }
                        if (m_ButtonGo != null)
                        {
                            if (_hitInfo.collider.gameObject == m_ButtonGo)
                            {
                                _isOverCollider = false;
                                break;
                            }
                        }
                    }
                    if (_isOverCollider == false) break;
                }
                if (_isOverCollider)
                {
                    ClosePopEquipUI();
                }
            }
        }
    }

    /// <summary>
    /// Deselects the pool's item control and drops the reference before closing, so a second call
    /// skips SetSelect.
    /// </summary>
    public void ClosePopEquipUI()
    {
        if (null != m_ItemCtrl)
        {
            m_ItemCtrl.SetSelect(false);
        }
        m_ItemCtrl = null;
        UIManager.CloseUI(UIInfo.TipNewStarSoulEquip);
    }
}
