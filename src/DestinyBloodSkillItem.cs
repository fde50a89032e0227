/*
 * Drives one skill slot in a blood skill list. The constructor finds the child nodes "Sprite",
 * "Lock", "Lv" and "Effect", wires the click handler and attaches the effect to the "Effect" node.
 * Init then fills the slot from the skill table row and shows the object. A click opens the skill
 * tips with the stored id and level.
 */
using Garrevex;
using UnityEngine;

public class DestinyBloodSkillItem
{
    GameObject obj;
    UISprite sprite;
    GameObject lockSprite;
    UILabel lvLabel;
    GameObject effect;

    int skillId;
    int skillLv;

    string effectName = "WSUIeffect/WS_UI_tianming_014";

    public DestinyBloodSkillItem(GameObject obj)
    {
        this.obj = obj;
        sprite = obj.transform.Find("Sprite").GetComponent<UISprite>();
        lockSprite = obj.transform.Find("Lock").gameObject;
        lvLabel = obj.transform.Find("Lv").GetComponent<UILabel>();
        effect = obj.transform.Find("Effect").gameObject;
        UIEventListener.Get(obj).onClick = OnClick;
        EffectManager.Instance.CreateEffect(effectName, effect, 0, effectName);
    }

    public void Init(int id, int lv)
    {
        skillId = id;
        skillLv = lv;
        Tab_DestinyBloodSkillDes tab = DataInstance<Tab_DestinyBloodSkillDes>.Instance.GetDataById(id);
        UIManager.SetSkillIcon(sprite, tab.Icon);
        // The lock shows for zero or negative levels, so level 0 shows the lock and the label "0".
        lockSprite.SetActive(skillLv <= 0);
        lvLabel.text = skillLv.ToString();

        obj.SetActive(true);
    }

    public void Hide()
    {
        obj.SetActive(false);
    }

    void OnClick(GameObject go)
    {
        // Converts the clicked widget's world position into the first UIRoot's local space, so the
        // tips are placed next to the slot.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.DestinySkill, pos, skillId, skillLv);
    }

    public void PlayEffect()
    {
        // Deactivating before activating makes the object go through activation again even if it
        // was already active.
        effect.SetActive(false);
        effect.SetActive(true);
    }

    public void HideEffect()
    {
        effect.SetActive(false);
    }
}
