/*
 * Shows the result screen at the end of a copy scene. Awake caches the grid, the item template and
 * the labels, and creates a helper node once. Init reads a GC_CopySceneEnd message into the kill,
 * damage and grade labels, starts the parent's countdown, then starts a coroutine that sorts the
 * rewards and reveals them one by one. Leaving goes through MaskOnClck, called by a click or by
 * CountDownEnd, which sends CG_OptOnCSEnd through NetworkSystem.
 */
using System.Collections.Generic;
using System.Collections;
using Garrevex;
using UnityEngine;
using Games.Item;

public class XingYuWinPanel : CopyEndBasePanel
{
    public UIGrid m_Grid;
    public GameObject m_ItemCtrl;
    public UILabel m_killNum;
    public UILabel m_allDamage;
    public UILabel m_score;
    public UILabel m_ExitTime;
    GameObject itemRoot01;
    private bool IsFromCountDown;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();

        var objs = attrList.m_lstGameObj;
        var labels = attrList.m_lstLabel;

        m_Grid = objs[0].GetComponent<UIGrid>();
        m_ItemCtrl = objs[1];
        m_killNum = labels[0];
        m_allDamage = labels[1];
        m_score = labels[2];
        m_ExitTime = labels[3];

        // avg is passed to every reward item's ChangeItem call in InitBoxInfo.
        avg = Utils.GetBitNumOfItemShowTypeList(3701);

        // The node is created only when none exists yet.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
    }
    private int m_pingJi = -1;
    public override void Init(PveCopyEndUI vParent, object vObjMsg)
    {
        var msg = vObjMsg as GC_CopySceneEnd;
        // A message of any other type leaves the panel untouched and does not start the countdown.
        if (msg == null) { return; }
        m_parent = vParent;

        m_killNum.text = msg.CopySceneParam.ToString();
        m_allDamage.text =Utils.GetHpString( msg.TotalDamage,true);
        m_pingJi = msg.PingJi;
        // Grades 0 to 6 map to D through SSS; any other value leaves the grade label blank.
        switch (msg.PingJi)
        {
            case 0:
                m_score.text = "D";
                break;
            case 1:
                m_score.text = "C";
                break;
            case 2:
                m_score.text = "B";
                break;
            case 3:
                m_score.text = "A";
                break;
            case 4:
                m_score.text = "S";
                break;
            case 5:
                m_score.text = "SS";
                break;
            case 6:
                m_score.text = "SSS";
                break;
            default:
                m_score.text = "";
                break;
        }
        
		this.gameObject.SetActive(true);
		if (m_parent != null)
		{
			m_parent.StartCountDown();
		}

        // The coroutine runs on StartCoroutineManager.inst rather than on this panel.
        StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(msg));
    }

    IEnumerator InitBoxInfo(GC_CopySceneEnd vMsg)
    {
        //简易冒泡排序
        for(int i=0;i< vMsg.RewardItemId.Count - 1;i++)
        {
            for (int j = 0; j < vMsg.RewardItemId.Count - i - 1; j++)
            {
                var m = Garrevex.DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.RewardItemId[j]);
                var n = Garrevex.DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.RewardItemId[j + 1]);
                if (m.Quality < n.Quality)
                {
                    var temp = vMsg.RewardItemId[j + 1];
                    var temp2 = vMsg.RewardItemCount[j + 1];
                    vMsg.RewardItemId[j + 1] = vMsg.RewardItemId[j];
                    vMsg.RewardItemId[j] = temp;
                    vMsg.RewardItemCount[j + 1] = vMsg.RewardItemCount[j];
                    vMsg.RewardItemCount[j] = temp2;
                }
            }
        }
        // One reward appears every 0.2 seconds, each with a pop effect and a sound, and the grid
        // is repositioned after each so the new item takes its place.
        for (int i = 0; i < vMsg.RewardItemId.Count; i++)
        {
            GameObject effGo = null;
            GameObject itemObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemCtrl);

            Games.Item.CItem item = new Games.Item.CItem();
            item.ItemId = vMsg.RewardItemId[i];
            item.ItemCount = vMsg.RewardItemCount[i];
            UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(itemObj.transform.Find("SquareItemBig").gameObject, true);

            itemObj.SetActive(true);
            itemCtrl.ChangeItem(item, avg);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

            effGo = itemObj.transform.Find("EffectPoint").gameObject;
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_wupin_03_POP", effGo.gameObject, 0, "BG_UI_baoxiang_01", 5000, null, false);

            GameManager.gameManager.SoundManager.PlaySoundEffect(21043, 1.0f);
            m_Grid.Reposition();
            yield return new WaitForSeconds(0.2f);
        }
    }

    public override void MaskOnClck()
    {
		GameManager.gameManager.PlayerDataPool.IsQuitFromXingYuCopyScene = true;

		CG_OptOnCSEnd cg_end = new CG_OptOnCSEnd();
        cg_end.OptRequest = 0;
        NetworkSystem.Instance.SendMessage(cg_end);

		// IsFromCountDown is false for a manual click. The tracking dot is sent only in that case,
		// and only when Utils.IsNewTiShen3 returns true.
		if (!IsFromCountDown)//手动点击退出按钮
		{
			if (Utils.IsNewTiShen3())
			{
				DotUtil.Inst.TishenDot(EDotModel.ExitPveCopy);
			}
		}
    }

	public override void CountDownEnd()
	{
		// The flag is set before MaskOnClck, so a countdown-driven exit skips the manual-click
		// tracking.
		IsFromCountDown = true;
		MaskOnClck();
	}

	public override void UpdateReturnBtnCountDownTxt(int counter)
	{
		// The remaining seconds are formatted into client dictionary string 50403.
		UIManager.SetLabel(m_ExitTime, StrDictionary.GetClientDictionaryString(50403, counter));
	}
}
