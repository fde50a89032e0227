/*
 * Shows a popup listing impacts with icon, name, description and time left, placed near a given
 * point and closed by a press outside its background. Init fills the rows and places the popup,
 * and while enabled it also redraws from lists sent through Event_UpdateImpactList. Update calls
 * CheckToClose and then UpdateTime, which rewrites only the time labels of rows that UpdateList
 * built. Table children are reused in list order, cloned from the ImpactItem template when there
 * are too few, and hidden when unused.
 */
using System.Collections.Generic;
using System;
using System.Text;
using Games.ImpactModle;
using Garrevex;
using UnityEngine;

class PopTipImpact : ComponentBase
{
    private GameObject ImpactBg;
    private GameObject ImpactItem;
    private UITable Table;
    private Transform TableTr;
    private UIScrollView ScrollView;

    private List<ClientImpactInfo> ImpactInfo;

    public override void Awake()
    {
        SetAttributes();

        OnEnable();

        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void SetAttributes()
    {
        ImpactBg = transform.Find("PopBoxBg").gameObject;
        ImpactItem = transform.Find("PopBoxBg/ImpactInfo/ScrollView/Table/ImpactItem").gameObject;

        AttributeList vList = GetAttrList();
        Table = vList.m_lstGameObj[0].GetComponent<UITable>();
        TableTr = Table.transform;
        ScrollView = vList.m_lstGameObj[1].GetComponent<UIScrollView>();
    }


    #region 游戏逻辑

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<ClientImpactInfo>>(EEventType.Event_UpdateImpactList, UpdateList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<ClientImpactInfo>>(EEventType.Event_UpdateImpactList, UpdateList);
    }

    #endregion

    public override void OnDestroy()
    {
        OnDisable();
        ImpactBg = null;
        ImpactItem = null;
        Table = null;
        ScrollView = null;
    }

    public override void Update()
    {
        CheckToClose();

        UpdateTime();
    }

    public void Init(List<ClientImpactInfo> lstImpact, Vector3 nPosition)
    {
        UpdateList(lstImpact);
        UpdatePosition(nPosition);
    }

    private void UpdateList(List<ClientImpactInfo> lstImpact)
    {
        // The reference is kept, not a copy of the list, so UpdateTime later reads the same list
        // the caller holds.
        ImpactInfo = lstImpact;

        // A null or empty list closes UI 149 instead of leaving old rows showing.
        if (ImpactInfo == null || lstImpact.Count == 0)
        {
            ClosePopImpactUI();
            return;
        }

        int ItemCount = 0;
        for (int i = 0; i < ImpactInfo.Count; ++i)
        {
            Tab_Impact vData = DataInstance<Tab_Impact>.Instance.GetDataById(ImpactInfo[i].ImpactId);
            if (vData != null)
            {
                GameObject tItem = null;
                Transform tChild = null;
                Transform ImpactItemTmp = null;
                UILabel ImpactItemLabel = null;
                // ItemCount counts only entries with a Tab_Impact row, so child N holds the Nth
                // entry that has one; UpdateTime relies on this pairing.
                if (ItemCount < TableTr.childCount)
                {
                    tChild = TableTr.GetChild(ItemCount);
                    if (tChild != null)
                    {
                        tItem = tChild.gameObject;
                    }
                }

                if (tItem == null)
                {
                    tItem = UnityEngine.Object.Instantiate(ImpactItem);
                }

                tItem.SetActive(true);
                tItem.name = ImpactInfo[i].ImpactId.ToString();
                tChild = tItem.transform;
                tChild.parent = TableTr;
                tChild.localPosition = Vector3.zero;
                tChild.localRotation = Quaternion.identity;
                tChild.localScale = Vector3.one;

                // Each part is looked up by child name, and a missing part is skipped.
                ImpactItemTmp = tChild.Find("Icon");
                if (ImpactItemTmp != null)
                {
                    UIManager.SetSkillIcon(ImpactItemTmp.GetComponent<UISprite>(), vData.BuffIcon);
                }

                ImpactItemTmp = tChild.Find("Name");
                if (ImpactItemTmp != null)
                {
                    ImpactItemLabel = ImpactItemTmp.GetComponent<UILabel>();
                    UIManager.SetLabel(ImpactItemLabel, vData.Name);
                }

                ImpactItemTmp = tChild.Find("Desc");
                if (ImpactItemTmp != null)
                {
                    ImpactItemLabel = ImpactItemTmp.GetComponent<UILabel>();
                    List<int> lstAttr = ImpactInfo[i].Attrs;
                    if (lstAttr != null && lstAttr.Count > 0)
                    {
                        int nDicId;

                        StringBuilder vBuilder = new StringBuilder();
                        for (int j = 0; j < lstAttr.Count; ++j)
                        {
                            // Each attribute packs two numbers: the remainder by 100 picks a
                            // dictionary string and the quotient is the amount. For 1205 the id is
                            // 5 and the text is that string followed by "+12". Entries are joined
                            // with commas, with no comma after the last.
                            nDicId = (lstAttr[j]%100);
                            string strDes = StrDictionary.GetClientDictionaryString(nDicId);

                            vBuilder.Append(strDes);
                            vBuilder.Append("+");
                            vBuilder.Append(lstAttr[j]/100);

                            if (j != lstAttr.Count - 1)
                            {
                                vBuilder.Append(",");
                            }
                        }

                        UIManager.SetLabel(ImpactItemLabel, vBuilder.ToString());
                    }
                    else if (!ImpactInfo[i].IsServerLevel)
                    {
                        UIManager.SetLabel(ImpactItemLabel, StrDictionary.GetClientDictionaryString(vData.DescribeID));
                    }
                    else
                    {
                        int nServerLvl = GameManager.gameManager.PlayerDataPool.ServerLevel;
                        int nMainLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
                        
                        // The same 150 server level and 110 player level thresholds used in
                        // ImpactUILogic choose among three texts. For server level 160, player
                        // level 120 and a rate of 20, text 7014 gets 160 and "20%"; for server
                        // level 140, text 7015 gets 140 alone.
                        if (nServerLvl >= 150)
                        {
                            if (nMainLevel < 110)
                            {
                                UIManager.SetLabel(ImpactItemLabel, StrDictionary.GetClientDictionaryString(7013, nServerLvl, nMainLevel));
                            }
                            else
                            {
                                // Starts at 0, unlike the -1 in ImpactUILogic, so a rate
                                // GetExtraExpRate leaves unwritten shows as "0%".
                                int nExtraExpRate = 0;
                                GameManager.gameManager.PlayerDataPool.GetExtraExpRate(nMainLevel, ref nExtraExpRate);
                                UIManager.SetLabel(ImpactItemLabel, StrDictionary.GetClientDictionaryString(7014, nServerLvl, (nExtraExpRate + "%")));
                            }
                        }
                        else
                        {
                            UIManager.SetLabel(ImpactItemLabel, StrDictionary.GetClientDictionaryString(7015, nServerLvl));
                        }
                    }
                }

                ImpactItemTmp = tChild.Find("Time");
                if (ImpactItemTmp != null)
                {
                    ImpactItemLabel = ImpactItemTmp.GetComponent<UILabel>();
                    string strTimer = null;
                    // A positive ShowType shows fixed text from GetForeverString in place of a
                    // countdown, and UpdateTime leaves these rows alone.
                    if (vData.ShowType > 0)
                    {
                        strTimer = GetForeverString(vData.ShowType);
                    }
                    else
                    {
                        // GetLeftTime is divided by 1000 and truncated, so 65500 becomes 65 before
                        // formatting.
                        strTimer = UITool.GetBuffLeftTime((int)(ImpactInfo[i].GetLeftTime() / 1000));
                    }
                    UIManager.SetLabel(ImpactItemLabel, strTimer);
                }

                ItemCount++;
            }
        }

        for (int i = ItemCount; i < TableTr.childCount; ++i)
        {
            TableTr.GetChild(i).gameObject.SetActive(false);
        }

        // repositionNow lets the table lay out the changed rows on its next update rather than at
        // once.
        Table.repositionNow = true;
    }

    private void UpdateTime()
    {
        if (ImpactInfo == null)
        {
            return;
        }

        // Pairs list entries with table children in order. Entries with no table row take no row
        // in UpdateList, so they take no row here either.
        int ItemCount = 0;
        for (int i = 0; i < ImpactInfo.Count; ++i)
        {
            // Guards GetChild against asking for a row past the last child of the table.
            if (ItemCount >= TableTr.childCount)
            {
                break;
            }

            Tab_Impact vData = DataInstance<Tab_Impact>.Instance.GetDataById(ImpactInfo[i].ImpactId);
            int nRow = ItemCount;
            if (vData != null)
            {
                ItemCount++;
            }
            if (vData != null && vData.ShowType <= 0)
            {
                Transform Item = TableTr.GetChild(nRow);
                if (Item == null) continue;
                Transform ItemTime = Item.Find("Time");
                if (ItemTime != null)
                {
                    UIManager.SetLabel(ItemTime.GetComponent<UILabel>(), UITool.GetBuffLeftTime((int)(ImpactInfo[i].GetLeftTime() / 1000)));
                }
            }  
        }
    }

    /// <summary>
    /// Types 1 and 2 map to fixed dictionary strings; any other positive type yields an empty
    /// label.
    /// </summary>
    private string GetForeverString(int nType)
    {
        switch (nType)
        {
            case 1:
                return StrDictionary.GetClientDictionaryString(1672055);
            case 2:
                return StrDictionary.GetClientDictionaryString(1672056);
            default:
                return "";
        }
    }


    public void UpdatePosition(Vector3 nPosition)
    {
        UIWidget BgScale = ImpactBg.GetComponent<UIWidget>();
        if (BgScale == null)
        {
            return;
        }

        // width / 2 divides integers before the float conversion, so a width of 301 gives 150; the
        // root sizes below are halved the same way.
        float nBgHeight = BgScale.height;
        float nBgWidth = BgScale.width / 2;

        UIRoot tRoot = UIRoot.list[0];
        if (tRoot == null)
        {
            LogModule.ErrorLog("UIRoot is null !");
        }
        float nRootHight = tRoot.manualHeight / 2;
        // Keeps the popup from running off the bottom. With manualHeight 720, a background 200
        // high and a y of -300, -300 + 360 is 60, which is below 200, so y becomes -160.
        if ((nPosition.y + nRootHight) < nBgHeight)
        {
            nPosition.y = nBgHeight - nRootHight;
        }

        // The horizontal clamp treats nPosition.x as the centre. With manualWidth 1280, a
        // background 300 wide and an x of 600, 600 + 150 passes 640, so x becomes 490.
        float nRootWidht = tRoot.manualWidth / 2;
        if ((nPosition.x - nBgWidth) < -nRootWidht)
        {
            nPosition.x = -nRootWidht + nBgWidth;
        }
        else if ((nPosition.x + nBgWidth) > nRootWidht)
        {
            nPosition.x = nRootWidht - nBgWidth;
        }

        transform.localPosition = nPosition;
    }

    public void CheckToClose()
    {
        // The popup does not close while its list is being dragged.
        if (ScrollView.isPressed)
        {
            return;
        }

        // Editor and standalone builds test the mouse; other platforms test touches.
        if (EnvUtils.IsUnity_Editor() ||
            EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool isHitOther = true;
                Vector3 pos = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(pos);
                RaycastHit[] raycastHits = Physics.RaycastAll(ray);
                // RaycastAll returns every collider on the ray, so a press on the background keeps
                // the popup open even when other colliders lie in front of it.
                for (int hitIndex = 0; hitIndex < raycastHits.Length; hitIndex++)
                {
                    RaycastHit raycastHit = raycastHits[hitIndex];
                    if (raycastHit.collider.gameObject == ImpactBg)
                    {
                        isHitOther = false;
                    }
                }

                if (isHitOther)
                {
                    ClosePopImpactUI();
                    return;
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                // Stays false when no touch began this frame, so held or moving touches never
                // close the popup. Each touch that began sets the flag, which is cleared again if
                // its ray hits the background. The loop stops at the first such hit, so the popup
                // closes only when every newly begun touch misses.
                bool isHitOther = false;

                for (int touchIndex = 0; touchIndex < Input.touchCount; touchIndex++)
                {
                    Touch touch = Input.GetTouch(touchIndex);
                    if (touch.phase == TouchPhase.Began)
                    {
                        isHitOther = true;

                        Ray ray = UICamera.mainCamera.ScreenPointToRay(touch.position);
                        RaycastHit[] raycastHits = Physics.RaycastAll(ray);
                        for (int hitIndex = 0; hitIndex < raycastHits.Length; hitIndex++)
                        {
                            RaycastHit raycastHit = raycastHits[hitIndex];
                            if (raycastHit.collider.gameObject == ImpactBg)
                            {
                                isHitOther = false;
                                break;
                            }
                        }

                        if (!isHitOther)
                        {
                            break;
                        }
                    }
                }

                if (isHitOther)
                {
                    ClosePopImpactUI();
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Closing goes through UIManager with ID 149 rather than deactivating this object directly.
    /// </summary>
    private void ClosePopImpactUI()
    {
        UIManager.CloseUI(149);
    }
}
