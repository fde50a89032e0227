/*
 * Shows one card-rank reward row. Init takes a reward table row and a stage number. It fills the
 * grid with the item for the player's MenPai slot, then the general rewards, and turns on the
 * stage marker that matches. Awake must run first: it caches the label, grid, item template and
 * markers, and creates itemRoot01, the node that the NGUITools calls use as a pool for item nodes.
 * The ID that Init stores lets OnClickOpen re-read the row, check bag space, send the claim
 * request and fire the red-point event.
 */
using UnityEngine;
using Garrevex;

public class CardRankActivityTag : ComponentBase
{
	/// <summary>
	/// The caller passes the stage to Init as a plain int. Only values 2 to 5 have a marker object,
	/// so 0, 1 and 6 leave all four markers hidden.
	/// </summary>
	private enum EKaiFuPaiHang_Stage
	{
		EType_NoOpen = 0, //还未开启
		EType_Opening = 1, //正在开放中,但是未达成
		EType_CanOpen = 2, //正在开放中,达成
		EType_dacheng = 3, //已达成
		EType_NodaCheng = 4, //未达成
		EType_Opened = 5, //已经领取
		EType_NoOpening = 6, //已经结束
	}

	private UILabel m_Label;
	private UIScrollView m_ScrollView;
	private UIGrid m_Grid;
	private GameObject m_Item;
	private GameObject m_CanOpen;
	private GameObject m_DaCheng;
	private GameObject m_Opened;
	private GameObject m_NoDaCheng;

	private GameObject itemRoot01;

	private int nStage;

	private int m_BitNum = 0;

	/// <summary>
	/// InitAttr runs first because it fills the fields that the rest of the class reads.
	/// </summary>
	public override void Awake()
	{
		InitAttr();
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		}
	}

	private void InitAttr()
	{
		// The bit number from the show-type lookup is passed to every UIItemCtrl.ChangeItem call
		// in Init.
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(5401);
		var attrList = GetAttrList();
		m_Label = attrList.m_lstGameObj[0].GetComponent<UILabel>();
		m_Grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
		m_Item = attrList.m_lstGameObj[2];

		m_CanOpen = transform.Find("Stage/CanOpen").gameObject;
		m_DaCheng = transform.Find("Stage/DaCheng").gameObject;
		m_Opened = transform.Find("Stage/Opened").gameObject;
		m_NoDaCheng = transform.Find("Stage/NoDaCheng").gameObject;
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOpen));
	}


	/// <summary>
	/// Holds the table ID from Init, so OnClickOpen can look the row up again.
	/// </summary>
	private int nIndex = -1;

	public void Init(Garrevex.Tab_CardRankRewardBase vTab, int Stage)
	{
		nIndex = vTab.ID;
		nStage = Stage;
		// The list slot is MenPai / 10 - 1, so a MenPai of 20 reads slot 1. A value of 0 or less
		// means this row has no reward for that slot.
		int jobIndex = vTab.RewardByJobList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1];
		// Hides the previous contents so the nodes can be reused. GetChild then hands back
		// existing children before it makes new copies of m_Item.
		NGUITools.HideChildren(m_Grid, itemRoot01);
		if (jobIndex > 0)
		{
			GameObject go = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
			Games.Item.CItem item = new Games.Item.CItem();
			item.BindFlag = vTab.IsBind;
			item.ItemId = jobIndex;


			var UIItem = CheckAndAddComp<UIItemCtrl>(go);
			UIItem.ChangeItem(item, m_BitNum);
			UIItem.SetBtnOnClickNoneBtnAndNoneGetPath();


			go.SetActive( true );

			// The MenPai reward is always shown without a count label.
			go.transform.Find("ItemCountTxt/label").gameObject.SetActive( false );

			var tabData = DataInstance<Tab_EquipAttr>.Instance.GetDataById(jobIndex);
			if (tabData != null)
			{
				// Turns on Star/1 through Star/StarCount. A StarCount of 3 activates Star/1,
				// Star/2 and Star/3.
				for (int i = 1; i <= tabData.StarCount; i++)
				{
					var stringcontainer = MyStrBuilder.Get();
					stringcontainer.Append("Star/");
					stringcontainer.Append(i);
					var index = stringcontainer.ToString();
					MyStrBuilder.Recycle(stringcontainer);
					go.transform.Find(index).gameObject.SetActive(true);
				}
			}
		}
		for (int i = 0; i < vTab.RewardList.Count; i++)
		{
			// Negative IDs are skipped, and they add no node.
			if (vTab.RewardList[i] < 0)
				continue;

			GameObject go = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
			go.SetActive(true);
			Games.Item.CItem item = new Games.Item.CItem();
			item.BindFlag = vTab.IsBind;
			item.ItemId = vTab.RewardList[i];

			var UIItem = CheckAndAddComp<UIItemCtrl>(go);
			UIItem.ChangeItem(item, m_BitNum);
			UIItem.SetBtnOnClickNoneBtnAndNoneGetPath();

			go.SetActive(true);
			var Trans = go.transform.Find("ItemCountTxt/label");
			// The count label appears only for amounts above one. An amount of 1 shows just the
			// icon.
			if (vTab.RewardNumList[i] > 1)
			{
				UILabel Num = Trans.GetComponent<UILabel>();
				Num.text = vTab.RewardNumList[i].ToString();
				Trans.gameObject.SetActive(true);
			}
			else
			{
				Trans.gameObject.SetActive(false);
			}
			var tabData = DataInstance<Tab_EquipAttr>.Instance.GetDataById(vTab.RewardList[i]);
			if (tabData != null)
			{
				for (int j = 1; j <= tabData.StarCount; j++)
				{
					var stringcontainer = MyStrBuilder.Get();
					stringcontainer.Append("Star/");
					stringcontainer.Append(j);
					var index = stringcontainer.ToString();
					MyStrBuilder.Recycle(stringcontainer);
					go.transform.Find(index).gameObject.SetActive(true);
				}
			}
		}
		
		m_Label.text = vTab.Label;
		// Hides all markers before the switch, so only the one for the current stage stays
		// visible.
		m_CanOpen.SetActive( false );
		m_DaCheng.SetActive( false );
		m_NoDaCheng.SetActive(false);
		m_Opened.SetActive( false );
		switch( (EKaiFuPaiHang_Stage)nStage )
		{
			case EKaiFuPaiHang_Stage.EType_CanOpen: m_CanOpen.SetActive( true ); break;
			case EKaiFuPaiHang_Stage.EType_dacheng: m_DaCheng.SetActive( true ); break;
			case EKaiFuPaiHang_Stage.EType_NodaCheng: m_NoDaCheng.SetActive( true ); break;
			case EKaiFuPaiHang_Stage.EType_Opened: m_Opened.SetActive( true ); break;
		}
		// Reposition is called once, after all children are active, so the grid lays them out
		// together.
		m_Grid.Reposition();
	}

	public void OnClickOpen()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042);

		Garrevex.Tab_CardRankRewardBase vTab = Garrevex.DataInstance<Garrevex.Tab_CardRankRewardBase>.Instance.GetDataById(nIndex);
		if (vTab == null)
			return;



		// Counts the general rewards with an ID above 0, plus one for the MenPai reward below.
		int bagNeedSize = 0;//玩家背包需要的大小
		for( int i = 0; i < vTab.RewardList.Count; i++ )
		{
			if( vTab.RewardList[ i ] > 0 )
			{
				bagNeedSize++;
			}
		}
		// The job list slot for the player's job is counted here, the same slot that Init reads.
		if( vTab.RewardByJobList[ GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1 ] > 0 )
		{
			bagNeedSize++;
		}
		// Free space is TotalBagSize minus the item count. With 50 slots, 48 used and 3 needed, 2
		// < 3, so tip 11325 is shown and no request is sent.
		if( GameManager.gameManager.PlayerDataPool.TotalBagSize - GameManager.gameManager.PlayerDataPool.BackPack.GetItemCount() < bagNeedSize )
		{
			MessageTipManager.ShowTips(11325);
			return;
		}

		// The markers switch to the claimed state as soon as the request is sent, without waiting
		// for a reply.
		m_CanOpen.SetActive( false );
		m_Opened.SetActive( true );
		Garrevex.CG_CardGetRward_Ask vAsk = new Garrevex.CG_CardGetRward_Ask();
		vAsk.Type = 3;
		vAsk.TabId = nIndex;
		Garrevex.NetworkSystem.Instance.SendMessage( vAsk );
		
		// The event argument is the row ID divided by 100 in integers, so ID 305 fires 3.
		CEventManager.Instance.FireEvent<int>( Games.GlobeDefine.EEventType.Event_UpdateKaiFuPaiHangRedPoint, nIndex / 100 );
	}
}
