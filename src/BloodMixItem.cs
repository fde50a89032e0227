/*
 * Drives one node button of the blood mix chart. Each setter calls Awake first, so it works even
 * before the component's own Awake has run. The setters then toggle child objects for the lock,
 * the activation tint, the selection and two effect layers, and each effect is created the first
 * time its holder is empty. A click plays a sound and fires Event_BloodMisOnClick with the node's
 * 1-based position.
 */
using System.Text;
using Garrevex;
using Games.GlobeDefine;
using UnityEngine;

public class BloodMixItem : ComponentBase
{
    /// <summary>
    /// Effect suffix per node, read as color[index] in SetIsActivity; for example, index 3 gives 8
    /// and the path WSUIeffect/WS_ui_xuemai_08.
    /// </summary>
    private readonly static int[] color = {7,7,7,8,8,8,8,9};
    private GameObject select;
    private GameObject _sprite;
    private GameObject eff;
    private GameObject actEff;
    private GameObject _lock;
    private GameObject noLock;
    private UILabel _name;
    private UILabel lockLabel;
    private UILabel unlockLabel;

    /// <summary>
    /// The panel stores node ID N at slot N - 1 and treats this value as the clicked ID, so sibling
    /// order must follow the Btn1..Btn7 names.
    /// </summary>
    private int index;
    
    public override void Awake()
    {
        // select is assigned only here, so a non-null value means the lookups already ran; setters
        // can call Awake without repeating the Find calls or adding a second onClick handler.
        if (select != null)
        {
            return;
        }
        select = transform.Find("Select").gameObject;
        _sprite = transform.Find("Sprite").gameObject;
        eff = transform.Find("GameObject").gameObject;
        actEff = transform.Find("GameObject2").gameObject;
        _lock = transform.Find("LevelLimit/Sprite").gameObject;
        noLock = transform.Find("LevelLimit/Label").gameObject;
        _name = transform.Find("Label").GetComponent<UILabel>();
        lockLabel = transform.Find("LevelLimit/Sprite/Label").GetComponent<UILabel>();
        unlockLabel = transform.Find("LevelLimit/Label").GetComponent<UILabel>();
        index = transform.GetSiblingIndex() + 1;
        eff.SetActive(false);
        actEff.SetActive(false);
        _sprite.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickItem));
    }

    public void OnClickItem()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int) EUISourceAudio.Sound_UIBlood);
        CEventManager.Instance.FireEvent(EEventType.Event_BloodMisOnClick, index);
    }

    public void SetLock(bool IsLock) 
    {
        Awake();
        _lock.SetActive(IsLock);
        noLock.SetActive(!IsLock);
    }

    public void SetUnlockEffect(bool b)
    {
        Awake();
        // The effect is created only while the holder has no children, so repeated calls toggle
        // visibility instead of stacking copies.
        if(eff.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_ui_xuemai_05", eff, 0, "BG_UI_xuemai_01");
        }
        eff.SetActive(b);
    }

    public void SetActEff(bool isAct)
    {
        Awake();
        if (actEff.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_ui_xuemai_02", actEff, 0, "BG_UI_xuemai_01");
        }
        actEff.SetActive(isAct);
    }

    public void SetIsActivity(bool IsAct) 
    {
        Awake();
        if (IsAct)
        {
            // The colour effect stays on the sprite once made; deactivation only tints the sprite
            // black.
            if (_sprite.transform.childCount == 0)
            {
                StringBuilder str = MyStrBuilder.Get();
                str.Append("WSUIeffect/WS_ui_xuemai_0");
                str.Append(color[index]);
                string fromPath = str.ToString();
                MyStrBuilder.Recycle(str);
                EffectManager.Instance.CreateEffect(fromPath, _sprite, 0, "BG_UI_xuemai_01");
            }
            _sprite.GetComponent<UISprite>().color = Color.white;
        }
        else
        {
            _sprite.GetComponent<UISprite>().color = Color.black;
        }
    }

    public void SetSelect(bool IsSelect)
    {
        Awake();
        if (select.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_ui_xuemai_06", select, 0, "BG_UI_xuemai_01");
        }
        select.SetActive(IsSelect);
    }

    public void SetConditionInfo(Tab_BloodMix vMix)
    {
        Awake();
        if (vMix == null)
        {
            return;
        }
            
        _name.text = vMix.Name;
        StringBuilder str = MyStrBuilder.Get();
        str.Append("Lv.");
        // Element 0 of the condition list is the level requirement, for example 30 gives "Lv.30"
        // on both the locked and the unlocked label.
        str.Append(vMix.LevelUpConditionValueList[0]);
        string levelStr = str.ToString();
        MyStrBuilder.Recycle(str);
        lockLabel.text = levelStr;
        unlockLabel.text = levelStr; 
    }
}
