using UnityEngine;
using Garrevex;

/// <summary>
/// One attribute row of the property panels. Init gives it its property intro row; grid rows also
/// get the formatted value and the stripe background. Pressing the row shows the intro text in its
/// tip, letting go hides it.
/// </summary>
public class PropertyIntroItem : ComponentBase
{
    private Tab_PropertyIntro m_IntroData;
    private UILabel m_NameLabel;
    private UILabel m_ValueLabel;
    private GameObject m_Bg;
    private GameObject m_IntroTip;
    private UILabel m_IntroLabel;

    public override void Awake()
    {
        Transform nameTrans = transform.Find("Name");
        if (nameTrans != null)
        {
            m_NameLabel = nameTrans.GetComponent<UILabel>();
        }
        Transform valueTrans = transform.Find("Value");
        if (valueTrans != null)
        {
            m_ValueLabel = valueTrans.GetComponent<UILabel>();
        }
        Transform bgTrans = transform.Find("Bg");
        if (bgTrans != null)
        {
            m_Bg = bgTrans.gameObject;
        }
        Transform tipTrans = transform.Find("IntroTip");
        if (tipTrans != null)
        {
            m_IntroTip = tipTrans.gameObject;
            Transform labelTrans = tipTrans.Find("Label");
            if (labelTrans != null)
            {
                m_IntroLabel = labelTrans.GetComponent<UILabel>();
            }
            m_IntroTip.SetActive(false);
        }
        UIEventListener.Get(gameObject).onPress = OnPressItem;
    }

    /// <summary>
    /// isOtherPlayer (a row of another player's attribute panel) changes nothing the row shows.
    /// </summary>
    public void Init(Tab_PropertyIntro data, bool isOtherPlayer)
    {
        m_IntroData = data;
    }

    public void Init(Tab_PropertyIntro data, bool isOtherPlayer, string sValue, bool bShowBg)
    {
        Init(data, isOtherPlayer);
        // A grid row's name: the attribute's name, the dictionary string of its id (as PropertyIntroPanel names it).
        if (m_NameLabel != null)
        {
            m_NameLabel.text = StrDictionary.GetClientDictionaryString(data.ID);
        }
        if (m_ValueLabel != null && sValue != null)
        {
            m_ValueLabel.text = sValue;
        }
        if (m_Bg != null)
        {
            m_Bg.SetActive(bShowBg);
        }
    }

    private void OnPressItem(GameObject go, bool isPressed)
    {
        if (m_IntroTip == null || m_IntroData == null)
        {
            return;
        }
        if (isPressed && m_IntroLabel != null)
        {
            m_IntroLabel.text = m_IntroData.Intro;
        }
        m_IntroTip.SetActive(isPressed);
    }
}
