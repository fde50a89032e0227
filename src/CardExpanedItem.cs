/*
 * Shows one collection entry from Tab_XianYuZhiYiBase: its model, level label, four chain locks
 * with a center lock, a quality effect once unlocked, and a red point. Init binds the row and
 * draws the first state, and after that the entry changes only through three events, each filtered
 * to this entry by Id or ModelId. Lock and unlock levels come from the shared CardExpandData, and
 * the model is grayed while the unlock level is 0. Listeners are registered in Awake through
 * OnEnable and removed in OnDestroy through OnDisable.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

public class CardExpanedItem : ComponentBase
{
    CardExpandData CardExpandData = GameManager.gameManager.PlayerDataPool.CardExpandData;

    private int Id;
    private int ModelId;
    private UILabel m_LevelLabel;
    private UIModel m_cardModel;
    /// <summary>
    /// Four chain lock nodes; index i is hidden on a level-up once the lock level passes i.
    /// </summary>
    GameObject[] m_ChainAttr = new GameObject[4];
    GameObject m_ChainCenter;
    GameObject m_ChainRoot;
    GameObject m_RedPoint;

    GameObject m_EffectRoot;

    public override void Awake()
    {
        SetAttributes();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int,bool>(EEventType.Event_UpdateLockExpandItem, InitBookInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCardExpanedTabRedPoint, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBookItemChain, UpdateChain);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateLockExpandItem, InitBookInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCardExpanedTabRedPoint, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBookItemChain, UpdateChain);
    }
    
    public override void OnDestroy()
    {
        OnDisable();
    }

    void SetAttributes()
    {
        AttributeList attr = GetAttrList();
        // Attribute order is fixed: 0 model, 2 chain center, 3 to 6 the four chains, 7 chain root,
        // 8 red point, 9 effect root; index 1 is not read here.
        m_cardModel = CheckAndAddComp<UIModel>(attr.m_lstGameObj[0], true);
        m_LevelLabel = attr.m_lstLabel[0];
        m_ChainCenter = attr.m_lstGameObj[2];
        m_ChainAttr[0] = attr.m_lstGameObj[3];
        m_ChainAttr[1] = attr.m_lstGameObj[4];
        m_ChainAttr[2] = attr.m_lstGameObj[5];
        m_ChainAttr[3] = attr.m_lstGameObj[6];
        m_ChainRoot = attr.m_lstGameObj[7];
        m_RedPoint = attr.m_lstGameObj[8];
        m_EffectRoot = attr.m_lstGameObj[9];
    }
    
    //tabId为 tab_XianYuZhiYiBase ID
    public void Init(int tabId)
    {
        // Id filters InitBookInfo and is the key for every CardExpandData lookup.
        Id = tabId;
        gameObject.name = tabId.ToString();

        Tab_XianYuZhiYiBase item = DataInstance<Tab_XianYuZhiYiBase>.Instance.GetDataById(tabId);

        // Removes the first child of each chain node and of the center, clearing an earlier lock
        // effect before this row is drawn.
        for (int i = 0; i < m_ChainAttr.Length; i++)
        {
            if (m_ChainAttr[i].transform.childCount > 0)
            {
                UnityEngine.GameObject.Destroy(m_ChainAttr[i].transform.GetChild(0).gameObject);
            }

        }

        if (m_ChainCenter.transform.childCount > 0)
        {
            UnityEngine.GameObject.Destroy(m_ChainCenter.transform.GetChild(0).gameObject);
        }
        
        // The first draw passes false, so only the quality layout is applied and lock visibility
        // is left as it is.
        InitBookModel(item.ModelId);
        InitBookInfo(item.ID, false);
    }

    //初始化灵宝模型
    void InitBookModel(int modelId)
    {
        Tab_CharModel charModelRow = DataInstance<Tab_CharModel>.Instance.GetDataById(modelId);
        // A missing model row leaves the model and ModelId unchanged, so UpdateChain keeps
        // matching the earlier ModelId.
        if (charModelRow == null)
        {
            return;
        }

        m_cardModel.gameObject.name = modelId.ToString();
        this.ModelId = modelId;
        m_cardModel.ShowUIModel(charModelRow.ResPath, modelId);
    }

    //初始化灵宝链条信息
    void InitBookInfo(int tabId,bool islevelUp)
    {
        // Event calls for other entries are ignored.
        if (Id != tabId)
        {
            return;
        }

        // Unlock level 0 shows the locked state: no effect, chains shown, and the locked label.
        if (this.CardExpandData.GetUnLockBookLevel(tabId) == 0)// 0==未解锁   其他==已解锁
        {
            m_EffectRoot.SetActive(false);
            m_ChainRoot.SetActive(true);
            UIManager.SetLabel(m_LevelLabel, StrDictionary.GetClientDictionaryString(1190007));
        }
        else
        {
            m_EffectRoot.SetActive(true);
            // Replaces the previous quality effect; qualities 3 to 6 each pick their own effect
            // name.
            if (m_EffectRoot.transform.childCount > 0)
            {
                UnityEngine.GameObject.Destroy(m_EffectRoot.transform.GetChild(0).gameObject);
            }
            Tab_XianYuZhiYiBase itemBase = DataInstance<Tab_XianYuZhiYiBase>.Instance.GetDataById(tabId);
            string path = "";
            switch (itemBase.Quality)
            {
                case 3: 
                    path = "WS_xianyu_shu01_zishen_01";
                    break;
                case 4:
                    path = "WS_xianyu_shu02_zishen_01";
                    break;
                case 5:
                    path = "WS_xianyu_shu03_zishen_01";
                    break;
                case 6:
                    path = "WS_xianyu_shu04_zishen_01";
                    break;
                default:break;
            }
            EffectManager.Instance.CreateEffect("WSUIEffect/" + path, m_EffectRoot, 0, "Effect", -1, null);
            m_ChainRoot.SetActive(false);
            // The label shows the level text with the unlock level appended.
            UIManager.SetLabel(m_LevelLabel, StrDictionary.GetClientDictionaryString(1190005) + this.CardExpandData.GetUnLockBookLevel(tabId));
        }
        
        int lockLevel = this.CardExpandData.GetLockBookLevel(tabId)/*已解锁名石等级*/;
        // On a level-up event the chains are shown or hidden by lock level: with lockLevel 2,
        // chains 0 and 1 hide and chains 2 and 3 stay; the center hides only at 4.
        if (islevelUp)
        {
            if (lockLevel == 4)//解锁全部
            {
                m_ChainCenter.SetActive(false);
            }
            else
            {
                m_ChainCenter.SetActive(true);
            }
            for (int i = 0; i < m_ChainAttr.Length; i++)
            {
                if (lockLevel > i)
                {
                    m_ChainAttr[i].SetActive(false);
                }
                else
                {
                    m_ChainAttr[i].SetActive(true);
                }
            }

            UpdateBookModelColor();
        }
        else
        {
            // Otherwise the chains are placed and scaled by quality; qualities outside 3 to 6 keep
            // Vector3.one for all three values.
            Garrevex.Tab_XianYuZhiYiBase itemBase = DataInstance<Tab_XianYuZhiYiBase>.Instance.GetDataById(tabId);
            Vector3 scale = Vector3.one;
            Vector3 chainPosition = Vector3.one;
            Vector3 chainCenter = Vector3.one;
            switch (itemBase.Quality)
            {
                case 3:
                    chainPosition = new Vector3(-4.2f, -124.3f, 0);
                    scale = new Vector3(165f, 190f, 150f);
                    chainCenter = new Vector3(-3.0f, 25, -350);
                    break;
                case 4:
                    chainPosition = new Vector3(-5.31f, -130.1f, 0);
                    scale = new Vector3(170f, 195f, 150f);
                    chainCenter = new Vector3(-3.0f, 25, -350);
                    break;
                case 5:
                    chainPosition = new Vector3(-5.2f, -127.2f, 0);
                    scale = new Vector3(160f, 190f, 150f);
                    chainCenter = new Vector3(-5.0f, 25, -350);
                    break;
                case 6:
                    chainPosition = new Vector3(-15.8f, -130.7f, 0);
                    scale = new Vector3(180f, 195f, 150f);
                    chainCenter = new Vector3(-10.0f, 25, -350);
                    break;
                default:
                    break;
            }
            for (int i = 0; i < m_ChainAttr.Length; i++)
            {
                m_ChainAttr[i].transform.localPosition = chainPosition;
                m_ChainAttr[i].transform.localScale = scale;
            }
            m_ChainCenter.transform.localPosition = chainCenter;
        }

        // The red point is refreshed on every draw.
        UpdateRedPoint();
    }
    //添加灵宝链后会调用这里
    void UpdateChain(int modelId)
    {
        // Runs only for the entry showing this model, and only while its object is active.
        if (ModelId != modelId  || !gameObject.activeSelf)
        {
            return;
        }
        AddAndProcessCoroutine(AfterAddChain());
    }
    IEnumerator AfterAddChain()
    {
        // Waits 0.1 s before reading the lock level.
        yield return new WaitForSeconds(0.1f);
        int lockLevel = this.CardExpandData.GetLockBookLevel(Id);

        // Every chain is shown again, and each still-locked index i gets effect suo_0 followed by
        // i+1; with lockLevel 1, chains 1, 2 and 3 get effects 02, 03 and 04.
        for (int i = 0; i < m_ChainAttr.Length; i++)
        {
            m_ChainAttr[i].SetActive(true);
            if (i >= lockLevel)
            {
                StringBuilder str = MyStrBuilder.Get();
                str.Append("WSUIEffect/WS_UI_XYZY_suo_0");
                str.Append(i + 1);
                string effectName = str.ToString();
                MyStrBuilder.Recycle(str);
                EffectManager.Instance.CreateEffect(effectName, m_ChainAttr[i], 0, "Effect", -1, null);
            }
        }

        // The center lock effect appears only while fewer than four locks are undone.
        if (lockLevel < 4)
        {
            m_ChainCenter.SetActive(true);
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_XYZY_suo_05", m_ChainCenter, 0, "LockEffect", -1, null);
        }

        UpdateBookModelColor();
    }

    void UpdateBookModelColor()
    {
        // Gray is 1 while the entry is still locked (unlock level 0), else 0.
        int grayRangeValue = this.CardExpandData.GetUnLockBookLevel(Id) == 0 ? 1 : 0;
        MaterialPropertyBlock materialPropertyBlock = new MaterialPropertyBlock();
        SkinnedMeshRenderer[] smRender = m_cardModel.transform.GetComponentsInChildren<SkinnedMeshRenderer>(true);
        for (int i = 0; i < smRender.Length; i++)
        {
            // Reads each renderer's block first, so its other per-renderer overrides are kept when
            // the gray value is written.
            smRender[i].GetPropertyBlock(materialPropertyBlock);
            materialPropertyBlock.SetFloat(ShaderProp.GrayRange, grayRangeValue);
            smRender[i].SetPropertyBlock(materialPropertyBlock);
        }
    }

    void UpdateRedPoint()
    {
        // The red point state comes from CardExpandData for this Id.
        m_RedPoint.SetActive(this.CardExpandData.CheckRedPointOfBookItem(Id));
    }

    public void SetBookModelActive(bool b)
    {
        gameObject.SetActive(b);
    }
}
