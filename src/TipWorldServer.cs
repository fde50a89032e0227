/*
 * Pop-up for UI 386 that shows one world server's name, top guild, top player, prosperity points
 * and rank beside a given position. It closes itself when input lands outside its background.
 * Awake wires the labels from the attribute list and creates a frame update timer, and Update runs
 * the outside-click check.
 */
using UnityEngine;
using Garrevex;

public class TipWorldServer : ComponentBase
{
	public GameObject m_BgIcon;					// 背景
	public UILabel m_ServerName;				// 服务器名
	public UILabel m_GuildName;					// 帮会名字
	public UILabel m_PlayName;					// 玩家名字
	public UILabel m_FanRongDu;					// 繁荣度
	public UILabel m_RankNum;                   // 排名

	private WorldServerInfo m_Data;

	public override void Awake()
	{
		AttributeList tList = GetAttrList();
		m_BgIcon = tList.m_lstGameObj[0];
		m_ServerName = tList.m_lstGameObj[1].GetComponent<UILabel>();
		m_GuildName = tList.m_lstGameObj[2].GetComponent<UILabel>();
		m_PlayName = tList.m_lstGameObj[3].GetComponent<UILabel>();
		m_FanRongDu = tList.m_lstGameObj[4].GetComponent<UILabel>();
		m_RankNum = tList.m_lstGameObj[5].GetComponent<UILabel>();
		
		CreateUpdateTimer(UpdateTimerType.FRAME);
	}
	public override void Update()
	{
		CheckToClose();
	}

	public override void OnDestroy()
	{
		m_BgIcon = null;
		m_ServerName = null; 
		m_GuildName = null;	
		m_PlayName = null;	
		m_FanRongDu = null;
		m_RankNum= null;
	}

	public void InitPanel(Vector3 vPos, bool bIsRight, WorldServerInfo vInfo)
	{
		m_Data = vInfo;
		m_ServerName.text = vInfo.ServerName;
		m_GuildName.text = vInfo.TopGuildName;
		m_PlayName.text = vInfo.TopPlayerName;
		m_FanRongDu.text = vInfo.FanRongPoint.ToString();
		// RankNum is zero-based, so 0 is displayed as 1.
		m_RankNum.text = (vInfo.RankNum + 1).ToString();
		UpdateSize(vPos, bIsRight);
	}

	private void UpdateSize(Vector3 vPos, bool bIsRight)
	{
		float vLabelWidth = m_BgIcon.GetComponent<UISprite>().width;
		float vLabelHeight = m_BgIcon.GetComponent<UISprite>().height;

		if (bIsRight)
		{
			// Shifts the panel half its background width toward the chosen side. For example, x
			// 100 with width 300 becomes 250 on the right or -50 on the left.
			vPos.x += vLabelWidth / 2;
		}
		else
		{
			vPos.x -= vLabelWidth / 2;
		}

		UIRoot root = UIRoot.list[0];
		if (root == null)
		{
			LogModule.ErrorLog("UIRoot is null !");
		}

		// Keeps y at least the background height minus half the root's manual height. With a
		// manual height of 720 and a 200-high background, y -300 gives -300 + 360 = 60, which is
		// below 200, so y becomes 200 - 360 = -160.
		float vHalfHeight = root.manualHeight / 2;
		if (vPos.y + vHalfHeight < vLabelHeight)
		{
			vPos.y = vLabelHeight - vHalfHeight;
		}

		// The computed position is applied to the child named Bg, not to this object.
		transform.Find("Bg").localPosition = vPos;
	}

	public void CheckToClose()
	{
		if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
		{
			if (Input.GetMouseButtonDown(0))
			{
				bool bClose = true;
				Vector3 vPos = Input.mousePosition;
				RaycastHit[] hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(vPos));
				foreach (var it in hits)
				{
					if (it.collider.gameObject == m_BgIcon)
					{
						bClose = false;
						break;
					}
				}
				if(bClose)
				{
					ClosePopEquipUI();
				}
			}
		}
		else
		{		
			if (Input.touchCount > 0)
			{
				bool bClose = true;
				for(int i = 0; i < Input.touchCount; ++i)
				{
					Touch tch = Input.GetTouch(i);
					// A touch that is moving, ended or stationary keeps the pop-up open for this
					// frame. Otherwise a touch closes it only if its ray misses the background.
					if (tch.phase == TouchPhase.Moved || tch.phase == TouchPhase.Ended || tch.phase == TouchPhase.Stationary)
					{						
						bClose = false;
						break;
					}

					RaycastHit[] hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(tch.position));
					foreach (RaycastHit it in hits)
					{
						if (it.collider.gameObject == m_BgIcon)
						{
							bClose = false;
							break;
						}
					}
					if (!bClose)
					{
						break;
					}
				}		
				if(bClose)
				{
					ClosePopEquipUI();
				}
			}		
		}
		
	}

	public void ClosePopEquipUI()
	{
		UIManager.CloseUI(386);
	}
}
