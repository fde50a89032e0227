/*
 * Shows gained items as pop-up notices, drawing items from a queue shared through the game manager
 * and showing each in one of five reusable EquipTipItem pop-ups. On each update with items
 * waiting, ShowTip moves one item onto a free pop-up and marks that pop-up as in use. When a
 * pop-up's fade tween finishes, the pop-up calls back into RecycleItem, which returns it to the
 * free queue. Items wait in the shared queue until a pop-up frees up.
 */
using Games.LogicObj;
using UnityEngine;
using System.Collections.Generic;

using Games.GlobeDefine;
using Games.Item;

public class EquipMessageTips : ComponentBase
    {

    /// <summary>
    /// Pop-ups now showing an item; RecycleItem takes them out again.
    /// </summary>
    private List<EquipTipItem> m_UsingList = new List<EquipTipItem>();
    /// <summary>
    /// Free pop-ups, handed out first in, first out; Awake fills it with all five slots.
    /// </summary>
    private Queue<EquipTipItem> m_AvailableQueue = new Queue<EquipTipItem> ();

    private Queue<CItem> CacheEquipQueue
    {
        get { return GameManager.gameManager.MessagtTipManager.CacheEquipTips; }
    }

    public override void Awake() 
        {
        InitAttr();
        for (int i = 0; i < m_TipList.Count; i++)
            {
            m_AvailableQueue.Enqueue(m_TipList[i]);
            }
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
        }

    private AttributeList m_AttriList;
    private List<EquipTipItem> m_TipList;
    void InitAttr()
        {
        m_AttriList = GetAttrList();
        m_TipList = new List<EquipTipItem>();
        m_TipList.Add(CheckAndAddComp<EquipTipItem>(m_AttriList.m_lstGameObj[0]));
        m_TipList.Add(CheckAndAddComp<EquipTipItem>(m_AttriList.m_lstGameObj[1]));
        m_TipList.Add(CheckAndAddComp<EquipTipItem>(m_AttriList.m_lstGameObj[2]));
        m_TipList.Add(CheckAndAddComp<EquipTipItem>(m_AttriList.m_lstGameObj[3]));
        m_TipList.Add(CheckAndAddComp<EquipTipItem>(m_AttriList.m_lstGameObj[4]));
        for (int i = 0; i < m_TipList.Count; i++)
            {
            m_TipList[i].m_Logic = this;
            }
        }

    private float m_TotalTime;

    public override void Update()
        {
        if (CacheEquipQueue.Count > 0)
            {
            // The counter reaches 1 on the first pass, so ShowTip runs on every update while items
            // are waiting, and the counter then goes back to 0.
            m_TotalTime += 1;
            if (m_TotalTime >= 1)
                {
                ShowTip();
                m_TotalTime = 0;
                }
            }
        }

    public void ShowTip()
        {
        // While all five pop-ups are in use, the item waits in the queue for a later tick.
        if (m_AvailableQueue.Count == 0)
            {
            return;
            }
        // The item is taken off the shared queue only after a free pop-up is known to exist, so no
        // item is lost.
        CItem item = CacheEquipQueue.Dequeue();
        EquipTipItem tipItem = m_AvailableQueue.Dequeue();
        tipItem.Init(item);
        m_UsingList.Add(tipItem);
        }

    /// <summary>
    /// Reached from EquipTipItem.RecycleItem when a pop-up's fade ends, which closes the loop begun
    /// in ShowTip.
    /// </summary>
    public void RecycleItem(EquipTipItem vItem)
        {
        m_UsingList.Remove(vItem);
        m_AvailableQueue.Enqueue(vItem);
        }
    }

/// <summary>
/// 物品的Tips
/// </summary>
public class EquipTipItem : ComponentBase
    {
    GameObject m_TweenPositionRoot;
    GameObject m_TweenAlphaRoot;
    UIItemCtrl m_ItemCtrl;
    UILabel m_NameLabel;
    AttributeList m_AttriList;
    public EquipMessageTips m_Logic;

    /// <summary>
    /// 初始化网络道具Tips
    /// </summary>
    public void Init(CItem vItem)
        {
        // The references are set up on the first Init only. Because of this guard, the finish
        // callback is added once, not again every time the pop-up is reused.
        if (m_AttriList == null)
            {
            m_AttriList = GetAttrList();
            m_TweenPositionRoot = m_AttriList.m_lstGameObj[0];
            m_TweenAlphaRoot = m_AttriList.m_lstGameObj[1];
            m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[2]);
            m_NameLabel = m_AttriList.m_lstLabel[0];

            var tweenAlpha = m_TweenAlphaRoot.GetComponent<TweenAlpha>();
            // The callback goes only on the first TweenAlpha found on the alpha root, while every
            // TweenAlpha there is replayed below.
            tweenAlpha.onFinished.Add(new EventDelegate(RecycleItem));
            }

        m_ItemCtrl.ChangeItem(vItem, Utils.GetBitNumOfItemShowTypeList(EWAYBILLTYPE.kGainItemAlert));
        m_ItemCtrl.ClearQualityEffect();
        m_NameLabel.text = vItem.GetName();
        // The name colour comes from a table indexed by the item's quality value.
        UIManager.SetLabelColor(m_NameLabel, ColorManager.ItemQualityColor[vItem.GetQuality()]);

        // Each tween is reset before it plays forward, so a reused pop-up starts its motion and
        // fade from the start.
        var tweenPositions = m_TweenPositionRoot.GetComponents<TweenPosition>();
        for (int i = 0; i < tweenPositions.Length; i++)
            {
            tweenPositions[i].ResetToBeginning();
            tweenPositions[i].PlayForward();
            }

        var tweenAlphas = m_TweenAlphaRoot.GetComponents<TweenAlpha>();
        for (int i = 0; i < tweenAlphas.Length; i++)
            {
            tweenAlphas[i].ResetToBeginning();
            tweenAlphas[i].PlayForward();
            }
        }

    public void RecycleItem()
        {
        // Moves the finished pop-up aside before it goes back to the free queue.
        transform.localPosition = new Vector3(200, 0, 0);
        if (m_Logic != null)
            {
            m_Logic.RecycleItem(this);
            }
        }
    }
