/*
 * Runs a timed picture puzzle screen. PicturePuzzleUI asks the server for progress on Awake and
 * resumes at the first unfinished level. Each level then moves through ready, playing, passed or
 * timed-out states held in puzzleState, and UpdateData redraws the screen for whichever state is
 * current. Starting a level builds a shuffled grid of PicturePuzzleItem pieces; the player swaps
 * pieces that sit next to each other in a row or column. Each finished swap animation calls
 * CheckAll, which marks the level passed once every piece is in its own slot. A pass and a timeout
 * both report the level to the server and advance to the next one, and the server's replies update
 * the two reward buttons and the end statistics.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class PicturePuzzleUI : ComponentBase
{
    public GameObject readyObj;
    public GameObject startObj;
    public GameObject endObj;
    public GameObject viewPicBtn;
    public GameObject returnViewBtn;
    public UILabel readyLevelLabel;
    public GameObject pictureList;
    public GameObject pictureItem;
    public UIGrid pictureGrid;
    public UILabel levelLabel;
    public GameObject reward1_HasGotSprite;
    public GameObject reward1_Effect;
    public GameObject reward2_HasGotSprite;
    public UILabel reward2_Label;
    public GameObject reward2_Effect;
    public UILabel allTimeLabel;
    public UILabel viewTimeLabel;
    public GameObject originPictureObj;
    public UITexture originPicture;
    public UILabel statisticLabel1;
    public UILabel statisticLabel2;
    public UILabel statisticLabel3;
    public UILabel statisticLabel4;
    public UILabel readyLevelTipLabel;
    public GameObject infoObj;
    public UISprite pictureBg;
    public GameObject shieldObj;
    public GameObject endEffect;

    private int puzzleLevel;//从0开始
    private int puzzleState;//0:Ready 1:Start 2:Pass 3:NotPass
    /// <summary>
    /// Table row for the current level, refreshed in UpdateData and read for the time limit, piece
    /// counts, pictures and the view cooldown.
    /// </summary>
    private Tab_PicturePuzzle puzzleData;
    /// <summary>
    /// Seconds left on the level clock; UpdateLeftTime takes one off per call and treats a value
    /// below zero as a timeout.
    /// </summary>
    private int allTime;
    /// <summary>
    /// Seconds left before the original picture can be viewed again; only a positive value blocks
    /// OnClickViewPic, so 0 and -1 both allow viewing.
    /// </summary>
    private int viewTime;
    /// <summary>
    /// Number of times the original picture has been closed on this level; each close lengthens the
    /// next cooldown.
    /// </summary>
    private int viewCount;
    /// <summary>
    /// Piece objects kept across levels: InitPicture reuses the existing ones by index and only
    /// creates more when a picture has more pieces.
    /// </summary>
    List<PicturePuzzleItem> picturePuzzleItems = new List<PicturePuzzleItem>();
    private bool reward1_HasGot;
    private bool reward1_CanGot;
    private bool reward2_HasGot;
    private bool reward2_CanGot;
    /// <summary>
    /// Timer handles start at -1 to mean no timer; endTimeID also guards the passed state so its
    /// sequence runs only once while the delay is pending.
    /// </summary>
    private int allTimeID = -1;
    private int viewTimeID = -1;
    private int endTimeID = -1;

    /// <summary>
    /// Last progress record from the server; it must be set before UpdateEndUI reads it.
    /// </summary>
    private WELTATROPuzzleData serverPuzzleData;

    /// <summary>
    /// Gap in pixels added to each grid cell and taken off the original picture's size.
    /// </summary>
    private int offset = 2;
    private string effectName1 = "WSUIeffect/WS_UI_pintu_02";
    private string effectName2 = "WSUIeffect/WS_UI_pintu_03";
    private string effectName3 = "WSUIeffect/WS_UI_guoguan_01";

    public override void Awake()
    {
        AttributeList tab = GetAttrList();
        // Widgets are bound by fixed index, so the attribute list's objects and buttons must stay
        // in the order of these assignments.
        readyObj = tab.m_lstGameObj[0];
        startObj = tab.m_lstGameObj[1];
        endObj = tab.m_lstGameObj[2];
        viewPicBtn = tab.m_lstGameObj[3];
        returnViewBtn = tab.m_lstGameObj[4];
        readyLevelLabel = tab.m_lstGameObj[5].GetComponent<UILabel>();
        pictureList = tab.m_lstGameObj[6];
        pictureGrid = pictureList.GetComponent<UIGrid>();
        pictureItem = tab.m_lstGameObj[7];
        readyLevelTipLabel = tab.m_lstGameObj[8].GetComponent<UILabel>();
        levelLabel = tab.m_lstGameObj[9].GetComponent<UILabel>();
        reward1_HasGotSprite = tab.m_lstGameObj[10];
        reward1_Effect = tab.m_lstGameObj[11];
        reward2_HasGotSprite = tab.m_lstGameObj[12];
        reward2_Label = tab.m_lstGameObj[13].GetComponent<UILabel>();
        reward2_Effect = tab.m_lstGameObj[14];
        allTimeLabel = tab.m_lstGameObj[15].GetComponent<UILabel>();
        viewTimeLabel = tab.m_lstGameObj[16].GetComponent<UILabel>();
        originPictureObj = tab.m_lstGameObj[17];
        originPicture = originPictureObj.GetComponent<UITexture>();
        infoObj = tab.m_lstGameObj[18];
        statisticLabel1 = tab.m_lstGameObj[19].GetComponent<UILabel>();
        statisticLabel2 = tab.m_lstGameObj[20].GetComponent<UILabel>();
        statisticLabel3 = tab.m_lstGameObj[21].GetComponent<UILabel>();
        statisticLabel4 = tab.m_lstGameObj[22].GetComponent<UILabel>();
        pictureBg = tab.m_lstGameObj[23].GetComponent<UISprite>();
        shieldObj = tab.m_lstGameObj[24];
        endEffect = tab.m_lstGameObj[25];

        UICommonTitle title = CheckAndAddComp<UICommonTitle>(tab.m_lstGameObj[26]);
        title.Init((int)(UIID.UI_PicturePuzzle),
                    true,
                    false,
                    MONEYTYPE.MONEYTYPE_BindMoney,
                    MONEYTYPE.MONEYTYPE_BindYuanBao,
                    MONEYTYPE.MONEYTYPE_YUANBAO,
                    MONEYTYPE.MONEYTYPE_INVALID);

        tab.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickStart));//start
        tab.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickViewPic));//看原图
        tab.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickReturnView));//关闭原图
        tab.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickGetReward1));//领奖励1
        tab.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickGetReward2));//领奖励2
        tab.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickClose));//close

        // Registered before the SendMsg(0) call below so the server's first reply reaches RecMsg.
        CEventManager.Instance.RegisterEvent<GC_WELTATROPuzzleData>(EEventType.Event_PicturePuzzle, RecMsg);

        //特效
        EffectManager.Instance.CreateEffect(effectName1, reward1_Effect, 0, effectName1, -1, null);
        EffectManager.Instance.CreateEffect(effectName2, reward2_Effect, 0, effectName2, -1, null);
        //初始
        SendMsg(0);
    }

    public override void OnDestroy()
    {
        OnDisable();

        CEventManager.Instance.UnRegisterEvent<GC_WELTATROPuzzleData>(EEventType.Event_PicturePuzzle, RecMsg);

        TimerManager.Inst.RemoveTimer(allTimeID);
        TimerManager.Inst.RemoveTimer(viewTimeID);

        // The selection is static, so clearing it stops a piece from this screen staying selected
        // the next time the puzzle opens.
        PicturePuzzleItem.selectItem = null;
    }

    //设置界面数据
    private void UpdateData()
    {
        // The level index is zero-based, so the label shows puzzleLevel + 1 of maxLevel; for
        // example, index 2 with 3 table rows reads as level 3 of 3.
        puzzleData = DataInstance<Tab_PicturePuzzle>.Instance.GetDataById(puzzleLevel);
        int maxLevel = DataInstance<Tab_PicturePuzzle>.Instance.ListData.Count;
        levelLabel.text = StrDictionary.GetClientDictionaryString(49001, puzzleLevel + 1, maxLevel);
        // Once the index reaches the row count every level has been played, and only the end
        // statistics are shown.
        if (puzzleLevel >= maxLevel)
        {
            readyObj.SetActive(false);
            startObj.SetActive(false);
            endObj.SetActive(true);
            infoObj.SetActive(false);
            UpdateEndUI();
            return;
        }
        if (puzzleState == 0)
        {
            readyObj.SetActive(true);
            startObj.SetActive(false);
            readyLevelLabel.text = StrDictionary.GetClientDictionaryString(49002, puzzleLevel + 1);
            // The ready tip counts the pieces of the first picture variant, for example 12 for a 3
            // by 4 grid, while InitPicture may pick another variant.
            int all = puzzleData.PictureWidthList[0] * puzzleData.PictureHeightList[0];
            readyLevelTipLabel.text = StrDictionary.GetClientDictionaryString(49003, all);

            allTime = puzzleData.TimeLinit + 1;//倒计时1秒开始
            // UpdateLeftTime takes a second off before drawing, so with TimeLinit 120 allTime
            // becomes 121 and the label shows 02:00.
            UpdateLeftTime(null);

            viewTime = 0;
            // Setting 0 and ticking once leaves viewTime at -1, which removes any view timer and
            // shows the label inviting a view.
            UpdateViewCoolDown(null);

            viewCount = 0;
        }
        else if (puzzleState == 1)
        {
            readyObj.SetActive(false);
            startObj.SetActive(true);
            viewPicBtn.SetActive(true);
            returnViewBtn.SetActive(false);
            InitPicture();

            // This repeating one-second timer drives the countdown; it is removed on pass, on
            // timeout and on destroy.
            allTimeID = TimerManager.Inst.CreateTimer(0, 1f, -1, false, UpdateLeftTime);
            // Draws the clock at once instead of waiting for the first tick; this call also spends
            // one second.
            UpdateLeftTime(null);
        }
        else if (puzzleState == 2)
        {
            // CheckAll can report a pass again before the delayed advance runs, so a pending
            // endTimeID skips a second round of effects and messages.
            if (endTimeID < 0)
            {
                TimerManager.Inst.RemoveTimer(allTimeID);
                TimerManager.Inst.RemoveTimer(viewTimeID);

                // The shield and the full picture stay up until the timer callback hides them.
                shieldObj.SetActive(true);
                originPictureObj.SetActive(true);
                //特效
                EffectManager.Instance.CreateEffect(effectName3, endEffect, 0, effectName3, 1100, null);
                GameManager.gameManager.SoundManager.PlaySoundEffect(22036, 1.0f);

                // Sent before puzzleLevel is raised, so the server gets the index of the level
                // just solved.
                SendMsg(5, true);//通知结束了

                // When this timer fires it clears its handle, moves to the next level's ready
                // state and redraws; after the last level, that redraw shows the end screen.
                endTimeID = TimerManager.Inst.CreateTimer(0, 1.5f, 0, false, (d) =>
                {
                    shieldObj.SetActive(false);
                    originPictureObj.SetActive(false);

                    endTimeID = -1;
                    puzzleLevel++;
                    puzzleState = 0;
                    UpdateData();
                });
            }
        }
        else if (puzzleState == 3)
        {
            // Both timers are stopped, because a timeout can come while the view cooldown is still
            // running.
            TimerManager.Inst.RemoveTimer(allTimeID);
            TimerManager.Inst.RemoveTimer(viewTimeID);
            originPictureObj.SetActive(false);

            // A timeout still moves on to the next level. The server is told before the level index
            // advances, so SendMsg sends the index of the level that ran out of time.
            SendMsg(5, false);//失败也通知一次

            puzzleLevel++;
            puzzleState = 0;
            UpdateData();
        }
    }

    //初始化图标
    private void InitPicture()
    {
        // Picks a picture variant at random; PictureList, PictureWidthList and PictureHeightList
        // are read at the same index, so they need matching lengths.
        int r = UnityEngine.Random.Range(0, puzzleData.PictureList.Count);
        int width = puzzleData.PictureWidthList[r];
        int height = puzzleData.PictureHeightList[r];
        string spriteName = puzzleData.PictureList[r];

        // mx is the piece count; width is the number of columns and height the number of rows.
        int mx = width * height;
        List<int> listRandom = new List<int>();
        for (int i = 0; i < mx; i++)
        {
            listRandom.Add(i);
        }

        // Each piece number is drawn once from listRandom without replacement, so every slot i
        // gets a different piece and the layout is a random permutation.
        for (int i = 0; i < mx; i++)
        {
            int randomIndex = UnityEngine.Random.Range(0, listRandom.Count);
            int pic = listRandom[randomIndex];
            listRandom.RemoveAt(randomIndex);
            // Piece numbers and slot numbers both run row by row, with X and x as rows and Y and y
            // as columns; with width 3, piece 4 belongs at row 1, column 1, and slot 5 is row 1,
            // column 2.
            int X = pic / width;
            int Y = pic % width;
            int x = i / width;
            int y = i % width;

            if (i < picturePuzzleItems.Count)
            {
                picturePuzzleItems[i].Init(x, y, X, Y, spriteName, CheckAll);
                // A reused piece is moved back to the origin before the grid lays it out again.
                picturePuzzleItems[i].Pos = Vector3.zero;
            }
            else
            {
                PicturePuzzleItem item = new PicturePuzzleItem();
                // New pieces are cloned from the pictureItem template under pictureList.
                GameObject obj = NGUITools.AddChild(pictureList, pictureItem);
                item.Init(x, y, X, Y, spriteName, CheckAll, obj);
                picturePuzzleItems.Add(item);
            }
        }

        pictureGrid.maxPerLine = width;
        // Cell size comes from the first piece's sprite after MakePixelPerfect, so the layout
        // expects every piece of a picture to have the same size.
        pictureGrid.cellWidth = picturePuzzleItems[0].ItemWidth + offset;
        pictureGrid.cellHeight = picturePuzzleItems[0].ItemHeight + offset;
        // Reposition is delayed by 0.2 seconds through a coroutine run on StartCoroutineManager.
        StartCoroutineManager.inst.StartCoroutine(DelayReposition());

        // Example: pieces 100 wide in 3 columns give cells of 102, a background 310 wide and an
        // original picture 304 wide.
        pictureBg.width = (int)(pictureGrid.cellWidth * width) + 4;
        pictureBg.height = (int)(pictureGrid.cellHeight * height) + 4;

        originPicture.width = (int)(pictureGrid.cellWidth * width) - offset;
        originPicture.height = (int)(pictureGrid.cellHeight * height) - offset;

        // The original picture texture shares its name with the piece sprites' prefix and is
        // loaded from the PicturePuzzle texture folder.
        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/PicturePuzzle/" + spriteName, originPicture));
    }

    IEnumerator DelayReposition()
    {
        yield return new WaitForSeconds(0.2f);
        pictureGrid.Reposition();
    }

    //剩余时间
    private void UpdateLeftTime(object o)
    { 
        // Called once a second by the timer and directly by UpdateData, and each call spends a
        // second; going below zero stops the timer and switches to the timed-out state.
        allTime--;
        if (allTime < 0)
        {
            TimerManager.Inst.RemoveTimer(allTimeID);
            puzzleState = 3;
            UpdateData();
            return;
        }

        // Example: 75 seconds left shows 01 and 15; under 20 seconds the label turns red,
        // otherwise green.
        int m = allTime / 60;
        int s = allTime % 60;

        allTimeLabel.text = StrDictionary.GetClientDictionaryString(49019, m.ToString("D2"), s.ToString("D2"));
        if (allTime < 20)
        {
            allTimeLabel.color = Utils.GetColorByString("F93F4C");
        }
        else
        {
            allTimeLabel.color = Utils.GetColorByString("34BA45");
        }
    }

    //查看原图CD
    private void UpdateViewCoolDown(object o)
    { 
        // Below zero the cooldown is over, so its timer is removed and the label invites a view;
        // otherwise the label shows the seconds still to wait.
        viewTime--;
        if (viewTime < 0)
        {
            TimerManager.Inst.RemoveTimer(viewTimeID);
            viewTimeLabel.text = StrDictionary.GetClientDictionaryString(49011);//查看原图
        }
        else
        {
            viewTimeLabel.text = StrDictionary.GetClientDictionaryString(49022, viewTime);//还需等待
        }
    }

    //检查是否拼图完成
    private void CheckAll()
    {
        bool pass = true;
        for (int i = 0; i < picturePuzzleItems.Count; i++)
        {
            // pass &= p still calls Check on every piece after a miss, so each piece's mask is
            // refreshed on every check.
            bool p = picturePuzzleItems[i].Check();
            pass &= p;
        }
        if (pass)
        {
            puzzleState = 2;
            UpdateData();
        }
    }

    private void UpdateReward1()
    {
        reward1_HasGotSprite.SetActive(reward1_HasGot);
        // The glow shows only while the reward can be claimed and has not been claimed yet.
        reward1_Effect.SetActive(!reward1_HasGot && reward1_CanGot);
    }

    //设置可完成数量
    private void UpdateReward2()
    {
        reward2_HasGotSprite.SetActive(reward2_HasGot);
        reward2_Effect.SetActive(!reward2_HasGot && reward2_CanGot);

        // Counts the levels the server flags as complete, meaning any positive flag; a count of
        // zero is drawn as a red 0 through inline colour markup.
        int completeCount = 0;
        if (serverPuzzleData != null)
        {
            for (int i = 0; i < serverPuzzleData.CompleteFlag.Count; i++)
            {
                if (serverPuzzleData.CompleteFlag[i] > 0)
                {
                    completeCount++;
                }
            }
        }

        int all = DataInstance<Tab_PicturePuzzle>.Instance.ListData.Count;
        if (completeCount == 0)
            reward2_Label.text = StrDictionary.GetClientDictionaryString(49006, "[F93F4C]0[-]", all);
        else
            reward2_Label.text = StrDictionary.GetClientDictionaryString(49006, completeCount, all);
    }

    private void UpdateEndUI()
    {
        // Fills one line for each of the first three levels the server has records for; EndTime
        // needs at least as many entries as OpenTime.
        int passNum = 0;
        long time;
        string txt = "";
        Tab_PicturePuzzle data0 = DataInstance<Tab_PicturePuzzle>.Instance.GetDataById(0);
        if (serverPuzzleData.OpenTime.Count > 0)
        {
            // The difference is divided by 1000 to compare with TimeLinit in seconds; a time from
            // 1 second up to the limit counts as passed and shows green, and anything else shows
            // the limit itself in red. Example: open 1000, end 46000 and a limit of 60 give 45,
            // shown green.
            time = (serverPuzzleData.EndTime[0] - serverPuzzleData.OpenTime[0]) / 1000;
            if (time > 0 && time <= data0.TimeLinit)
            {
                passNum++;
                txt = "[34BA45]" + time + "[-]";
            }
            else
            {
                time = data0.TimeLinit;
                txt = "[F93F4C]" + time + "[-]";
            }
            statisticLabel2.text = StrDictionary.GetClientDictionaryString(49015, txt, data0.TimeLinit);
        }
        if (serverPuzzleData.OpenTime.Count > 1)
        {
            Tab_PicturePuzzle data1 = DataInstance<Tab_PicturePuzzle>.Instance.GetDataById(1);
            time = (serverPuzzleData.EndTime[1] - serverPuzzleData.OpenTime[1]) / 1000;
            if (time > 0 && time <= data1.TimeLinit)
            {
                passNum++;
                txt = "[34BA45]" + time + "[-]";
            }
            else
            {
                time = data1.TimeLinit;
                txt = "[F93F4C]" + time + "[-]";
            }
            statisticLabel3.text = StrDictionary.GetClientDictionaryString(49016, txt, data1.TimeLinit);
        }
        if (serverPuzzleData.OpenTime.Count > 2)
        {
            Tab_PicturePuzzle data2 = DataInstance<Tab_PicturePuzzle>.Instance.GetDataById(2);
            time = (serverPuzzleData.EndTime[2] - serverPuzzleData.OpenTime[2]) / 1000;
            if (time > 0 && time <= data2.TimeLinit)
            {
                passNum++;
                txt = "[34BA45]" + time + "[-]";
            }
            else
            {
                time = data2.TimeLinit;
                txt = "[F93F4C]" + time + "[-]";
            }
            statisticLabel4.text = StrDictionary.GetClientDictionaryString(49017, txt, data2.TimeLinit);
        }
        // passNum counts only those of the first three lines that met their limit.
        statisticLabel1.text = StrDictionary.GetClientDictionaryString(49014, passNum);
    }

    //发送
    private void SendMsg(int type, bool success = false)
    {
        // Every request carries the current puzzleLevel, so callers send before changing the
        // level. Types used here: 0 on open, 4 on start, 5 when a level ends or is left, 1 and 2
        // to claim the rewards, and 3 on close outside activity time.
        CG_WELTATROPuzzleData data = new CG_WELTATROPuzzleData();
        data.ActType = 0;
        data.type = type;
        data.index = puzzleLevel;
        data.succeed = success ? 1 : 0;
        NetworkSystem.Instance.SendMessage(data);
    }

    //接受
    private void RecMsg(GC_WELTATROPuzzleData data)
    {
        // Type 0 is the full progress record that answers the request sent in Awake.
        if (data.type == 0)
        {
            if (data.Data != null)
            {
                serverPuzzleData = data.Data;
                // Resumes at the first level without a finish time. With two EndTime entries the
                // index is 2, but if the second entry is 0 or less, that level counts as
                // unfinished and play resumes at index 1.
                puzzleLevel = data.Data.EndTime.Count;
                if (puzzleLevel > 0 && data.Data.EndTime[puzzleLevel - 1] <= 0)
                {
                    puzzleLevel--;
                }

                // The first reward opens once any level has been reached, and a JoinRew of 2 marks
                // it as claimed.
                reward1_CanGot = puzzleLevel > 0;
                reward1_HasGot = data.Data.JoinRew == 2;

                // List.Find returns the matching element or 0, so foundFlag > 0 means some flag equals
                // 1. Flag 2 means the reward has already been claimed.
                int foundFlag = data.Data.CompleteFlag.Find((a) => a == 1);
                // The second reward also needs one flag entry for every level in the table.
                reward2_CanGot = foundFlag > 0 && data.Data.CompleteFlag.Count == DataInstance<Tab_PicturePuzzle>.Instance.ListData.Count;
                foundFlag = data.Data.CompleteFlag.Find((a) => a == 2);
                reward2_HasGot = foundFlag > 0;
            }

            // Redraws even when Data is null, keeping the previous level and state.
            UpdateData();
            UpdateReward1();
            UpdateReward2();
        }
        else if (data.type == 1)
        {
            // Types 1 and 2 answer the claim requests; only a success marks the reward as claimed,
            // and a failure leaves the button as it was.
            if (data.succeed == 1)
            {
                reward1_HasGot = true;
                UpdateReward1();
            }
        }
        else if (data.type == 2)
        {
            if (data.succeed == 1)
            {
                reward2_HasGot = true;
                UpdateReward2();
            }
        }
        else if (data.type == 5)
        {
            // Type 5 answers the end-of-level report, and its Data is used directly, so the reply
            // has to carry it.
            serverPuzzleData = data.Data;

            int foundFlag = data.Data.CompleteFlag.Find((a) => a == 1);
            reward2_CanGot = foundFlag > 0 && data.Data.CompleteFlag.Count == DataInstance<Tab_PicturePuzzle>.Instance.ListData.Count;
            foundFlag = data.Data.CompleteFlag.Find((a) => a == 2);
            reward2_HasGot = foundFlag > 0;

            UpdateReward2();
            UpdateEndUI();
        }
    }

    private void OnClickStart()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);//SOUND_BUTTON_LIGHT

        // The state is set before UpdateData so that the call builds the puzzle and starts the
        // clock; the start report then goes out with the same level index.
        puzzleState = 1;
        UpdateData();
        SendMsg(4);

        // Starting any level makes the first reward claimable locally, in line with RecMsg, which
        // enables it once a level has been reached.
        if (!reward1_CanGot)
        {
            reward1_CanGot = true;
            UpdateReward1();
        }
    }

    private void OnClickViewPic()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);//SOUND_BUTTON_LIGHT

        // Only a positive cooldown blocks viewing, and a tip shows the seconds left.
        if (viewTime > 0)
        {
            MessageTipManager.ShowTips(49020, viewTime);
            return;
        }
        originPictureObj.SetActive(true);
        viewPicBtn.SetActive(false);
        returnViewBtn.SetActive(true);
    }

    private void OnClickReturnView()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);//SOUND_BUTTON_LIGHT

        originPictureObj.SetActive(false);
        viewPicBtn.SetActive(true);
        returnViewBtn.SetActive(false);
        // Each close makes the next wait longer: ViewLimit plus ViewLimitRate for each earlier
        // view, plus one because UpdateViewCoolDown takes a second off at once, capped at 21.
        // Example: ViewLimit 5, rate 3, second close gives 5 + 3 + 1 = 9, shown as 8.
        viewTime = puzzleData.ViewLimit + puzzleData.ViewLimitRate * viewCount + 1;
        viewTime = viewTime > 21 ? 21 : viewTime;
        // The old timer is removed first so that only one cooldown timer ticks.
        TimerManager.Inst.RemoveTimer(viewTimeID);
        viewTimeID = TimerManager.Inst.CreateTimer(0, 1f, -1, false, UpdateViewCoolDown);
        UpdateViewCoolDown(null);

        viewCount++;
    }

    private void OnClickGetReward1()
    {
        // A claimed reward ignores further clicks without a sound; the claimed flag is set by the
        // server's reply, not by this click.
        if (reward1_HasGot)
        {
            return;
        }
        if (reward1_CanGot)
        {
            SendMsg(1);

            GameManager.gameManager.SoundManager.PlaySoundEffect(22000, 1.0f);//SOUND_BUTTON_RECEIVED
        }
        else
        {
            MessageTipManager.ShowTips(49021, viewTime);

            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);//SOUND_BUTTON_LIGHT
        }
    }

    private void OnClickGetReward2()
    {
        if (reward2_HasGot)
        {
            return;
        }
        if (reward2_CanGot)
        {
            SendMsg(2);

            GameManager.gameManager.SoundManager.PlaySoundEffect(22000, 1.0f);//SOUND_BUTTON_RECEIVED
        }
        else
        {
            MessageTipManager.ShowTips(49018);

            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);//SOUND_BUTTON_LIGHT
        }
    }

    private void OnClickClose()
    {
        int maxLevel = DataInstance<Tab_PicturePuzzle>.Instance.ListData.Count;
        // Leaving mid-level asks for confirmation; on OK the level is reported as not passed
        // before the screen closes.
        if (puzzleState == 1)
        {
            string title = StrDictionary.GetClientDictionaryString(49007);
            string content = StrDictionary.GetClientDictionaryString(49008);

            MessageBoxLogic.OpenOKCancelBox(title, content, () =>
            {
                SendMsg(5);
                if (!ActivityUtils.IsActivityTime((int)ACTIVITYTYPE.ACTIVITYTYPE_YOUXIANGHUITU))
                {
                    SendMsg(3);
                }
                UIManager.CloseUI((int)(UIID.UI_PicturePuzzle));
            });

            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);//SOUND_BUTTON_LIGHT
        }
        else
        {
            // Type 3 goes out only when the activity is outside its time.
            if (!ActivityUtils.IsActivityTime((int)ACTIVITYTYPE.ACTIVITYTYPE_YOUXIANGHUITU))
            {
                SendMsg(3);
            }
            UIManager.CloseUI((int)(UIID.UI_PicturePuzzle));

            GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1.0f);//SOUND_WINDOW_CLOSE
        }
    }
}

/// <summary>
/// A single puzzle piece: curX and curY hold the slot it occupies, realX and realY the slot it
/// belongs in, each as row and column.
/// </summary>
public class PicturePuzzleItem
{
    public int curX = -1;
    public int curY = -1;
    public int realX = -1;
    public int realY = -1;
    private GameObject obj;
    private UISprite sprite;
    private GameObject select;
    private GameObject mask;
    private TweenPosition tp;
    /// <summary>
    /// Shared by all pieces: the piece waiting for a partner, and whether a swap animation is
    /// playing, so only one swap runs at a time.
    /// </summary>
    public static PicturePuzzleItem selectItem;
    public static bool isMoving;
    /// <summary>
    /// Callback run when this piece's move finishes; the screen passes CheckAll.
    /// </summary>
    private Action action;

    public int ItemWidth { get { return sprite.width; } }

    public int ItemHeight { get { return sprite.height; } }

    public Vector3 Pos { get { return obj.transform.localPosition; } set { obj.transform.localPosition = value; } }

    /// <summary>
    /// obj may be omitted when reinitialising a piece that already has one, and the piece is then
    /// rebuilt on that object.
    /// </summary>
    public void Init(int curX, int curY, int realX, int realY, string spriteName, Action action, GameObject obj = null)
    {
        this.curX = curX;
        this.curY = curY;
        this.realX = realX;
        this.realY = realY;
        this.action = action;
        if (obj != null)
        {
            this.obj = obj;
        }

        // The object is named after its current slot and the sprite after its correct slot, as the
        // picture name plus row and column digits, such as name12 for row 1, column 2.
        this.obj.name = curX.ToString() + curY.ToString();
        sprite = this.obj.GetComponent<UISprite>();
        sprite.spriteName = spriteName + realX.ToString() + realY.ToString();
        sprite.MakePixelPerfect();

        // The piece template needs Select and Mask children; both are resized to the piece sprite.
        select = this.obj.transform.Find("Select").gameObject;
        select.SetActive(false);
        UISprite selectUIWidget = select.GetComponent<UISprite>();
        selectUIWidget.width = sprite.width;
        selectUIWidget.height = sprite.height;

        mask = this.obj.transform.Find("Mask").gameObject;
        UISprite maskUIWidget = mask.GetComponent<UISprite>();
        maskUIWidget.width = sprite.width;
        maskUIWidget.height = sprite.height;

        tp = this.obj.GetComponent<TweenPosition>();
        tp.AddOnFinished(MoveFinish);

        // Assigning onClick replaces any earlier handler, so a reused object calls only this
        // piece's OnClick.
        UIEventListener.Get(this.obj).onClick = OnClick;

        // Shows the mask at once for a piece that starts out of place.
        Check();
    }

    public bool Check()
    {
        bool pass = curX == realX && curY == realY;
        mask.SetActive(!pass);

        return pass;
    }

    private void OnClick(GameObject go)
    {
        // Clicks are ignored while a swap animation plays.
        if (isMoving)
        {
            return;
        }

        if (selectItem == null)
        {
            selectItem = this;
            select.SetActive(true);
            return;
        }
        // Clicking the selected piece again clears the selection.
        if ((selectItem.curX == curX) && (selectItem.curY == curY))
        {
            selectItem.select.SetActive(false);
            selectItem = null;
            return;
        }

        // Only pieces one step apart in the same row or column swap: from (1,1), both (1,2) and
        // (2,1) swap, while (2,2) only moves the selection.
        if ((selectItem.curX == curX && Mathf.Abs(selectItem.curY - curY) == 1)
            || (selectItem.curY == curY && Mathf.Abs(selectItem.curX - curX) == 1))
        { 
            // Slots are swapped before the tweens start, so a later Check sees the new positions
            // while the pieces are still moving.
            int x = selectItem.curX;
            selectItem.curX = curX;
            curX = x;

            int y = selectItem.curY;
            selectItem.curY = curY;
            curY = y;

            // Each tween runs from its piece's position to the other piece's position, both read
            // before either tween moves anything.
            selectItem.tp.from = selectItem.Pos;
            selectItem.tp.to = Pos;

            tp.from = Pos;
            tp.to = selectItem.Pos;

            selectItem.tp.ResetToBeginning();
            selectItem.tp.PlayForward();

            tp.ResetToBeginning();
            tp.PlayForward();

            selectItem.select.SetActive(false);
            select.SetActive(false);
            selectItem = null;
            isMoving = true;
            return;
        }
        // A piece that is not adjacent takes over the selection.
        selectItem.select.SetActive(false);
        selectItem = this;
        select.SetActive(true);
    }

    private void MoveFinish()
    {
        // Both swapped pieces finish their tweens here, so the callback runs once for each of
        // them, and isMoving is cleared afterwards.
        if (action != null)
        {
            action();
        }
        isMoving = false;
    }
}
