/*
 * Sets up the start panel: Awake wires the close and start buttons, adds PopTipActivity to object
 * slot 0, selects activity 35 when that row exists, and fills the tip label. Pressing start opens
 * the fight UI unless the level is already 10 or more.
 */
using Garrevex;
using UnityEngine;

public class YingYanStartLogic : ComponentBase
{
    UILabel m_TipLabel;



    private void InitAttr()
    {
        AttributeList aList = GetAttrList();

        this.m_TipLabel = aList.m_lstLabel[0];

        //关闭 
        aList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseClick));

        //开始游戏
        aList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnStartClick));      
          

        CheckAndAddComp<PopTipActivity>(aList.m_lstGameObj[0], true);       


    }



    public override void Awake()
    {
        InitAttr();
        var curActivity = Garrevex.DataInstance<Garrevex.Tab_ActivityBase>.Instance.GetDataById(35);
        if (curActivity != null)
        {
            // If the row is missing, the previously selected activity stays as it was.
            GameManager.gameManager.PlayerDataPool.SelectActivityItem = curActivity;
        }
        m_TipLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(91001);
     
    }



    #region Public


    public void OnStartClick()
    {
        // At level 10 or above a tip is shown and the fight panel is not opened.
        if (YingYanUILogic.GetYingYanLevel() >= 10)
        {            
            MessageTipManager.ShowTips(91013);
            return;
        }

        UIManager.ShowUI(UIInfo.YingYanFight);
    }


    public void OnCloseClick()
    {
        UIManager.CloseUI((int)UIInfo.YingYanStart);
    }


    #endregion


}
