/*
 * Shows a positioned tip panel for an item's ways of being obtained, sized to the number of valid
 * entries, and closes it when the player clicks or touches outside it. Awake caches the panel and
 * background sprite from the attribute list and starts a per-frame timer that drives Update. Init
 * must run after Awake: it offsets the panel from the given position, grows the background for
 * long lists, then hands the table row and item to a GettingPathTipsUILogic on the same object,
 * which fills the content.
 */
using UnityEngine;
using Games.Item;
using Garrevex;
using Games.GlobeDefine;
using Games.LogicObj;
public class OnlyGetPathTipsUILogic : ComponentBase
{
    AttributeList m_AttriList;
    private GameObject m_PanelObj;
    private UISprite m_BgSprite;

    public override void Awake()
    {
        m_AttriList = GetAttrList();
        m_PanelObj = m_AttriList.m_lstGameObj[2];
        m_BgSprite = m_AttriList.m_lstSprite[0];
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Moves x 175 units toward the centre so the panel opens on the side of pos that has room,
    /// then sets the background height and y from the count of path ids.
    /// </summary>
    public void Init(Vector3 pos, CItem nCItem)
    {
        if (pos.x > 0)
        {
            pos.x -= 175f;
        }
        else
        {
            pos.x += 175f;
        }
        Tab_GetPathInfo tGetPathInfo = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(nCItem.GetCommonItemTab.GetPathID);
        int nCount = 0;
        // Only ids with a Tab_GetPathBase row are counted, so ids missing from that table do not
        // add height.
        for (int i = 0; i < tGetPathInfo.GetPathInfoIDList.Count; i++)
        {
            if (DataInstance<Tab_GetPathBase>.Instance.GetDataById(tGetPathInfo.GetPathInfoIDList[i]) != null)
            {
                nCount++;
            }
        }
        // Three or fewer entries fit the base height of 204; each extra adds 49, so 5 entries give
        // nCount 2 and height 302.
        if(nCount <= 3)
        {
            nCount = 0;
            m_BgSprite.height = 204;
        }
        else
        {
            nCount = nCount - 3;
            m_BgSprite.height = 204 + nCount * 49;
        }
        // With nCount 2 the threshold is 4: a lower pos.y is pinned to -119 so the taller panel
        // stays on screen, otherwise the panel drops 116 below pos.
        if (pos.y < -94 + nCount * 49)
        {
            pos.y = -217 + nCount * 49;
        }
        else
        {
            pos.y -= 116f;
        }
        m_PanelObj.transform.localPosition = pos;
        CheckAndAddComp<GettingPathTipsUILogic>(gameObject).Init(tGetPathInfo,nCItem);
    }

    public override void Update()
    {
        CheckToClose();
    }
    /// <summary>
    /// Closes on a fresh press that does not hit an object named TipsBg or TipsContainer; the mouse
    /// path is used in the editor and standalone builds, touches elsewhere.
    /// </summary>
    private void CheckToClose()
    {
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool bNeedClose = true;
                Vector3 screenMousePos = Input.mousePosition;

                RaycastHit[] hits;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(screenMousePos);
                hits = Physics.RaycastAll(ray);

                foreach (RaycastHit hit in hits)
                {
                    if (hit.collider.gameObject.name == "TipsBg")
                    {
                        bNeedClose = false;
                        break;
                    }
                    if (hit.collider.gameObject.name == "TipsContainer")
                    {
                        bNeedClose = false;
                        break;
                    }
                }

                if (bNeedClose == true)
                {
                    OnCloseBtnClick();
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                bool bNeedClose = true;
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch touch = Input.GetTouch(i);
                    // A touch that is moving, ended or canceled keeps the panel open, so only
                    // touches in other phases that land outside the panel can close it.
                    if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Moved)
                    {
                        bNeedClose = false;
                        break;
                    }

                    RaycastHit[] hits;
                    Ray ray = UICamera.mainCamera.ScreenPointToRay(touch.position);
                    hits = Physics.RaycastAll(ray);

                    foreach (RaycastHit hit in hits)
                    {
                        if (hit.collider.gameObject.name == "TipsBg")
                        {
                            bNeedClose = false;
                            break;
                        }
                        if (hit.collider.gameObject.name == "TipsContainer")
                        {
                            bNeedClose = false;
                            break;
                        }
                    }

                    if (bNeedClose == false)
                    {
                        break;
                    }
                }

                if (bNeedClose == true)
                {
                    OnCloseBtnClick();
                }
            }
        }
    }
    void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIInfo.OnlyGetPathTipsUI);
    }
}
