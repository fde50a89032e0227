/*
 * Builds one item per PurchaseAndRestitut table row and runs two once-per-second timers. The first
 * counts down to the server's LingYuanGouEnd; once that passes it shows a status message, stops
 * itself and ends every item. The second pops a tip bubble over a random item every few seconds. A
 * purchase event carrying a row ID refreshes just that item, and OnDestroy drops the listener and
 * both timers.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public class PurchaseAndRestitutUI : ComponentBase
{
    UIGrid itemGrid;
    GameObject theItem;
    UILabel leftTimeLabel;
    TweenPosition tipsTP;
    UILabel tipsLabel;
    UISprite tipsBg;

    GameObject titleEffect;

    List<PurchaseAndRestitutItem> theItems = new List<PurchaseAndRestitutItem>();

    int timerID1 = -1;
    int timerID2 = -1;
    /// <summary>
    /// Seconds left before the next tip; 0 at start, so the first roll happens on the first tick.
    /// </summary>
    int leftTime2;
    /// <summary>
    /// Last rolled index; a repeat roll is skipped and the bubble is left as it was. Starting at 0
    /// means a first roll of 0 shows nothing.
    /// </summary>
    int lastRandomId;

    /// <summary>
    /// Unit suffixes copied from Utils in Awake and appended after each number of the countdown.
    /// </summary>
    string d = "";
    string h = "";
    string m = "";
    string s = "";

    string effectName = @"WSUIeffect/WS_ui_0yuangou_02";

    public override void Awake()
    {
        var attr = GetAttrList();

        itemGrid = attr.m_lstGameObj[0].GetComponent<UIGrid>();
        theItem = attr.m_lstGameObj[1];
        leftTimeLabel = attr.m_lstGameObj[2].GetComponent<UILabel>();
        tipsTP = attr.m_lstGameObj[3].GetComponent<TweenPosition>();
        tipsLabel = attr.m_lstGameObj[3].GetComponent<UILabel>();
        tipsBg = attr.m_lstGameObj[4].GetComponent<UISprite>();
        titleEffect = attr.m_lstGameObj[5];

        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        attr.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickHelp));

        d = Utils.Day;
        h = Utils.Hour;
        m = Utils.Minute;
        s = Utils.Second;

        EffectManager.Instance.CreateEffect(effectName, titleEffect);

        OnEnable();

        Init();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_PurchaseAndRestitut, UpdateItem);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_PurchaseAndRestitut, UpdateItem);
        TimerManager.Inst.RemoveTimer(timerID1);
        TimerManager.Inst.RemoveTimer(timerID2);
    }

    void Init()
    {
        var listData = DataInstance<Tab_PurchaseAndRestitut>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            var go = NGUITools.AddChild(itemGrid.gameObject, theItem);
            var item = CheckAndAddComp<PurchaseAndRestitutItem>(go);

            item.Init(listData[i]);

            theItems.Add(item);
        }

        // UpdateLeftTime is also called directly so the label is filled without waiting on the
        // timer.
        timerID1 = TimerManager.Inst.CreateTimer(0, 1, -1, false, UpdateLeftTime);
        UpdateLeftTime(null);

        timerID2 = TimerManager.Inst.CreateTimer(0, 1, -1, false, UpdateTips);
    }

    void UpdateLeftTime(object obj)
    {
        var now = ServerTimeHelper.GetCurDateTime();
        var end = GameManager.gameManager.ServerCfg.LingYuanGouEnd;
        if (end > now)
        {
            var ts2 = end - now;
            string leftTime = "";
            // Leading zero units are dropped: 0 days, 0 hours, 5 minutes, 3 seconds gives 5 + m +
            // 3 + s using the stored suffixes.
            if (ts2.Days > 0)
            {
                leftTime = ts2.Days.ToString() + d + ts2.Hours.ToString() + h + ts2.Minutes.ToString() + m + ts2.Seconds.ToString() + s;
            }
            else if (ts2.Hours > 0)
            {
                leftTime = ts2.Hours.ToString() + h + ts2.Minutes.ToString() + m + ts2.Seconds.ToString() + s;
            }
            else if (ts2.Minutes > 0)
            {
                leftTime = ts2.Minutes.ToString() + m + ts2.Seconds.ToString() + s;
            }
            else
            {
                leftTime = ts2.Seconds.ToString() + s;
            }

            leftTimeLabel.text = StrDictionary.GetClientDictionaryString(2080004, leftTime);
        }
        else
        {
            //查询是否有购买过灵元购且还未领取的
            var findIndex = GameManager.gameManager.PlayerDataPool.LingYuanGouData.FindIndex((a) => { return a.state == 0; });
            if (findIndex >= 0)
            {
                leftTimeLabel.text = StrDictionary.GetClientDictionaryString(2080007);
            }
            else
            {
                leftTimeLabel.text = StrDictionary.GetClientDictionaryString(12012);
            }

            // After the end, the countdown timer is removed and every item switches to its ended
            // state.
            TimerManager.Inst.RemoveTimer(timerID1);

            for (int i = 0; i < theItems.Count; i++)
            {
                theItems[i].EndActivity();
            }
        }
    }

    void UpdateItem(int id)
    {
        // Looks up the item built from the row with this ID and refreshes only it.
        theItems.Find((a) => { return a.data.ID == id; }).UpdateState();
    }

    void UpdateTips(object obj)
    {
        leftTime2--;

        if (leftTime2 < 0)
        {
            // Integer Random.Range excludes the max, so the reset is 5, 6 or 7; as the check is <
            // 0, the next roll comes 6 to 8 ticks later.
            leftTime2 = Random.Range(5, 8);

            // Yields 0 to Count - 1; only indices 0 to 2 have bubble positions, and any other
            // index hides the bubble.
            var random = Random.Range(0, theItems.Count);

            if (random != lastRandomId)
            {
                //弹提示
                switch (random)
                {
                    case 0:
                        tipsLabel.transform.gameObject.SetActive(true);
                        tipsLabel.text = StrDictionary.GetClientDictionaryString(theItems[0].data.StrID);
                        // Each case slides the bubble 20 units along x from a fixed spot by its
                        // item; the third case flips the background so it faces the other way.
                        tipsBg.flip = UIBasicSprite.Flip.Nothing;
                        tipsTP.from = new Vector3(-333, 105, 0);
                        tipsTP.to = new Vector3(-353, 105, 0);
                        // ResetToBeginning before PlayForward restarts the tween from the new from
                        // point even after it has finished.
                        tipsTP.ResetToBeginning();
                        tipsTP.PlayForward();
                        break;
                    case 1:
                        tipsLabel.transform.gameObject.SetActive(true);
                        tipsLabel.text = StrDictionary.GetClientDictionaryString(theItems[1].data.StrID);
                        tipsBg.flip = UIBasicSprite.Flip.Nothing;
                        tipsTP.from = new Vector3(32, 105, 0);
                        tipsTP.to = new Vector3(52, 105, 0);
                        tipsTP.ResetToBeginning();
                        tipsTP.PlayForward();
                        break;
                    case 2:
                        tipsLabel.transform.gameObject.SetActive(true);
                        tipsLabel.text = StrDictionary.GetClientDictionaryString(theItems[2].data.StrID);
                        tipsBg.flip = UIBasicSprite.Flip.Horizontally;
                        tipsTP.from = new Vector3(182, 105, 0);
                        tipsTP.to = new Vector3(202, 105, 0);
                        tipsTP.ResetToBeginning();
                        tipsTP.PlayForward();
                        break;
                    default:
                        tipsLabel.transform.gameObject.SetActive(false);
                        break;
                }

                lastRandomId = random;
            }
        }
    }

    void OnClickHelp()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        var str2 = StrDictionary.GetClientDictionaryString(2080008);
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(2080009), str2, NGUIText.Alignment.Left, 0);
    }

    void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(500);
    }
}
