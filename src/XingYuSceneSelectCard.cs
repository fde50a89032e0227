/*
 * Drives one face-down reward card in a pick-one card reveal. InitItem binds the card to either a
 * XingYuSceneSelect panel or a XingYuMopUpUILogic panel, and must run before any click. The owning
 * panel's bHasSelectOne flag, shared by all its cards, allows only one pick per panel. A pick
 * prepares the flip tweens, loads the selected-card texture and sends a reward request.
 * UpdatePanel then shows the first item from PlayerDataPool and asks the panel to reveal the
 * others.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Garrevex;
using System.Text;
using UnityEngine;

public class XingYuSceneSelectCard : ComponentBase
{
    private UILabel m_Label;
    public UIItemCtrl m_SquarItem;
    public GameObject m_Back;
    public GameObject m_Front;
    private GameObject m_ItemRoot;
    private UITexture m_FrontTexture;
    public Animator m_Anim;
    public TweenAlpha m_ScaleAlpha;
    public TweenScale m_FrontScale;
    public TweenScale m_BackScale;
    private string AWARDEffect = "XingYuAwardEffect";
    public bool bCanClick = true;
    public int m_index = -1;
    private int m_BitNum;
    private XingYuSceneSelect m_Panel;
    private XingYuMopUpUILogic m_Panel_SaoDang;
    /// <summary>
    /// Chooses which parent field is used. True means m_Panel, and false means m_Panel_SaoDang.
    /// </summary>
    private bool m_isInCopyScene = true;
    public bool IsSelect = false;
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(12000);
        AttributeList attrList = GetAttrList();
        m_Label = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_SquarItem = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1], true, null);
        m_Back = attrList.m_lstGameObj[2];
        m_Front = attrList.m_lstGameObj[3];
        m_ItemRoot = attrList.m_lstGameObj[4];

        m_Anim = gameObject.GetComponent<Animator>();
        m_ScaleAlpha = gameObject.transform.Find("Scale").GetComponent<TweenAlpha>();
        m_FrontScale = m_Front.GetComponent<TweenScale>();
        m_BackScale = m_Back.GetComponent<TweenScale>();
        m_FrontTexture = m_Front.GetComponent<UITexture>();

        UIButton m_BackButton = m_Back.GetComponent<UIButton>();
        m_BackButton.onClick.Add(new EventDelegate(new EventDelegate.Callback(OnSelectCard)));
    }
    public void BackTurnFront()
    {
        m_Back.SetActive(true);
        // The back collapses on x from 1 to 0 over 0.3 s. The front grows from 0 to 1 after a 0.3
        // s delay, so it appears as the back finishes turning.
        m_FrontScale.from = new Vector3(0, 1, 1);
        m_FrontScale.duration = 0.3f;
        m_FrontScale.delay = 0.3f;
        m_FrontScale.to = new Vector3(1, 1, 1);
        m_FrontScale.ResetToBeginning();
        m_FrontScale.PlayForward();
        m_Front.SetActive(true);

        m_BackScale.from = new Vector3(1, 1, 1);
        m_BackScale.duration = 0.3f;
        m_BackScale.delay = 0f;
        m_BackScale.to= new Vector3(0, 1, 1);
        m_BackScale.ResetToBeginning();
        m_BackScale.PlayForward();
        // Clearing first keeps repeated calls from stacking extra SetBackScaleFalse callbacks.
        m_BackScale.onFinished.Clear();
        m_BackScale.SetOnFinished(new EventDelegate.Callback(SetBackScaleFalse));
    }
    private void SetBackScaleFalse()
    {
        m_Back.SetActive(false);
    }
    public void InitItem(XingYuSceneSelect parent, int index)
    {
        m_isInCopyScene = true;
        m_Panel = parent;
        m_index = index;
    }
    public void InitItem(XingYuMopUpUILogic parent, int index)
    {
        m_isInCopyScene = false;
        m_Panel_SaoDang = parent;
        m_index = index;
    }
    public void OnSelectCard()
    {
        // The click sound plays even when the click is then ignored.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (!bCanClick)
        {
            return;
        }
        if (m_isInCopyScene)
        {
            // Only the panel chosen by the last InitItem call is checked, so that parent must not
            // be null.
            if (m_Panel.bHasSelectOne)
            {
                return;
            }

        }
        else if (m_Panel_SaoDang.bHasSelectOne)
        {

            return;
        }

        // The card and the panel are both locked before the request goes out, so a second click on
        // this card or another card returns early.
        bCanClick = false;
        if (m_isInCopyScene==true)
            m_Panel.bHasSelectOne = true;
        else
            m_Panel_SaoDang.bHasSelectOne= true;
        IsSelect = true;
        m_Back.SetActive(true);
        // Only tween settings are assigned here, the reverse of BackTurnFront. The front shrinks
        // on x from 1 to 0 after a 0.3 s delay, and the back grows from 0 to 1.
        m_FrontScale.from = new Vector3(1, 1, 1);
        m_FrontScale.duration = 0.3f;
        m_FrontScale.delay = 0.3f;
        m_FrontScale.to = new Vector3(0, 1, 1);
        m_Front.transform.localScale = new Vector3(1, 1, 1);

        m_BackScale.from = new Vector3(0, 1, 1);
        m_BackScale.duration = 0.3f;
        m_BackScale.delay = 0.0f;
        m_BackScale.to = new Vector3(1, 1, 1);
        // ChangeTexture runs when the load finishes and resizes the front widget to the new
        // texture.
        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/XingYuScene/XingYuCopy_IsSelectCard", m_FrontTexture, ChangeTexture));

        {
            CG_XingYuReward_Ask request = new CG_XingYuReward_Ask();
            // The reward id comes from shared player data.
            request.Id = GameManager.gameManager.PlayerDataPool.XingYuAskRewardID;
            request.RewardType = 4;

            NetworkSystem.Instance.SendMessage(request);
        }
      
    }
    public void UpdatePanel()
    {
        // This card always shows entry 0 of the flip item lists. The panel receives m_index so it
        // can fill the other cards.
        SetItemShow(0);
        if (m_isInCopyScene)
        {
            m_Panel.SetItemsShow(m_index);
            m_Anim.enabled = true;
            // The panel's coroutine runs on this component. The Animator is enabled only in the
            // copy-scene branch.
            this.AddAndProcessCoroutine(m_Panel.DelayShowOther());
        }
        else
        {
            m_Panel_SaoDang.SetItemsShow(m_index);
            this.AddAndProcessCoroutine(m_Panel_SaoDang.DelayShowOther());
        }
    }
    public void SetItemShow(int id)
    {
        CItem cItem = new CItem();
        // XingYuFanPaiItemIDList and XingYuFanPaiItemNumList are read at the same index, so both
        // must hold an entry for id.
        cItem.ItemId = GameManager.gameManager.PlayerDataPool.XingYuFanPaiItemIDList[id];

        m_SquarItem.ChangeItem(cItem, m_BitNum);
        m_SquarItem.SetBtnOnClickNoneBtnAndNoneGetPath();

        Tab_CommonItem Data = DataInstance<Tab_CommonItem>.Instance.GetDataById(cItem.ItemId);
        // The label is only set when the item row exists, as "Name*count", for example a count of
        // 5 gives "Name*5". Otherwise it keeps its previous text.
        if (Data != null)
        {
            StringBuilder strB = MyStrBuilder.Get();

            strB.Append(Data.Name);
            strB.Append("*");
            strB.Append(GameManager.gameManager.PlayerDataPool.XingYuFanPaiItemNumList[id]);

            string strlabel = strB.ToString();

            MyStrBuilder.Recycle(strB);

            m_Label.text = strlabel;
        }
    }
    private void ChangeTexture()
    {
        m_FrontTexture.MakePixelPerfect();
    }
}
