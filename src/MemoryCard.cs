/*
 * Runs a two-faced card for a memory-matching game; CardUnit is the id/name pair used to set one
 * up. Flipping rotates the front from 0 to 90 degrees about Y, then the back from 90 to 0, and
 * ResetCard runs the same pair in reverse. InitItem stores the id, the owning MemoryChallengeLogic
 * and a queued face texture. A click, allowed only while the logic's judge list is not full and
 * the card is closed, starts the flip and half a second later fires Event_MemoryCardOnClick with
 * the card, while m_bCanClick and the Update timer impose a cooldown.
 */
using Games.GlobeDefine;
using System.Collections;
using System.Text;
using UnityEngine;

public class CardUnit
{
    public int Id
    {
        get;
        set;
    }

    public string CardName
    {
        get;
        set;
    }
}

public class MemoryCard : ComponentBase
{
    public EMemoryCardStateType CardStare {get;set;}
    public int CardID{get;set;}
    public bool IsRight{get;set;}//是否翻开正确的牌

    public float duration = 0.5f;//翻牌时间
    private UnityEngine.GameObject positive;//正面
    private UnityEngine.GameObject reverse;//反面
    private UITexture m_CardTex;
    private UnityEngine.GameObject m_EffectRoot;//特效根节点

    private TweenRotation mPositiveTween; //正面转向动画
    private TweenRotation mReverseTween;  //反面转向动画

    private bool m_bCanClick = true; //是否可点
    private GameObject mNowDown;//当前按下的
    float m_fTotalTime = 0;

    private MemoryChallengeLogic m_Logic;//玩法脚本
    AttributeList list;
    
    /// <summary>
    /// Start is called directly after InitAttr, so the tweens are set up as soon as the component
    /// wakes; InitAttr's list check makes repeat calls to it no-ops.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        OnEnable();
        Start();
    }
    //   每帧检测翻牌CD
    public override void Update()
    {
        if (!m_bCanClick)
        {
            m_fTotalTime += Time.deltaTime;
            if(m_fTotalTime >= duration * 2)
            {
                m_bCanClick = true;
                m_fTotalTime = 0;
            }
               
        }
    }
    void Start()
    {
        CardStare = EMemoryCardStateType.Type_CanClick;
        mPositiveTween = positive.GetComponent<TweenRotation>();
        if (mPositiveTween == null)
            mPositiveTween = positive.AddComponent<TweenRotation>();

        mReverseTween = reverse.GetComponent<TweenRotation>();
        if (mReverseTween == null)
            mReverseTween = reverse.AddComponent<TweenRotation>();

        mPositiveTween.enabled = false;
        mReverseTween.enabled = false;
        // The back face starts edge-on at 90 degrees, so only the front is visible until a flip
        // completes.
        reverse.gameObject.transform.localEulerAngles = new Vector3(0, 90, 0);

        mPositiveTween.from = Vector3.zero;
        mPositiveTween.to = new Vector3(0, 90, 0);
        mPositiveTween.duration = 0.2f;

        mReverseTween.from = new Vector3(0, 90, 0);
        mReverseTween.to = Vector3.zero;
        mReverseTween.duration = 0.2f;
        //绑定点击
        UIEventListener.Get(positive.gameObject).onClick = ClickUIButton;
        UIEventListener.Get(reverse.gameObject).onClick = ClickUIButton;

        // When the positive tween finishes, PositiveEventDelegate continues the flip to the reverse
        // face.
        mPositiveTween.onFinished.Add(new EventDelegate(PositiveEventDelegate));//当正面动画结束时
        //当反面动画结束时
        mReverseTween.onFinished.Add(new EventDelegate(ReverseEventDelegate));
    }

    private void InitAttr()
    {
        if (list != null)
        {
            return;
        }

        //设置初始状态        
        list = GetAttrList();
        positive = list.m_lstGameObj[0];
        reverse = list.m_lstGameObj[1];
        m_CardTex = list.m_lstGameObj[2].GetComponent<UITexture>();
        m_EffectRoot = list.m_lstGameObj[3];
    }

    /// <summary>
    /// IsRight is cleared so a reused card starts unmatched; the texture is loaded through a queued
    /// task, not at once.
    /// </summary>
    public void InitItem(CardUnit vCard, MemoryChallengeLogic vLogic)
    {        
        m_Logic = vLogic;
        IsRight = false;

        CardID = vCard.Id;

        StringBuilder l_SB = MyStrBuilder.Get();
        l_SB.Append("Texture/CardGame/Card/");
        l_SB.Append(vCard.CardName);
        string l_Name = l_SB.ToString();
        MyStrBuilder.Recycle(l_SB);

        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(l_Name, m_CardTex));
    }

    public void ResetCard()
    {
        // Only an open card turns back: mNowDown becomes the back face so ReverseEventDelegate
        // continues the flip, and the click cooldown restarts.
        if (CardStare == EMemoryCardStateType.Type_Open)
        {
            IsRight = false;
            m_bCanClick = false;
            mNowDown = reverse;
            PlayReverse();
        }            
    }

    public void PlayerEffect()
    {
        IsRight = true;
        //播放一个亮光特效
        EffectManager.Instance.CreateEffect("UIEffect/BG_ui_wujian_01", m_EffectRoot, 0, "BG_ui_huoyuedu_shuxingtisheng_01",
        2000);
    }

    private void ClickUIButton(GameObject click)
    {
        //播放音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        // 如果翻开的是一对牌 就不能操作了
        if (m_Logic != null && m_Logic.IsJudgeListFull())
        {
            return;
        }
        if (CardStare == EMemoryCardStateType.Type_Open)
        {
            return;
        }
        // mNowDown records the pressed face so the finish callbacks know which direction to
        // continue.
        if (m_bCanClick)
        {
            m_bCanClick = false;
            mNowDown = click;
            if (click == positive)
                PlayPositive();
            else if(click == reverse)
                PlayReverse();

            // The event fires 0.5 seconds after the click, regardless of when the tweens finish.
            AddAndProcessCoroutine(MemoryCardOnClick());
        }

    }

    IEnumerator MemoryCardOnClick()
    {
        yield return new WaitForSeconds(0.5f);
        
        //当牌翻时触发事件
        CEventManager.Instance.FireEvent(EEventType.Event_MemoryCardOnClick, this);
    }

    //开始播放正面
    public void PlayPositive()
    {
        mPositiveTween.Play(true);
    }

    //开始播放反面
    public void PlayReverse()
    {
        // Play(false) runs the tween backwards, turning the back face from 0 to 90 degrees so it
        // hides.
        mReverseTween.Play(false);
    }

    //当正面动画结束时
    void PositiveEventDelegate()
    {
        // Finish callbacks also fire for tweens played in the other direction; the mNowDown check
        // lets only the half that matches the current action hand off to the other face.
        if (mNowDown == mPositiveTween.gameObject)
        {
            mReverseTween.Play(true);
            CardStare = EMemoryCardStateType.Type_Open;

        }
    }

    //当反面动画结束时 这里是为了翻回来
    void ReverseEventDelegate()
    {
        // After the back face turns away on a reset, the front turns from 90 back to 0 and the
        // card becomes clickable again.
        if (mNowDown == mReverseTween.gameObject)
        {
            mPositiveTween.Play(false);
            CardStare = EMemoryCardStateType.Type_CanClick;

        }

    }

}
