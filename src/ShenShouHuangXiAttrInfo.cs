/*
 * Fills one row of an attribute upgrade panel from Tab_ShouHuangXiLevelUp rows: a name, a current
 * value, and, when a row exists at the next id, a new value with the AttrSprite and Effect
 * children. Awake caches those children by name before either update method runs. ShowAttrEffect
 * then plays the effect only on objects the last update left active.
 */
using Garrevex;
using UnityEngine;

public class ShenShouHuangXiAttrInfo : ComponentBase
{
  private UILabel m_AttrName;
  private UILabel m_OldAttr;
  private UILabel m_NewAttr;
  private GameObject m_AttrSprite;
  private GameObject m_Effect;
  private int m_ConfigId;
  public override void Awake()
  {
    this.SetAttributes();
  }
  private void SetAttributes()
  {
    // Transform.Find returns null for a missing child, so a renamed child makes Awake throw here.
    this.m_AttrName = this.transform.Find("AttrName").GetComponent<UILabel>();
    this.m_OldAttr = this.transform.Find("OldAttr").GetComponent<UILabel>();
    this.m_NewAttr = this.transform.Find("NewAttr").GetComponent<UILabel>();
    this.m_AttrSprite = this.transform.Find("AttrSprite").gameObject;
    this.m_Effect = this.transform.Find("Effect").gameObject;
  }
  public void UpdateAttrLevel(int configId)
  {
    this.m_ConfigId = configId;
    this.gameObject.name = this.m_ConfigId.ToString();
    UIManager.SetLabel(this.m_AttrName, UITool.GetFormatAttrName(1663117, true));
    // The level is the id's last four digits: configId 20005 shows "5", and "6" if row 20006
    // exists.
    UIManager.SetLabel(this.m_OldAttr, (configId % 10000).ToString());
    if (DataInstance<Tab_ShouHuangXiLevelUp>.Instance.GetDataById(configId + 1) == null)
    {
      this.m_AttrSprite.SetActive(false);
      this.m_NewAttr.gameObject.SetActive(false);
      this.m_Effect.SetActive(false);
    }
    else
    {
      UIManager.SetLabel(this.m_NewAttr, (configId % 10000 + 1).ToString());
      this.m_NewAttr.gameObject.SetActive(true);
      this.m_AttrSprite.SetActive(true);
      this.m_Effect.SetActive(true);
    }
  }
  public void UpdateAttrInfo(int configId, int attrId, int attrValue, int index = 0)
  {
    this.m_ConfigId = configId;
    this.gameObject.name = this.m_ConfigId.ToString();
    UIManager.SetLabel(this.m_AttrName, UITool.GetFormatAttrName(attrId, true));
    UIManager.SetLabel(this.m_OldAttr, UIManager.GetAttrValueTxt(attrValue, (EPropertyType)attrId, 0));
    // Ids from 10000 to 19999 never show a new value.
    if (this.m_ConfigId / 10000 == 1)
    {
      this.m_AttrSprite.SetActive(false);
      this.m_NewAttr.gameObject.SetActive(false);
      this.m_Effect.SetActive(false);
    }
    else
    {
      Tab_ShouHuangXiLevelUp curLevel = DataInstance<Tab_ShouHuangXiLevelUp>.Instance.GetDataById(configId);
      // Returning early leaves the new label, sprite and effect as the previous update set them.
      if (curLevel == null)
        return;
      Tab_ShouHuangXiLevelUp nextLevel = DataInstance<Tab_ShouHuangXiLevelUp>.Instance.GetDataById(configId + 1);
      if (nextLevel == null)
      {
        this.m_AttrSprite.SetActive(false);
        this.m_NewAttr.gameObject.SetActive(false);
        this.m_Effect.SetActive(false);
      }
      else
      {
        // The same index reads the current, next and previous rows' lists, so it must fit all of
        // them.
        int nextAttrId = nextLevel.AttrIdList[index];
        // Values 120 then 150 give a gain of 30, shown as "+" before the formatted 30; a gain of
        // zero or less hides the label and sprite.
        int nextGain = nextLevel.AttrValueList[index] - curLevel.AttrValueList[index];
        if (nextGain > 0)
          UIManager.SetLabel(this.m_NewAttr, "+" + UIManager.GetAttrValueTxt(nextGain, (EPropertyType) nextAttrId, 0));
        this.m_NewAttr.gameObject.SetActive(nextGain > 0);
        this.m_AttrSprite.SetActive(nextGain > 0);
        // The effect is on only if the step from the previous row also raised this slot.
        Tab_ShouHuangXiLevelUp prevLevel = DataInstance<Tab_ShouHuangXiLevelUp>.Instance.GetDataById(configId - 1);
        if (prevLevel != null)
        {
          int lastGain = curLevel.AttrValueList[index] - prevLevel.AttrValueList[index];
          this.m_Effect.SetActive(lastGain > 0);
        }
        else
          this.m_Effect.SetActive(false);
      }
    }
  }
  public void ShowAttrEffect()
  {
    if (!this.gameObject.activeSelf || !this.m_Effect.activeSelf)
      return;
    EffectManager.Instance.CreateEffect("WSUIeffect/" + this.EFFECT_NAME_Attr, this.m_Effect, 0, this.EFFECT_NAME_Attr);
  }
  /// <summary>
  /// Serves as both the path under WSUIeffect/ and the effect's name.
  /// </summary>
  private string EFFECT_NAME_Attr = "WS_UI_shuxingtisheng_01_tip";
}
