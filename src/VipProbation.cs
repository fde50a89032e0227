/*
 * Builds text rows from a range of client dictionary strings, then runs a per-second countdown
 * that sends CG_VipProbation by itself if neither button is pressed first. Awake caches the
 * widgets, wires both buttons to OnClickActive and creates itemRoot01 before calling Init, because
 * Init needs it. The timer id in nTimeId is the only state shared with OnDestroy, which removes
 * that timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using UnityEngine;
using Garrevex;

public class VipProbation : ComponentBase
{
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private GameObject m_LabelObj;
    private GameObject m_Label;
    private UILabel leftTimeLabel;
    private int nTimeId = -1;
    private int counter = -1;

    GameObject itemRoot01 = null;

    public override void Awake()
    {
        AttributeList vAttrList = GetAttrList();
        List<GameObject> vGoList = vAttrList.m_lstGameObj;
        m_ScrollView = vGoList[0].GetComponent<UIScrollView>();
        m_Grid = vGoList[1].GetComponent<UIGrid>();
        m_LabelObj = vGoList[2];
        m_Label = vGoList[3];
        leftTimeLabel = vGoList[4].GetComponent<UILabel>();
        vAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickActive));
        vAttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickActive));

        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }

        Init();
    }

    public override void OnDestroy()
    {
        RemoveTimer(nTimeId);
    }

    public void Init()
    {
        UIManager.CloseUI(78);
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);

        Tab_VIPPower vVipData = DataInstance<Tab_VIPPower>.Instance.GetDataById(1);

        // Both ends of the ID range are inclusive; if the start is above the end, no rows are
        // filled.
        for (int i = vVipData.ActivateStartStrID; i <= vVipData.ActivateEndStrID;i++)
        {
            string showContent = StrDictionary.GetClientDictionaryString(i);
           
            GameObject item = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_LabelObj);
            item.SetActive(true);
            // Text before the first '|' goes to the row label and the next part to its Label2
            // child; any further parts are dropped, so "A|B|C" shows "A" and "B". Without a bar,
            // Label2 is set to empty.
            if (showContent.Contains("|"))
            {
                string[] contentGroup = showContent.Split('|');
                item.GetComponent<UILabel>().text = contentGroup[0];
                item.transform.Find("Label2").GetComponent<UILabel>().text = contentGroup[1]; 
            }
            else
            {
                item.GetComponent<UILabel>().text = showContent;
                item.transform.Find("Label2").GetComponent<UILabel>().text = string.Empty;               
            }
        }

        m_Grid.Reposition();

        // The callback decrements before it displays, so the first tick shows 9 and the tenth
        // reaches 0 and calls OnClickActive.
        counter = 10;
        nTimeId = CreateAndAddTimer(0f, 1f, -1, false, UpdateBtnCountDownTxt);
    }

    public void OnClickActive()
    {
        CG_VipProbation vmsg = new CG_VipProbation();
        NetworkSystem.Instance.SendMessage(vmsg);

        UIManager.CloseUI(280);
    }

    private void UpdateBtnCountDownTxt(object o)
    {
        counter -= 1;
        UIManager.SetLabel(leftTimeLabel, string.Format("{0}秒後自動使用", counter));
        if (0 == counter)
        {
            leftTimeLabel.gameObject.SetActive(false);
            m_Label.transform.localPosition = new Vector3(0, 0, 0);
            OnClickActive();
        }
    }
}
