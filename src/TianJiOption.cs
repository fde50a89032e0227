/*
 * Drives one lockable cell of a nine-cell reward box: a locked face with a price, and a reward
 * icon revealed by door tweens and a particle effect. Init sets the price and currency and resets
 * the cell to locked. SetLock and SetUnlock set the still states, while PlayUnlockAnim runs the
 * reveal. Clicking a locked cell checks the player's currency and sends a Type 5 ask with the cell
 * index; the cell itself does not change until PlayUnlockAnim is called. Two timers stage the
 * reveal and are removed on disable.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

public class TianJiOption : ComponentBase
{

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        m_LockPart      = attrList.m_lstGameObj[0];
        m_Item          = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1]);
        m_LeftDoor      = attrList.m_lstGameObj[2];
        m_RightDoor     = attrList.m_lstGameObj[3];
        m_Lock          = attrList.m_lstGameObj[4];
        m_LockCore      = attrList.m_lstGameObj[5];
        m_EffectWhite   = attrList.m_lstGameObj[6];
        m_EffectRed     = attrList.m_lstGameObj[7];
        m_MoneyLabel    = attrList.m_lstLabel[0];
        m_MoneySprite   = attrList.m_lstSprite[0];

        // Only the locked face listens for clicks, so a revealed reward icon is not clickable
        // here.
        UIEventListener.Get(m_LockPart).onClick = OnClickUnlock;
    }
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        Start();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }
    private void Start()
    {

    }
    public override void OnEnable()
    {

    }

    public override void OnDisable()
    {
        // Removing pending timers keeps their callbacks from touching the effects after the cell
        // is disabled.
        if (m_Timer >= 0)
        {
            TimerManager.Inst.RemoveTimer(m_Timer);
        }
        if (m_Timer2 >= 0)
        {
            TimerManager.Inst.RemoveTimer(m_Timer2);
        }
    }

    private void SetAllActive(Transform trans, bool show)
    {
        // Sets the flag on the node and on each descendant one by one, so children that were
        // hidden on their own are switched too.
        trans.gameObject.SetActive(show);
        for (int i = 0; i < trans.childCount; i++)
        {
            SetAllActive(trans.GetChild(i), show);
        }
    }

    private void SetParticleRenderSortingLayer(Transform trans, string layerName)
    {
        // Walks the whole subtree and changes only the nodes that carry a particle renderer.
        ParticleSystemRenderer particleSystemRenderer = trans.gameObject.GetComponent<ParticleSystemRenderer>();
        if (particleSystemRenderer != null)
        {
            particleSystemRenderer.sortingLayerName = layerName;
        }
        for (int i = 0; i < trans.childCount; i++)
        {
            SetParticleRenderSortingLayer(trans.GetChild(i), layerName);
        }
    }

    public void Init(int index, int money, int moneyType)
    {
        m_Index = index;
        m_MoneySprite.spriteName = Utils.GetMoneyIcon((MONEYTYPE)moneyType);
        m_MoneyLabel.text = money.ToString();
        m_MoneyType = (MONEYTYPE)moneyType;
        m_Money = money;
        // Reset to locked even if the cell was open before.
        m_Unlock = false;
        SetLock();
    }

    public void SetLock()
    {
        m_LockPart.SetActive(true);
        m_Item.gameObject.SetActive(false);
        m_EffectRed.SetActive(false);
        m_EffectWhite.SetActive(false);

        // Every tween under the cell is stopped and snapped to its start value, so an earlier
        // reveal is undone.
        TweenPosition[] tPosArray = gameObject.GetComponentsInChildren<TweenPosition>();
        foreach (TweenPosition tPos in tPosArray)
        {
            tPos.enabled = false;
            tPos.value = tPos.from;
        }
        TweenAlpha[] tAlphaArray = gameObject.GetComponentsInChildren<TweenAlpha>();
        foreach (TweenAlpha tAlpha in tAlphaArray)
        {
            tAlpha.enabled = false;
            tAlpha.value = tAlpha.from;
        }
        m_Unlock = false;
        // Puts the locked face on the TYPE_TIP sorting layer.
        m_LockPart.GetComponent<UIPanel>().sortingLayerName = "TYPE_TIP";
    }

    public void SetUnlock(int itemId, int itemNumber)
    {
        m_LockPart.SetActive(false);
        m_Item.gameObject.SetActive(true);
        m_EffectRed.SetActive(false);
        m_EffectWhite.SetActive(false);
        CItem cItem = new CItem();
        cItem.ItemId = itemId;
        cItem.ItemCount = itemNumber;
        m_Item.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList(17003));
        m_Item.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_Item.SetItemQuality();
        // Unlocked cells ignore further clicks.
        m_Unlock = true;
    }

    public void OnClickUnlock(GameObject go)
    {
        // Clicks on an open cell do nothing.
        if (m_Unlock)
        {
            return;
        }
        if (m_MoneyType == MONEYTYPE.MONEYTYPE_YUANBAO)
        {
            // If the unbound currency is short, UI 281 opens and the click stops here.
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < m_Money)
            {
                UIManager.ShowUI(281);
                return;
            }
        }
        if (m_MoneyType == MONEYTYPE.MONEYTYPE_BindYuanBao)
        {
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao() < m_Money)
            {
                // The shortfall is made up from unbound currency: a price of 100 with 70 bound
                // needs 30, and if the player holds at least 30 a confirm box asks first.
                int needYuanBao = m_Money - GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao();
                if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() >= needYuanBao)
                {
                    // The request is sent only from the OK callback; cancel sends nothing.
                    MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(740125, needYuanBao), null, (param) =>
                    {
                        CG_TianJiBaoGe_Ask _askMsg = new CG_TianJiBaoGe_Ask();
                        _askMsg.Type = 5;
                        _askMsg.Param = m_Index;
                        NetworkSystem.Instance.SendMessage(_askMsg);
                    }, null, null, null, NGUIText.Alignment.Left, -1, -1,
                        StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
                }
                else
                {
                    UIManager.ShowUI(281);
                }
                // Whether it asked or refused, the bound-currency shortfall path returns here
                // without the direct send below.
                return;
            }
        }
        // Reached when the balance covers the price, or for any other currency type, which gets no
        // balance check.
        CG_TianJiBaoGe_Ask _askMsg2 = new CG_TianJiBaoGe_Ask();
        _askMsg2.Type = 5;
        _askMsg2.Param = m_Index;
        NetworkSystem.Instance.SendMessage(_askMsg2);
    }

    public void PlayUnlockAnim(int itemId, int itemNumber, bool trueItem)
    {
        // Tweens restart from the beginning, so the reveal plays in full each time.
        TweenPosition[] tPosArray = gameObject.GetComponentsInChildren<TweenPosition>();
        foreach (TweenPosition tPos in tPosArray)
        {
            tPos.enabled = true;
            tPos.ResetToBeginning();
            tPos.PlayForward();
        }
        TweenAlpha[] tAlphaArray = gameObject.GetComponentsInChildren<TweenAlpha>();
        foreach (TweenAlpha tAlpha in tAlphaArray)
        {
            tAlpha.enabled = true;
            tAlpha.ResetToBeginning();
            tAlpha.PlayForward();
        }

        CItem cItem = new CItem();
        cItem.ItemId = itemId;
        cItem.ItemCount = itemNumber;
        m_Item.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList(17003));
        m_Item.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_Item.SetItemQuality();
        // The icon is loaded now but kept hidden until the second timer fires.
        m_Item.gameObject.SetActive(false);
        // After 1 second, the red effect tree shows for a winning item and the white one
        // otherwise, both on the TYPE_TIP sorting layer.
        m_Timer = TimerManager.Inst.CreateTimer(1f, 0, 1, false,
                (object o) =>
                {
                    SetParticleRenderSortingLayer(m_EffectWhite.transform, "TYPE_TIP");
                    SetParticleRenderSortingLayer(m_EffectRed.transform, "TYPE_TIP");
                    SetAllActive(m_EffectWhite.transform, !trueItem);
                    SetAllActive(m_EffectRed.transform, trueItem);
                },
                null, null,
                null);
        // At 1.3 seconds, just after the effect starts, the reward icon appears.
        m_Timer2 = TimerManager.Inst.CreateTimer(1.3f, 0, 1, false,
                (object o) =>
                {
                    m_Item.gameObject.SetActive(true);
                },
                null, null,
                null);
        // Marked unlocked at once, so clicks during the animation are ignored.
        m_Unlock = true;
    }

    #region 界面成员变量
    private GameObject m_LockPart;
    private UIItemCtrl m_Item;
    private GameObject m_LeftDoor;
    private GameObject m_RightDoor;
    private GameObject m_Lock;
    private GameObject m_LockCore;
    private GameObject m_EffectWhite;
    private GameObject m_EffectRed;
    private UILabel m_MoneyLabel;
    private UISprite m_MoneySprite;
    private GameObject m_Effect;
    #endregion

    int m_Index;
    int m_Money;
    MONEYTYPE m_MoneyType;
    bool m_Unlock;
    int m_Timer;
    int m_Timer2;
}
