/*
 * Shows a popup with a chat mission's name, target text and description, and hides it when the
 * close button is clicked. Awake binds the widgets once. ShowChatMissionPanel looks up the mission
 * row, fills the three labels and then activates the panel. For missions with a round config,
 * GetMissionDesc builds a colour-tagged line from the mission type, the level limit and the round
 * and section counters; other missions use their plain description.
 */
using System.Text;
using Garrevex;
using System;

/// <summary>
/// 聊天任务展示界面逻辑
/// </summary>
public class ChatMissionTipUILogic : ComponentBase
{
    /// <summary>
    /// 任务名字
    /// </summary>
    public UILabel MissionName;
    /// <summary>
    /// 任务目标
    /// </summary>
    public UILabel MissionTarget;
    /// <summary>
    /// 任务描述
    /// </summary>
    public UILabel MissionDesc;

    public override void Awake()
    {
        // The labels are taken by index (0 name, 1 target, 2 description) and button 0 closes the
        // panel, so reordering the attribute list would swap these roles.
        var attrList = GetAttrList();
        var labelList = attrList.m_lstLabel;
        MissionName = labelList[0];
        MissionTarget = labelList[1];
        MissionDesc = labelList[2];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    /// <summary>
    /// 显示界面
    /// </summary>
    /// <param name="nMissionId">任务ID</param>
    public void ShowChatMissionPanel(int nMissionId)
    {
        Tab_MissionDictionary missionDictionary = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(nMissionId);
        if (missionDictionary == null)
        {
            // An unknown id leaves the panel inactive and its labels unchanged.
            return;
        }
        UIManager.SetLabel(MissionName, missionDictionary.MissionName);
        UIManager.SetLabel(MissionTarget, GameManager.gameManager.MissionManager.GetChatMissionFollowFormatTxt(nMissionId));
        // After name and sex substitution, every "[1c2832]" tag is removed from the description.
        UIManager.SetLabel(MissionDesc, StrDictionary.GetClientString_WithNameSex(GetMissionDesc(missionDictionary)).Replace("[1c2832]",""));
        gameObject.SetActive(true);
    }

    /// <summary>
    /// 关闭按键点击
    /// </summary>
    public void OnCloseBtnClick()
    {
        gameObject.SetActive(false);
    }

    private string GetMissionDesc(Tab_MissionDictionary vMissionDictionary)
    {
        int nMissionId = vMissionDictionary.Id;
        Tab_MissionBase missionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
        // A SubId of -1 skips the round-based text and returns the table's MissionDesc.
        if (missionBase.SubId != -1)
        {
            Tab_MissionRoundConfig missionRoundConfig = DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById(missionBase.SubId);
            if (missionRoundConfig == null)
            {
                return string.Empty;
            }
            string[] HEADS = new string[5] {
                "[FFC918]",
                "[3DD3FD]",
                "[FF8338]",
                "[FFFFFF]",
                "[F551FF]",
            };

            StringBuilder sb = MyStrBuilder.Get();
            // MissionType picks the head colour, so type 2 gives "[FF8338]"; any type outside 0–4
            // falls back to "[FFFFFF]".
            if (missionBase.MissionType >= 0 && missionBase.MissionType < HEADS.Length)
            {
                sb.Append(HEADS[missionBase.MissionType]);
            }
            else
            {
                sb.Append("[FFFFFF]");
            }
            Tab_MissionLimit missionLimit = DataInstance<Tab_MissionLimit>.Instance.GetDataById(nMissionId);
            if (missionLimit != null && missionLimit.LowLevel > 0)
            {
                sb.Append(StrDictionary.GetClientDictionaryString_WithNameSex(11429, Utils.GetLvlString(missionLimit.LowLevel, true)));
            }
            // One is added to the round count, so a stored 0 is shown as round 1.
            int roundInSection = MissionRoundManager.Instance.GetRoundInSection(missionRoundConfig.Id) + 1;
            int section = MissionRoundManager.Instance.GetSection(missionRoundConfig.Id);
            int roundInCDTime = MissionRoundManager.Instance.GetRoundInCDTime(missionRoundConfig.Id);
            // A section of 0, or one above Sessions, is shown as section 1.
            if (section == 0 || section > missionRoundConfig.Sessions)
            {
                section = 1;
            }
            string targetContent = StrDictionary.GetClientDictionaryString(missionRoundConfig.RoundTitle, roundInSection, missionRoundConfig.Rounds, section, missionRoundConfig.Sessions, roundInCDTime, missionRoundConfig.DoubleExp);
            sb.Append(vMissionDictionary.MissionName);
            // "[-]" closes the head colour opened above, and the round text follows in its own
            // colour.
            sb.Append("[-]");
            sb.Append("[90D4FF]");
            sb.Append(targetContent);
            string result = sb.ToString();
            // The string is taken before the builder is recycled, so later reuse of the builder
            // cannot change it.
            MyStrBuilder.Recycle(sb);
            return result;
        }
        else
        {
            return vMissionDictionary.MissionDesc;
        }
    }
}
