/*
 * Drives a single-action entry panel for a copy scene. InitEnterPanel shows the cost item with an
 * owned/needed count, tinted when short, and leaves only Btn3 visible. Btn3OnClick checks the
 * current scene and player level, then the item flag set during init, and sends the enter request.
 * OnEnable and OnDisable are empty, so the panel subscribes to no events and its counts change
 * only when InitEnterPanel runs again.
 */
#region Using Directives

using System;
using System.Text;
using UnityEngine;
using Games.Item;
using Games.Mission;
using Games;

using Garrevex;

#endregion

public class MoneyCopySceneEnter:EnterModelPanelLogic
{
    private int m_CDTime = 0;
    private bool m_bIsCD = false;
    /// <summary>
    /// Set once per InitEnterPanel from the backpack count and read by Btn3OnClick.
    /// </summary>
    private bool m_bIsEnougth = false;
    private bool m_bCanJoin = false;
    private bool m_IsCD = false;
    private Tab_ActivityBase vActivityBase;

    public override void Awake()
    {
        InitAttr();
        this.OnEnable();
    }
    public override void OnEnable()
    {
    }
    public override void OnDisable()
    {
    }


    public override void InitEnterPanel(Tab_ActivityBase vData, bool bIsCanBuyCount, bool bIsNeedMenPiao)
    {
        vActivityBase = vData;
        base.InitEnterPanel(vData,bIsCanBuyCount,bIsNeedMenPiao);
        Games.Item.CItem item = new Games.Item.CItem();
        item.ItemId = m_CopySceneData.CostItemID;
        // The item is passed with only its id; the owned count is shown separately in
        // m_MenPiaoCost.
        m_MenPiaoCtrl.ChangeItem(item);
        int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_CopySceneData.CostItemID);
        // Example: owning 1 with CostNum 2 gives "[ff0a0a]1[-]/2", with the owned count wrapped in
        // a color tag; owning 3 gives plain "3/2".
        if (nCount < m_CopySceneData.CostNum)
        {
            m_bIsEnougth = false;

            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("[ff0a0a]");
            sb.Append(nCount);
            sb.Append("[-]/");
            sb.Append(m_CopySceneData.CostNum);
            String str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_MenPiaoCost.text = str;
        }
        else
        {
            m_bIsEnougth = true;


            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(nCount);
            sb.Append("/");
            sb.Append(m_CopySceneData.CostNum);
            String str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_MenPiaoCost.text = str;
        }

        // Only the enter button is shown, captioned from the client string dictionary.
        m_Btn1.SetActive(false);
        m_Btn2.SetActive(false);
        m_Btn3.SetActive(true);
        m_Btn3.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1671007);
    }

    /// <summary>
    /// The checks run in order: scene row present, minimum level, CanEnterCopyScene, not a wait map
    /// or scene 101, enough cost items; there is no cooldown check. On success it closes the
    /// CopyScene and MopUp UIs and sends CG_RequestGoToCopyScene with the copy scene id.
    /// </summary>
    public override void Btn3OnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        base.Btn3OnClick();

        Tab_SceneClass mukaTab = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (mukaTab == null)
        {
            return;
        }
        if (m_CopySceneData.MinLvl > GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(8548, ""));
            return;
        }
        if (!mukaTab.CanEnterCopyScene)
        {
            MessageTipManager.ShowTips(2003188);
            return;
        }

        if (mukaTab.Type == (int)EMapType.Wait || mukaTab.SceneID == 101)
        {
            MessageTipManager.ShowTips(24021);
            return;
        }
        if (m_CopySceneData != null)
        {
            if (!m_bIsEnougth)
            {
                Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_CopySceneData.CostItemID);
                if (item != null)
                {
                    MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(24014,item.Name));
                }
                return;
            }

            UIManager.CloseUI(EUIType.CopyScene, true);
            UIManager.CloseUI(EUIType.MopUp, true);
            CG_RequestGoToCopyScene vMsg = new CG_RequestGoToCopyScene();
            vMsg.CopySceneId = m_CopySceneData.Id;

            NetworkSystem.Instance.SendMessage(vMsg);
        }
    }

}
