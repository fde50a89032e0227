/*
 * Shows a tooltip panel for one item unit, filled from the Tab_JieYuanBase table row that matches
 * the unit's Id. Awake caches the prefab's widgets from the AttributeList by index. Init then
 * fills the header (name, colour, quality background and effect), the optional get-path section,
 * and a single button list, and finally places the panel on the left or right. InitPath must run
 * before ChangePos, because it sets the background height that ChangePos uses. Closing always goes
 * through UIManager.CloseUI.
 */
using Garrevex;
using UnityEngine;

internal class JieYuanJingHuaItemTips : ComponentBase
{
    private JieYuanItemCtrl m_JieYuanCtrl;
    private GameObject m_Panel;
    private GameObject m_LeftRoot;
    private GameObject m_PathRoot;
    private GameObject m_BtnRoot;
    private UIWidget m_Widget;
    private GameObject m_BtnPrefab;
    private UILabel m_NameLab;
    private UILabel m_FenJieLab;
    private UILabel m_NoPathLab;
    private UISprite m_BG;
    private UISprite m_QualityBG;
    private AttributeList m_AttrList;
    private Tab_JieYuanBase mData;
    private WELTATROJieYuanItemUnit m_EquipItem;
    /// <summary>
    /// Effect prefabs picked by quality; SetQualityEffect clones one under m_QualityBG the first
    /// time it is needed.
    /// </summary>
    private GameObject m_QualityEffect_Cheng;
    private GameObject m_QualityEffect_Hong;
    private GameObject m_QualityEffect_Jin;
    private GameObject m_QualityEffect_TGHong;
    private GameObject m_QualityEffect_TGJin;

    /// <summary>
    /// Names given to the effect clones, so that later calls find and reuse them with
    /// Transform.Find instead of cloning again.
    /// </summary>
    private string m_QualityEffect_Cheng_Name = "m_QualityEffect_Cheng_Name";
    private string m_QualityEffect_Hong_Name = "m_QualityEffect_Hong_Name";
    private string m_QualityEffect_Jin_Name = "m_QualityEffect_Jin_Name";
    private string m_QualityEffect_TGHong_Name = "m_QualityEffect_TGHong_Name";
    private string m_QualityEffect_TGJin_Name = "m_QualityEffect_TGJin_Name";

    public override void Awake()
    {
        InitInspector();
    }

    private void InitInspector()
    {
        // The slots are fixed by the prefab's AttributeList order; a list shorter than the highest
        // index read here throws in Awake.
        m_AttrList = GetAttrList();
        m_JieYuanCtrl = this.CheckAndAddComp<JieYuanItemCtrl>(m_AttrList.m_lstGameObj[0]);
        m_PathRoot = m_AttrList.m_lstGameObj[1];
        m_BtnRoot = m_AttrList.m_lstGameObj[2];
        m_BtnPrefab = m_AttrList.m_lstGameObj[5];
        m_Panel = m_AttrList.m_lstGameObj[6];
        m_LeftRoot = m_AttrList.m_lstGameObj[7];

        m_QualityEffect_Cheng = m_AttrList.m_lstGameObj[8];
        m_QualityEffect_Hong = m_AttrList.m_lstGameObj[9];
        m_QualityEffect_Jin = m_AttrList.m_lstGameObj[10];
        m_QualityEffect_TGHong = m_AttrList.m_lstGameObj[11];
        m_QualityEffect_TGJin = m_AttrList.m_lstGameObj[12];

        m_NameLab = m_AttrList.m_lstLabel[0];
        m_FenJieLab = m_AttrList.m_lstLabel[1];
        m_NoPathLab = m_AttrList.m_lstLabel[2];

        m_BG = m_AttrList.m_lstSprite[0];
        m_QualityBG = m_AttrList.m_lstSprite[1];

        // Clearing first keeps a second call from adding the close handler twice.
        m_AttrList.m_lstUIButton[0].onClick.Clear();
        m_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    /// <summary>
    /// Returns early, with nothing filled, when the unit is null or its Id has no table row; in
    /// that case the panel keeps whatever it showed before.
    /// </summary>
    public void Init(Vector3 pos, bool bRight, WELTATROJieYuanItemUnit itemUnit)
    {
        if (itemUnit == null)
            return;
        m_EquipItem = itemUnit;
        mData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(itemUnit.Id);
        if (mData == null)
            return;
        // InitPath sets m_BG.height and ChangePos reads it, so these calls must keep this order.
        InitBaseInfo();
        InitPath(mData.GetPathId);
        InitBtnList();
        ChangePos(pos, bRight);
    }

    private void InitBaseInfo()
    {
        m_JieYuanCtrl.ChangeItem(m_EquipItem.Id, true);
        string qualityBg;

        qualityBg = Singleton<TipsManager>.Instance.GetQualityBg(mData.Quality);

        m_QualityBG.spriteName = qualityBg;
        SetQualityEffect(mData.Quality);
        // When the item's SuitId matches a suit row, the suit name is put in front of the item
        // name; otherwise only the item name is shown.
        Tab_JieYuanSuitInfo jieYuanSuitInfo = DataInstance<Tab_JieYuanSuitInfo>.Instance.GetDataById(mData.SuitId);
        if (jieYuanSuitInfo != null)
        {
            m_NameLab.text = jieYuanSuitInfo.Name + mData.Name;
        }
        else
        {
            m_NameLab.text = mData.Name;
        }

        string itemNameColor = Utils.GetItemNameColor(mData.Quality);
        m_NameLab.color = Utils.GetColorByString(itemNameColor);
        // Shows the row's Decompose number as plain text.
        m_FenJieLab.text = mData.Decompose.ToString();
    }

    /// <summary>
    /// Quality 4, 5 and 6 each show one effect (the Cheng, Hong and Jin clones); any other quality
    /// shows none.
    /// </summary>
    private void SetQualityEffect(int nQuality)
    {
        if (this.m_QualityBG == null)
            return;
        // Every child of the quality background is hidden first, so an effect left from an earlier
        // item never stays visible; this also hides any other children placed there.
        for (int i = 0; i < this.m_QualityBG.transform.childCount; i++)
        {
            this.m_QualityBG.transform.GetChild(i).gameObject.SetActive(false);
        }
        // Qualities below 4 stop here with every effect hidden; values above 6 match no branch
        // below and end the same way.
        if (nQuality < 4)
            return;

        Transform qualityChild = null;
        if (nQuality == 4)
        {
            qualityChild = this.m_QualityBG.transform.Find(this.m_QualityEffect_Cheng_Name);
            if (qualityChild != null)
            {
                qualityChild.gameObject.SetActive(true);
            }
            else
            {
                // First use for this quality: clone the prefab under the background and rename it
                // so the Find above matches next time.
                qualityChild = NGUITools.AddChild(this.m_QualityBG.gameObject, this.m_QualityEffect_Cheng).transform;
                qualityChild.name = this.m_QualityEffect_Cheng_Name;
                qualityChild.gameObject.SetActive(true);
            }

        }
        else if (nQuality == 5)
        {
            qualityChild = this.m_QualityBG.transform.Find(this.m_QualityEffect_Hong_Name);
            if (qualityChild != null)
            {
                qualityChild.gameObject.SetActive(true);
            }
            else
            {
                qualityChild = NGUITools.AddChild(this.m_QualityBG.gameObject, this.m_QualityEffect_Hong).transform;
                qualityChild.name = this.m_QualityEffect_Hong_Name;
                qualityChild.gameObject.SetActive(true);
            }
        }
        else if (nQuality == 6)
        {
            qualityChild = this.m_QualityBG.transform.Find(this.m_QualityEffect_Jin_Name);
            if (qualityChild != null)
            {
                qualityChild.gameObject.SetActive(true);
            }
            else
            {
                qualityChild = NGUITools.AddChild(this.m_QualityBG.gameObject, this.m_QualityEffect_Jin).transform;
                qualityChild.name = this.m_QualityEffect_Jin_Name;
                qualityChild.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// A path id with no Tab_GetPathInfo row hides the path section and gives the shorter
    /// background.
    /// </summary>
    private void InitPath(int nGetPathId)
    {
        Tab_GetPathInfo getPathInfo = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(nGetPathId);
        if (getPathInfo != null)
        {
            if (!m_PathRoot.activeSelf)
                m_PathRoot.SetActive(true);
            // The background grows to 404 to make room for the path section; the height later
            // drives the y clamp in ChangePos.
            m_BG.height = 404;
            m_NoPathLab.text = StrDictionary.GetClientDictionaryString(getPathInfo.NoPathID);
        }
        else
        {
            if (m_PathRoot.activeSelf)
                m_PathRoot.SetActive(false);
            m_BG.height = 320;
        }
    }

    /// <summary>
    /// Keeps at most one button-list object under m_BtnRoot: the first existing child is reused,
    /// and the prefab is cloned only when the root is empty.
    /// </summary>
    private void InitBtnList()
    {
        if (m_BtnRoot != null && m_BtnPrefab != null)
        {
            GameObject UIObject = null;
            if (m_BtnRoot.transform.childCount > 0)
            {
                UIObject = m_BtnRoot.transform.GetChild(0).gameObject;
            }
            else
            {
                UIObject = NGUITools.AddChild(m_BtnRoot, m_BtnPrefab);
            }
            if (!UIObject.activeSelf)
                UIObject.SetActive(true);
            TipsBtnListUILogic tips = this.CheckAndAddComp<TipsBtnListUILogic>(UIObject);
            // Hands the item to the button list; that component decides which buttons appear.
            tips.InitJieYuanBtn(m_EquipItem,false);
        }
    }

    /// <summary>
    /// Moves the whole panel to pos, then shifts the background, left block and button root
    /// sideways for the chosen side. Only x is replaced; each child keeps its y, and z becomes 0.
    /// </summary>
    private void ChangePos(Vector3 pos, bool isRight, bool bNeedBtn = true)
    {
        int BgHeight = m_BG.height;
        int BgLocalX = 0;
        int BtnLocalX = 0;
        int LeftLocalX = 0;
        if (!isRight)
        {
            BgLocalX = -357;
            BtnLocalX = -84;
            LeftLocalX = -742;
            // Without buttons the left layout moves 170 to the right, for example BgLocalX goes
            // from -357 to -187. Init never passes false, so it always keeps the buttons.
            if (!bNeedBtn)
            {
                BgLocalX += 170;
                BtnLocalX += 170;
                LeftLocalX += 170;
            }
        }
        else
        {
            BgLocalX = 573;
            BtnLocalX = 846;
            LeftLocalX = 188;
        }
        // Clamps the panel's y from below to height minus 350. With a height of 404 a y of 0
        // becomes 54; with 320 the floor is -30, so a y of 0 stays as it is.
        if (pos.y < BgHeight - 350)
            pos.y = BgHeight - 350;
        m_Panel.transform.localPosition = pos;
        m_BG.transform.localPosition = new Vector3(BgLocalX, m_BG.transform.localPosition.y);
        m_LeftRoot.transform.localPosition = new Vector3(LeftLocalX, m_LeftRoot.transform.localPosition.y);
        m_BtnRoot.transform.localPosition = new Vector3(BtnLocalX, m_BtnRoot.transform.localPosition.y);
    }

    /// <summary>
    /// Closes the tip when a press lands outside it. A hit on the background, on an object named
    /// TipsBtnItem, or on a Guide-tagged collider counts as inside.
    /// </summary>
    private void CheckToClose()
    {
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool isCloseTip = true;
                // Desktop and editor use a new left click; the ray is cast through the NGUI main
                // camera at the mouse position.
                foreach (RaycastHit hitResult in Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(Input.mousePosition)))
                {
                    if (hitResult.collider.gameObject == m_BG.gameObject)
                    {
                        isCloseTip = false;
                        break;
                    }
                    else if (hitResult.collider.transform.name == "TipsBtnItem")
                    {
                        isCloseTip = false;
                        break;
                    }
                    else if (hitResult.collider.CompareTag("Guide"))
                    {
                        isCloseTip = false;
                        break;
                    }
                }
                if (isCloseTip)
                {
                    OnCloseBtnClick();
                }
            }
        }
        else if (Input.touchCount > 0)
        {
            bool isCloseTip = true;
            for (int i = 0; i < Input.touchCount; ++i)
            {
                Touch touch = Input.GetTouch(i);
                // On touch devices, any touch that is moving, held or just ended keeps the tip
                // open. Only touches in other phases are raycast, and one inside hit among them is
                // enough to keep it.
                if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Stationary)
                {
                    isCloseTip = false;
                    break;
                }
                foreach (RaycastHit hitResult in Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(touch.position)))
                {
                    if (hitResult.collider.gameObject == m_BG.gameObject)
                    {
                        isCloseTip = false;
                        break;
                    }
                    else if (hitResult.collider.transform.name == "TipsBtnItem")
                    {
                        isCloseTip = false;
                        break;
                    }
                    else if (hitResult.collider.CompareTag("Guide"))
                    {
                        isCloseTip = false;
                        break;
                    }
                }
                if (isCloseTip == false)
                    break;
            }
            if (isCloseTip)
            {
                OnCloseBtnClick();
            }
        }
    }

    /// <summary>
    /// The only way both the close button and the outside-press check remove the panel.
    /// </summary>
    private void OnCloseBtnClick()
    {
        UIManager.CloseUI(EUI.JieYuanJingHuaItemTips);
    }
}
