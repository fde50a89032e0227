/*
 * Shows a panel comparing the player's attack, defence and combat power with the requirements of a
 * row in the AttributeLess table, and can request entry to the copy scene. OnOpenUI, the open
 * callback, turns its three parameters into Event_ShowAttributeLessUI. InitPanel, registered for
 * that event, stores the scene type, target id and row id, then colours each stat label. The enter
 * button uses the stored type and target id, so InitPanel must have run first.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using Games.GlobeDefine;
using UnityEngine;

public class TipEnterCopySceneUILogic : ComponentBase
{
    private UILabel Desc;
    private UILabel AttackLabel;
    private UILabel DefenceLabel;
    private UILabel CombatPowerLabel;
    private GameDefine_Globe.AttrLessCopySceneType Type;
    private int TargetId;
    private int Id;
    private AttributeList list;
    private Dictionary<UILabel, string> m_LabelBaseText = new Dictionary<UILabel, string>();

    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<GameDefine_Globe.AttrLessCopySceneType, int, int>(EEventType.Event_ShowAttributeLessUI, InitPanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GameDefine_Globe.AttrLessCopySceneType, int, int>(EEventType.Event_ShowAttributeLessUI, InitPanel);
    }

    //关闭
    public void OnCloseBtnClick()
    {
        UIManager.CloseUI(249);
    }

    //进入副本
    public void OnEnterCopySceneBtnClick()
    {
        // Only the Artifact type sends a request, while the panel closes for every type.
        if (Type == GameDefine_Globe.AttrLessCopySceneType.Artifact)
        {
            CG_RequestArtifactCopyScene request = new CG_RequestArtifactCopyScene();
            request.ArtifactId = TargetId;
            NetworkSystem.Instance.SendMessage(request);
        }
        OnCloseBtnClick();
    }

    private void InitAttr()
    {
        // The null check on list makes this run once, so each button gets a single listener even
        // if InitAttr is called again.
        if (list != null)
        {
            return;
        }
        list = GetAttrList();
        Desc = list.m_lstLabel[0];
        AttackLabel = list.m_lstLabel[1];
        DefenceLabel = list.m_lstLabel[2];
        CombatPowerLabel = list.m_lstLabel[3];
        list.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        list.m_lstUIButton[1].onClick.Add(new EventDelegate(OnEnterCopySceneBtnClick));
    }

    //初始化
    private void InitPanel(GameDefine_Globe.AttrLessCopySceneType nType, int nTargetId, int nId)
    {
        // These are stored before the table lookup. A missing row still updates the values the
        // enter button sends, while the labels keep their old content.
        Type = nType;
        TargetId = nTargetId;
        Id = nId;
        Tab_AttributeLess tabAttributeLess = DataInstance<Tab_AttributeLess>.Instance.GetDataById(nId);
        if (tabAttributeLess == null)
        {
            return;
        }
        UIManager.SetLabel(Desc, StrDictionary.GetClientDictionaryString(50401));

        RoleAttrData attrData = GameManager.gameManager.PlayerDataPool.AttrData;
        int attack = attrData.PAttack;
        int defence = attrData.PMDefence;
        long combatValue = attrData.CombatValue;
        // Attack defaults to the physical value and switches to MAttack only when the occupation's
        // role base row has AttackType 1. A missing occupation or role base row keeps the physical
        // value.
        Tab_OccupationBase tabOccupation = DataInstance<Tab_OccupationBase>.Instance.GetDataById(attrData.MenPai);
        if (tabOccupation != null)
        {
            Tab_RoleBaseAttr tabRoleBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(tabOccupation.RoleBaseId);
            if (tabRoleBaseAttr != null && tabRoleBaseAttr.AttackType == 1)
            {
                attack = attrData.MAttack;
            }
        }

        // Comparisons are strict: attack 1000 against a requirement of 1000 counts as short and
        // uses colour 5. The child label shows the required value, not the player's.
        SetLabelColor(AttackLabel, attack > tabAttributeLess.Attack);
        SetValueLabel(AttackLabel.transform.GetChild(0).GetComponent<UILabel>(), tabAttributeLess.Attack, attack > tabAttributeLess.Attack);
        SetLabelColor(DefenceLabel, defence > tabAttributeLess.Defence);
        SetValueLabel(DefenceLabel.transform.GetChild(0).GetComponent<UILabel>(), tabAttributeLess.Defence, defence > tabAttributeLess.Defence);
        SetLabelColor(CombatPowerLabel, combatValue > tabAttributeLess.CombatPower);
        SetValueLabel(CombatPowerLabel.transform.GetChild(0).GetComponent<UILabel>(), tabAttributeLess.CombatPower, combatValue > tabAttributeLess.CombatPower);
    }

    private void SetLabelColor(UILabel label, bool bEnough)
    {
        // Quality colour 0 marks a stat that meets the requirement and colour 5 one that falls
        // short. The label's text as first seen is kept and re-coloured on every call.
        string baseText;
        if (!m_LabelBaseText.TryGetValue(label, out baseText))
        {
            baseText = label.text.ToString();
            m_LabelBaseText[label] = baseText;
        }
        string text = ChatTool.SetTextColor(bEnough ? ColorManager.ItemQualityColor[0] : ColorManager.ItemQualityColor[5], baseText);
        UIManager.SetLabel(label, text);
    }

    private void SetValueLabel(UILabel label, int nValue, bool bEnough)
    {
        string text = ChatTool.SetTextColor(bEnough ? ColorManager.ItemQualityColor[0] : ColorManager.ItemQualityColor[5], nValue.ToString());
        UIManager.SetLabel(label, text);
    }

    public static void OnOpenUI(bool bSucc, object[] param)
    {
        // param must hold the scene type, target id and row id at indices 0, 1 and 2. Each is cast
        // directly, so a wrong type throws at the cast.
        CEventManager.Instance.FireEvent(EEventType.Event_ShowAttributeLessUI, (GameDefine_Globe.AttrLessCopySceneType)param[0], (int)param[1], (int)param[2]);
    }
}
