/*
 * Drives skill icon cells in a UI: JiBanSkill and Skill each look up their child widgets by name
 * in Awake and hook their button click. The Init methods fill in the icon, lock marker, unlock
 * text and level number. A click reads an integer tag from the GameObject's name and asks the
 * TipsManager singleton to show a skill tip at the cell's position. JiBanSkill also tracks whether
 * its tip is open, setting a flag on click and clearing it when the close event is raised.
 */
using UnityEngine;

public class JiBanSkill : ComponentBase
{

    UISprite spIcon;
    UISprite spLock;
    UILabel desc;
    int CurSelectID;
    UILabel nameLabel;
    GameObject Numbg;
    UILabel NumLabel;
    /// <summary>
    /// Set to true by OnSkillBtnClick and back to false by the close-tips event handler.
    /// </summary>
    public bool IsShowSkillTips = false;

    public override void Awake()
    {
        // Awake needs children named Icon, Lock, Desc, Name and NumBg, with NumLabel under NumBg;
        // if any is missing, Find returns null and the lookup that follows fails.
        spIcon = transform.Find("Icon").GetComponent<UISprite>();
        spLock = transform.Find("Lock").GetComponent<UISprite>();
        desc = transform.Find("Desc").GetComponent<UILabel>();
        nameLabel = transform.Find("Name").GetComponent<UILabel>();
        Numbg = transform.Find("NumBg").gameObject;
        NumLabel = Numbg.transform.Find("NumLabel").GetComponent<UILabel>();
        gameObject.transform.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnSkillBtnClick));
        OnEnable();
    }

    /// <summary>
    /// Registers for the close event; OnDestroy removes the same handler.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent( EEventType.Event_StarSoulCloseJiBanSkillTips,SetSkillTipsState);
    }
    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent( EEventType.Event_StarSoulCloseJiBanSkillTips,SetSkillTipsState);
        
    }
    void SetSkillTipsState()
    {
        IsShowSkillTips = false;
    }
    public void InitSkill(string icon, int unlockLevel, int currentLevel, bool isShowDesc = true)
    {
        UIManager.SetSprite(spIcon, icon);
        // The lock shows while the unlock level is above the current level: with unlockLevel 10
        // and currentLevel 5 it shows, and with both at 10 it is hidden.
        spLock.gameObject.SetActive(unlockLevel > currentLevel);
        if (isShowDesc)
        {
            // When descriptions are allowed, the description follows the lock state. Otherwise the
            // else branch hides it, because isShowDesc is false there.
            desc.gameObject.SetActive(unlockLevel > currentLevel);
        }
        else
        {
            desc.gameObject.SetActive(isShowDesc);
        }
        // The text is set even when the label is hidden, so it is ready if a later call shows it.
        UIManager.SetLabel(desc, StrDictionary.GetClientDictionaryString(1672061, unlockLevel));
    }
    public void InitSkill(string icon, bool isUnLock, int curSelectId, string name, int Level)
    {
        UIManager.SetSkillIcon(spIcon, icon, 0);
        // The lock marker follows the isUnLock flag exactly as passed.
        spLock.gameObject.SetActive(isUnLock);
        desc.gameObject.SetActive(false);
        nameLabel.gameObject.SetActive(true);
        Numbg.gameObject.SetActive(true);
        // Stored so that a click can pass the current selection to the tip.
        CurSelectID = curSelectId;
        UIManager.SetLabel(nameLabel, name);
        UIManager.SetLabel(NumLabel, Level.ToString());
    }


    public void OnSkillBtnClick()
    {
        int buttonTag;
        // The tag is the GameObject's name read as an integer, so a cell named "3" gives tag 3. A
        // cell whose name is not a number ignores clicks.
        if(int.TryParse(gameObject.name,out buttonTag))
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            // Turns the cell's world position into the local space of the first UIRoot, so the tip
            // can be placed next to the cell.
            Vector3 localPos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
            IsShowSkillTips = true;
            Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.StarSoulJiBan, localPos, buttonTag, CurSelectID);
        }

    }

}


public class Skill : ComponentBase
{

    UISprite spIcon;
    UISprite spLock;
    UILabel desc;
    GameObject Numbg;
    UILabel NumLabel;

    public override void Awake()
    {
        spIcon = transform.Find("Icon").GetComponent<UISprite>();
        spLock = transform.Find("Lock").GetComponent<UISprite>();
        desc = transform.Find("Desc").GetComponent<UILabel>();
        Numbg = transform.Find("NumBg").gameObject;
        NumLabel = Numbg.transform.Find("NumLabel").GetComponent<UILabel>();
        gameObject.transform.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnSkillBtnClick));
    }

    public void InitAttrSkill(string icon, bool isUnLock, int vSkillLevel, bool showDesc= false,int unLockLevel = -1)
    {
        UIManager.SetSkillIcon(spIcon, icon, 0);
        spLock.gameObject.SetActive(isUnLock);
        desc.gameObject.SetActive(showDesc);
        if (showDesc)
        {
            // The unlock level is used only when showDesc is true, so the default of -1 never
            // reaches the text.
            UIManager.SetLabel(desc, StrDictionary.GetClientDictionaryString(1672061, unLockLevel));
        }
        Numbg.gameObject.SetActive(true);
        UIManager.SetLabel(NumLabel, vSkillLevel.ToString());
    }
    public void InitLevelUpSkill(string icon, int unlockLevel, int currentLevel, int vSkillLevel,bool isShowDesc = true)
    {
        UIManager.SetSkillIcon(spIcon, icon, 0);
        spLock.gameObject.SetActive(unlockLevel > currentLevel);
        if (isShowDesc)
        {
            desc.gameObject.SetActive(unlockLevel > currentLevel);
        }
        else
        {
            desc.gameObject.SetActive(isShowDesc);
        }
        UIManager.SetLabel(desc, StrDictionary.GetClientDictionaryString(1672061, unlockLevel));
        Numbg.gameObject.SetActive(true);
        UIManager.SetLabel(NumLabel, vSkillLevel.ToString());
    }

    public void OnSkillBtnClick()
    {
        int buttonTag;
        if (int.TryParse(gameObject.name, out buttonTag))
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            Vector3 localPos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
            // Unlike the JiBanSkill version, this passes 0 for the selection and sets no tip-open
            // flag.
            Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.StarSoulTip, localPos, buttonTag, 0);
        }
    }


}
