/*
 * Shows short on-screen notices. It pulls cached tips from the game's tip manager and draws them
 * on a fixed pool of MessageTipItem objects, one per child of the first attribute object. Items
 * move between m_lstAvailable and m_lstUsing: UpdateTips takes a free item, slides each visible
 * item up one slot and fills the new one as a plain, item or money tip. When that item's fade
 * ends, it calls RecyleItem to return itself. Update shows a batch at most every half second, and
 * repeats of an item-gained text are held back for two seconds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MessageTips : ComponentBase
{
    /// <summary>
    /// 面板上所有的Label
    /// </summary>
    public List<MessageTipItem> m_lstLabel = new List<MessageTipItem>();

    /// <summary>
    /// 偏移量
    /// </summary>
    public int m_DeltaItem = 15;

    /// <summary>
    /// 偏移量
    /// </summary>
    public int m_DeltaBg = 15;

    /// <summary>
    /// 增加的量
    /// </summary>
    public int m_AddDelta = 60;

    /// <summary>
    /// 文字偏移量
    /// </summary>
    public int m_DeltaLabel = 20;

    private bool m_bShowBossTips = false;
    private float m_FixedTime = 0f;
    private Vector3 m_ComLabelPos;
    private Vector3 m_MoneyLabelPos;
    private float m_fLastShowTime;

    public override void Awake()
    {
        // These run on every Awake and replace the inspector values, so m_DeltaItem ends as 0
        // although the field starts at 15.
        m_DeltaItem = 0;
        m_DeltaBg = 15;
        m_AddDelta = 60;
        m_DeltaLabel = 20;
        m_ComLabelPos = new Vector3(2f, 0f, 0f);
        m_MoneyLabelPos = new Vector3(14f, 0f, 0f);
        // The child count fixes the pool size.
        var parent = GetAttrList().m_lstGameObj[0].transform;
        for (int i = 0; i < parent.childCount; i++)
        {
            var item = parent.GetChild(i).GetComponent<Transform>();
            var tween = item.GetComponent<TweenAlpha>();
            MessageTipItem obj = new MessageTipItem(item.gameObject, RecyleItem);
            m_lstLabel.Add(obj);
        }

        // Start copies every pooled item into m_lstAvailable, so it has to run after the loop
        // above has filled m_lstLabel.
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }


    /// <summary>
    /// Each item's Recycle calls this, either when its fade ends or when RecycleTop forces it out.
    /// </summary>
    public void RecyleItem(MessageTipItem vObj)
    {
        m_lstAvailable.Add(vObj);
        m_lstUsing.Remove(vObj);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetMessageTipSpeed, SetMessageTipSpeed);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetMessageTipSpeed, SetMessageTipSpeed);
    }

    public override void OnDestroy()
    {
        OnDisable();
        // After this, m_lstLabel is null, so SetMessageTipSpeed and HideAllLabel must not run.
        m_lstLabel = null;
    }

    private void Start()
    {
        for (int i = 0; i < m_lstLabel.Count; ++i)
        {
            m_lstAvailable.Add(m_lstLabel[i]);
        }

        transform.GetComponent<UIPanel>().sortingLayerName = UIPathData.LayerName[(int)EUI_LayerType.Effect];
    }

    public override void Update()
    {
        // While loading, tips stay queued in the manager.
        if (LoadingWindow.IsLoading)
        {
            return;
        }

        var manager = GameManager.gameManager.MessagtTipManager;

        if (manager == null)
        {
            LogModule.ErrorLog("Message Tip Manager is Null !");
            return;
        }

        if (manager.ContainCachedTips())
        {
            // Batches are at least 0.5 seconds apart: if the last tip showed at t=3.0, queued tips
            // wait until an Update after t=3.5.
            if (Time.time - m_fLastShowTime > 0.5f)
            {
                // If every item is on screen, the oldest is recycled first so the batch has at
                // least one free item.
                if (m_lstAvailable.Count == 0)
                {
                    RecycleTop();
                }

                while (manager.ContainCachedTips())
                {
                    if (m_lstAvailable.Count == 0)
                    {
                        break;
                    }

                    var vInfo = manager.DequeueTips();

                    // An item-gained tip whose text was shown in the last 2 seconds is dropped.
                    // Shown at t=10, it stores 12, so a repeat at t=11 is skipped and one at
                    // t=12.5 is shown and stores 14.5.
                    if (vInfo.Type == (int)ETipsDisplayType.ItemGotTips)
                    {
                        float lastTime = 0;
                        if (m_dicStr.TryGetValue(vInfo.Message, out lastTime))
                        {
                            if (lastTime > Time.time)
                            {
                                // The tip was already dequeued, so a skipped repeat is lost rather
                                // than delayed.
                                continue;
                            }

                            m_dicStr[vInfo.Message] = Time.time + 2f;
                        }
                        else
                        {
                            m_dicStr.Add(vInfo.Message, Time.time + 2f);
                        }
                        UpdateTips(vInfo);
                    }
                    else
                    {
                        UpdateTips(vInfo);
                    }
                    m_fLastShowTime = Time.time;
                }
                return;
            }
        }
        else
        {
            // Once the queue is empty the repeat timers are forgotten, so the next identical tip
            // after a pause shows at once.
            m_dicStr.Clear();
        }
    }

    private void RecycleTop()
    {
        // m_lstUsing is kept in show order, so index 0 is the oldest visible tip.
        if (m_lstUsing.Count > 0)
        {
            m_lstUsing[0].Recycle();
        }
    }

    private void UpdateTips(CacheTipInfo vCacheInfo)
    {
        MessageTipItem item = m_lstAvailable[m_lstAvailable.Count - 1];
        m_lstAvailable.RemoveAt(m_lstAvailable.Count - 1);
        // Only four tips can be visible at once. With a fifth, the item already taken from
        // m_lstAvailable is put back, the oldest visible tip is recycled and the tip is shown.
        if (m_lstUsing.Count >= 0 && m_lstUsing.Count < 4)
        {
            m_lstUsing.Add(item);
            int nIndex = 0;
            // Walks from newest to oldest, so the new tip gets slot 0 and each older tip moves one
            // slot higher; with three in use, the oldest moves from 76 to 114.
            for (int i = m_lstUsing.Count - 1; i >= 0; --i)
            {
                m_lstUsing[i].PlayTopMove(nIndex);
                nIndex++;
            }

            // An icon name with a quality other than -1 gives a money tip, otherwise a positive
            // item id gives an item tip, and quality -1 with neither gives a plain text tip.
            if (!string.IsNullOrEmpty(vCacheInfo.ItemIcon) && vCacheInfo.Quality != -1)
            {
                UpdateShowMoneyTips(item, vCacheInfo);
            }
            else if (vCacheInfo.ItemId > 0)
            {
                UpdateShowItemTips(item, vCacheInfo);
            }
            else if(vCacheInfo.Quality == -1)
            {
                UpdateShowTips(item, vCacheInfo);
            }
        }
        else
        {
            m_lstAvailable.Add(item);
            RecycleTop();
            if (m_lstUsing.Count < 4)
            {
                UpdateTips(vCacheInfo);
            }
        }
    }

    private void UpdateShowTips(MessageTipItem vItem, CacheTipInfo vCacheInfo)
    {
        var word = vCacheInfo.Message;

        UIManager.SetLabel(vItem.m_Label, word);
        vItem.m_Label.transform.localPosition = m_ComLabelPos;
        UIChecker.SetActive(vItem.m_ItemSp?.gameObject, false);

        // Plain tips have no icon, so the background is a fixed 100 units wider than the label.
        vItem.m_Bg.width = vItem.m_Label.width + 100;

        vItem.m_Bg.alpha = 1;
        vItem.m_TweenAlpha.ResetToBeginning();
        vItem.m_TweenAlpha.PlayForward();
    }

    private string _0xColorCodes = "[ffffffff]";

    private void UpdateShowItemTips(MessageTipItem vItem, CacheTipInfo vCacheInfo)
    {
        int nItemQuality = -1;
        string cName = null;

        // The colour comes from the item's own quality from ItemTool, while the branch below is
        // chosen by the tip's Quality.
        Games.Item.ItemTool.GetItemNameAndQuality(vCacheInfo.ItemId, out cName, out nItemQuality);
        var builder = MyStrBuilder.Get();

        // Quality 7 uses the fixed colour code and a signed count, so Count 5 reads "name +5" and
        // Count -3 reads "name -3". Other qualities read "name x5".
        if (vCacheInfo.Quality == 7)
        {
            builder.Append(ChatTool.SetTextColor(_0xColorCodes, cName));
            builder.Append(" ");
            if (vCacheInfo.Count > 0)
            {
                builder.Append("+");
            }
            builder.Append(vCacheInfo.Count);
        }
        else
        {
            builder.Append(ChatTool.SetTextColor(ColorManager.ItemQualityColor[nItemQuality], cName));
            builder.Append(" x");
            builder.Append(vCacheInfo.Count);
        }

        var word = builder.ToString();
        MyStrBuilder.Recycle(builder);

        UIManager.SetLabel(vItem.m_Label, word);
        vItem.m_Label.transform.localPosition = m_ComLabelPos;
        vItem.m_ItemSp.gameObject.SetActive(false);

        // The width is the label width plus m_AddDelta, which is 60 after Awake.
        vItem.m_Bg.width = vItem.m_Label.width + m_AddDelta;

        vItem.m_Bg.alpha = 1f;
        vItem.m_TweenAlpha.ResetToBeginning();
        vItem.m_TweenAlpha.PlayForward();
    }

    private void UpdateShowMoneyTips(MessageTipItem vItem, CacheTipInfo vCacheInfo)
    {
        var builder = MyStrBuilder.Get();
        if (vCacheInfo.Quality == 7)
        {
            builder.Append(ChatTool.SetTextColor(_0xColorCodes, vCacheInfo.Message));
            //获得
            if (vCacheInfo.Count > 0)
            {
                builder.Append("+");
            }
            builder.Append(vCacheInfo.Count);
        }
        else
        {
            // Here the tip's own Quality indexes the colour table, so it must be a valid index
            // into ItemQualityColor.
            builder.Append(ChatTool.SetTextColor(ColorManager.ItemQualityColor[vCacheInfo.Quality], vCacheInfo.Message));

            builder.Append(" x");
            builder.Append(vCacheInfo.Count);
        }

        string word = builder.ToString();
        MyStrBuilder.Recycle(builder);

        UIManager.SetLabel(vItem.m_Label, word);

        vItem.m_ItemSp.gameObject.SetActive(true);
        // m_MoneyLabelPos sits 12 units further right than m_ComLabelPos, leaving space for the
        // icon.
        vItem.m_Label.transform.localPosition = m_MoneyLabelPos;
        UIManager.SetSprite(vItem.m_ItemSp, vCacheInfo.ItemIcon);
        // A 200-wide label gives 200 + 60 + 15 = 275, the extra 15 covering the icon.
        vItem.m_Bg.width = vItem.m_Label.width + m_AddDelta + m_DeltaBg;

        vItem.m_Bg.alpha = 1;
        vItem.m_TweenAlpha.ResetToBeginning();
        vItem.m_TweenAlpha.PlayForward();
    }
    /// <summary>
    /// 可用的字符
    /// </summary>
    public List<MessageTipItem> m_lstAvailable = new List<MessageTipItem>();

    /// <summary>
    /// 正在使用的字符
    /// </summary>
    public List<MessageTipItem> m_lstUsing = new List<MessageTipItem>();

    /// <summary>
    /// Maps an item-gained message to the time before which a repeat of it is suppressed.
    /// </summary>
    private Dictionary<string, float> m_dicStr = new Dictionary<string, float>();

    private void SetMessageTipSpeed()
    {
        for (int i = 0; i < m_lstLabel.Count; ++i)
        {
            // The alpha tween's duration sets how long each tip stays before it is recycled.
            m_lstLabel[i].m_TweenAlpha.duration = GameManager.gameManager.MessagtTipManager.TipsIntervalTime;
        }
    }

    /// <summary>
    /// 隐藏所有的label
    /// </summary>
    public void HideAllLabel()
    {
        // Only the background alpha is cleared; the items stay in their lists and their tweens are
        // not stopped.
        if (m_lstLabel.Count > 0)
        {
            for (int i = 0; i < m_lstLabel.Count; ++i)
            {
                m_lstLabel[i].m_Bg.alpha = 0;
            }
        }
    }
}
