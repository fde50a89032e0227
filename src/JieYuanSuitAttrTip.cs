/*
 * Fills a tooltip with a suit's bonus tiers, one pooled row per tier under EffectRoot, and tracks
 * the heights needed to lay it out. Either InitSuitAttr overload looks up the suit entry and reads
 * the player's active-tier and equipped-piece counts. It then calls SetNoPowerAttr, which shows a
 * titled list, or SetPowerAttr, which shows an untitled list with a combat-power line per tier.
 * Those methods stack rows downward by the shared SuiHeight offset and call SetSuitAttr or
 * SetPowerSuitAttr for each attribute label; these write NGUI colour-tagged text and grow the
 * heights. Awake must run first so the cached label and row parent exist.
 */
using Garrevex;
using System.Text;
using UnityEngine;

public class JieYuanSuitAttrTip : ComponentBase
{
    /// <summary>
    /// Display mode for one attribute line: active or not-yet-active tier, and for each of those a
    /// separate mode for the summed combat-power line. SetSuitAttr handles only the first three;
    /// SetPowerSuitAttr handles all four.
    /// </summary>
    enum ESuitAttrType
    {
        Type_Actice,
        Type_NoOpen,
        Type_Power,
        Type_PowerNoOpen,
    }

    private UILabel m_SuitName; //装备套装特效
    private GameObject m_AttrRoot;    //属性预设的父节点
    private Transform m_AttrRootTr;    //属性预设的父节点
    /// <summary>
    /// Running vertical offset, in local units, where the next tier row is placed; rows sit at y =
    /// -SuiHeight. Each InitSuitAttr resets it to 0, and every visible attribute line adds 30. In
    /// the power layout each tier also adds 50.
    /// </summary>
    private int SuiHeight;//属性预设的高度
    /// <summary>
    /// Grows only through InitSuitAttr(Tab_JieYuanBase, ...) and SetSuitAttr, so it reflects the
    /// no-power layout: 40 base, plus 25 for the title, plus 25 per attribute line.
    /// SetPowerSuitAttr never adds to it.
    /// </summary>
    public int AttrHeight; //tips底图高度

    private string m_GrayColor = "[818181]";//灰色：未激活属性颜色
    private string m_GreenColor = "[34BA45]";//绿色：激活属性颜色

    /// <summary>
    /// Caches the title label and the row parent by child name; every other method dereferences
    /// these, so the prefab must contain children named Label and EffectRoot.
    /// </summary>
    public override void Awake()
    {
        m_SuitName = transform.Find("Label").GetComponent<UILabel>();
        m_AttrRoot = transform.Find("EffectRoot").gameObject;
        m_AttrRootTr = m_AttrRoot.transform;
    }
    //穿戴界面的套装属性
    public void InitSuitAttr(Tab_JieYuanBase vData, bool bIsPower)
    {
        // A missing suit entry returns before anything is reset or written, so the tip keeps
        // whatever it showed last.
        Tab_JieYuanSuitInfo vSuitInfo = DataInstance<Tab_JieYuanSuitInfo>.Instance.GetDataById(vData.SuitId);
        if (vSuitInfo == null)
        {
            return;
        }
        // Both heights restart here so repeated calls on a reused tip do not accumulate; SuiHeight
        // at 0 puts the first row at the top.
        AttrHeight = 40;
        SuiHeight = 0;

        //已激活属性个数
        int nActiveCount = GameManager.gameManager.PlayerDataPool.JieYuanData.GetActiveSuitCount(vData.SuitId);
        //已穿戴部位个数
        int nEquipCount = GameManager.gameManager.PlayerDataPool.JieYuanData.GetSuitEquipCount(vData.SuitId);

        //没有战力
        if (!bIsPower)
        {
            //显示标题
            m_SuitName.gameObject.SetActive(true);
            // Title reads "<name> <equipped>/<max>". For example, a suit with ActiveCount 3 and 4
            // pieces equipped gives "Name 4/6".
            StringBuilder vBuilder = MyStrBuilder.Get();
            vBuilder.Append(vSuitInfo.Name);
            vBuilder.Append(" ");
            vBuilder.Append(nEquipCount);
            vBuilder.Append("/");
            // The maximum piece count is twice the tier count, matching the tier headers below,
            // where tier n needs (n+1)*2 pieces.
            vBuilder.Append(vSuitInfo.ActiveCount * 2);
            string sTotalInfo = vBuilder.ToString();
            MyStrBuilder.Recycle(vBuilder);
            m_SuitName.text = sTotalInfo;
            //增加套装标题+“完整套装属性”文字的高度
            AttrHeight += 25;
            //显示属性列表
            SetNoPowerAttr(vSuitInfo, nActiveCount);
        }
        //带战力
        else
        {
            //隐藏标题
            m_SuitName.gameObject.SetActive(false);
            //显示属性列表
            SetPowerAttr(vSuitInfo, nActiveCount);
        }
    }

    //套装增加属性、激活按钮处的套装属性
    public void InitSuitAttr(int nSuitId, bool bIsPower)
    {
        // Same flow as the other overload, but it starts from a suit id instead of an item's table
        // row.
        Tab_JieYuanSuitInfo vSuitInfo = DataInstance<Tab_JieYuanSuitInfo>.Instance.GetDataById(nSuitId);
        if (vSuitInfo == null)
        {
            return;
        }

        // Only SuiHeight is reset here; AttrHeight keeps its current value, and SetSuitAttr keeps
        // adding to it.
        SuiHeight = 0;
        //已激活属性个数
        int nActiveCount = GameManager.gameManager.PlayerDataPool.JieYuanData.GetActiveSuitCount(nSuitId);
        //已穿戴部位个数
        int nEquipCount = GameManager.gameManager.PlayerDataPool.JieYuanData.GetSuitEquipCount(nSuitId);

        //没有战力
        if (!bIsPower)
        {
            //显示标题
            m_SuitName.gameObject.SetActive(true);
            StringBuilder vBuilder = MyStrBuilder.Get();
            // This title wraps the name in brackets instead of following it with a space, e.g.
            // "【Name】4/6".
            vBuilder.Append("【");
            vBuilder.Append(vSuitInfo.Name);
            vBuilder.Append("】");
            vBuilder.Append(nEquipCount);
            vBuilder.Append("/");
            vBuilder.Append(vSuitInfo.ActiveCount * 2);
            string sTotalInfo = vBuilder.ToString();
            MyStrBuilder.Recycle(vBuilder);
            m_SuitName.text = sTotalInfo;
            //显示属性列表
            SetNoPowerAttr(vSuitInfo, nActiveCount);
        }
        //带战力
        else
        {
            //隐藏标题
            m_SuitName.gameObject.SetActive(false);
            //显示属性列表
            SetPowerAttr(vSuitInfo, nActiveCount);
        }
    }
    //碟星战力tips显示
    private void SetPowerAttr(Tab_JieYuanSuitInfo vInfo, int nActiveCount)
    {
        // Walks every pooled row under EffectRoot. Row n shows tier n of the suit, and a tier
        // counts as active when n < nActiveCount, i.e. the player has unlocked the first
        // nActiveCount tiers in order.
        for (int n = 0; n < m_AttrRootTr.childCount; n++)
        {
            Transform vTransform = m_AttrRootTr.GetChild(n);
            //表格的数据小于预设个数，才显示
            if (n < vInfo.ActiveCount)
            {
                // Requires SuitIDList to hold at least ActiveCount ids. If a tier's row data is
                // missing, the row is neither shown, hidden nor positioned, and SuiHeight does not
                // advance, so the next row moves up into its place.
                Tab_JieYuanSuit vActiveData = DataInstance<Tab_JieYuanSuit>.Instance.GetDataById(vInfo.SuitIDList[n]);
                if (vActiveData == null)
                {
                    continue;
                }
                vTransform.gameObject.SetActive(true);
                // Rows stack downward: each tier starts where the previous one's accumulated
                // height ended.
                vTransform.localPosition = new Vector3(0, -SuiHeight, 0);

                //套装激活属性
                if (n < nActiveCount)
                {

                    // The Cut child gets the same fixed local offset in both branches, so it does
                    // not depend on the tier's height.
                    vTransform.Find("Cut").localPosition = new Vector3(84, 50, 0);
                    //标题
                    UILabel vTitle = vTransform.Find("Title").GetComponent<UILabel>();
                    StringBuilder vBuilder = MyStrBuilder.Get();
                    vBuilder.Append("[5FFFB9FF]");
                    // The header is formatted with the piece count the tier needs: row 0 gets 2,
                    // row 1 gets 4, row 2 gets 6. The prefixed colour tag marks the tier as
                    // active.
                    vBuilder.Append(StrDictionary.GetClientDictionaryString(1662216, (n + 1) * 2));
                    string sTotalInfo = vBuilder.ToString();
                    MyStrBuilder.Recycle(vBuilder);
                    vTitle.text = sTotalInfo;

                    //属性
                    Transform vAttrList = vTransform.Find("AttrList");
                    //战力
                    float fPower = 0;
                    //从第二条属性开始（第一个属性是战力的预设，需要最后设置）
                    for (int i = 1; i < vAttrList.childCount; i++)
                    {
                        // AttrList child 0 is reserved for the power line, so child i shows
                        // attribute i-1. With 4 children, at most 3 attributes fit and any extras
                        // in the table are not shown.
                        Transform vAttrTr = vAttrList.GetChild(i);
                        int nNewIndex = i - 1;
                        // AttrValueList is indexed in parallel with AttrIdList and must be at
                        // least as long.
                        if (nNewIndex < vActiveData.AttrIdList.Count)
                        {
                            UILabel vAttrLabel = vAttrTr.transform.Find("AttrValue").GetComponent<UILabel>();
                            // Each attribute's power contribution is summed alongside its label so
                            // the total can be written into child 0 once the loop ends.
                            SetPowerSuitAttr(vAttrLabel, vActiveData.AttrIdList[nNewIndex], vActiveData.AttrValueList[nNewIndex], ESuitAttrType.Type_Actice);
                            //计算战力
                            fPower += MyUtility.CalcCombatPowerByAdd(vActiveData.AttrValueList[nNewIndex], vActiveData.AttrIdList[nNewIndex]);
                        }
                        else
                        {
                            vAttrTr.gameObject.SetActive(false);
                        }
                    }
                    //战力设置
                    UILabel vPowerAttrLabel = vAttrList.GetChild(0).transform.Find("AttrValue").GetComponent<UILabel>();
                    // Id -1 marks the power line, which SetPowerSuitAttr lets through its
                    // negative-id check. The float sum is truncated, e.g. 123.9 becomes 123.
                    SetPowerSuitAttr(vPowerAttrLabel, -1, (int)fPower, ESuitAttrType.Type_Power);
                    // Extra gap after each tier. A tier with 2 attributes adds 3×30 (two
                    // attributes plus the power line) + 50 = 140, so the next row sits at y =
                    // -140.
                    SuiHeight += 50;
                    //套装未激活属性
                }
                else
                {
                    // Same layout as the active branch; only the colours and display modes differ.
                    vTransform.Find("Cut").localPosition = new Vector3(84, 50, 0);
                    //标题
                    UILabel vTitle = vTransform.Find("Title").GetComponent<UILabel>();
                    StringBuilder vBuilder = MyStrBuilder.Get();
                    vBuilder.Append("[B8D7FFFF]");
                    vBuilder.Append(StrDictionary.GetClientDictionaryString(1662216, (n + 1) * 2));
                    string sTotalInfo = vBuilder.ToString();
                    MyStrBuilder.Recycle(vBuilder);
                    vTitle.text = sTotalInfo;

                    //属性
                    Transform vAttrList = vTransform.Find("AttrList");
                    //战力
                    float fPower = 0;
                    //从第二条属性开始（第一个属性是战力的预设，需要最后设置）
                    for (int i = 1; i < vAttrList.childCount; i++)
                    {
                        Transform vAttrTr = vAttrList.GetChild(i);
                        int nNewIndex = i - 1;
                        if (nNewIndex < vActiveData.AttrIdList.Count)
                        {
                            UILabel vAttrLabel = vAttrTr.transform.Find("AttrValue").GetComponent<UILabel>();
                            // Still sums power for not-yet-active tiers, so the tip shows what
                            // unlocking the tier would add.
                            SetPowerSuitAttr(vAttrLabel, vActiveData.AttrIdList[nNewIndex], vActiveData.AttrValueList[nNewIndex], ESuitAttrType.Type_NoOpen);
                            //计算战力
                            fPower += MyUtility.CalcCombatPowerByAdd(vActiveData.AttrValueList[nNewIndex], vActiveData.AttrIdList[nNewIndex]);
                        }
                        else
                        {
                            vAttrTr.gameObject.SetActive(false);
                        }
                    }
                    //战力设置
                    UILabel vPowerAttrLabel = vAttrList.GetChild(0).transform.Find("AttrValue").GetComponent<UILabel>();
                    // Type_PowerNoOpen formats the total with the not-yet-active colouring and a
                    // "+" before the number.
                    SetPowerSuitAttr(vPowerAttrLabel, -1, (int)fPower, ESuitAttrType.Type_PowerNoOpen);
                    SuiHeight += 50;
                }
            }
            else
            {
                // Pooled rows beyond the suit's tier count are hidden, so one prefab can serve
                // suits with fewer tiers.
                vTransform.gameObject.SetActive(false);
            }
        }
    }



    //穿戴界面保护tips显示
    private void SetNoPowerAttr(Tab_JieYuanSuitInfo vInfo, int nActiveCount)
    {
        // Same tier walk as SetPowerAttr, but without a power line: AttrList children map directly
        // to attributes from index 0, and there is no extra gap between tiers.
        for (int n = 0; n < m_AttrRootTr.childCount; n++)
        {
            Transform vTransform = m_AttrRootTr.GetChild(n);
            //表格的数据小于预设个数，才显示
            if (n < vInfo.ActiveCount)
            {
                // As in SetPowerAttr, SuitIDList must cover ActiveCount entries. A null row is
                // left untouched and adds no height.
                Tab_JieYuanSuit vActiveData = DataInstance<Tab_JieYuanSuit>.Instance.GetDataById(vInfo.SuitIDList[n]);
                if (vActiveData == null)
                {
                    continue;
                }
                vTransform.gameObject.SetActive(true);

                //套装激活属性
                if (n < nActiveCount)
                {
                    //标题
                    UILabel vTitle = vTransform.Find("Title").GetComponent<UILabel>();
                    StringBuilder vBuilder = MyStrBuilder.Get();
                    vBuilder.Append("[5FFFB9FF]");
                    vBuilder.Append(StrDictionary.GetClientDictionaryString(1662216, (n + 1) * 2));
                    string sTotalInfo = vBuilder.ToString();
                    MyStrBuilder.Recycle(vBuilder);
                    vTitle.text = sTotalInfo;

                    //属性
                    Transform vAttrList = vTransform.Find("AttrList");
                    // Cases 1 to 4 share the same body. Rows with n of 5 or more are activated and
                    // titled but not positioned or filled, because the switch has no default.
                    switch (n)
                    {
                        //对应的第一套属性
                        case 0:
                            // Equivalent to -SuiHeight at this point, since both InitSuitAttr
                            // overloads reset SuiHeight to 0 and row 0 is the first one placed.
                            vTransform.localPosition = new Vector3(0, 0, 0);
                            for (int i = 0; i < vAttrList.childCount; i++)
                            {
                                Transform vAttrTr = vAttrList.GetChild(i);
                                if (i < vActiveData.AttrIdList.Count)
                                {
                                    UILabel vAttrLabel = vAttrTr.transform.Find("AttrValue").GetComponent<UILabel>();
                                    // Each visible attribute adds 30 to SuiHeight and 25 to
                                    // AttrHeight inside SetSuitAttr.
                                    SetSuitAttr(vAttrLabel, vActiveData.AttrIdList[i], vActiveData.AttrValueList[i], ESuitAttrType.Type_Actice);
                                }
                                else
                                {
                                    vAttrTr.gameObject.SetActive(false);
                                }
                            }
                            break;
                        //对应的第二套属性
                        case 1:
                            // Placed below everything drawn so far. If tier 0 showed 3 attributes,
                            // SuiHeight is 90 and this row goes to y = -90.
                            vTransform.localPosition = new Vector3(0, -SuiHeight, 0);
                            for (int i = 0; i < vAttrList.childCount; i++)
                            {
                                Transform vAttrTr = vAttrList.GetChild(i);
                                if (i < vActiveData.AttrIdList.Count)
                                {
                                    UILabel vAttrLabel = vAttrTr.transform.Find("AttrValue").GetComponent<UILabel>();
                                    SetSuitAttr(vAttrLabel, vActiveData.AttrIdList[i], vActiveData.AttrValueList[i], ESuitAttrType.Type_Actice);
                                }
                                else
                                {
                                    vAttrTr.gameObject.SetActive(false);
                                }
                            }
                            break;
                        //对应的第三套属性
                        case 2:
                            vTransform.localPosition = new Vector3(0, -SuiHeight, 0);
                            for (int i = 0; i < vAttrList.childCount; i++)
                            {
                                Transform vAttrTr = vAttrList.GetChild(i);
                                if (i < vActiveData.AttrIdList.Count)
                                {
                                    UILabel vAttrLabel = vAttrTr.transform.Find("AttrValue").GetComponent<UILabel>();
                                    SetSuitAttr(vAttrLabel, vActiveData.AttrIdList[i], vActiveData.AttrValueList[i], ESuitAttrType.Type_Actice);
                                }
                                else
                                {
                                    vAttrTr.gameObject.SetActive(false);
                                }
                            }
                            break;
                        //对应的第四套属性
                        case 3:
                            vTransform.localPosition = new Vector3(0, -SuiHeight, 0);
                            for (int i = 0; i < vAttrList.childCount; i++)
                            {
                                Transform vAttrTr = vAttrList.GetChild(i);
                                if (i < vActiveData.AttrIdList.Count)
                                {
                                    UILabel vAttrLabel = vAttrTr.transform.Find("AttrValue").GetComponent<UILabel>();
                                    SetSuitAttr(vAttrLabel, vActiveData.AttrIdList[i], vActiveData.AttrValueList[i], ESuitAttrType.Type_Actice);
                                }
                                else
                                {
                                    vAttrTr.gameObject.SetActive(false);
                                }
                            }
                            break;
                        //对应的第五套属性
                        case 4:
                            vTransform.localPosition = new Vector3(0, -SuiHeight, 0);
                            for (int i = 0; i < vAttrList.childCount; i++)
                            {
                                Transform vAttrTr = vAttrList.GetChild(i);
                                if (i < vActiveData.AttrIdList.Count)
                                {
                                    UILabel vAttrLabel = vAttrTr.transform.Find("AttrValue").GetComponent<UILabel>();
                                    SetSuitAttr(vAttrLabel, vActiveData.AttrIdList[i], vActiveData.AttrValueList[i], ESuitAttrType.Type_Actice);
                                }
                                else
                                {
                                    vAttrTr.gameObject.SetActive(false);
                                }
                            }
                            break;
                    }
                    //套装未激活属性
                }
                else
                {
                    //标题
                    UILabel vTitle = vTransform.Find("Title").GetComponent<UILabel>();
                    // The inactive header carries a different colour tag but the same piece-count
                    // text as the active one.
                    StringBuilder vBuilder = MyStrBuilder.Get();
                    vBuilder.Append("[B8D7FFFF]");
                    vBuilder.Append(StrDictionary.GetClientDictionaryString(1662216, (n + 1) * 2));
                    string sTotalInfo = vBuilder.ToString();
                    MyStrBuilder.Recycle(vBuilder);
                    vTitle.text = sTotalInfo;

                    //属性
                    Transform vAttrList = vTransform.Find("AttrList");
                    // Same per-row placement as the active branch, but each label is drawn in
                    // Type_NoOpen style.
                    switch (n)
                    {
                        //对应的第一套属性
                        case 0:
                            vTransform.localPosition = new Vector3(0, 0, 0);
                            for (int i = 0; i < vAttrList.childCount; i++)
                            {
                                Transform vAttrTr = vAttrList.GetChild(i);
                                if (i < vActiveData.AttrIdList.Count)
                                {
                                    UILabel vAttrLabel = vAttrTr.transform.Find("AttrValue").GetComponent<UILabel>();
                                    SetSuitAttr(vAttrLabel, vActiveData.AttrIdList[i], vActiveData.AttrValueList[i], ESuitAttrType.Type_NoOpen);
                                }
                                else
                                {
                                    vAttrTr.gameObject.SetActive(false);
                                }
                            }
                            break;
                        //对应的第二套属性
                        case 1:
                            vTransform.localPosition = new Vector3(0, -SuiHeight, 0);
                            for (int i = 0; i < vAttrList.childCount; i++)
                            {
                                Transform vAttrTr = vAttrList.GetChild(i);
                                if (i < vActiveData.AttrIdList.Count)
                                {
                                    UILabel vAttrLabel = vAttrTr.transform.Find("AttrValue").GetComponent<UILabel>();
                                    SetSuitAttr(vAttrLabel, vActiveData.AttrIdList[i], vActiveData.AttrValueList[i], ESuitAttrType.Type_NoOpen);
                                }
                                else
                                {
                                    vAttrTr.gameObject.SetActive(false);
                                }
                            }
                            break;
                        //对应的第三套属性
                        case 2:
                            vTransform.localPosition = new Vector3(0, -SuiHeight, 0);
                            for (int i = 0; i < vAttrList.childCount; i++)
                            {
                                Transform vAttrTr = vAttrList.GetChild(i);
                                if (i < vActiveData.AttrIdList.Count)
                                {
                                    UILabel vAttrLabel = vAttrTr.transform.Find("AttrValue").GetComponent<UILabel>();
                                    SetSuitAttr(vAttrLabel, vActiveData.AttrIdList[i], vActiveData.AttrValueList[i], ESuitAttrType.Type_NoOpen);
                                }
                                else
                                {
                                    vAttrTr.gameObject.SetActive(false);
                                }
                            }
                            break;
                        //对应的第四套属性
                        case 3:
                            vTransform.localPosition = new Vector3(0, -SuiHeight, 0);
                            for (int i = 0; i < vAttrList.childCount; i++)
                            {
                                Transform vAttrTr = vAttrList.GetChild(i);
                                if (i < vActiveData.AttrIdList.Count)
                                {
                                    UILabel vAttrLabel = vAttrTr.transform.Find("AttrValue").GetComponent<UILabel>();
                                    SetSuitAttr(vAttrLabel, vActiveData.AttrIdList[i], vActiveData.AttrValueList[i], ESuitAttrType.Type_NoOpen);
                                }
                                else
                                {
                                    vAttrTr.gameObject.SetActive(false);
                                }
                            }
                            break;
                        //对应的第五套属性
                        case 4:
                            vTransform.localPosition = new Vector3(0, -SuiHeight, 0);
                            for (int i = 0; i < vAttrList.childCount; i++)
                            {
                                Transform vAttrTr = vAttrList.GetChild(i);
                                if (i < vActiveData.AttrIdList.Count)
                                {
                                    UILabel vAttrLabel = vAttrTr.transform.Find("AttrValue").GetComponent<UILabel>();
                                    SetSuitAttr(vAttrLabel, vActiveData.AttrIdList[i], vActiveData.AttrValueList[i], ESuitAttrType.Type_NoOpen);
                                }
                                else
                                {
                                    vAttrTr.gameObject.SetActive(false);
                                }
                            }
                            break;
                    }
                }
            }
            else
            {
                // Rows past the suit's tier count are hidden, as in SetPowerAttr.
                vTransform.gameObject.SetActive(false);
            }
        }
    }

    //穿戴界面保护tips属性
    private void SetSuitAttr(UILabel vLabel, int nAttrId, int nAttrValue, ESuitAttrType eType)
    {
        // Negative attribute ids hide the label without adding height, so blank table slots leave
        // no gap. Only Type_Power lets a negative id through, for the -1 power line.
        if (nAttrId < 0 && eType != ESuitAttrType.Type_Power)
        {
            vLabel.gameObject.SetActive(false);
            return;
        }
        // The label is re-shown every time because a previous call on the same pooled row may have
        // hidden it.
        vLabel.gameObject.SetActive(true);
        // Heights grow only for labels that are actually shown; SuiHeight drives row placement and
        // AttrHeight sizes the background.
        SuiHeight += 30;
        //增加属性的高度
        AttrHeight += 25;
        switch (eType)
        {
            case ESuitAttrType.Type_Actice:
                //激活的属性（绿色）
                StringBuilder vBuilder = MyStrBuilder.Get();
                vBuilder.Append("[5FFFB9FF]");
                vBuilder.Append(StrDictionary.GetClientDictionaryString(nAttrId));
                vBuilder.Append("+");
                // The attribute id serves both as a client string key for the name and, cast to
                // EPropertyType, to pick how the value is formatted.
                vBuilder.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
                string sAttrValue = vBuilder.ToString();
                MyStrBuilder.Recycle(vBuilder);
                vLabel.text = sAttrValue;
                break;
            case ESuitAttrType.Type_NoOpen:
                //未激活的属性（灰色）
                vLabel.text = string.Format("[B8D7FFFF]{0}[-][FBFFFF]+{1}[-]", StrDictionary.GetClientDictionaryString(nAttrId), UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
                break;
            case ESuitAttrType.Type_Power:
                // Id -1 is the power line: the caption string 1662217 is followed directly by the
                // raw number, with no value formatting.
                if (nAttrId == -1)
                {
                    vLabel.text = StrDictionary.GetClientDictionaryString(1662217) + nAttrValue.ToString();
                }
                else
                {

                    // Any other id in Type_Power mode is written as "name+value" without a colour
                    // tag.
                    StringBuilder vBuilder1 = MyStrBuilder.Get();
                    vBuilder1.Append(StrDictionary.GetClientDictionaryString(nAttrId));
                    vBuilder1.Append("+");
                    vBuilder1.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
                    string sAttrValue1 = vBuilder1.ToString();
                    MyStrBuilder.Recycle(vBuilder1);
                    vLabel.text = sAttrValue1;
                }
                break;
        }
    }

    //战力界面保护tips属性的设置
    private void SetPowerSuitAttr(UILabel vLabel, int nAttrId, int nAttrValue, ESuitAttrType eType)
    {
        // Both power modes pass this check so the -1 power line is drawn for active and
        // not-yet-active tiers. Other negative ids hide the label and add no height.
        if (nAttrId < 0 && eType != ESuitAttrType.Type_Power && eType != ESuitAttrType.Type_PowerNoOpen)
        {
            vLabel.gameObject.SetActive(false);
            return;
        }
        //显示属性值
        vLabel.gameObject.SetActive(true);
        //增加属性的高度
        SuiHeight += 30;

        // The builder is taken only after the early return, so every path that gets one reaches
        // the Recycle call below.
        StringBuilder vBuilder = MyStrBuilder.Get();
        switch (eType)
        {
            case ESuitAttrType.Type_Actice:
                //激活的属性（绿色）
                vBuilder.Append(m_GreenColor);
                vBuilder.Append(StrDictionary.GetClientDictionaryString(nAttrId));
                vBuilder.Append("+");
                vBuilder.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
                break;
            case ESuitAttrType.Type_NoOpen:
                //未激活的属性（灰色）
                vBuilder.Append("[B8D7FFFF]");
                vBuilder.Append(StrDictionary.GetClientDictionaryString(nAttrId));
                vBuilder.Append("[-][FBFFFF]+");
                vBuilder.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
                vBuilder.Append("[-]");
                break;
            // Used by SetPowerAttr for active tiers, and here only with id -1, which takes the
            // first branch.
            case ESuitAttrType.Type_Power:
                if (nAttrId == -1)
                {
                    // The active power line reads "<caption> <number>" with a space, while the
                    // not-yet-active one below uses "+" before the number.
                    vBuilder.Append("[34BA45]");
                    vBuilder.Append(StrDictionary.GetClientDictionaryString(1662217));
                    vBuilder.Append(" ");
                    vBuilder.Append(nAttrValue);
                    vBuilder.Append("[-]");
                }
                else
                {

                    vBuilder.Append("[34BA45]");
                    vBuilder.Append(StrDictionary.GetClientDictionaryString(nAttrId));
                    vBuilder.Append("+");
                    vBuilder.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
                    vBuilder.Append("[-]");
                }
                break;
            // Reached only from SetPowerAttr for tiers the player has not unlocked yet; like
            // Type_NoOpen, it colours the caption and the value separately.
            case ESuitAttrType.Type_PowerNoOpen:
                if (nAttrId == -1)
                {
                    vBuilder.Append("[B8D7FFFF]");
                    vBuilder.Append(StrDictionary.GetClientDictionaryString(1662217));
                    vBuilder.Append("[-][FBFFFF]+");
                    // The raw integer total is appended as is, not through GetAttrValueTxt,
                    // because -1 is not a property id.
                    vBuilder.Append(nAttrValue);
                    vBuilder.Append("[-]");
                }
                else
                {
                    vBuilder.Append("[B8D7FFFF]");
                    vBuilder.Append(StrDictionary.GetClientDictionaryString(nAttrId));
                    vBuilder.Append("[-][FBFFFF]+");
                    vBuilder.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
                    vBuilder.Append("[-]");
                }
                break;
        }
        // The string is built before the builder goes back to the pool, so the label never holds a
        // reference to a pooled buffer.
        string sAttrValue = vBuilder.ToString();
        MyStrBuilder.Recycle(vBuilder);
        vLabel.text = sAttrValue;
    }

}
