/*
 * A help tip popup opened through the static OpenWaitBox, which asks UIManager to show it and
 * passes title, text, alignment and z offset to OnOpenWaitBox. Once loading succeeds, that
 * callback fills the registered instance. ShowMessageBox sets the title, and SetTextAutoAdapt
 * sizes the background and places the text and buttons from the label's height. Update closes the
 * popup on a click or touch whose ray misses the background collider, and the OK, Cancel and close
 * buttons close it too.
 */
#region Namespace
using UnityEngine;
using Garrevex;
using Games.GlobeDefine;
using Games.Item;
#endregion
#region Class HelpTipsUI
/// <summary>
/// HelpTipsUI
/// </summary>
public class HelpTipsUI : ComponentBase
{
    #region Member
    private UILabel labelTitle;

    private UILabel labelText;

    private GameObject m_MessageBoxOKButton;

    private GameObject m_MessageBoxCancelButton;

    private UILabel m_MessageBoxCancelLabel;

    private GameObject detailBandRoot;
    private UISprite sprBackGround;
    private float TextHeight = -1f;

    private int m_TextOffsetY = 89;
    private int m_ButtonOffset = (40);
    private int m_TestButtonHeight = (38);
    private int m_BtnBottom = (40);

    private UIScrollView m_TxtScrollView;

    AttributeList m_AttriList;

    #endregion
    #region Interface
    public override void Awake()
    {
        // The instance is registered first so OnOpenWaitBox can reach this component through
        // UIControllerBase once the UI is shown.
        UIControllerBase<HelpTipsUI>.SetInstance(this);
        InitVariables();
        InitAttr();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnDestroy()
    {
        labelTitle = null;
        labelText = null;
        m_MessageBoxOKButton = null;
        m_MessageBoxCancelButton = null;
        m_MessageBoxCancelLabel = null;
        detailBandRoot = null;
        sprBackGround = null;
    }

    private void InitVariables()
    {
        TextHeight = -1f;
        m_TextOffsetY = 89;
        m_ButtonOffset = (40);
        m_TestButtonHeight = (38);
        m_BtnBottom = (40);
    }

    private void InitAttr()
    {
        // The null check limits this to one run, so the three button handlers are never added
        // twice.
        if (m_AttriList == null)
        {
            m_AttriList = GetAttrList();
            labelTitle = m_AttriList.m_lstLabel[0];
            labelText = m_AttriList.m_lstLabel[1];
            m_MessageBoxOKButton = m_AttriList.m_lstGameObj[0];
            m_MessageBoxCancelButton = m_AttriList.m_lstGameObj[1];
            m_MessageBoxCancelLabel = m_AttriList.m_lstLabel[2];
            detailBandRoot = m_AttriList.m_lstGameObj[2];
            m_TxtScrollView = m_AttriList.m_lstGameObj[3].GetComponent<UIScrollView>();
            sprBackGround = m_AttriList.m_lstSprite[0];

            m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(OkBtnOnClick));
            m_AttriList.m_lstUIButton[1].onClick.Add(new EventDelegate(CancleBtnOnClick));
            m_AttriList.m_lstUIButton[2].onClick.Add(new EventDelegate(CloseBtnOnClick));
        }
    }

    public override void Update()
    {
        CheckToClose();
    }

    void CheckToClose()
    {
        // Editor and standalone builds react to a left mouse press, other platforms to touches. In
        // both, a ray is cast from the UI camera, and the popup closes unless some hit on that ray
        // is the background sprite's collider. A press on a control laid over the background keeps
        // it open as long as the background collider is on the same ray.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool isClosePanel = true;

                Vector3 ClickPos = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(ClickPos);
                RaycastHit[] HitArray = Physics.RaycastAll(ray);
                foreach (RaycastHit hit in HitArray)
                {
                    if (hit.collider.gameObject == sprBackGround.gameObject)
                    {
                        isClosePanel = false;
                        break;
                    }
                }
                if (isClosePanel)
                {
                    UIManager.CloseUI(UIInfo.HelpTipsUI);
                }
            }
        }
        else
        {
            // Touches are checked whenever any is present, whatever their phase. The popup stays
            // open if at least one touch lies over the background and closes when none do.
            if (Input.touchCount > 0)
            {
                bool isClosePanel = true;
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    Touch touch = Input.GetTouch(i);
                    Ray ray = UICamera.mainCamera.ScreenPointToRay(touch.position);
                    RaycastHit[] HitArray = Physics.RaycastAll(ray);
                    foreach (RaycastHit hit in HitArray)
                    {
                        if (hit.collider.gameObject == sprBackGround.gameObject)
                        {
                            isClosePanel = false;
                            break;
                        }
                    }
                    if (!isClosePanel)
                    {
                        break;
                    }
                }
                if (isClosePanel)
                {
                    UIManager.CloseUI(UIInfo.HelpTipsUI);
                }
            }
        }
    }



    /// <summary>
    /// Layout runs downward from the top in local units. Example with both buttons active and a
    /// label 200 high: 89 + 200 + 13 = 302, plus the button band 40 + 38 + 40 gives 420. The
    /// buttons go to y = -420 + 40 + 19 = -361, and the background gets height 420 at y = 210.
    /// Without active buttons the band is left out.
    /// </summary>
    public void SetTextAutoAdapt(string text, NGUIText.Alignment tType)
    {
        // The title is shown here and hidden again below when its text is empty.
        labelTitle.gameObject.SetActive(true);
        bool isTitleNull = (labelTitle.text == "");//判断标题是否为null标示
        // This is true only when both OK and Cancel are inactive, so their visibility must be set
        // before this call.
        bool bNotBox = !m_MessageBoxOKButton.activeSelf && !m_MessageBoxCancelButton.activeSelf;
        int nBottom = 13;


        labelText.text = text;
        labelText.alignment = tType;


        int nHeightCounter = m_TextOffsetY + labelText.height;
        Vector3 vec = new Vector3();
        nHeightCounter += nBottom;
        if (!bNotBox)
            nHeightCounter += m_ButtonOffset + m_TestButtonHeight + m_BtnBottom;
        if (isTitleNull)
        {
            labelTitle.gameObject.SetActive(false);
        }

        vec = labelText.transform.localPosition;
        vec.y = -m_TextOffsetY;
        labelText.transform.localPosition = vec;
        // Both buttons share one y, taken from the full total before the 600 limit below is
        // applied.
        vec = m_MessageBoxOKButton.transform.localPosition;
        vec.y = -nHeightCounter + (m_BtnBottom + m_TestButtonHeight / 2);
        m_MessageBoxOKButton.transform.localPosition = vec;
        vec = m_MessageBoxCancelButton.transform.localPosition;
        vec.y = -nHeightCounter + (m_BtnBottom + m_TestButtonHeight / 2);
        m_MessageBoxCancelButton.transform.localPosition = vec;

        // The background keeps the label's x and z; its y is replaced below by half the final
        // height.
        vec = labelText.transform.localPosition;
        vec.y += 10;        // 添加为10x 单位的偏移值，非原area=13是为了让天将卵石这些工会界面点击获得描述时候，最后一行不被边框遮挡。

        int maxHeight = 600;
        // Past 600 the background stops growing and the scroll view is switched on. The label's
        // BoxCollider is resized to the whole label and centred half its height below the label
        // origin, so it reaches down from the top.
        if (nHeightCounter > maxHeight)
        {
            nHeightCounter = maxHeight;
            m_TxtScrollView.enabled = true;
            labelText.GetComponent<BoxCollider>().size = new Vector3(labelText.width, labelText.height, 0);
            labelText.GetComponent<BoxCollider>().center = new Vector3(0, -labelText.height * 0.5f, 0);
        }
        else
        {
            m_TxtScrollView.enabled = false;
        }

        sprBackGround.height = nHeightCounter;
        vec.y = nHeightCounter / 2;
        sprBackGround.transform.localPosition = vec;
    }

    public void OkBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.HelpTipsUI);
    }

    public void CancleBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.HelpTipsUI);
    }

    public void CloseBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.HelpTipsUI);
    }

    public void ShowMessageBox(string title, string text, NGUIText.Alignment tType = NGUIText.Alignment.Left, int nOffsetZ = 0)
    {
        // A z offset of 0 leaves the popup's depth unchanged; any other value replaces the local
        // z.
        if (nOffsetZ != 0)
        {
            Vector3 vec = this.transform.localPosition;
            vec.z = nOffsetZ;
            this.transform.localPosition = vec;
        }
        if (TextHeight < 0)//只取函数单行高度一次
        {
            TextHeight = NGUIText.CalculatePrintedSize(" ").y;
        }
        // The title must be set before SetTextAutoAdapt, which hides the title label when this
        // text is empty.
        labelTitle.text = title;
        SetTextAutoAdapt(text, tType);
    }
    #endregion
    #region static Interface
    /// <summary>
    /// OnOpenWaitBox
    /// </summary>
    private static void OnOpenWaitBox(bool bSuccess, object[] param)
    {
        // A failed show leaves nothing to fill. If no instance is registered, the parameters are
        // dropped without a log.
        if (!bSuccess)
        {
            return;
        }

        if (UIControllerBase<HelpTipsUI>.Instance() != null)
        {
            if (param == null || param.Length < 3)
            {
                LogModule.ErrorLog("HelpTipsUI params error!!!");
                return;
            }

            UIControllerBase<HelpTipsUI>.Instance().ShowMessageBox((string)param[0], (string)param[1], (NGUIText.Alignment)param[2], (int)param[3]);
        }
    }

    /// <summary>
    /// OpenWaitBox
    /// </summary>
    public static void OpenWaitBox(string text, string title, NGUIText.Alignment tType = NGUIText.Alignment.Left, int nOffsetZ = 0)
    {
        // Title is passed before text although this method takes text first. OnOpenWaitBox reads
        // them back as title, text, alignment, z offset, which is ShowMessageBox's order.
        UIManager.ShowUI(UIInfo.HelpTipsUI, OnOpenWaitBox, title, text, tType, nOffsetZ);
    }
    #endregion
} //end class HelpTipsUI
#endregion
