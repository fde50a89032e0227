/*
 * Shows the YuanShen level and its extra experience rate from YuanShenData in the player data
 * pool. Awake binds the labels, fills the fixed title and description from dictionary strings, and
 * wires both buttons to close the tip. It then calls Start, which reaches SetYuanShenInfo through
 * OnShow. Closing plays a sound and closes UI 638.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;

public class YuanShenLevelTip : ComponentBase
{
    UILabel m_Title;
    UILabel m_Desc;

    UILabel m_Level;
    UILabel m_Exp;

    /// <summary>
    /// Reads through to the player data pool on every access, so the tip always shows the current
    /// data.
    /// </summary>
    private YuanShenData m_YuanShenData { get { return GameManager.gameManager.PlayerDataPool.YuanShenData; } }

    void InitVariables()
    {

    }

    void InitInspector()
    {
        AttributeList arrList = this.GetAttrList();
        List<GameObject> vGoList = arrList.m_lstGameObj;
        List<UILabel> vLabelList = arrList.m_lstLabel;
        List<UIButton> vButtonList = arrList.m_lstUIButton;

        m_Title = vGoList[0].GetComponent<UILabel>();
        UIManager.SetLabel(m_Title, StrDictionary.GetClientDictionaryString(7022));
        m_Desc = vGoList[1].GetComponent<UILabel>();
        UIManager.SetLabel(m_Desc, StrDictionary.GetClientDictionaryString(7023));

        m_Level = vGoList[2].GetComponent<UILabel>();
        m_Exp = vGoList[3].GetComponent<UILabel>();

        // Both buttons share one close handler.
        vButtonList[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        vButtonList[1].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    public override void Awake()
    {
        InitVariables();
        InitInspector();

        OnEnable();

        Start();
    }

    private void Start()
    {
        OnShow();
    }

    public override void OnEnable()
    {
        
    }

    public override void Update()
    {
        
    }

    public override void OnDisable()
    {

    }

    private void Dispose()
    {
        
    }

    public override void OnDestroy()
    {
        Dispose();

        OnDisable();
    }

    public void OnShow()
    {
        SetYuanShenInfo();
    }

    public void OnHide()
    {

    }

    /// <summary>
    /// The level label shows YuanShenServerLevel, not YuanShenLevel, followed by Utils.Ji. The rate
    /// is divided by 100 with integer division, so a rate of 1550 is shown as "15%".
    /// </summary>
    private void SetYuanShenInfo()
    {
        int serverLevel = m_YuanShenData.YuanShenServerLevel;
        int level = m_YuanShenData.YuanShenLevel;
        string levelStr = new StringBuilder().Append(serverLevel).Append(Utils.Ji).ToString();
        int exRate = 0;
        GameManager.gameManager.PlayerDataPool.GetYuanShenExtraExpRate(level, ref exRate);
        string exRateStr = new StringBuilder().Append(exRate / 100).Append("%").ToString();

        int limitLv = 0;
        // The limit stays 0 when config 20101 is missing, and then no level below it exists to add
        // a hint.
        Tab_ClientConfig maxLevCfg = DataInstance<Tab_ClientConfig>.Instance.GetDataById(20101);
        if (maxLevCfg != null)
        {
            limitLv = maxLevCfg.Param;
        }
        string rateTips = null;
        // Below the limit, the rate at the limit level is fetched, and a positive rate adds hint
        // 7026. Otherwise rateTips stays null, and concatenating it adds nothing to the label.
        if (level < limitLv)
        {
            int nextLvRate = 0;
            GameManager.gameManager.PlayerDataPool.GetYuanShenExtraExpRate(limitLv, ref nextLvRate);            
            if (nextLvRate > 0)
            {
                rateTips = StrDictionary.GetClientDictionaryString(7026, nextLvRate / 100);
            }
        }

        UIManager.SetLabel(m_Level, StrDictionary.GetClientDictionaryString(7024, levelStr));
        UIManager.SetLabel(m_Exp, StrDictionary.GetClientDictionaryString(7025, exRateStr) + rateTips);
    }

    public void OnCloseBtnClick()
    {
        //音效调用
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);

        UIManager.CloseUI(638);
    }
}
