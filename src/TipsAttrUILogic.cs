using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using Games.Item;
using Garrevex;
using Games.GlobeDefine;
using Games.LogicObj;
/// <summary>
/// Shows a titled list of attribute rows at a given position and closes itself when a press lands
/// outside its background or container. The three public entry points differ only in input form and
/// style: BossAttrInit and AttrInit take attribute ids with numeric values, StrAttrInit takes
/// ready-made name and value strings, and all forward to one of two private Init overloads. Both
/// overloads reuse existing grid children before cloning the row template, hide children beyond the
/// new count, then reposition the grid and move the root to the given position. Awake caches the
/// widgets and starts the per-frame timer that drives the close check.
/// </summary>
public class TipsAttrUILogic : ComponentBase
{
    AttributeList m_AttrList;
    UILabel m_NameLab;
    UIGrid m_Grid;
    GameObject m_AttrPrefab;
    GameObject m_Root;
    GameObject m_BG;
    GameObject m_Container;
    public override void Awake()
    {
        m_AttrList =  GetAttrList();
        m_NameLab = m_AttrList.m_lstLabel[0];
        m_Grid = m_AttrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_AttrPrefab = m_AttrList.m_lstGameObj[1];
        m_Root = m_AttrList.m_lstGameObj[2];
        m_BG = m_AttrList.m_lstGameObj[3];
        m_Container = m_AttrList.m_lstGameObj[4];
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void Update()
    {
        CheckToClose();
    }

    /// <summary>
    /// Each id in nAllAttr is both a string dictionary id for the label and an EPropertyType value
    /// for formatting, and nAllAttrNum must hold at least as many values, matched by index.
    /// </summary>
    private void Init(Vector3 nPos, List<int> nAllAttr, List<long> nAllAttrNum,string nNameStr, bool IsBossAttr)
    {
        int tChildCount = m_Grid.transform.childCount;
        m_NameLab.text = nNameStr;
        if (IsBossAttr)
        {
            UIManager.SetLabelColor(m_NameLab, "[ffeac5ff]");
        }
        else
        {
            UIManager.SetLabelColor(m_NameLab, "[B8D7FFff]");
        }
        // Children at indexes past the new count are hidden rather than destroyed, so a later call
        // with more entries reuses them.
        for (int i = 0; i < tChildCount; i++)
        {
            if (i >= nAllAttr.Count)
            {
                m_Grid.GetChild(i).gameObject.SetActive(false);
            }
            else
            {
                m_Grid.GetChild(i).gameObject.SetActive(true);
            }
        }
        for (int i = 0; i < nAllAttr.Count; i++)
        {
            Tab_StrDictionary tStrDict = DataInstance<Tab_StrDictionary>.Instance.GetDataById(nAllAttr[i]);
            // An id with no dictionary entry creates no text for that index, leaving whatever the
            // child at that index already showed.
            if (tStrDict != null)
            {
                // The builder is borrowed from MyStrBuilder and handed back right after ToString,
                // so it must not be touched after Recycle.
                StringBuilder tSB = MyStrBuilder.Get();
                // Boss rows show name and value separated by spaces; other rows add a colon and a
                // sign, minus for NoneCritBonus and plus for every other type.
                if (IsBossAttr == true)
                {
                    tSB.Append("[ffeac5]");
                    tSB.Append(tStrDict.StrDictionary);
                    tSB.Append("  [FBFFFF]");
                    tSB.Append(UIManager.GetAttrValueTxt(nAllAttrNum[i], (EPropertyType)nAllAttr[i]));
                }
                else
                {
                    if (nAllAttr[i] == (int)EPropertyType.NoneCritBonus)
                    {
                        tSB.Append("[FBFFFF]");
                        tSB.Append(tStrDict.StrDictionary);
                        tSB.Append(":    [34BA45]-");
                        tSB.Append(UIManager.GetAttrValueTxt(nAllAttrNum[i], (EPropertyType)nAllAttr[i]));
                    }
                    else
                    {
                        tSB.Append("[FBFFFF]");
                        tSB.Append(tStrDict.StrDictionary);
                        tSB.Append(":    [34BA45]+");
                        tSB.Append(UIManager.GetAttrValueTxt(nAllAttrNum[i], (EPropertyType)nAllAttr[i]));
                    }
                }
                
                string tStrAttr = tSB.ToString();
                MyStrBuilder.Recycle(tSB);
                GameObject tAttrItem = null;
                // Indexes below the old child count reuse that child; later ones are cloned from
                // the template under the grid.
                if (tChildCount > i)
                {
                    tAttrItem = m_Grid.GetChild(i).gameObject;
                }
                else
                {
                    tAttrItem = NGUITools.AddChild(m_Grid.gameObject, m_AttrPrefab, false);
                }
                CheckAndAddComp<TipsAttrItem>(tAttrItem).InitInfo(tStrAttr);
            }
        }
        m_Grid.Reposition();
        m_Root.transform.localPosition = nPos;
    }
    /// <summary>
    /// String variant: names and values are shown as given, with no lookup and no sign, so the
    /// caller supplies any sign inside nAllAttrNum.
    /// </summary>
    private void Init(Vector3 nPos, List<string> nAllAttr, List<string> nAllAttrNum, string nNameStr, bool IsBossAttr)
    {
        int tChildCount = m_Grid.transform.childCount;
        m_NameLab.text = nNameStr;
        if (IsBossAttr)
        {
            UIManager.SetLabelColor(m_NameLab, "[ffeac5ff]");
        }
        else
        {
            UIManager.SetLabelColor(m_NameLab, "[B8D7FFff]");
        }
        for (int i = 0; i < tChildCount; i++)
        {
            if (i >= nAllAttr.Count)
            {
                m_Grid.GetChild(i).gameObject.SetActive(false);
            }
            else
            {
                m_Grid.GetChild(i).gameObject.SetActive(true);
            }
        }
        for (int i = 0; i < nAllAttr.Count; i++)
        {

            StringBuilder tSB = MyStrBuilder.Get();
            if (IsBossAttr == true)
            {
                tSB.Append("[ffeac5]");
                tSB.Append(nAllAttr[i]);
                tSB.Append("  [FBFFFF]");
                tSB.Append(nAllAttrNum[i]);
            }
            else
            {
                tSB.Append("[FBFFFF]");
                tSB.Append(nAllAttr[i]);
                tSB.Append(":    [34BA45]");
                tSB.Append(nAllAttrNum[i]);
            }

            string tStrAttr = tSB.ToString();
            MyStrBuilder.Recycle(tSB);
            GameObject tAttrItem = null;
            if (tChildCount > i)
            {
                tAttrItem = m_Grid.GetChild(i).gameObject;
            }
            else
            {
                tAttrItem = NGUITools.AddChild(m_Grid.gameObject, m_AttrPrefab, false);
            }
            CheckAndAddComp<TipsAttrItem>(tAttrItem).InitInfo(tStrAttr);
        }
        m_Grid.Reposition();
        m_Root.transform.localPosition = nPos;
    }

    public void BossAttrInit(Vector3 nPos, List<int> nAllAttr, List<long> nAllAttrNum, string nNameStr)
    {
        Init(nPos,nAllAttr, nAllAttrNum, nNameStr,true);
    }
    public void AttrInit(Vector3 nPos, List<int> nAllAttr, List<long> nAllAttrNum, string nNameStr)
    {
        Init(nPos, nAllAttr, nAllAttrNum, nNameStr,false);
    }
    public void StrAttrInit(Vector3 nPos, List<string> nAllAttr, List<string> nAllAttrNum, string nNameStr)
    {
        Init(nPos, nAllAttr, nAllAttrNum, nNameStr, false);
    }

    /// <summary>
    /// Compares hit objects with the cached background and container rather than by name; touches
    /// that are moving, ended or canceled keep the tips open.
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
                    if (hit.collider.gameObject == m_BG || hit.collider.gameObject == m_Container)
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
                        if (hit.collider.gameObject == m_BG || hit.collider.gameObject == m_Container)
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
    /// <summary>
    /// Closes both the normal and boss attribute tips, so either one is dismissed by this shared
    /// handler.
    /// </summary>
    void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIInfo.TipsAttrUI);
        UIManager.CloseUI(UIInfo.BossAttrUI);
    }
}
