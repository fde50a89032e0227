/*
 * Reveals a list of unlocked item ids one cell at a time, with effects and sound, and then shows a
 * button to continue. Awake wires the widgets and the button, hides the button, runs Start
 * directly and registers for Event_UnLockNewFuWen. The list can therefore come from
 * TowerPanel.GetUnLockFuWenList for the current tower mission value or from that event.
 * UnLockNewFuWen chooses the title and starts StartShowFuWenIcon, which builds a cell and an
 * effect slot per id and reveals them at 0.2-second steps. After the last id, ShowBtns shows the
 * button. OnDisable unregisters the handler, clears the three effect groups and sets
 * GameManager.IsShowMain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

public class UnLockNewFuWenPanel : ComponentBase
{
    public override void Awake()
    {
        this.SetAttributes();
        // m_redrawBtn is assigned in SetAttributes, so that call must run first; the button stays
        // hidden until ShowBtns.
        this.m_redrawBtn.SetActive(false);
        // The list is created before Start, because Start can launch the coroutine that fills it.
        this.m_lstNewFuWen = new List<NewFuWenItem>();
        this.Start();
        this.OnEnable();
    }

    private void SetAttributes()
    {
        AttributeList attrList = base.GetAttrList();
        // The attribute list must hold at least seven game objects, in this order.
        this.m_prfbNewFnWenItem = attrList.m_lstGameObj[0];
        this.m_grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        this.m_effectGrid = attrList.m_lstGameObj[2].GetComponent<UIGrid>();
        this.m_redrawBtn = attrList.m_lstGameObj[3];
        this.m_effectPoint = attrList.m_lstGameObj[4];
        this.m_titleType = attrList.m_lstGameObj[5];
        this.m_titleKong = attrList.m_lstGameObj[6];
        // This empty node serves as the template for the per-id effect slots added in
        // StartShowFuWenIcon.
        this.emptyNode = UIManager.CreateEmptyNode(base.gameObject);
        this.m_redrawBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.GotoNextLevelBtnOnClick)));
    }

    private void Start()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(23006, 1f);
        List<int> lstUnLockFuWen = new List<int>();
        List<int> list2 = new List<int>();
        List<int> list3 = new List<int>();
        // Only the returned list is used here; the three lists passed by ref are not read
        // afterwards.
        List<int> unLockFuWenList = TowerPanel.GetUnLockFuWenList(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId), ref lstUnLockFuWen, ref list2, ref list3);
        // When the call returns no ids, UI 267 is shown instead of running the reveal.
        if (unLockFuWenList.Count > 0)
        {
            this.UnLockNewFuWen(unLockFuWenList);
        }
        else
        {
            UIManager.ShowUI(267, null, new object[0]);
        }
    }

    private IEnumerator StartShowFuWenIcon(List<int> lstItemId)
    {
        yield return new WaitForSeconds(0.2f);
        GameObject item = null;
        NewFuWenItem fuWenItem = null;
        for(int i = 0; i < lstItemId.Count; i++)
        {
            item = NGUITools.AddChild(this.m_grid.gameObject, this.m_prfbNewFnWenItem, false);
        }
        // Each id gets one empty slot in the effect grid, so effect slot j lines up with cell j.
        for(int i = 0; i < lstItemId.Count; i++)
        {
            NGUITools.AddChild(this.m_effectGrid.gameObject, this.emptyNode, false);
        }
        // Both grids are repositioned before cells are fetched by index.
        this.m_effectGrid.Reposition();
        this.m_grid.Reposition();
        for (int j = 0; j < lstItemId.Count; j++)
        {
            // Child j is taken as the cell for id j; it is hidden until its turn in the reveal.
            item = this.m_grid.transform.GetChild(j).gameObject;
            item.SetActive(false);
            fuWenItem = base.CheckAndAddComp<NewFuWenItem>(item, true, null);
            fuWenItem.ItemId = lstItemId[j];
            this.m_lstNewFuWen.Add(fuWenItem);
            // An id of -1 marks an empty slot: the item info is hidden and the inlay icon is shown
            // with dictionary text in white.
            if (fuWenItem.ItemId == -1)
            {
                fuWenItem.m_itemInfoContainer.SetActive(false);
                fuWenItem.m_inlayIcon.SetActive(true);
                fuWenItem.m_nameLabel.text = StrDictionary.GetClientDictionaryString(1667055, new object[0]);
                fuWenItem.m_nameLabel.gameObject.SetActive(true);
                fuWenItem.m_nameLabel.color = Color.white;
            }
            else
            {
                if (DataInstance<Tab_CommonItem>.Instance.GetDataById(lstItemId[j]) == null)
                {
                    // When an id is missing from the item table the cell stays hidden and gets no
                    // effect or sound. If it is the last id, the button coroutine starts here.
                    if (j == lstItemId.Count - 1)
                    {
                        base.AddAndProcessCoroutine(this.ShowBtns());
                    }
                    continue;
                }
                fuWenItem.m_itemInfoContainer.SetActive(true);
                fuWenItem.m_inlayIcon.SetActive(false);
                CItem item2 = new CItem();
                item2.ItemId = lstItemId[j];
                fuWenItem.Init(lstItemId[j]);
                // The effect group names used here and below match the names that OnDisable
                // removes.
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_wupin_02", fuWenItem.m_onceEffectPoint.gameObject, 0, "WS_UI_wupin_02", 5000, null, false);
            }
            item.SetActive(true);
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_fuwen_jin_01", this.m_effectGrid.GetChild(j).gameObject, 0, "WS_fuwen_jin_01", -1, null, false);
            GameManager.gameManager.SoundManager.PlaySoundEffect(21043, 1f);
            // ShowBtns starts before the final wait and itself waits 0.3 seconds.
            if (j == lstItemId.Count - 1)
            {
                base.AddAndProcessCoroutine(this.ShowBtns());
            }
            // With three valid ids, the cells appear at 0.2, 0.4 and 0.6 seconds, and the button
            // appears at 0.9 seconds.
            yield return new WaitForSeconds(0.2f);
        }
        yield break;
    }

    private IEnumerator ShowBtns()
    {
        yield return new WaitForSeconds(0.3f);
        this.m_redrawBtn.SetActive(true);
        // The redraw effect is created only when the effect point has no children, so repeated
        // calls do not stack effects.
        if (this.m_effectPoint.transform.childCount <= 0)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("WSUIEffect/");
            // The effect path is built from the group name, which gives
            // "WSUIEffect/WS_UI_lingqu_02".
            stringBuilder.Append(this.EFFECT_NAME_REDRAW);
            EffectManager.Instance.CreateEffect(stringBuilder.ToString(), this.m_effectPoint.gameObject, 0, this.EFFECT_NAME_REDRAW, -1, null, false);
        }
        yield break;
    }

    public void GotoNextLevelBtnOnClick()
    {
        // When the tower mission value is anything other than 101, UI 267 is closed and UI 128 is
        // opened. When it is 101, UI 267 is closed with different flags.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId) != 101)
        {
            UIManager.CloseUI(267, false, true, null, new object[0]);
            UIManager.ShowUI(128, null, new object[0]);
            return;
        }
        UIManager.CloseUI(267, true, false, null, new object[0]);
    }

    private void UnLockNewFuWen(List<int> lstItemId)
    {
        // A null list is ignored, so no title changes and no reveal starts.
        if (lstItemId == null)
        {
            return;
        }
        // The alternate title is shown only when the sole id is -1. For example, [-1] shows it,
        // while [-1, 5] shows the normal title.
        this.m_titleKong.SetActive(lstItemId.Count == 1 && lstItemId[0] == -1);
        // activeSelf reflects the state set on the line above, so exactly one of the two titles is
        // active.
        this.m_titleType.SetActive(!this.m_titleKong.activeSelf);
        base.AddAndProcessCoroutine(this.StartShowFuWenIcon(lstItemId));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<int>>(EEventType.Event_UnLockNewFuWen, new Action<List<int>>(this.UnLockNewFuWen));
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<int>>(EEventType.Event_UnLockNewFuWen, new Action<List<int>>(this.UnLockNewFuWen));
        EffectManager.Instance.RemoveByGroupName(this.EFFECT_NAME_REDRAW);
        EffectManager.Instance.RemoveByGroupName("WS_UI_wupin_02");
        EffectManager.Instance.RemoveByGroupName("WS_fuwen_jin_01");
        // The flag is set to true whenever the panel is disabled, and OnDestroy sets it again.
        GameManager.IsShowMain = true;
    }

    public override void OnDestroy()
    {
        this.OnDisable();
        GameManager.IsShowMain = true;
    }

    private string EFFECT_NAME_REDRAW = "WS_UI_lingqu_02";
    private GameObject m_prfbNewFnWenItem;
    private UIGrid m_grid;
    private UIGrid m_effectGrid;
    private GameObject m_redrawBtn;
    private GameObject m_effectPoint;
    private List<NewFuWenItem> m_lstNewFuWen;
    private GameObject m_titleType;
    private GameObject m_titleKong;
    private GameObject emptyNode;
}
