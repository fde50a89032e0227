/*
 * Shows world drop notices in a scrolling list. Awake binds the scroll view, grid and item
 * template, then calls OnEnable. OnEnable sends CG_WorldDropNotice_Ask and subscribes to
 * Event_UpdateDropNoticeList. Each event rebuilds the list with pinned notices first and common
 * notices after them, then repositions the grid and resets the scroll.
 */
using System.Collections.Generic;


using Games.GlobeDefine;
using Games.Item;
using UnityEngine;


namespace Garrevex
{
	public class ShenYuNotice : ComponentBase
	{
		#region 组件
		UIScrollView m_NoticeScrollView;
		UIGrid m_NoticeGrid;
		#endregion

        private GameObject m_DropNocticItemObj;



        private GameObject itemRoot01;

        public override void Awake()
        {

            InitAttribute();
            OnEnable();

        }

		//----------------------------------------------------------------------------
		void InitAttribute()
		{
			m_NoticeScrollView = transform.Find("List/Scroll View").GetComponent<UIScrollView>();
			m_NoticeGrid = transform.Find("List/Scroll View/Grid").GetComponent<UIGrid>();

			// Template object that is cloned for each notice row.
			m_DropNocticItemObj = GetAttrList().m_lstGameObj[0];

			//物品容器节点
			if (itemRoot01 == null)
            {
				itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
			}
		}

		public override void OnEnable()
		{
			SendMessage();
            CEventManager.Instance.RegisterEvent<List<DropItemNotice>, List<DropItemNotice>>(EEventType.Event_UpdateDropNoticeList, UpdateDropNoticeList);
	    }

		public override void OnDisable()
		{
            // Unsubscribes with the same handler and event registered in OnEnable.
            CEventManager.Instance.UnRegisterEvent<List<DropItemNotice>, List<DropItemNotice>>(EEventType.Event_UpdateDropNoticeList, UpdateDropNoticeList);
        }

		void SendMessage()
		{
            CG_WorldDropNotice_Ask cgMessage = new CG_WorldDropNotice_Ask();
            cgMessage.AskType = 0;
            cgMessage.WorldServerType = 1;
            NetworkSystem.Instance.SendMessage(cgMessage);
		}

	    /// <summary>
	    /// 展示每周精彩瞬间
	    /// </summary>
	    /// <param name="vTopList">全服置顶</param>
	    /// <param name="vCommonList">全服通知</param>
        void UpdateDropNoticeList(List<DropItemNotice> vTopList, List<DropItemNotice> vCommonList)
	    {
	        // Hides all old rows so they can be reused by GetChild; both lists are read with Count
	        // and must not be null.
	        NGUITools.HideChildren(m_NoticeGrid, itemRoot01);

			// One running index across both lists, so common notices continue the numbering after
			// the pinned ones.
			int i = 0;


			//全服置顶
			if (vTopList.Count > 0) {
                // Walks from the last element to the first, so the list's final entry appears at
                // the top.
                for (int a = vTopList.Count - 1; a >= 0; a--)
                {
					GameObject newObj = NGUITools.GetChild(m_NoticeGrid.gameObject, itemRoot01, m_DropNocticItemObj);
					DropNoticeItem mCtrl = CheckAndAddComp<DropNoticeItem>(newObj, true);
                    mCtrl.InitNotice(vTopList[a], true, i);
					i++;
				}
			}
			//全服通知
			if (vCommonList.Count > 0) {
                for (int a = vCommonList.Count - 1; a >= 0; a--)
                {
					GameObject newObj = NGUITools.GetChild(m_NoticeGrid.gameObject, itemRoot01, m_DropNocticItemObj);
					DropNoticeItem mCtrl = CheckAndAddComp<DropNoticeItem>(newObj, true);
					mCtrl.InitNotice(vCommonList[a], false, i);
					i++;
				}
			}


			//重新排列
	        m_NoticeGrid.Reposition();
            // Runs after Reposition so the scroll view fits the rebuilt grid.
            m_NoticeScrollView.ResetPosition();
		}
	}
}
