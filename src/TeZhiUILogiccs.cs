/*
 * Drives the trait main page: equipped trait slots, summed attributes, the full passive skill
 * list, red points on the bag and decompose buttons, the point count, and a model of the selected
 * star soul rendered to a texture. Awake caches widgets by AttributeList slot and calls OnEnable,
 * which redraws every part and registers handlers. Each event afterwards redraws only the parts it
 * covers. OnDisable hides the model and unregisters the handlers. OnDestroy also unregisters, then
 * hides the model with a true argument.
 */
using System;
using System.Collections.Generic;
using Games.FakeObject;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

public class TeZhiUILogiccs : ComponentBase
{
    #region UI Member

    private UISprite m_XingHunName;
    private UITexture m_FakeTexture;

    //Attr
    private GameObject m_TeZhiRoot;
    private GameObject m_AttrRoot;
    private Transform m_AttrRootTr;
    private GameObject m_SkillRoot;

    private GameObject m_FenJieRedPoint;
    private GameObject m_BagRedPoint;
    private GameObject m_NoEquip;

    private UIScrollView m_ScrollView;

    private UILabel m_NoEquipLab;

    private UILabel m_CostLab;
    
    #endregion



    public override void Awake()
    {
        // Slots are positional. Game objects 0 to 6 are the trait root, attribute grid, skill
        // grid, decompose red point, bag red point, empty-state label and scroll view. Buttons 0
        // to 2 are help, bag and decompose.
        AttributeList attriList = transform.GetComponent<AttributeList>();
        List<GameObject> objs = attriList.m_lstGameObj;
        m_TeZhiRoot = objs[0];
        m_AttrRoot = objs[1];
        m_AttrRootTr = m_AttrRoot.transform;
        m_SkillRoot = objs[2];
        m_FenJieRedPoint = objs[3];
        m_BagRedPoint = objs[4];
        m_NoEquip = objs[5];
        m_ScrollView = objs[6].GetComponent<UIScrollView>();
        m_XingHunName = attriList.m_lstSprite[0]; 
        
        m_FakeTexture  = attriList.m_lstTexture[0];

        m_CostLab = attriList.m_lstLabel[0];
        
        attriList.m_lstUIButton[0].onClick.Add(new EventDelegate(HelpBtnOnClick));
        attriList.m_lstUIButton[1].onClick.Add(new EventDelegate(BagBtnOnClick));
        attriList.m_lstUIButton[2].onClick.Add(new EventDelegate(FenJieBtnOnClick));
        
        OnEnable();
    }

    public override void OnEnable()
    {
        InitTeZhiList();
        UpdateAttr();
        UpdateSkill();
        // The model is shown again on re-enable, and ShowFake then initialises it for the star
        // soul selected at that moment.
        if (FakeObj != null)
            FakeObj.ShowFakeObj();
        ShowFake();
        CheckTeZhiFenJieRedPoint();
        CheckTeZhiBagRedPoint();
        UpdateTeZhiPoint();
        
        // Registration comes after the full redraw above, so these handlers only cover changes
        // made while the page stays enabled.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTeZhiComponent, UpdateTeZhiComponent); //刷新特质
        
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckTeZhiFenJieRedPoint, CheckTeZhiFenJieRedPoint); //分解红点
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckTeZhiBagRedPoint, CheckTeZhiBagRedPoint); //背包里的红点

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTeZhiPoint, UpdateTeZhiPoint);
    }
    public override void OnDisable()
    {
        if (FakeObj != null)
            FakeObj.HideFakeObj();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTeZhiComponent, UpdateTeZhiComponent); //刷新特质
        
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckTeZhiFenJieRedPoint, CheckTeZhiFenJieRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckTeZhiBagRedPoint, CheckTeZhiBagRedPoint);
        
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTeZhiPoint, UpdateTeZhiPoint);
    }
    public override void OnDestroy()
    {
        OnDisable();
        if (FakeObj != null)
            FakeObj.HideFakeObj(true);
    }

    //UI逻辑
    public void ShowFake()
    {
        var selId = GameManager.gameManager.PlayerDataPool.XingHunData.XingHunSelectId;
        var xingHunData = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(selId);
        // With no table row for the selected id, the name sprite, model and texture keep their
        // last values.
        if (xingHunData != null)
        {
            m_XingHunName.spriteName = xingHunData.StarSoulName;
            // The model is placed under the active scene's FakeObjTrans. The texture then shows
            // what the FakeObjRoot camera renders into its target texture.
            FakeObj.initFakeObject(xingHunData.FakeObjId, GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1,
                EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, Games.FakeObject.MODEL_BG_TYPE.NONE,
                Games.FakeObject.RENDER_MODE.RDTEX, Games.FakeObject.ROTATE_TYPE.NONE);
            m_FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>()
                                                   .targetTexture;
        }
    }
    
    /// <summary>
    /// The field is created with the component and never reassigned in this class, so it already
    /// exists when Awake runs OnEnable.
    /// </summary>
    private FakeObject FakeObj = new FakeObject();
    
    //UI逻辑
    private void UpdateTeZhiComponent()
    {
        // Refreshes the parts that depend on equipped traits. The bag red point and point count
        // are updated by their own events.
        InitTeZhiList();
        UpdateAttr();
        UpdateSkill();
        CheckTeZhiFenJieRedPoint();
    }

    private void InitTeZhiList()
    {
        var tr = m_TeZhiRoot.transform;
        for (int i = 0; i < tr.childCount; i++)
        {
            TeZhiItem item = CheckAndAddComp<TeZhiItem>(tr.GetChild(i).gameObject);
            // Child i of the trait root shows equipment slot i + 1, so the first child is slot 1.
            var data = GameManager.gameManager.PlayerDataPool.XingHunData.GetEquipedTeZhiBuComponent(i + 1); //1-6
            item.InitItem(data,i+1);
        }
    }
    
    public void CheckTeZhiFenJieRedPoint()
    {
        var result = GameManager.gameManager.PlayerDataPool.XingHunData.CheckTeZhiFenJieRedPoint();
        m_FenJieRedPoint.SetActive(result);       
    }
    public void CheckTeZhiBagRedPoint()
    {
        var result = GameManager.gameManager.PlayerDataPool.XingHunData.CheckTeZhiBagRedPoint();
        m_BagRedPoint.SetActive(result);       
    }
    
    private void UpdateAttr()
    {
        var attrList = GameManager.gameManager.PlayerDataPool.XingHunData.GetTeZhiAllAttr();
        // An empty total shows dictionary string 4320, and the loop below then hides every row.
        if (attrList.Count > 0)
        {
            m_NoEquip.SetActive(false);
        }
        else
        {
            m_NoEquip.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(4320);
            m_NoEquip.SetActive(true);
        }


        // Rows are the grid's existing children. Extra children are hidden, and attributes beyond
        // the child count are not shown.
        for (int i = 0; i < m_AttrRootTr.childCount; i++)
        {
            var item = m_AttrRootTr.GetChild(i);
            UILabel name = item.GetComponent<UILabel>();
            UILabel value = item.Find("AttrValue").GetComponent<UILabel>();
            if (i < attrList.Count)
            {
                var data = attrList[i];
                item.gameObject.SetActive(true);
                name.text = UITool.GetFormatAttrName(data.AttrId, true) + ":";

                value.text = UIManager.GetAttrValueTxt(data.AttrValue, (EPropertyType)data.AttrId);
            }
            else
            {
                item.gameObject.SetActive(false);
            }
        }
    }

    private void UpdateTeZhiPoint()
    {
        m_CostLab.text = GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiPoint.ToString();
    }
    
    public void UpdateSkill()
    {
        // Unlike TeZhiSkillTip, this list keeps every skill, locked ones included, and each item
        // draws its own lock.
        List<Tab_XingHunTeZhiPassiveSkill> dataList = new List<Tab_XingHunTeZhiPassiveSkill>();
        var allData = DataInstance<Tab_XingHunTeZhiPassiveSkill>.Instance.ListData;
        for (int i = 0; i < allData.Count; i++)
        {
            dataList.Add(allData[i]);
        }

        dataList.Sort(delegate(Tab_XingHunTeZhiPassiveSkill left, Tab_XingHunTeZhiPassiveSkill right)
        {
            return left.UnLockLevel - right.UnLockLevel;
        });

        // The scroll view is switched off for eight skills or fewer, e.g. 8 stays still and 9 can
        // scroll.
        if (dataList.Count <= 8)
        {
            m_ScrollView.enabled = false;
        }
        else
        {
            m_ScrollView.enabled = true;
        }

        Transform tr = m_SkillRoot.transform;
        for (int i = 0; i < tr.childCount; i++)
        {
            Transform item = tr.GetChild(i);
            if (i < dataList.Count)
            {
                item.gameObject.SetActive(true);
                TeZhiSkillItem skillItem = CheckAndAddComp<TeZhiSkillItem>(item.gameObject);
                skillItem.InitItem(dataList[i]);
            }
            else
            {
                item.gameObject.SetActive(false);
            }
        }
    }
    
    public void BagBtnOnClick()
    {
        // Both this button and the decompose button play sound 22003 before opening their window.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.TeZhiBagUI);
    }

    public void FenJieBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.TeZhiFenJieUI);
    }
    
    public void HelpBtnOnClick()
    {
        string textContent = StrDictionary.GetClientDictionaryString(1662489);
        // Opens the help box with dictionary string 1662490, then string 1662489 as its text
        // content, left-aligned.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(1662490), textContent, NGUIText.Alignment.Left, 0);
    }
}
