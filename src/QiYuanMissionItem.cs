/*
 * Drives one row of the mission list. Awake wires the row's widgets from the attribute list.
 * InitItem fills the reward icon, type text, goal text and progress bar from the mission table row
 * that matches the data's mission id. UpdateState then shows one of three buttons by finish state.
 * The get button asks the server for the reward only in state 1, and the row waits for new data
 * instead of changing itself.
 */
using System;
using Games.Item;
using Garrevex;
using UnityEngine;

public class QiYuanMissionItem : ComponentBase
{
    // Fields
    private UIItemCtrl m_MssionCtrl;
    private UILabel m_MissionType;
    private UILabel m_MissionLimit;
    private UIProgressBar m_Bar;
    private UILabel m_BarLabel;
    private GameObject m_DoneBtn;
    private GameObject m_GetBtn;
    private GameObject m_NoOpenBtn;

    private WELTATROXingYunMissionData m_Data;
    private int m_bitNum;

    private GameObject m_BarEffect;

    // Methods
    private void InitInspector()
    {
        // Computed once per row and passed to every ChangeItem call for the reward icon.
        m_bitNum = Utils.GetBitNumOfItemShowTypeList(13300);
        // Slots 0 to 8 must hold, in this order: the item widget, type label, limit label, bar,
        // bar label, the done, get and not-open buttons, and the effect.
        var attrs = GetAttrList().m_lstGameObj;
        m_MssionCtrl = CheckAndAddComp<UIItemCtrl>(attrs[0], true, null);
        m_MissionType = attrs[1].GetComponent<UILabel>();
        m_MissionLimit = attrs[2].GetComponent<UILabel>();
        m_Bar = attrs[3].GetComponent<UIProgressBar>();
        m_BarLabel = attrs[4].GetComponent<UILabel>();
        m_DoneBtn = attrs[5];
        m_GetBtn = attrs[6];
        m_NoOpenBtn = attrs[7];
        m_BarEffect = attrs[8];
        // Making the effect the bar's thumb lets the bar move it along with the filled part.
        m_Bar.thumb = m_BarEffect.transform;
        
        UIEventListener.Get(m_GetBtn).onClick = GetBtnOnClick;
    }

    public override void Awake()
    {
        InitInspector();
    }

    public void InitItem(WELTATROXingYunMissionData vData)
    {
        m_Data = vData;
        Tab_XingYunMission missionData = DataInstance<Tab_XingYunMission>.Instance.GetDataById(m_Data.XingYunMissionId);
        // When the id has no table row the widgets keep what they showed before, although m_Data
        // has already been replaced.
        if (missionData != null)
        {
            CItem item = new CItem();
            item.ItemId = missionData.RewardID;
            item.ItemCount = missionData.RewardNum;
            m_MssionCtrl.ChangeItem(item, m_bitNum);
            m_MssionCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

            // Only types 1 to 3 have text; any other type leaves the label as it was.
            switch (missionData.MissionType)
            {
                case 1:
                    m_MissionType.text = StrDictionary.GetClientDictionaryString(1662285, Array.Empty<object>());
                    break;
                case 2:
                    m_MissionType.text = StrDictionary.GetClientDictionaryString(1662284, Array.Empty<object>());
                    break;
                case 3:
                    m_MissionType.text = StrDictionary.GetClientDictionaryString(1662283, Array.Empty<object>());
                    break;
            }
            m_MissionLimit.text = StrDictionary.GetClientDictionaryString(missionData.MissionDesc, missionData.MissionTargetNum);
            // Both sides are cast to float so the fraction survives: progress 3 of target 10 gives
            // 0.3, and the label reads 3/10.
            float v = (float)m_Data.CurProgress/ (float)missionData.MissionTargetNum;
            m_Bar.value = v;
            
            m_BarEffect.SetActive(m_Bar.value > 0);
            
            var builder = MyStrBuilder.Get();
            builder.Append(m_Data.CurProgress);
            builder.Append("/");
            builder.Append(missionData.MissionTargetNum);
            var value = builder.ToString();
            MyStrBuilder.Recycle(builder);
            
            m_BarLabel.text = value;
            UpdateState();
        }
    }

    public void UpdateState()
    {
        // States 0, 1 and 2 each show exactly one button; any other value hides all three.
        m_DoneBtn.SetActive(m_Data.IsFinishState == 2);
        m_GetBtn.SetActive(m_Data.IsFinishState == 1);
        m_NoOpenBtn.SetActive(m_Data.IsFinishState == 0);
    }

    public void GetBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int) SoundIdEnums.TipButton, 1);
        // The request goes out only in state 1; the buttons change only after new data reaches
        // InitItem or UpdateState.
        if (m_Data.IsFinishState == 1)
        {
            NetworkSystem.Instance.SendMessage(new CG_XingYunGetMissionReward_Ask
            {
                MissionId = m_Data.XingYunMissionId
            });
        }
    }
}
