/*
 * Shows one clickable item: Init fills it from a Tab_YingYanItem row, setting the sprite, a random
 * rotation, the hit-area size and an optional position tween, and SetResult later shows the right
 * or wrong marker. Awake must run before either method, because InitAttr caches the parts that
 * both of them use.
 */
using UnityEngine;

public class YingYanItem : ComponentBase
{
    public Garrevex.Tab_YingYanItem TabYingYanItem { get; set; }

    private GameObject m_Right;
    private GameObject m_Wrong;
    private UISprite m_Sprite;
    private TweenPosition m_Tween;
    private TweenScale  m_TweenRight;
    private UIWidget    m_Widget;


    /// <summary>
    /// Packs width and height into one int, so Width 40 and Height 30 give 40030.
    /// </summary>
    public int Size
    {
        get { return TabYingYanItem.Width * 1000 + TabYingYanItem.Height; }
    }


    private AttributeList list;

    private void InitAttr()
    {
       
        {
            // The cached list makes InitAttr do its lookups only once; slots are read by position,
            // and slot 3 carries both the position tween and the scale tween.
            if (list != null)
                return;
            list = GetComponent<AttributeList>();
            this.m_Right = list.m_lstGameObj[0];
            this.m_Wrong = list.m_lstGameObj[1];
            this.m_Sprite = list.m_lstGameObj[2].GetComponent<UISprite>();
            this.m_Tween = list.m_lstGameObj[3].GetComponent<TweenPosition>();
            this.m_TweenRight = list.m_lstGameObj[3].GetComponent<TweenScale>();         
            this.m_Widget = list.m_lstGameObj[4].GetComponent<UIWidget>();
        }
    }

    public override void Awake()
    {
        InitAttr();

        OnEnable();
    }


    public bool Clicked { get; set; }
    public void Init(Garrevex.Tab_YingYanItem vTabYingYanItem)
    {
        Clicked = false;
        m_Right.SetActive(false);
        m_Wrong.SetActive(false);
        TabYingYanItem = vTabYingYanItem;
        if (TabYingYanItem != null && m_Sprite)
        {
            m_Sprite.spriteName = vTabYingYanItem.Icon;
            // Native sprite size is taken first, so Scale multiplies that size, and the int casts
            // drop any fraction.
            m_Sprite.MakePixelPerfect();
            m_Sprite.width = (int)(m_Sprite.width * vTabYingYanItem.Scale);
            m_Sprite.height = (int)(m_Sprite.height * vTabYingYanItem.Scale);
            
            // Rotate is relative, so this random angle of 0 to 359 degrees is added to whatever
            // rotation the sprite already has.
            m_Sprite.transform.Rotate(Vector3.forward, UnityEngine.Random.Range(0, 360));

            m_Widget.width = vTabYingYanItem.Width;
            m_Widget.height = vTabYingYanItem.Height;
        }

        // Only Type 1 plays the position tween; any other type rewinds it and leaves it stopped.
        if (vTabYingYanItem.Type == 1)
        {
            m_Tween.enabled = true;
            m_Tween.PlayForward();
        }
        else
        {
            m_Tween.ResetToBeginning();
            m_Tween.enabled = false;
        }

        // Rewinding here means a reused item starts unscaled until SetResult plays the tween.
        m_TweenRight.ResetToBeginning();
        m_TweenRight.enabled = false;
    }


    public void SetResult(bool bRight)
    {
        m_Right.SetActive(bRight);
        m_Wrong.SetActive(!bRight);

        // Only a right answer plays the scale tween.
        if (bRight)
        {
            m_TweenRight.enabled = true;
            m_TweenRight.PlayForward();
        }
    }
}
