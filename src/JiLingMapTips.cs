/*
 * Shows the map named by PlayerDataPool.JiLingCurSelectMapTip: its name, description and reward
 * items, with the double-reward item in a separate slot. It also has a button that sends
 * CG_JiLingSelTreasureScene unless that map already equals NextTreasureSceneId. InitPanel runs in
 * Awake and again on Event_JiLingUpdateMapTips. Update checks each frame for a click or touch
 * outside the background object and, if found, closes the panel. Closing fires
 * Event_JiLingOnMapTipsClose, then closes UI 470 when it is open, and always closes UI 622.
 */
using UnityEngine;
using Games.Item;
using Garrevex;

public class JiLingMapTips : ComponentBase
{
    private UIItemCtrl m_doubleRewardItem;
    private GameObject m_itemPrefab;
    private GameObject m_grid;
    private GameObject m_m_mapRoot;
    private UILabel m_title;
    private UILabel m_mapDesc;
    private UILabel m_btnLabel;
    private UIButton m_tanSuoBtn;

    private int m_BitNum;
    /// <summary>
    /// Node created in Awake and passed with the grid to HideChildren and GetChild when reward
    /// items are reset and added.
    /// </summary>
    private GameObject itemRoot01;

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        var objList = attrList.m_lstGameObj;
        m_doubleRewardItem = CheckAndAddComp<UIItemCtrl>(objList[0]);
        m_itemPrefab = objList[1];
        m_grid = objList[2];
        m_m_mapRoot = objList[3];
        var lblList = attrList.m_lstLabel;
        m_title = lblList[0];
        m_mapDesc = lblList[1];
        m_btnLabel = lblList[2];
        var btnList = attrList.m_lstUIButton;
        btnList[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        m_tanSuoBtn = btnList[1];
        m_tanSuoBtn.onClick.Add(new EventDelegate(OnTanSuoBtnClick));
    }

    public override void Awake()
    {
        // Bindings and itemRoot01 must exist before InitPanel uses them.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(15003);
        InitInspector();
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        InitPanel();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_JiLingUpdateMapTips, InitPanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JiLingUpdateMapTips, InitPanel);
    }

    private void InitPanel()
    {
        // Resets the grid and hides the double-reward slot before refilling, so a map without a
        // double reward shows none.
        NGUITools.HideChildren(m_grid, itemRoot01);
        m_doubleRewardItem.gameObject.SetActive(false);
        Tab_JiLingMapBase tabMapBase =
            DataInstance<Tab_JiLingMapBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool
                .JiLingCurSelectMapTip);
        if (tabMapBase != null)
        {
            m_title.text = tabMapBase.Name;
            m_mapDesc.text = StrDictionary.GetClientDictionaryString(tabMapBase.MaPexplain);
            // For the map already chosen as the next treasure scene, the button text changes and
            // the button is disabled.
            if (GameManager.gameManager.PlayerDataPool.JiLingCurSelectMapTip ==
                GameManager.gameManager.PlayerDataPool.JiLingData.NextTreasureSceneId)
            {
                m_btnLabel.text = StrDictionary.GetClientDictionaryString(2030391);
                m_tanSuoBtn.enabled = false;
            }
            else
            {
                m_btnLabel.text = StrDictionary.GetClientDictionaryString(30050010);
                m_tanSuoBtn.enabled = true;
            }

            // Ids of 0 or below are skipped, and ItemNumList is read at the same index. For
            // example, ids [101, 0, 205] with DoubleRewIndex 2 put 101 in the grid, skip index 1,
            // and put 205 in the double slot.
            for (int i = 0; i < tabMapBase.ItemIdList.Count; i++)
            {
                if (tabMapBase.ItemIdList[i] > 0)
                {
                    if (i == tabMapBase.DoubleRewIndex)
                    {
                        CItem citem = new CItem();
                        citem.ItemId = tabMapBase.ItemIdList[i];
                        citem.ItemCount = tabMapBase.ItemNumList[i];
                        m_doubleRewardItem.gameObject.SetActive(true);
                        m_doubleRewardItem.ChangeItem(citem, m_BitNum);
                        m_doubleRewardItem.SetBtnOnClickNoneBtnAndNoneGetPath();
                    }
                    else
                    {
                        GameObject item = NGUITools.GetChild(m_grid, itemRoot01, m_itemPrefab);
                        UIItemCtrl uiItemCtrl = CheckAndAddComp<UIItemCtrl>(item);

                        CItem citem = new CItem();
                        citem.ItemId = tabMapBase.ItemIdList[i];
                        citem.ItemCount = tabMapBase.ItemNumList[i];
                        uiItemCtrl.ChangeItem(citem, m_BitNum);
                        uiItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                    }
                }
            }

            // Lays out the grid after all items are added.
            m_grid.GetComponent<UIGrid>().Reposition();
        }
    }

    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        ClosePanel();
    }

    /// <summary>
    /// The close event fires before the UIs close. UI 470 is closed only when it is open, while 622
    /// is closed unconditionally.
    /// </summary>
    private void ClosePanel()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingOnMapTipsClose);
        if (UIManager.GetUIByUIInfo(470) != null)
        {
            UIManager.CloseUI(470);
        }

        UIManager.CloseUI(622);
    }

    private void OnTanSuoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Repeats the disabled-button check, so an already selected map never sends the request.
        if (GameManager.gameManager.PlayerDataPool.JiLingCurSelectMapTip ==
            GameManager.gameManager.PlayerDataPool.JiLingData.NextTreasureSceneId)
        {
            return;
        }

        CG_JiLingSelTreasureScene msg = new CG_JiLingSelTreasureScene();
        msg.TabId = GameManager.gameManager.PlayerDataPool.JiLingCurSelectMapTip;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Shifts x by 508 when bRight is false and by 194 when true, keeps the current y, and takes z
    /// from pos. For example, x 600 with bRight gives 406.
    /// </summary>
    public void ChangePos(Vector3 pos, bool bRight)
    {
        if (!bRight)
        {
            pos.x -= 508;
        }
        else
        {
            pos.x -= 194;
        }

        m_m_mapRoot.transform.localPosition = new Vector3(pos.x, m_m_mapRoot.transform.localPosition.y, pos.z);
    }


    /// <summary>
    /// Closes the panel when a press lands outside the object named JiLingMapTipsBg. Every collider
    /// under the ray is checked, so a hit on the background anywhere in the stack keeps the panel
    /// open.
    /// </summary>
    private void CheckToClose()
    {
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0)) // 0--鼠标左键 1--鼠标右键 2--鼠标中间滚轴
            {
                bool isInTopArea = true;
                Vector3 clickPos = Input.mousePosition;
                RaycastHit[] hits =
                    Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(clickPos));
                foreach (RaycastHit hitInfo in hits)
                {
                    GameObject item = hitInfo.collider.gameObject;
                    if (item.name == "JiLingMapTipsBg")
                    {
                        isInTopArea = false;
                        break;
                    }
                }

                if (isInTopArea)
                {
                    ClosePanel();
                }
            }
        }
        else
        {
            //PC模拟点击失效，端上会检测点击界面之外的区域是否有任意点击
            if (Input.touchCount > 0)
            {
                bool isInTopArea = true;
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch touch = Input.GetTouch(i);
                    if (touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Ended ||
                        (touch.phase == TouchPhase.Moved))
                    {
                        isInTopArea = false;
                        break;
                    }

                    Vector3 clickPos = touch.position;
                    RaycastHit[] hits =
                        Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(clickPos));
                    foreach (RaycastHit hitInfo in hits)
                    {
                        GameObject item = hitInfo.collider.gameObject;
                        if (item.name == "JiLingMapTipsBg")
                        {
                            isInTopArea = false;
                            break;
                        }
                    }

                    if (!isInTopArea)
                    {
                        break;
                    }
                }

                if (isInTopArea)
                {
                    ClosePanel();
                }
            }
        }
    }

    /// <summary>
    /// Runs the outside-press check every frame while the panel is active.
    /// </summary>
    public override void Update()
    {
        CheckToClose();
    }
}
