/*
 * Runs the rename window: it decides whether renaming is free or needs a rename item, keeps the OK
 * button enabled only when the typed name may be submitted, checks the name locally and then asks
 * for confirmation before sending the request. A rename is free when the player is below max level
 * and the free-rename mission flag is not set, or when the role name ends with '#'. Init,
 * UpdateBtn and OnOKBtnClick each work out this rule on their own. Editing the input sets
 * m_IsCanUseName, which UpdateBtn and the OK handler both require.
 */
using Garrevex;
using Games.Item;
using System;
using System.Text.RegularExpressions;
using UnityEngine;

public class ChangeNameUILogic : ComponentBase
{
    public UILabel NameLabel;
    public GameObject FreePanel;
    public UILabel FreeDesc;
    public UIInput NameInput;
    public UIItemCtrl ItemCtrl;
    public UIButton OKButton;
    public GameObject OKDisabledButton;
    public GameObject m_changeNameLabelRoot;
    private UICommonTitle m_title;
    private bool m_IsCanUseName = false;

    public override void Awake()
    {
        SetAttributes();
        // Start is called straight from Awake, so the default text and layout are set as soon as
        // the attributes are bound.
        Start();
    }


    private void Start()
    {
        NameInput.defaultText = StrDictionary.GetClientDictionaryString(1672057);
        Init();
    }

    private void SetAttributes()
    {
        var attrList = GetAttrList();
        NameLabel = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        FreePanel = attrList.m_lstGameObj[1];
        FreeDesc = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        NameInput = attrList.m_lstGameObj[3].GetComponent<UIInput>();
        NameInput.onChange.Add(new EventDelegate(OnNameChange));
        ItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[4]);
        OKButton = attrList.m_lstGameObj[5].GetComponent<UIButton>();
        OKDisabledButton = attrList.m_lstGameObj[6];
        m_changeNameLabelRoot = attrList.m_lstGameObj[7];
        this.m_title = CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[8]);
        // The title bar closes the window as the NormalChangeName UI type and shows the three
        // money types listed here.
        this.m_title.Init((int)eCloseUIType.NormalChangeName, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        this.m_title.closeCallBack = OnClickCloseBtn;
        UIEventListener.Get(attrList.m_lstGameObj[5]).onClick = OnOKBtnClick;
        NameInput.GetComponent<UIButton>().onClick.Add(new EventDelegate(InputClick));
    }

    private void OnClickCloseBtn()
    {
        UIManager.AddCacheUIInfo(0);
    }

    /// <summary>
    /// 用户名变动监听
    /// </summary>
    public void OnNameChange()
    {
        // Any edit, even clearing the input, allows a submit. Name rules are checked only when OK
        // is clicked.
        m_IsCanUseName = true;
        UpdateBtn();
    }

    private void InputClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }

    /// <summary>
    /// 检查名称合法性并发送改名请求
    /// </summary>
    /// <param name="go"></param>
    public void OnOKBtnClick(GameObject go)
    {
        // Checks run in order and stop at the first failure, each with its own tip: unchanged
        // name, bracket characters, numeric names, then UITool.CanUseName.
        var name = this.NameInput.value;
        if (!m_IsCanUseName)
        {
            return;
        }

        if (name == GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleName)
        {
            MessageTipManager.ShowTips(48103);
            return;
        }

        //非法字符
        if (name.Contains("[") || name.Contains("]"))
        {
            MessageTipManager.ShowTips(11304);
            return;
        }
        //名字合规
        int content;
        // A name that parses as a 32-bit integer or consists only of digits is refused.
        if (Int32.TryParse(name,out content) || Regex.IsMatch(name, "^[0-9]+$"))
        {
            MessageTipManager.ShowTips(2460);
            return;
        }
        if (!UITool.CanUseName(name))
        {
            MessageTipManager.ShowTips(11304);
            return;
        }

        string roleName = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleName;

        bool freeChangeName = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level < (int)EPlayerLevel.PL_MaxLevel
            && !GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_FreeChangeName);
        
        if (roleName.Length >0)
        {
            if (roleName[roleName.Length - 1].Equals('#'))
            {
                freeChangeName = true;
            }
        }

        //检查物品
        if (!freeChangeName
            && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500019) <= 0)
        {
            MessageTipManager.ShowTips(11718);
            return;
        }
        // The typed name is passed as the box parameter and arrives as the argument of
        // ChangeNameAsk when the player confirms.
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(48105, name),
            null,
            ChangeNameAsk,
            null,
            name,
            null,
            NGUIText.Alignment.Center,
            -1,
            -1,
            StrDictionary.GetClientDictionaryString(1990001),
            StrDictionary.GetClientDictionaryString(1990002));
    }
    /// <summary>
    /// 发送改名请求
    /// </summary>
    private void ChangeNameAsk(object o)
    {
        var askChangeName = new CG_ChangeName_Ask();
        // The name comes from the confirmation box, not from re-reading the input, so edits made
        // after the prompt appear are ignored.
        askChangeName.Name = o.ToString();
        NetworkSystem.Instance.SendMessage(askChangeName);
    }

    public void OnCloseBtnClick()
    {
        UIManager.CloseUI((int)eCloseUIType.NormalChangeName);
    }

    /// <summary>
    /// 初始化改名界面
    /// </summary>
    private void Init()
    {
        string roleName = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleName;
        bool freeChangeName = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level < (int)EPlayerLevel.PL_MaxLevel
            && !GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_FreeChangeName);
        if (roleName.Length >0)
        {
            if (roleName[roleName.Length - 1].Equals('#'))
            {
                freeChangeName = true;
            }
        }
        FreePanel.SetActive(freeChangeName);
        ItemCtrl.gameObject.SetActive(!freeChangeName);
        if (freeChangeName)
        {
            // A free rename shows FreePanel and hides the item slot, and the label group moves
            // down 45 units into the freed space.
            this.m_changeNameLabelRoot.transform.localPosition = new Vector3(0,-45,0);
        }
        else
        {
            this.m_changeNameLabelRoot.transform.localPosition = Vector3.zero;
        }
        // Names ending in '#' get their own free-rename text (48104). Other free cases use 48102.
        if (roleName.Length > 0 && roleName[roleName.Length - 1].Equals('#'))
        {
            UIManager.SetLabel(FreeDesc, ChatTool.SetTextColor(ColorManager.UITextColor[0], StrDictionary.GetClientDictionaryString(48104)));
        }
        else
        {
            if (freeChangeName)
            {
                UIManager.SetLabel(FreeDesc, ChatTool.SetTextColor(ColorManager.UITextColor[0], StrDictionary.GetClientDictionaryString(48102)));
            }
            else
            {
                int stoneCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500019);
                // The slot's current item is reused if present. CleanUp clears it before the ID
                // and backpack count are filled in, with a required count of 1.
                CItem item = ItemCtrl.Item;
                if (item == null)
                {
                    item = new CItem();
                }
                item.CleanUp();
                item.ItemId = 102500019;
                item.ItemCount = stoneCount;
                ItemCtrl.SetNeedCount(1, true, false);
                ItemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList((int)ItemShowType.ITEM_TIP_BASE_WITHOUT_SPOT));
                ItemCtrl.SetBtnOnClickNoneBtn();
            }
        }

        UpdateBtn();
    }

    /// <summary>
    /// The enabled and disabled OK buttons are two objects, and exactly one is shown. OK is
    /// disabled until the input changes, and for a paid rename it also stays disabled while no
    /// rename item is held.
    /// </summary>
    private void UpdateBtn()
    {
        //检查按钮
        bool btnOK = true;
        if (!m_IsCanUseName)
        {
            btnOK = false;
        }
        else
        {
            string roleName = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleName;
            bool freeChangeName = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level < (int)EPlayerLevel.PL_MaxLevel
                && !GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_FreeChangeName);
            if (roleName.Length > 0)
            {
                if (roleName[roleName.Length - 1].Equals('#'))
                {
                    freeChangeName = true;
                }
            }

            if (!freeChangeName && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500019) <= 0)
            {
                btnOK = false;
            }
        }

        OKButton.gameObject.SetActive(btnOK);
        OKDisabledButton.SetActive(!btnOK);
    }
}
