/*
 * Tooltip for one ShengLing skill. Init fills in the icon, name, level or lock text and one or two
 * description sections from the skill tables, then sizes the background and places it beside a
 * given point. InitInspector, which Awake runs, takes widgets from the AttributeList by fixed
 * index, so Init depends on Awake having run first. IsFullLevel scans the passive-skill table for
 * consecutive ids after the current one to count reachable levels. Its result picks which sections
 * show and sets m_IsJustOne, which UpdateSize reads to choose a one- or two-section height. Each
 * frame, a press or touch outside the background closes the tooltip.
 */
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

public class TipShengLingSkillItem : ComponentBase
{
    UISprite m_SkillIcon;
    UILabel m_SkillName;
    UILabel m_SKillLimit;
    GameObject m_SkillRoot1;
    UILabel m_SkillDesc1;
    UILabel m_DescLabel1;
    //Upgrade
    GameObject m_SkillRoot2;
    UILabel m_SkillDesc2;
    UILabel m_DescLabel2;

    /// <summary>
    /// Parent whose pivot and child offsets ScaleEffect changes, so the pop-in grows from the side
    /// given by bIsRight.
    /// </summary>
    UIWidget m_AnchorWidget;

    UISprite m_BgIcon;

    /// <summary>
    /// Set by Init and read by UpdateSize; true means only the first description section is
    /// measured.
    /// </summary>
    private bool m_IsJustOne = false;


    private void InitInspector()
    {
        // The indices 0 to 10 are fixed, so reordering this list breaks every lookup below.
        List<GameObject> lst = transform.GetComponent<AttributeList>().m_lstGameObj;
        m_SkillIcon = lst[0].GetComponent<UISprite>();
        m_SkillName = lst[1].GetComponent<UILabel>();
        m_SKillLimit = lst[2].GetComponent<UILabel>();
        m_SkillRoot1 = lst[3];
        m_SkillDesc1 = lst[4].GetComponent<UILabel>();
        m_DescLabel1 = lst[5].GetComponent<UILabel>();
        m_SkillRoot2 = lst[6];
        m_SkillDesc2 = lst[7].GetComponent<UILabel>();
        m_DescLabel2 = lst[8].GetComponent<UILabel>();
        m_AnchorWidget = lst[9].GetComponent<UIWidget>();
        m_BgIcon = lst[10].GetComponent<UISprite>();
    }

    /// <summary>
    /// With bIsRight the pivot moves to the left edge and each child shifts right by half the
    /// width, so content stays centred in the widget while it scales outward to the right; the else
    /// branch mirrors this. Example: a width of 400 puts the children at x = 200 or -200.
    /// </summary>
    private void ScaleEffect(bool bIsRight)
    {
        if (m_AnchorWidget != null)
        {
            if (bIsRight)
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.Left;
                for (int i = 0; i < m_AnchorWidget.transform.childCount; i++)
                {
                    m_AnchorWidget.transform.GetChild(i).localPosition = new Vector3(m_AnchorWidget.width / 2, 0, 0);
                }
            }
            else
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.Right;
                for (int i = 0; i < m_AnchorWidget.transform.childCount; i++)
                {
                    m_AnchorWidget.transform.GetChild(i).localPosition = new Vector3(-m_AnchorWidget.width / 2, 0, 0);
                }
            }

            // An existing TweenScale is reused and reconfigured, otherwise one is added; it runs
            // from zero to full scale over 0.25 seconds on unscaled time.
            TweenScale ts = m_AnchorWidget.gameObject.GetComponent<TweenScale>();
            if (ts == null)
                ts = m_AnchorWidget.gameObject.AddComponent<TweenScale>();
            ts.from = Vector3.zero;
            ts.to = new Vector3(1, 1, 1);
            ts.style = UITweener.Style.Once;
            ts.duration = 0.25f;
            ts.delay = 0;
            ts.ignoreTimeScale = true;
            ts.animationCurve = new AnimationCurve(
                new Keyframe(0, 0.001708984f, 2.513753f, 2.513753f),
                new Keyframe(0.25f, 0.65f, 2.32096f, 1.031073f),
                new Keyframe(1, 1, 0.09053117f, 0.09053117f));
        }
    }

    public override void Awake()
    {
        InitInspector();

        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void Update()
    {
        CheckToClose();
    }

    public void Init(Vector3 pos, bool bIsRight, bool bIsLock, Tab_ShengLingSkill vData)
    {
        // Runs before the data check, so the animation is set up even when the skill row is
        // missing and Init returns without sizing.
        ScaleEffect(bIsRight);

        Tab_PassiveSkillBase CurSkillData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vData.PassiveSkillId);
        if (CurSkillData == null)
        {
            return;
        }

        UIManager.SetSkillIcon(m_SkillIcon, CurSkillData.Icon);
        m_SkillName.text = CurSkillData.Name;

        if (bIsLock)
        {
            m_SKillLimit.text = StrDictionary.GetClientDictionaryString(1662360);
        }
        else
        {
            // The pooled builder is recycled straight after use; the text reads, for example,
            // Lv.3.
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("Lv.");
            sb.Append(vData.SkillLevel);
            string skillLimit = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_SKillLimit.text = skillLimit;
        }


        int nLevel = 0;
        Tab_PassiveSkillBase vNextData = null;
        // Must run before the branches, because nLevel and vNextData feed both the locked and the
        // normal second section.
        bool bIsFull = IsFullLevel(vData, out nLevel, out vNextData);

        m_SkillRoot1.SetActive(false);
        m_SkillRoot2.SetActive(false);
        if (bIsLock)
        {
            m_IsJustOne = vNextData == null;

            m_SkillRoot1.SetActive(true);
            m_SkillDesc1.text = StrDictionary.GetClientDictionaryString(1662361);
            m_DescLabel1.text = StrDictionary.GetClientDictionaryString(CurSkillData.SkillDescId);

            // Locked: the second section shows the highest level found by the scan, with that
            // level number appended.
            if (vNextData != null)
            {
                m_SkillRoot2.SetActive(true);
                m_SkillDesc2.text = StrDictionary.GetClientDictionaryString(1662362) + nLevel.ToString();
                m_DescLabel2.text = StrDictionary.GetClientDictionaryString(vNextData.SkillDescId);
            }
        }
        else if (bIsFull)
        {
            m_IsJustOne = true;

            m_SkillRoot1.SetActive(true);
            m_SkillDesc1.text = StrDictionary.GetClientDictionaryString(1662363) + vData.SkillLevel.ToString();
            m_DescLabel1.text = StrDictionary.GetClientDictionaryString(CurSkillData.SkillDescId);
        }
        else
        {
            m_IsJustOne = false;

            m_SkillRoot1.SetActive(true);
            m_SkillDesc1.text = StrDictionary.GetClientDictionaryString(1662363) + vData.SkillLevel.ToString();
            m_DescLabel1.text = StrDictionary.GetClientDictionaryString(CurSkillData.SkillDescId);

            // When exactly one level remains, vNextData from the scan is that level; otherwise the
            // row at PassiveSkillId + 1 is fetched, so the second section shows the next level
            // rather than the last one.
            if (vData.SkillLevel + 1 == nLevel)
            {
                m_SkillRoot2.SetActive(true);
                m_SkillDesc2.text = StrDictionary.GetClientDictionaryString(1662362) + nLevel.ToString();
                m_DescLabel2.text = StrDictionary.GetClientDictionaryString(vNextData.SkillDescId);
            }
            else
            {
                vNextData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vData.PassiveSkillId + 1);
                m_SkillRoot2.SetActive(true);
                m_SkillDesc2.text = StrDictionary.GetClientDictionaryString(1662364) + (vData.SkillLevel + 1).ToString();
                m_DescLabel2.text = StrDictionary.GetClientDictionaryString(vNextData.SkillDescId);
            }
        }

        UpdateSize(pos, bIsRight);
    }

    /// <summary>
    /// Walks ids PassiveSkillId + 1, + 2 and onward until a row is missing, for at most 100 steps,
    /// adding 1 to nLevel for each row found; vNextData ends as the last row found. Example: level
    /// 3 with id 1003, rows 1004 and 1005 present and 1006 absent gives nLevel 5 and vNextData =
    /// row 1005, so the skill is not full. It is full only when row id + 1 is absent.
    /// </summary>
    private bool IsFullLevel(Tab_ShengLingSkill vData, out int nLevel, out Tab_PassiveSkillBase vNextData)
    {
        bool bIsFull = false;
        vNextData = null;
        nLevel = vData.SkillLevel;
        int nCurSkillID = vData.PassiveSkillId + 1;
        for (int i = 0; i < 100; ++i)
        {
            Tab_PassiveSkillBase CurSkillData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(nCurSkillID);
            if (CurSkillData == null)
                break;
            else
                vNextData = CurSkillData;

            nCurSkillID++;
            nLevel++;
        }

        if (vData.SkillLevel == nLevel)
        {
            bIsFull = true;
        }

        return bIsFull;
    }

    /// <summary>
    /// Height starts at 175 and adds the first description; with two sections it also adds 15, 25
    /// and the second description, and a 25 bottom margin always follows. Example: descriptions of
    /// 60 and 40 give 175 + 60 + 15 + 25 + 40 + 25 = 340, with the second section placed at y =
    /// -100.
    /// </summary>
    public void UpdateSize(Vector3 pos, bool bIsRight)
    {
        int nW = m_BgIcon.width;
        int nH = 175;
        
        
        if (m_IsJustOne)
        {
            nH += m_DescLabel1.height;
        }
        else
        {
            nH += m_DescLabel1.height; //描述高度
            nH += 15; //称号到描述之间的距离

            m_SkillRoot2.transform.localPosition = new Vector3(0f, -(m_DescLabel1.height + 15 + 25), 0f);
            nH += 25; //第二组称号和第一组描述的距离
            nH += m_DescLabel2.height; //描述高度
        }
        nH += 25; //描述底部到边框的距离

        // Moves the centre half the background width toward the chosen side, so the tooltip's edge
        // sits at pos.
        if (bIsRight)
        {
            pos.x += nW / 2;
        }
        else
        {
            pos.x -= nW / 2;
        }

        m_BgIcon.height = nH;

        // Clamping uses the first UIRoot's manual size; a null root is only logged.
        UIRoot root = UIRoot.list[0];
        if (root == null)
            LogModule.ErrorLog("UIRoot is null !");
        float halfH = root.manualHeight / 2;
        // Keeps pos.y at least the height minus half the root height. Example: with manualHeight
        // 720, height 340 and pos.y -100, -100 + 360 < 340, so pos.y becomes -20.
        if (pos.y + halfH < m_BgIcon.height)
        {
            pos.y = m_BgIcon.height - halfH;
        }
        float halfW = root.manualWidth / 2;
        // The horizontal clamp applies only to the right side.
        if (bIsRight && pos.x + nW / 2 > halfW)
        {
            pos.x = halfW - nW / 2;
        }

        transform.localPosition = pos;
    }

    /// <summary>
    /// A mouse press, or a Began or Stationary touch, whose ray hits no collider on the background
    /// closes the tooltip; a Canceled, Ended or Moved touch skips closing for that frame.
    /// </summary>
    public void CheckToClose()
    {
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool bIsBg = true;
                Vector3 mousePotion = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(mousePotion);
                RaycastHit[] hits = Physics.RaycastAll(ray);
                foreach (RaycastHit hit in hits)
                {
                    var go = hit.collider.gameObject;
                    // Matched by object identity, so colliders on other objects, the background's
                    // children included, do not keep the tooltip open.
                    if (go == m_BgIcon.gameObject)
                    {
                        bIsBg = false;
                        break;
                    }
                }

                if (bIsBg)
                {
                    ClosePopItemUI();
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                bool bIsBg = true;
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    Touch myTouch = Input.GetTouch(i);
                    //触摸屏的处理逻辑写在这
                    if (myTouch.phase == TouchPhase.Canceled ||
                        myTouch.phase == TouchPhase.Ended ||
                        myTouch.phase == TouchPhase.Moved)
                    {
                        bIsBg = false;
                        break;
                    }

                    Ray ray = UICamera.mainCamera.ScreenPointToRay(myTouch.position);

                    RaycastHit[] hits = Physics.RaycastAll(ray);
                    foreach (RaycastHit hit in hits)
                    {
                        var go = hit.collider.gameObject;
                        if (go == m_BgIcon.gameObject)
                        {
                            bIsBg = false;
                            break;
                        }
                    }

                    if (bIsBg == false)
                        break;
                }

                if (bIsBg)
                {
                    ClosePopItemUI();
                }
            }
        }
    }

    public void ClosePopItemUI()
    {
        UIManager.CloseUI(417);
    }
}
