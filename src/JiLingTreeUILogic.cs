using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Garrevex;
using UnityEngine;
#if !UNITY_ANDROID&& !UNITY_IOS
using Microsoft.Win32;
#else
#endif
public class JiLingTreeUILogic : ComponentBase
{
    GameObject[] m_RedPointArr = new GameObject[10];

    enum JLTreeFuncOpen
    {
        AllAttr = 1,
        JingJie = 4,
        QiLing = 5,
        TianMing = 8,
        WuHun = 9,
        ZuoQi = 10,
    }
    JiLingData mJiLingData { get { return GameManager.gameManager.PlayerDataPool.JiLingData; } }
    GameObject m_AllArri;
    GameObject m_JingJie;
    GameObject m_QiLing;
    GameObject m_TianMing;
    GameObject m_WuHun;
    GameObject m_ZuoQi;
    GameObject m_AttrBtn;

    UISprite[] m_AllBgSprite = new UISprite[10];
    UISprite[] m_AllIconSprite = new UISprite[10];
    GameObject[] m_AllEffect = new GameObject[10];

    float m_Timer = -1f;
    UILabel m_AttrPerLabel;

    List<int> nAllAttr;
    List<long> nAllAttrNum;
    public override void Awake()
    {
        InitSpec();
        PlayEffect();
        UpdateAttr();
        UpdateRedPoint();
        IniticonState();
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    bool IsPlaying = false;
    public override void Update()
    {
        if (IsPlaying)
        {
            m_Timer++;
        }
        else
        {
            m_Timer = 0f;
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_JiLingRedPoint, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JLTreeIconState, UpdateTreeIconState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateJLAttrPer, UpdateAttr);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JiLingRedPoint, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JLTreeIconState, UpdateTreeIconState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateJLAttrPer, UpdateAttr);
    }


    void InitSpec()
    {
        var mList = GetAttrList().m_lstGameObj;
        m_AllArri = mList[0]; m_JingJie = mList[3]; m_QiLing = mList[4]; m_TianMing = mList[7]; m_WuHun = mList[8]; m_ZuoQi = mList[9]; m_AttrBtn = mList[10];
        for (int i = 0; i < m_RedPointArr.Length; i++)
            m_RedPointArr[i] = mList[11 + i];

        for (int i = 0; i < m_AllIconSprite.Length; i++)
        {
            m_AllIconSprite[i] = mList[i].transform.Find("Bg/Icon").GetComponent<UISprite>();
        }

        for (int i = 0; i < m_AllBgSprite.Length; i++)
        {
            m_AllBgSprite[i] = mList[i].transform.Find("Bg").GetComponent<UISprite>();
        }
        for (int i = 0; i < m_AllEffect.Length; i++)
        {
            m_AllEffect[i] = mList[i].transform.Find("Bg/Effect").gameObject;
        }

        m_AllArri.GetComponent<UIButton>().onClick.Add(new EventDelegate(AllAttrBtnOnClick));
        m_JingJie.GetComponent<UIButton>().onClick.Add(new EventDelegate(JingJieBtnOnClick));
        m_QiLing.GetComponent<UIButton>().onClick.Add(new EventDelegate(QiLingBtnOnClick));
        m_TianMing.GetComponent<UIButton>().onClick.Add(new EventDelegate(TianMingBtnOnClick));
        m_WuHun.GetComponent<UIButton>().onClick.Add(new EventDelegate(WuHunBtnOnClick));
        m_ZuoQi.GetComponent<UIButton>().onClick.Add(new EventDelegate(ZuoQiBtnOnClick));
        m_AttrBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(AttrBtnOnClick));

        mList[1].GetComponent<UIButton>().onClick.Add(new EventDelegate(FunctionBaseNoOpen));
        mList[2].GetComponent<UIButton>().onClick.Add(new EventDelegate(FunctionBaseNoOpen));
        mList[5].GetComponent<UIButton>().onClick.Add(new EventDelegate(FunctionBaseNoOpen));
        mList[6].GetComponent<UIButton>().onClick.Add(new EventDelegate(FunctionBaseNoOpen));

        m_AttrPerLabel = m_AllArri.transform.Find("Bg/Label/Label").GetComponent<UILabel>();

    }

    void UpdateAttr()
    {
        var tab = DataInstance<Tab_JiLingAttrPercentLevelUp>.Instance.GetDataById(mJiLingData.Attrper);
        if (tab != null)
            UIManager.SetLabel(m_AttrPerLabel, StrDictionary.GetClientDictionaryString(30050044, (tab.AddAttrPercent / (float)10000 * 100).ToString() + "%"));
    }

    void UpdateRedPoint()
    {
        for (int i = 0; i < m_RedPointArr.Length; i++)
            m_RedPointArr[i].SetActive(false);

        //奇灵小红点
        var isQiLingOk = mJiLingData.QiLiCanLevelUp() || mJiLingData.QiLiCanGongMing() || mJiLingData.QiLingDec();
        m_RedPointArr[4].SetActive(isQiLingOk);
        //天命小红点
        var isTianMingOk = mJiLingData.TianMingDecom() || mJiLingData.BTianMingEnough();
        m_RedPointArr[7].SetActive(isTianMingOk);
        //武魂小红点
        var isWuHunOk = mJiLingData.CheckWuHunRedPoint();
        m_RedPointArr[8].SetActive(isWuHunOk);
        //境界小红点
        var isJingJieOk = mJiLingData.CheckJingJieRedPoint();
        m_RedPointArr[3].SetActive(isJingJieOk);

        var isAttrOk = mJiLingData.HasEnoughAddAttrItem();
        m_RedPointArr[0].SetActive(isAttrOk);
    }

    void IniticonState()
    {
        var color = Color.black;
        for (int i = 0; i < m_AllIconSprite.Length; i++)
            m_AllIconSprite[i].color = color;
        for (int i = 0; i < m_AllBgSprite.Length; i++)
            m_AllBgSprite[i].color = color;

        for (int i = 0; i < mJiLingData.PlayList.Count; i++)
        {
            m_AllBgSprite[mJiLingData.PlayList[i] - 1].color = Color.white;
            m_AllIconSprite[mJiLingData.PlayList[i] - 1].color = Color.white;
        }
    }

    void PlayEffect()
    {
        var nPlayList = new List<int>();
        var nList = DataInstance<Tab_JiLingTreeBase>.Instance.ListData;
        for (int i = 0; i < nList.Count; i++)
        {
            if (nList[i].IsOpen && !mJiLingData.PlayList.Contains(i + 1))
            {
                nPlayList.Add(i + 1);
            }
        }

        var message = new CG_PlayEffect();
        message.TabId = nPlayList;
        NetWorkHelper.Instance.SendMessage(message);

        for (int i = 0; i < nPlayList.Count; i++)
        {
            if (!mJiLingData.PlayList.Contains(nPlayList[i]) && m_AllEffect[nPlayList[i] - 1].transform.childCount <= 0)
            {
                StartCoroutineManager.inst.StartCoroutine(DelayChangeIconState(nPlayList[i] - 1));

                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_JLpeiyang_jiesuo_01", m_AllEffect[(nPlayList[i] - 1)],
                   0, "WS_UI_JLpeiyang_jiesuo_01", 2200, null, false);
            }
        }
    }

    void FunctionBaseNoOpen()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        MessageTipManager.ShowTips(30050045);
    }

    void TreeBtnOnClick(JLTreeFuncOpen mType)
    {
        int mUIId = -1;
        if (mJiLingData.TreeFuncOpen((int)mType))
        {
            switch (mType)
            {
                case JLTreeFuncOpen.AllAttr:
                    mUIId = 618;
                    break;
                case JLTreeFuncOpen.JingJie:
                    mUIId = 613;
                    break;
                case JLTreeFuncOpen.QiLing:
                    mUIId = 614;
                    break;
                case JLTreeFuncOpen.TianMing:
                    mUIId = 615;
                    break;
                case JLTreeFuncOpen.WuHun:
                    mUIId = 616;
                    break;
                case JLTreeFuncOpen.ZuoQi:
                    break;
            }
            if (mJiLingData.PlayList.Contains((int)mType))
            {
                UIManager.ShowUI(mUIId);
            }
        }
        else
        {
            MessageTipManager.ShowTips(30050045);
        }
    }
    IEnumerator DelayChangeIconState(int Id)
    {
        yield return new WaitForSeconds(1f);

        var color = Color.white;
        m_AllBgSprite[Id].color = color;
        m_AllIconSprite[Id].color = color;
    }

    void UpdateTreeIconState()
    {
        var color = Color.white;
        for (int i = 0; i < mJiLingData.PlayList.Count; i++)
        {
            m_AllBgSprite[mJiLingData.PlayList[i] - 1].color = color;
            m_AllIconSprite[mJiLingData.PlayList[i] - 1].color = color;
        }
    }
    void AllAttrBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        TreeBtnOnClick(JLTreeFuncOpen.AllAttr);
    }
    void JingJieBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        TreeBtnOnClick(JLTreeFuncOpen.JingJie);
    }
    void QiLingBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        TreeBtnOnClick(JLTreeFuncOpen.QiLing);
    }
    void TianMingBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        TreeBtnOnClick(JLTreeFuncOpen.TianMing);
    }
    void WuHunBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        TreeBtnOnClick(JLTreeFuncOpen.WuHun);
    }
    void ZuoQiBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        TreeBtnOnClick(JLTreeFuncOpen.ZuoQi);
    }
    void AttrBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        nAllAttr = new List<int>();
        nAllAttrNum = new List<long>();
        Dictionary<int, int> mDicAttr = new Dictionary<int, int>();
        //武魂基础属性（全部武魂开启后全属性）
        var tabWuHunLV = DataInstance<Tab_JiLingWuHunLevelUp>.Instance.GetDataById(mJiLingData.WuHunLevel);
        if (tabWuHunLV != null)
        {
            for (int i = 0; i < tabWuHunLV.AttrIDList.Count; i++)
            {
                if (tabWuHunLV.AttrIDList[i] >= 0)
                {
                    if (!mDicAttr.ContainsKey(tabWuHunLV.AttrIDList[i]))
                        mDicAttr.Add(tabWuHunLV.AttrIDList[i], tabWuHunLV.AttrValueList[i]);
                    else
                        mDicAttr[tabWuHunLV.AttrIDList[i]] += tabWuHunLV.AttrValueList[i];
                }
            }
        }
        //武魂凝神商店属性
        for (int i = 0; i < mJiLingData.WuHunAttrList.Count; i++)
        {
            var tab = DataInstance<Tab_JiLingWuHunNingHun>.Instance.GetDataById(i + 1);
            if (tab != null)
            {
                if (!mDicAttr.ContainsKey(tab.AttrId))
                    mDicAttr.Add(tab.AttrId, tab.AttrValue * mJiLingData.WuHunAttrList[i] / 10000);
                else
                    mDicAttr[tab.AttrId] += tab.AttrValue * mJiLingData.WuHunAttrList[i] / 10000;
            }
        }

        nAllAttr.AddRange(mDicAttr.Keys);
        for (int i = 0; i < nAllAttr.Count; i++)
        {
            nAllAttrNum.Add(mDicAttr[nAllAttr[i]]);
        }

        //查询所有奇灵属性信息
        for (int i = 0; i < 3; i++)
        {
            //升级属性
            var tabLevelUp = DataInstance<Tab_JiLingQiLingLevelUp>.Instance.GetDataById((i + 1) * 10000 + mJiLingData.GetQLLevelUpLevel(i + 1));
            if (tabLevelUp != null)
            {
                for (int j = 0; j < 2; j++)
                {
                    if (!nAllAttr.Contains(tabLevelUp.AttrIDList[j]))
                    {
                        nAllAttr.Add(tabLevelUp.AttrIDList[j]);
                        nAllAttrNum.Add(tabLevelUp.AttrValueList[j]);
                    }
                    else
                    {
                        for (int k = 0; k < nAllAttr.Count; k++)
                        {
                            if (nAllAttr[k] == tabLevelUp.AttrIDList[j])
                            {
                                nAllAttrNum[k] = nAllAttrNum[k] + tabLevelUp.AttrValueList[j];
                            }
                        }
                    }
                }
            }

            //功名属性
            var tabGongMing = DataInstance<Tab_JiLingQiLingGongMing>.Instance.GetDataById((i + 1) * 10000 + mJiLingData.GetQLGongMingLevel(i + 1));
            if (tabGongMing != null)
            {
                for (int j = 0; j < 2; j++)
                {
                    if (!nAllAttr.Contains(tabGongMing.AttrIDList[j]))
                    {
                        nAllAttr.Add(tabGongMing.AttrIDList[j]);
                        nAllAttrNum.Add(tabGongMing.AttrValueList[j]);
                    }
                    else
                    {
                        for (int k = 0; k < nAllAttr.Count; k++)
                        {
                            if (nAllAttr[k] == tabGongMing.AttrIDList[j])
                            {
                                nAllAttrNum[k] = nAllAttrNum[k] + tabGongMing.AttrValueList[j];
                            }
                        }
                    }
                }
            }
        }

        //查询所有天命属性信息
        var tabTianMing = DataInstance<Tab_JiLingDestinyLevelUp>.Instance.GetDataById(mJiLingData.DestinyLevel);
        if (tabTianMing != null)
        {
            for (int i = 0; i < tabTianMing.AttrIDList.Count; i++)
            {
                if (!nAllAttr.Contains(tabTianMing.AttrIDList[i]))
                {
                    nAllAttr.Add(tabTianMing.AttrIDList[i]);
                    nAllAttrNum.Add(tabTianMing.AttrValueList[i]);
                }
                else
                {
                    for (int k = 0; k < nAllAttr.Count; k++)
                    {
                        if (nAllAttr[k] == tabTianMing.AttrIDList[i])
                        {
                            nAllAttrNum[k] = nAllAttrNum[k] + tabTianMing.AttrValueList[i];
                        }
                    }
                }
            }
        }

        //查询所有境界属性信息
        var tabJingJie = DataInstance<Tab_JiLingJingJie>.Instance.GetDataById(mJiLingData.JingJieLevel);
        if (tabJingJie != null)
        {
            for (int i = 0; i < tabJingJie.AttrIDList.Count; i++)
            {
                if (!nAllAttr.Contains(tabJingJie.AttrIDList[i]))
                {
                    nAllAttr.Add(tabJingJie.AttrIDList[i]);
                    nAllAttrNum.Add(tabJingJie.AttrValueList[i]);
                }
                else
                {
                    for (int k = 0; k < nAllAttr.Count; k++)
                    {
                        if (nAllAttr[k] == tabJingJie.AttrIDList[i])
                        {
                            nAllAttrNum[k] = nAllAttrNum[k] + tabJingJie.AttrValueList[i];
                        }
                    }
                }
            }
        }

        var result = new List<string>();
        var aValues = new List<string>();
        var per = "";
        for (int i = 0; i < nAllAttr.Count; i++)
        {
            result.Add(StrDictionary.GetClientDictionaryString(nAllAttr[i]));
            if (nAllAttr[i] >= 206 && nAllAttr[i] <= 208 || nAllAttr[i] == 11 || nAllAttr[i] == 95 || nAllAttr[i] == 4 || nAllAttr[i] == 8 || nAllAttr[i] == 47)
            {
                per = (nAllAttrNum[i] / (float)10000 * 100).ToString() + "%";
                aValues.Add(per);
            }
            else
                aValues.Add(nAllAttrNum[i].ToString());
        }

        var mTitle = StrDictionary.GetClientDictionaryString(2030153);
        TipsManager.Instance.ShowAttrTips(new Vector3(-380, -130, 0), result, aValues, mTitle);
    }

    string SetPersentStr(int i, int j)
    {
        string mStr = "";
        if ((j >= 206 && j <= 208))
            mStr = (i / (float)10000 * 100).ToString() + "%";
        else
            mStr = i.ToString();
        return mStr;
    }
}
