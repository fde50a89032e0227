/*
 * Drives one tag of a UI list from a table row and a stage number. InitAttr binds the child
 * objects, labels, sprite and three buttons from the attribute list once. Init then fills the name
 * and icon, hides some placeholder sprites, plays a ranking effect and picks which label layout
 * shows. The table id kept in vIndex is the argument of every event the buttons fire through
 * CEventManager. OnDestroy drops the references and removes the effects that Init created under
 * their shared group name.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public class TianDaoShengYuanTag : ComponentBase
{
    /// <summary>
    /// Five slots, filled from attribute objects 6 to 10; Init hides the first num of them, in
    /// order.
    /// </summary>
    List<GameObject> m_Sprite;
    GameObject m_NoOpen;
    GameObject m_Label_One;
    GameObject m_Label_Two;
    GameObject m_Label_Three;
    UILabel m_Label_One_1;
    UILabel m_Label_Two_1;
    UILabel m_Label_Two_2;
    UILabel m_Label_Three_1;
    UILabel m_Label_Three_2;
    GameObject m_ActiveBg;
    public GameObject ActiveBg
    {
        get
        {
            return m_ActiveBg;
        }
        
        set
        {
            m_ActiveBg = value;
        }
    }

    GrayUISprite m_SpriteName;
    UILabel m_TagName;
    GameObject m_Bg;
    /// <summary>
    /// Table id passed to Init; each click handler sends it as the event argument.
    /// </summary>
    public int vIndex;
    /// <summary>
    /// Init sets this true whatever the stage, and nothing in this class sets it false.
    /// </summary>
    public bool IsCanOpen;
    /// <summary>
    /// Stage from the last Init call, which also decided the gray state and the label layout.
    /// </summary>
    public int nStage;
    public override void OnDestroy()
    {
        m_Sprite.Clear();
        m_NoOpen = null;
        m_Label_One = null;
        m_Label_Two = null;
        m_Label_Three = null;
        m_Label_One_1 = null;
        m_Label_Two_1 = null;
        m_Label_Two_2 = null;
        m_Label_Three_1 = null;
        m_Label_Three_2 = null;
        m_ActiveBg = null;
        m_SpriteName = null;
        m_TagName = null;
        m_Bg = null;

        m_EffectRoot = null;

        // The group name is the one Init passes to CreateEffect, so the ranking effect this tag
        // made is removed along with the rest of that group.
        EffectManager.Instance.RemoveByGroupName("BG_FirstEffect");
        
    }
    /// <summary>
    /// Binds fields by fixed position, so the attribute list's order of objects, labels, sprites
    /// and buttons must match these indices. The null check on list makes this run once, so Init
    /// can be called again without adding a second click handler to each button.
    /// </summary>
    private void InitAttr()
    {
        if (null != list)
        {
            return;
        }
        m_Sprite = new List<GameObject>();
        list = GetAttrList();
        
        this.m_NoOpen = list.m_lstGameObj[0];
        this.m_Label_One = list.m_lstGameObj[1];
        this.m_Label_Two = list.m_lstGameObj[2];
        this.m_Label_Three = list.m_lstGameObj[3];
        this.ActiveBg = list.m_lstGameObj[4];
        this.m_Bg = list.m_lstGameObj[5];
        this.m_Sprite.Add(list.m_lstGameObj[6]);
        this.m_Sprite.Add(list.m_lstGameObj[7]);
        this.m_Sprite.Add(list.m_lstGameObj[8]);
        this.m_Sprite.Add(list.m_lstGameObj[9]);
        this.m_Sprite.Add(list.m_lstGameObj[10]);
        this.m_EffectRoot = list.m_lstGameObj[11];
        this.m_SpriteName = list.m_lstGameObj[12].GetComponent<GrayUISprite>();
        
        this.m_Label_One_1 = list.m_lstLabel[0];
        this.m_Label_Two_1 = list.m_lstLabel[1];
        this.m_Label_Two_2 = list.m_lstLabel[2];
        this.m_Label_Three_1 = list.m_lstLabel[3];
        this.m_Label_Three_2 = list.m_lstLabel[4];
        this.m_TagName = list.m_lstLabel[5];

        m_scoreShow = list.m_lstSprite[0];

        // Button 0 fires the activation event, button 1 opens the rank view and button 2 opens the
        // drop view.
        list.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickBtn)));
        list.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickRank)));
        list.m_lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickDrop)));
    }
    GameObject m_EffectRoot;
    UISprite m_scoreShow;
    AttributeList list;
    /// <summary>
    /// If the table has no row for Id, only the fields set above change and the view keeps its
    /// previous content. Stages 1 and 2 show the score sprite and an ungrayed icon; any other stage
    /// grays the icon and hides the score.
    /// </summary>
    public void Init(int Id, int Stage)
    {
        this.InitAttr();
        this.nStage = Stage;
        this.IsCanOpen = true;
        this.vIndex = Id;
        var tabData = DataInstance<Tab_TianDaoShengYuan>.Instance.GetDataById(Id);
        if (null == tabData)
        {
            return;
        }
        m_SpriteName.spriteName = tabData.Sprite;
        m_TagName.text = tabData.Name;
        var rankList = GameManager.gameManager.PlayerDataPool.TianDaoShengYuanRank;
        // num is how many placeholder sprites to hide. With a rank entry at Id - 1 it is that
        // entry's player count, otherwise 1. Example: Id 3 with two rank entries gives num 1; Id 2
        // whose entry holds 3 players gives num 3.
        int num = 0;
        if (Id > rankList.Count)
        {
            num = 1;
        }
        else
        {
           num = rankList[Id -1].PlayerGuid.Count;
        }
        for (int i = 0; i < num; i++)
        {
            m_Sprite[i].SetActive(false);
        }
        // Old effects are cleared first so repeated Init calls do not stack them. An effect is
        // made only for num 1 to 4, and num picks the path suffix, so num 2 loads the path ending
        // in 02.
        NGUITools.DestroyChildren(m_EffectRoot.transform);
        if ( 4 >= num && 1 <= num)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_linggangFB_0"+ num.ToString(), m_EffectRoot, 0, "BG_FirstEffect", -1, null, false);
        }
        // Every Init starts the tag without its highlight; SetActiveBg turns it back on.
        this.ActiveBg.SetActive(false);
        if (Stage == 1 || Stage == 2)
        {
            m_SpriteName.ClearGray();
            m_scoreShow.gameObject.SetActive(true);
        }
        else
        {
            m_SpriteName.SetGray();
            m_scoreShow.gameObject.SetActive(false);
         
        }
        // Stages 3, 5 and 6 show the not-open marker. Stage 4 uses the two-label layout with label
        // entries 0 and 2, stage 5 the three-label layout with entries 0 and 1, and the rest the
        // single label with entry 0. Any other stage leaves the label objects as they were.
        switch (Stage)
        {
            case 1:
                m_NoOpen.SetActive(false);
                m_Label_One.SetActive(true);
                m_Label_Two.SetActive(false);
                m_Label_Three.SetActive(false);
                m_Label_One_1.text = tabData.LabelList[0];
                m_scoreShow.spriteName = "TianDaoShengYuan_S";
                break;
            case 2:
                m_NoOpen.SetActive(false);
                m_Label_One.SetActive(true);
                m_Label_Two.SetActive(false);
                m_Label_Three.SetActive(false);
                m_Label_One_1.text = tabData.LabelList[0];
                m_scoreShow.spriteName = "TianDaoShengYuan_A";
                break;
            case 3:
                m_NoOpen.SetActive(true);
                m_Label_One.SetActive(true);
                m_Label_Two.SetActive(false);
                m_Label_Three.SetActive(false);
                m_Label_One_1.text = tabData.LabelList[0];
                break;
            case 4:
                m_NoOpen.SetActive(false);
                m_Label_One.SetActive(false);
                m_Label_Two.SetActive(true);
                m_Label_Three.SetActive(false);
                m_Label_Two_1.text = tabData.LabelList[0];
                m_Label_Two_2.text = tabData.LabelList[2];
                break;
            case 5:
                m_NoOpen.SetActive(true);
                m_Label_One.SetActive(false);
                m_Label_Two.SetActive(false);
                m_Label_Three.SetActive(true);
                m_Label_Three_1.text = tabData.LabelList[0];
                m_Label_Three_2.text = tabData.LabelList[1];
                break;
            case 6:
                m_NoOpen.SetActive(true);
                m_Label_One.SetActive(true);
                m_Label_Two.SetActive(false);
                m_Label_Three.SetActive(false);
                m_Label_One_1.text = tabData.LabelList[0];
                break;
            default:
                break;
        }
        // Row 1 at stage 3 is shown like stage 4, overriding the case 3 layout set above, but it
        // keeps the grayed icon and hidden score chosen for stage 3.
        if (tabData.ID == 1 &&  Stage == 3)
        {
            m_NoOpen.SetActive(false);
            m_Label_One.SetActive(false);
            m_Label_Two.SetActive(true);
            m_Label_Three.SetActive(false);
            m_Label_Two_1.text = tabData.LabelList[0];
            m_Label_Two_2.text = tabData.LabelList[2];
        }
        
    }
    public void OnClickRank()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        // The event carrying vIndex is fired from the callback handed to ShowUI, not directly in
        // this method.
        UIManager.ShowUI(375, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_TianDaoShengYuanRank , vIndex);

        });
    }
    public void OnClickDrop()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        UIManager.ShowUI(376 , delegate ( bool bSync , object[] vParam ) {
            CEventManager.Instance.FireEvent(EEventType.Event_TianDaoShengYuanDropBox , vIndex );
        });
    }
    /// <summary>
    /// Shows or hides the highlight object bound from attribute object 4.
    /// </summary>
    public void SetActiveBg(bool bFlag)
    {
        ActiveBg.SetActive(bFlag);
    }
    /// <summary>
    /// Only plays the sound and fires the activation event with vIndex; IsCanOpen and nStage are
    /// not checked here.
    /// </summary>
    public void OnClickBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        CEventManager.Instance.FireEvent(EEventType.Event_ActiveTianDaoShengYuan, vIndex);
    }
}
