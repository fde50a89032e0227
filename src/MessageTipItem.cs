/*
 * Wraps one pooled tip object. The constructor finds its label, icon, background and tweens, hides
 * the background and ties Recycle to the end of the alpha tween. When the fade ends, Recycle hides
 * the object, resets it and hands it back through the callback.
 */
using UnityEngine;

public class MessageTipItem
{
    private GameObject gameObject;
    /// <summary>
    /// 显示的文字
    /// </summary>
    public UILabel m_Label;

    /// <summary>
    /// 图标
    /// </summary>
    public UISprite m_ItemSp;

    public UISprite m_Bg;

    public TweenPosition m_TweenPos;
    public TweenAlpha m_TweenAlpha;

    private RecycleDel m_Del;

    public delegate void RecycleDel(MessageTipItem vObj);

    public MessageTipItem(GameObject vGo, RecycleDel vDel)
    {
        gameObject = vGo;
        m_Label = vGo.transform.Find("Label").GetComponent<UILabel>();
        m_ItemSp = vGo.transform.Find("ItemIcon").GetComponent<UISprite>();
        m_Bg = vGo.GetComponent<UISprite>();
        m_Bg.alpha = 0;
        m_TweenPos = vGo.GetComponent<TweenPosition>();
        m_TweenAlpha = vGo.GetComponent<TweenAlpha>();
        m_TweenAlpha.onFinished.Add(new EventDelegate(Recycle));

        m_Del = vDel;
    }

    public void Recycle()
    {
        m_Bg.alpha = 0;
        gameObject.gameObject.SetActive(false);
        gameObject.transform.localPosition = Vector3.zero;
        // The callback runs last, after the object is hidden and back at the origin, so the owner
        // always gets a reset item.
        m_Del?.Invoke(this);
    }

    public void PlayTopMove(int nIndex)
    {
        m_TweenPos.gameObject.SetActive(true);
        // Each slot is 38 units high: index 0 slides from 0 to 38, and index 2 slides from 76 to
        // 114.
        Vector3 vFrom = nIndex * new Vector3(0, 38.0f, 0);
        Vector3 vTo = vFrom + new Vector3(0, 38.0f, 0);

        m_TweenPos.ResetToBeginning();
        m_TweenPos.from = vFrom;
        m_TweenPos.to = vTo;
        m_TweenPos.PlayForward();
    }
}
