/*
 * Shows the items won from a reward draw and plays the reveal animation for them. Enabling the
 * component registers InitBaoXiang for the play-rewards-animation event, and disabling it removes
 * that handler and stops any running reveal. For each message, InitBaoXiang picks one of two
 * scroll views by item count and sets the button label. It then either fills the list at once
 * through UpdateAwardList or starts the InitBoxInfo coroutine, which shows the slots one at a
 * time. Both paths clear QiYuanBaoGeUILogic.m_isInAnim and fill each slot through ResetNormalItem.
 */
using Games.Item;
using System.Collections;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
using UnityEngine.SceneManagement;

public class QiYuanResultUI : ComponentBase
{
    /// <summary>
    /// Pool of inactive quality effect objects keyed by quality index; RecycleEffect adds to it and
    /// SetQuality takes from it before instantiating a new one.
    /// </summary>
    private Dictionary<int, List<GameObject>> m_QualityEffectDic = new Dictionary<int, List<GameObject>>();
    private GameObject m_Main;
    private UIScrollView m_AwardScrollView;
    private UIGrid m_AwardGrid;
    private UIScrollView m_AwardScrollView2;
    private UIGrid m_AwardGrid2;
    private GameObject m_AwardTypeObj;
    /// <summary>
    /// Slots created by the current InitBoxInfo run, in reveal order; cleared at the start of each
    /// run.
    /// </summary>
    List<GameObject> m_AwardGoList = MyListPool<GameObject>.Get();
    private GameObject m_HideChildRoot;

    private GameObject TitleEffectPrefab;

    /// <summary>
    /// 道具掉落特效
    /// </summary>
    private GameObject ItemEffectPrefab;
    /// <summary>
    /// Indexed by quality; entries 0 to 2 are null, so SetQuality shows no effect for those
    /// qualities.
    /// </summary>
    private GameObject[] QualityEffectPrefab;
    private Transform QualityEffectParent;

    //关闭按钮
    private ProUIButton m_ColseBtn;

    private GameObject m_PlayAnim;

    private GameObject m_BtnOK;
    private GameObject m_BtnAgain;
    private UILabel m_BtnLabel;

    private GameObject m_OptionIcon;
 
    private AttributeList m_AttriList;
    private int m_BitNum;
    /// <summary>
    /// Passed to ChangeItem for non-rune items, while m_RuneBitNum is used for rune items.
    /// </summary>
    private int m_NormalBitNum;
    private int m_RuneBitNum;
    private int m_AwardNum;
    /// <summary>
    /// The running reveal coroutine, kept so a new message or OnDisable can stop it before it
    /// writes to slots again.
    /// </summary>
    private IEnumerator m_Cor;

    /// <summary>
    /// Set per message: 30 or more items use a 0.1 s gap between reveals instead of 0.2 s.
    /// </summary>
    private bool bAniFast;

    /// <summary>
    /// Toggled by the option button; when true and the message asks for no animation, results are
    /// laid out immediately with no delays.
    /// </summary>
    bool m_OptionEnable = false;

    /// <summary>
    /// Hidden parking nodes for recycled slots: m_ItemRoot02 serves the animated path and
    /// m_ItemRoot01 the immediate path.
    /// </summary>
    private GameObject m_ItemRoot01;
    private GameObject m_ItemRoot02;

    /// <summary>
    /// Maps fixed slots of the attribute list to fields and wires three buttons, then calls
    /// OnEnable so the event handler is registered once everything it touches is assigned.
    /// </summary>
    public override void Awake()
    {
        if (m_ItemRoot01 == null)
        {
            m_ItemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
        if (m_ItemRoot02 == null)
        {
            m_ItemRoot02 = UIManager.CreateEmptyNode(this.gameObject);
        }
        // 显示背包类型
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowPosType.QiYuanBag);
        m_NormalBitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowPosType.QiYuanBagNormal);
        m_RuneBitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowPosType.QiYuanBagRune);

        m_AttriList = GetAttrList();
        m_AwardScrollView = m_AttriList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_AwardGrid = m_AttriList.m_lstGameObj[1].GetComponent<UIGrid>();

        //第二排
        m_AwardScrollView2 = m_AttriList.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_AwardGrid2 = m_AttriList.m_lstGameObj[3].GetComponent<UIGrid>();

        m_AwardTypeObj = m_AttriList.m_lstGameObj[4];

        TitleEffectPrefab = m_AttriList.m_lstGameObj[6];
        ItemEffectPrefab = m_AttriList.m_lstGameObj[7];
        // Seven entries so the index equals the quality value; qualities 3 to 6 take attribute
        // slots 8 to 11.
        QualityEffectPrefab = new GameObject[7] { null, null, null, m_AttriList.m_lstGameObj[8], m_AttriList.m_lstGameObj[9], m_AttriList.m_lstGameObj[10], m_AttriList.m_lstGameObj[11]};
        QualityEffectParent = m_AttriList.m_lstGameObj[12].transform;
        m_ColseBtn = m_AttriList.m_lstGameObj[13].GetComponent<ProUIButton>();
        m_ColseBtn.onClick.Add(new EventDelegate(new EventDelegate.Callback(closeBtn)));
        m_PlayAnim = m_AttriList.m_lstGameObj[14];
        m_Main = m_AttriList.m_lstGameObj[15];

        m_OptionIcon = m_AttriList.m_lstGameObj[17];

        // 三个按钮
        m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(closeBtn)));
        m_AttriList.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickAgain)));
        m_AttriList.m_lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnOptionClick)));

        m_BtnOK = m_AttriList.m_lstUIButton[0].gameObject;
        m_BtnAgain = m_AttriList.m_lstUIButton[1].gameObject;
        m_BtnLabel = m_AttriList.m_lstLabel[0];

        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<GC_QiYuanBaoGe_Ret, bool>(EEventType.Event_QiYuanBaoGe_PlayRewardsAnim, InitBaoXiang);
    }

    /// <summary>
    /// Resets the shared m_isInAnim flag as well as references, so it is cleared even when a reveal
    /// coroutine is cut off by destruction.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDisable();
        m_AwardScrollView = null;
        m_AwardGrid = null;
        m_AwardScrollView2 = null;
        m_AwardGrid2 = null;
        m_AwardTypeObj = null;
        TitleEffectPrefab = null;
        ItemEffectPrefab = null;
        QualityEffectPrefab = null;
        QualityEffectParent = null;
        m_ColseBtn = null;
        m_QualityEffectDic.Clear();
        m_AttriList = null;
        QiYuanBaoGeUILogic.m_isInAnim = false;
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_QiYuanBaoGe_Ret, bool>(EEventType.Event_QiYuanBaoGe_PlayRewardsAnim, InitBaoXiang);

        if (m_Cor != null)
        {
            RemoveCoroutine(m_Cor);
        }
    }

    /// <summary>
    /// Example: 3 items activate only the first scroll view; 12 items activate only the second.
    /// Both are reset first so a previous scroll offset does not carry over.
    /// </summary>
    public void InitBaoXiang(GC_QiYuanBaoGe_Ret vMsg, bool anim)
    {
        m_AwardScrollView.ResetPosition();
        m_AwardScrollView2.ResetPosition();
        m_AwardScrollView.gameObject.SetActive(vMsg.ItemId.Count < 5);
        m_AwardScrollView2.gameObject.SetActive(vMsg.ItemId.Count >= 5);

        m_OptionIcon.SetActive(m_OptionEnable);

        m_AwardNum = vMsg.ItemId.Count;
        // A positive count is passed into the formatted label; zero items use a different string
        // with no argument.
        if (m_AwardNum > 0)
        {
            m_BtnLabel.text = StrDictionary.GetClientDictionaryString(60000056, m_AwardNum);
        }
        else
        {
            m_BtnLabel.text = StrDictionary.GetClientDictionaryString(60000055);
        }

        if (m_Cor != null)
        {
            RemoveCoroutine(m_Cor);
            m_Cor = null;
        }
        // The immediate path needs both no animation and the option on; with anim false but the
        // option off, the coroutine still runs, just without its opening wait.
        if (!anim && m_OptionEnable == true)
        {
            UpdateAwardList(vMsg.ItemId, vMsg.ItemCount);
            return;
        }
        if (vMsg.ItemId.Count >= 30)
        {
            bAniFast = true;
        }
        else
        {
            bAniFast = false;
        }
        m_Cor = InitBoxInfo(vMsg.ItemId, vMsg.ItemCount, anim);
        AddAndProcessCoroutine(m_Cor);
    }

    /// <summary>
    /// With anim, waits 1.2 s, shows m_Main, then waits 0.1 s before laying out slots. The second
    /// scroll view stays disabled until the last item is revealed, while its grid is reset to a
    /// fixed start position.
    /// </summary>
    IEnumerator InitBoxInfo(List<int> ItemId, List<int> ItemCount, bool anim)
    {
        if (anim)
        {
            yield return new WaitForSeconds(1.2f);
            m_Main.SetActive(true);
            yield return new WaitForSeconds(.1f);
        }

        QiYuanBaoGeUILogic.m_isInAnim = false;
        GameManager.gameManager.SoundManager.PlaySoundEffect(23019);

        m_AwardGrid2.transform.localPosition = new Vector3(-226f, 35f, 0);
        m_AwardScrollView2.enabled = false;
        var grid = ItemId.Count >= 5 ? m_AwardGrid2 : m_AwardGrid;
        // Moves the grid's current children under m_ItemRoot02 so GetChild below can reuse them
        // instead of creating new slots.
        NGUITools.HideChildren(grid, m_ItemRoot02);
        m_AwardScrollView2.transform.localPosition = Vector3.zero;
        m_AwardScrollView2.gameObject.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        m_AwardScrollView2.ResetPosition();

        Vector3 pos = Vector3.zero;
        m_AwardGoList.Clear();
        for (int i = 0; i < ItemId.Count; i++)
        {
            GameObject awardObj = NGUITools.GetChild(grid, m_ItemRoot02, m_AwardTypeObj);
            m_AwardGoList.Add(awardObj);

            pos.y = 114 * i;
            awardObj.transform.localPosition = pos;
        }

        // Lays out the grid once with every slot in place, before they are all hidden for the
        // staged reveal.
        grid.Reposition();

        for (int i = 0; i < m_AwardGoList.Count; i++)
        {
            UIChecker.SetActive(m_AwardGoList[i], false);
        }

        for (int i = 0; i < m_AwardGoList.Count; i++)
        {
            // The first item appears after one frame and each later one after the gap. Example: 10
            // items at 0.2 s finish 1.8 s after the first.
            if (i > 0)
            {
                if (bAniFast)
                {
                    yield return new WaitForSeconds(.1f);
                }
                else
                {
                    yield return new WaitForSeconds(.2f);
                }
            }
            else
            {
                yield return 0;
            }

            bool showEffect;
            if (m_AwardGoList[i] != null)
            {
                showEffect = true;
                ResetNormalItem(m_AwardGoList[i].transform, ItemId[i], ItemCount[i], showEffect);
                UIChecker.SetActive(m_AwardGoList[i], true);
            }

            // True at the 11th, 21st, 31st item and so on, so the second grid moves up 194 units
            // each time a new group of ten begins past the first ten. Example: 25 items shift it
            // twice.
            if (((i + 1) % 10) == 1 && (i + 1) > 10)
            {
                m_AwardGrid2.transform.localPosition += new Vector3(0, 194f, 0);
            }
            if ((i + 1) >= ItemId.Count)
            {
                m_AwardScrollView2.enabled = true;
            }
        }
    }

    /// <summary>
    /// Same layout as InitBoxInfo, but with no delays, sound cue or hiding pass, and it uses
    /// m_ItemRoot01 as the parking node. k ends equal to ItemId.Count and is passed to
    /// SetChildActiveFalse before repositioning.
    /// </summary>
    private void UpdateAwardList(List<int> ItemId, List<int> ItemCount)
    {
        QiYuanBaoGeUILogic.m_isInAnim = false;
        var grid = ItemId.Count >= 5 ? m_AwardGrid2 : m_AwardGrid;
        m_AwardGrid2.transform.localPosition = new Vector3(-226f, 35f, 0);
        m_AwardScrollView2.transform.localPosition = Vector3.zero;
        m_AwardScrollView2.gameObject.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        m_AwardScrollView2.ResetPosition();
        m_AwardScrollView2.enabled = true;
        NGUITools.HideChildren(grid, m_ItemRoot01);
        Vector3 pos = Vector3.zero;
        var obj = grid.gameObject;
        GameObject awardObj;
        var k = 0;
        for (int i = 0; i < ItemId.Count; i++)
        {
            awardObj = NGUITools.GetChild(obj, m_ItemRoot01, m_AwardTypeObj);
            ResetNormalItem(awardObj.transform, ItemId[i], ItemCount[i], false);
            pos.y = 114 * i;
            awardObj.transform.localPosition = pos;
            k++;
        }
        UITool.SetChildActiveFalse(k, grid.transform);
        grid.Reposition();
    }

    /// <summary>
    /// Returns without changes if the id is not in Tab_CommonItem or the slot has no
    /// "SquareItemBig" child. Otherwise it reuses the control's CItem or creates one, clears it,
    /// sets id and count, and picks the rune or normal bit number by item class. It plays a sound
    /// for every item filled.
    /// </summary>
    private void ResetNormalItem(Transform trans, int nItemId, int nItemCount, bool ShowEffect = true)
    {
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId) == null)
            return;

        Transform trIcon = trans.Find("SquareItemBig");
        if (trIcon == null)
            return;
        trIcon.gameObject.SetActive(true);
        UIItemCtrl mSquareCtrl = CheckAndAddComp<UIItemCtrl>(trIcon.gameObject);

        CItem mDeputyItem = mSquareCtrl.Item;
        if (mDeputyItem == null)
        {
            mDeputyItem = new CItem();
        }
        mDeputyItem.CleanUp();
        mDeputyItem.ItemId = nItemId;
        mDeputyItem.ItemCount = nItemCount;
        if (ItemTool.GetItemClass(nItemId) == EItemClass.EItem_Rune)
        {
            mSquareCtrl.ChangeItem(mDeputyItem, m_RuneBitNum);
            mSquareCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        else
        {
            mSquareCtrl.ChangeItem(mDeputyItem, m_NormalBitNum);
            mSquareCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(21043);
    }

    public void closeBtn()
    {
        UIManager.CloseUI((int)UIDef.QIYUAN_RESULT);
    }

    /// <summary>
    /// The object's name must parse as an integer (SetQuality names effects by quality); any other
    /// name leaves the object untouched. Parsed objects are parked inactive under
    /// QualityEffectParent.
    /// </summary>
    void RecycleEffect(GameObject go)
    {
        int nKey = -1;
        if (!int.TryParse(go.name, out nKey))
        {
            return;
        }

        if (!m_QualityEffectDic.ContainsKey(nKey))
        {
            m_QualityEffectDic[nKey] = new List<GameObject>();
        }

        go.transform.parent = QualityEffectParent;
        go.SetActive(false);
        m_QualityEffectDic[nKey].Add(go);
    }

    /// <summary>
    /// Out-of-range or null-prefab qualities do nothing. Otherwise it reuses the first pooled
    /// object for that quality or instantiates one, then attaches it to t with a reset position,
    /// scale and rotation.
    /// </summary>
    void SetQuality(Transform t, int nQuality)
    {
        if (nQuality < 0 || nQuality >= QualityEffectPrefab.Length)
        {
            return;
        }

        if (QualityEffectPrefab[nQuality] == null)
        {
            return;
        }

        GameObject go = null;
        if (m_QualityEffectDic.ContainsKey(nQuality))
        {
            var listGo = m_QualityEffectDic[nQuality];
            if (listGo != null && listGo.Count > 0)
            {
                go = listGo[0];
                listGo.RemoveAt(0);
            }
        }

        if (go == null)
        {
            go = GameObject.Instantiate(QualityEffectPrefab[nQuality], t);
        }

        go.name = nQuality.ToString();
        go.SetActive(true);
        go.transform.parent = t;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// Repeats the draw by the last award count: 1 and 10 map to their own calls and 30 or more to
    /// OnClickQiYuan50; any other count does nothing.
    /// </summary>
    private void OnClickAgain()
    {
        if (m_AwardNum == 1)
        {
            QiYuanBaoGeUILogic.OnClickQiYuan1();
        }
        else if (m_AwardNum == 10)
        {
            QiYuanBaoGeUILogic.OnClickQiYuan10();
        }
        else if (m_AwardNum >= 30)
        {
            QiYuanBaoGeUILogic.OnClickQiYuan50();
        }
    }

    /// <summary>
    /// Only flips the flag and icon; the new setting takes effect on the next InitBaoXiang.
    /// </summary>
    private void OnOptionClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_OptionEnable = !m_OptionEnable;
        m_OptionIcon.SetActive(m_OptionEnable);
    }
}
