/*
 * Shows a popup with one character attribute: its localized name, its formatted value and its
 * description text, for either the local player or another player being inspected. Awake resolves
 * the label, sprite and panel references from the attribute list in a fixed slot order, caches
 * both attribute-data sources from the game manager, and registers a frame update timer. Init
 * picks the value source from its IsOtherPlayer flag, fills the labels, and clamps the panel's
 * height so it stays above a fixed floor. Each update, CheckToClose reads mouse or touch input and
 * closes the dialog when a press lands anywhere but the background sprite. Init writes to labels
 * that Awake assigns, so Awake must run before Init is called.
 */
using System.Text;
using Garrevex;
using UnityEngine;

/// <summary>
/// Popup component for one attribute entry, built on ComponentBase, whose Awake, Update and
/// GetAttrList it overrides or uses.
/// </summary>
public class PropertyDetailInfo : ComponentBase
{
  /// <summary>
  /// These public references are overwritten in SetAttributes during Awake, so any value set on
  /// them before then is replaced by the entries from the attribute list.
  /// </summary>
  public UILabel m_nameLabel;
  public UILabel m_valueLabel;
  public UILabel m_descLabel;
  public UISprite m_BG;
  public GameObject m_Panel;

  /// <summary>
  /// Attribute data for the local player, fetched from the player data pool in Awake. Every value
  /// in GetMainPlayerValueTxt is read from it when Init runs.
  /// </summary>
  RoleAttrData m_roleAttrData;
  /// <summary>
  /// Attribute data for the inspected player, fetched in Awake. The PAttack branch of
  /// GetOtherPlayerValueTxt reads MenPai through GameManager.gameManager.OtherPlayerData directly
  /// rather than through this field.
  /// </summary>
  OtherPlayerData m_OtherRoleAttrData;

  /// <summary>
  /// SetAttributes runs first so the label, panel and sprite fields are bound before anything else
  /// uses them. The two data sources are cached afterwards, and the timer is registered last.
  /// </summary>
  public override void Awake()
  {
    SetAttributes();
    m_roleAttrData = GameManager.gameManager.PlayerDataPool.AttrData;
    m_OtherRoleAttrData = GameManager.gameManager.OtherPlayerData;
    // Registers a frame-type update timer. CheckToClose depends on being polled every frame,
    // because Input.GetMouseButtonDown is true only during the frame in which the button goes
    // down.
    this.CreateUpdateTimer(UpdateTimerType.FRAME);
  }

  /// <summary>
  /// Binds the UI references by position. Game objects 0, 1 and 2 hold the name, value and
  /// description labels, game object 3 is the panel that gets moved, and sprite 0 is the background
  /// used for hit tests. The list needs at least four game objects and one sprite, or the indexing
  /// throws. Reordering the list swaps which widget each field points at.
  /// </summary>
  void SetAttributes()
  {
    AttributeList attrList = GetAttrList();
    m_nameLabel = attrList.m_lstGameObj[0].GetComponent<UILabel>();
    m_valueLabel = attrList.m_lstGameObj[1].GetComponent<UILabel>();
    m_descLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
    m_Panel = attrList.m_lstGameObj[3];
    m_BG = attrList.m_lstSprite[0];
  }

  public override void Update()
  {
    CheckToClose();
  }

  /// <summary>
  /// Fills the popup for one attribute row and positions it. vPos is applied as the panel's local
  /// position, and vPropertyInfo supplies both the attribute id and the description text. The name
  /// label is not set here: the value-text helpers set it as a side effect while they build the
  /// value string.
  /// </summary>
  public void Init(Vector3 vPos, Tab_PropertyIntro vPropertyInfo, bool IsOtherPlayer)
  {

    // Picks the data source from the flag. The main-player branch covers more attribute ids than
    // the other-player branch, so the same row can show a value for the local player and an empty
    // string for an inspected player.
    string valueTxt = string.Empty;
    if (IsOtherPlayer == false)
      valueTxt = GetMainPlayerValueTxt(vPropertyInfo);
    else
      valueTxt = GetOtherPlayerValueTxt(vPropertyInfo);

    m_valueLabel.text = valueTxt;
    // The description comes straight from the intro table row, whatever the attribute type is.
    m_descLabel.text = vPropertyInfo.Intro;

    // Keeps the panel's lower edge from dropping below local y -332. The bottom is taken to be y
    // minus the background height. For example, with vPos.y = -200 and height 200 the bottom would
    // be at -400, which is below -332. The panel then moves to -332 + 200 + 5 = -127, so its
    // bottom sits at -327, 5 units above the floor.
    float posY = vPos.y;
    if(vPos.y - m_BG.height < -332)
    {
      posY = -332 + m_BG.height + 5;
    }
    // X is used unchanged and z is forced to 0, so only the vertical position is ever adjusted.
    m_Panel.transform.localPosition = new Vector3(vPos.x,posY,0);
  }

  /// <summary>
  /// Returns the local player's value for the row's attribute, formatted by
  /// UIManager.GetAttrValueTxt with the attribute type as the format key. It also sets the name
  /// label. Any id that matches no case returns an empty string.
  /// </summary>
  string GetMainPlayerValueTxt(Tab_PropertyIntro vPropertyInfo)
  {
    StringBuilder strBuilder = new StringBuilder();

    // The table row id is cast straight to EPropertyType, so the intro table's ids must equal the
    // enum values for the switch below to match.
    var propertyType = (EPropertyType)vPropertyInfo.ID;
    // For every type except physical and magic attack, the name label shows the dictionary string
    // keyed by the type's own number, and a "#{id}" token is built. The two attack types are
    // skipped here because their label depends on the character, so their cases set the name and
    // token themselves.
    if (propertyType != EPropertyType.EProperty_PAttack && propertyType != EPropertyType.EProperty_MAttack)
    {
      strBuilder.Append("#{").Append((int)propertyType).Append("}");
      m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)propertyType);
    }
    string value = string.Empty;
    switch ((EPropertyType)vPropertyInfo.ID)
    {
      case EPropertyType.EProperty_HpMax:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.MaxHP, EPropertyType.EProperty_HpMax);
        break;
      case EPropertyType.EProperty_PAttack:
        {
          // Looks up the main player's base-attribute row by RoleBaseID. If the row exists and its
          // AttackType is 0, the stat is shown as physical attack. A missing row or any other
          // AttackType falls to the else branch and is shown as magic attack.
          var tabItemBaseData = Garrevex.DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(ObjManager.GetInstance().MainPlayer.BaseAttr.RoleBaseID);
          if (tabItemBaseData != null && tabItemBaseData.AttackType == 0)
          {
            // Both branches read the same combined PMAttack value. Only the format key and the
            // name label change between physical and magic.
            value = UIManager.GetAttrValueTxt(m_roleAttrData.PMAttack, EPropertyType.EProperty_PAttack);
            // Clears the builder so it holds a single token for the type that is actually shown,
            // not the one appended earlier.
            strBuilder.Remove(0, strBuilder.Length);
            strBuilder.Append("#{").Append((int)propertyType).Append("}");
            m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)propertyType);
          }
          else
          {
            value = UIManager.GetAttrValueTxt(m_roleAttrData.PMAttack, EPropertyType.EProperty_MAttack);
            strBuilder.Remove(0, strBuilder.Length);
            strBuilder.Append("#{").Append((int)EPropertyType.EProperty_MAttack).Append("}");
            m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)EPropertyType.EProperty_MAttack);
          }
          break;
        }
      case EPropertyType.EProperty_MAttack:
        {
          // A magic-attack row is always labelled and formatted as magic attack, whatever the
          // character's attack type is.
          value = UIManager.GetAttrValueTxt(m_roleAttrData.PMAttack, EPropertyType.EProperty_MAttack);
          strBuilder.Remove(0, strBuilder.Length);
          strBuilder.Append("#{").Append((int)EPropertyType.EProperty_MAttack).Append("}");
          m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)EPropertyType.EProperty_MAttack);
          break;
        }
      case EPropertyType.EProperty_Hit:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.Hit, EPropertyType.EProperty_Hit);
        break;
      case EPropertyType.EProperty_Miss:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.Miss, EPropertyType.EProperty_Miss);
        break;
      case EPropertyType.EProperty_Critical:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.Critical, EPropertyType.EProperty_Critical);
        break;
      case EPropertyType.EProperty_Penetrate:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.Penetrate, EPropertyType.EProperty_Penetrate);
        break;
      case EPropertyType.EProperty_Tenacity:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.Tenacity, EPropertyType.EProperty_Tenacity);
        break;
      case EPropertyType.EProperty_CritDamInc:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.CritDamInc, propertyType);
        break;
      case EPropertyType.EProperty_CritDamDec:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.CritDamDec, propertyType);
        break;
      case EPropertyType.EProperty_MoveSpeed:
        // Move speed is multiplied by 20 and truncated to long before formatting. For example, 3.5
        // becomes 70, and 3.57 gives 71.4, which becomes 71.
        value = UIManager.GetAttrValueTxt((long)(m_roleAttrData.MoveSpeed * 20), propertyType);
        break;
      case EPropertyType.EProperty_HpMaxPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.HpMaxPercent, propertyType);
        break;
      case EPropertyType.EProperty_PAttackPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.PAttackPercent, propertyType);
        break;
      case EPropertyType.EProperty_MAttackPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.MAttackPercent, propertyType);
        break;
      case EPropertyType.EProperty_DamageIncPercent:
        // This value comes from a getter on the attribute data rather than a stored field, so it
        // is whatever GetDamageIncPercent computes when Init runs.
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GetDamageIncPercent(), propertyType);
        break;
      case EPropertyType.EProperty_PMAttack:
        // PMAttack is also shown under its own combined type key here, apart from the PAttack and
        // MAttack rows above.
        value = UIManager.GetAttrValueTxt(m_roleAttrData.PMAttack, propertyType);
        break;
      case EPropertyType.EProperty_PMDefence:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.PMDefence, propertyType);
        break;
      case EPropertyType.EProperty_PMAttackPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.PMAttackPercent, propertyType);
        break;
      case EPropertyType.EProperty_PMDefencePercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.PMDefencePercent, propertyType);
        break;
      case EPropertyType.EProperty_PVPDamageIncPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.PVPDamageIncPercent, propertyType);
        break;
      case EPropertyType.EProperty_PVPDamageDecPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.PVPDamageDecPercent, propertyType);
        break;
      case EPropertyType.EProperty_NormalBattleHealing:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.NormalBattleHealing, propertyType);
        break;
      case EPropertyType.EProperty_PMDamageDecPercent:
        // Read through a getter on the attribute data, like the DamageIncPercent case.
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GetPMDamageDecPercent(), propertyType);
        break;
      case EPropertyType.EProperty_MissIncPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.MissIncPercent, propertyType);
        break;

      case EPropertyType.EProperty_AttackSpeed:
        // Attack speed is cast to long, so any fractional part is dropped and not rounded. For
        // example, 1.9 shows as 1.
        value = UIManager.GetAttrValueTxt((long)m_roleAttrData.AttackSpeed, propertyType);
        break;
      case EPropertyType.EProperty_StarSoulAttack:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.StarSoulAttack, propertyType);
        break;
      case EPropertyType.EProperty_MoneyDropPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.MoneyDropPercent, propertyType);
        break;
      case EPropertyType.EProperty_EquipDropPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.EquipDropPercent, propertyType);
        break;
      case EPropertyType.EProperty_ElemAttack:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ElemAttack, propertyType);
        break;
      case EPropertyType.EProperty_ElemDefence:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ElemDefence, propertyType);
        break;
      case EPropertyType.EProperty_HuiXinHitRate:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.HuiXinHitRate, propertyType);
        break;
      case EPropertyType.EProperty_HuiXinDamageIncPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.HXDamageIncPercent, propertyType);
        break;
      case EPropertyType.EProperty_DamageDec:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.DamageDec, propertyType);
        break;
      case EPropertyType.EProperty_DamageInc:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.DamageInc, propertyType);
        break;
      case EPropertyType.EProperty_ShanBiLv:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ShanBiLv, propertyType);
        break;
      case EPropertyType.EProperty_DamageIncPercent7:
        // For the main player these two types come from the getters GetDamageUpPercent and
        // GetPMDamageDownPercent. The other-player method reads the fields DamageIncPercent7 and
        // PMDamageDecPercent6 directly.
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GetDamageUpPercent(), propertyType);
        break;
      case EPropertyType.EProperty_PMDamageDecPercent6:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GetPMDamageDownPercent(), propertyType);
        break;

      case EPropertyType.EProperty_BlockPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.BlockPercent, propertyType);
        break;

      case EPropertyType.EProperty_BlockIncPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.BlockIncPercent, propertyType);
        break;

      case EPropertyType.EProperty_BlockDecPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.BlockDecPercent, propertyType);
        break;

      case EPropertyType.EProperty_PenetrationPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.PenetrationPercent, propertyType);
        break;

      case EPropertyType.EProperty_SkillDamageDelPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.SkillDamageDelPercent, propertyType);
        break;
      case EPropertyType.EProperty_DeCritical:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.DeCritical, propertyType);
        break;
      case EPropertyType.EProperty_AttackRecoverHp:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.AttackRecoverHp, propertyType);
        break;
      case EPropertyType.EProperty_SkillDamageIncPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.SkillDamageIncPercent, propertyType);
        break;
      case EPropertyType.EProperty_XuanMingAttack:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.XuanMingAttack, propertyType);
        break;
      case EPropertyType.EProperty_XuanMingDefence:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.XuanMingDefence, propertyType);
        break;
      case EPropertyType.EProperty_ChunYangAttack:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ChunYangAttack, propertyType);
        break;
      case EPropertyType.EProperty_ChunYangDefence:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ChunYangDefence, propertyType);
        break;
      case EPropertyType.EProperty_WuJiAttack:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.WuJiAttack, propertyType);
        break;
      case EPropertyType.EProperty_WuJiDefence:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.WuJiDefence, propertyType);
        break;
      case EPropertyType.EProperty_ShenTongPVPDamageIncPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ShenTongPVPDamageIncPercent, propertyType);
        break;
      case EPropertyType.EProperty_ShenTongPVEDamageIncPercent1:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ShenTongPVEDamageIncPercent1, propertyType);
        break;
      case EPropertyType.EProperty_ShenTongPVEDamageIncPercent2:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ShenTongPVEDamageIncPercent2, propertyType);
        break;
      case EPropertyType.EProperty_RealmSuppressPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.RealmSuppressPercent, propertyType);
        break;
      case EPropertyType.EProperty_RealmResistPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.RealmResistPercent, propertyType);
        break;
      case EPropertyType.EProperty_XingHuoAttack:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.XingHuoAttack, propertyType);
        break;
      case EPropertyType.EProperty_XingHuoDefense:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.XingHuoDefense, propertyType);
        break;
      case EPropertyType.EProperty_XingHuiAttack:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.XingHuiAttack, propertyType);
        break;
      case EPropertyType.EProperty_XingHuiDefense:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.XingHuiDefense, propertyType);
        break;
      case EPropertyType.EProperty_XingHunAttack:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.XingHunAttack, propertyType);
        break;
      case EPropertyType.EProperty_XingHunDefense:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.XingHunDefense, propertyType);
        break;
      case EPropertyType.EProperty_ShenWangZhanJiaAttack:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ShenWangZhanJiaAttack, propertyType);
        break;
      case EPropertyType.EProperty_ShenWangZhanJiaDefense:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ShenWangZhanJiaDefence, propertyType);
        break;
      case EPropertyType.EProperty_ShenWangZhanJiaDamInc:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ShenWangZhanJiaDamInc, propertyType);
        break;
      case EPropertyType.EProperty_SoulRingAttack:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.SoulRingAttack, propertyType);
        break;
      case EPropertyType.EProperty_SoulRingDefense:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.SoulRingDamInc, propertyType);
        break;
      // The Gold* attack and defence types are handled only for the main player. The other-player
      // method returns an empty string for them.
      case EPropertyType.EProperty_GoldAttackElectric:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GoldAttackElectric, propertyType);
        break;
      case EPropertyType.EProperty_GoldDefencekElectric:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GoldDefenceElectric, propertyType);
        break;
      case EPropertyType.EProperty_GoldAttackForst:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GoldAttackForst, propertyType);
        break;
      case EPropertyType.EProperty_GoldDefenceForst:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GoldDefenceForst, propertyType);
        break;
      case EPropertyType.EProperty_GoldAttackSnow:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GoldAttackSnow, propertyType);
        break;
      case EPropertyType.EProperty_GoldDefenceSnow:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GoldDefenceSnow, propertyType);
        break;
      case EPropertyType.EProperty_GoldAttackIce:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GoldAttackIce, propertyType);
        break;
      case EPropertyType.EProperty_GoldDefenceIce:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GoldDefenceIce, propertyType);
        break;
      case EPropertyType.EProperty_GoldAttackFire:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GoldAttackFire, propertyType);
        break;
      case EPropertyType.EProperty_GoldDefenceFire:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GoldDefenceFire, propertyType);
        break;
      case EPropertyType.EProperty_GoldAttackThunder:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GoldAttackThunder, propertyType);
        break;
      case EPropertyType.EProperty_GoldDefenceThunder:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GoldDefenceThunder, propertyType);
        break;
      case EPropertyType.EProperty_HuiXinHitDecRate:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.HuiXinHitDecRate, propertyType);
        break;
      case EPropertyType.EProperty_HuiXinDamageDecPrecent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.HuiXinDamageDecPercent, propertyType);
        break;
      case EPropertyType.EProperty_PVPDamIncPercent1:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.PVPDamIncPercent1, propertyType);
        break;
      case EPropertyType.EProperty_PVPDamDelPercent1:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.PVPDamDelPercent1, propertyType);
        break;
      case EPropertyType.EProperty_YuanShenAddExpRate:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.YuanShenAddExpRate, propertyType);
        break;
      case EPropertyType.EProperty_ShenYuHitPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ShenYuHitPercent, propertyType);
        break;
      case EPropertyType.EProperty_ShenYuMissPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ShenYuMissPercent, propertyType);
        break;
      case EPropertyType.EProperty_ShenYuPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ShenYuPercent, propertyType);
        break;
      case EPropertyType.EProperty_ShenYuIncPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ShenYuIncPercent, propertyType);
        break;
      case EPropertyType.EProperty_ShenJiPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ShenJiPercent, propertyType);
        break;
      case EPropertyType.EProperty_ShenJiDelPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ShenJiDelPercent, propertyType);
        break;
      case EPropertyType.EProperty_ShenJiDamIncPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ShenJiDamIncPercent, propertyType);
        break;
      case EPropertyType.EProperty_ShenJiDamDelPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ShenJiDamDelPercent, propertyType);
        break;
      case EPropertyType.EProperty_GodAttackAddPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GodAttackAddPercent, propertyType);
        break;
      case EPropertyType.EProperty_GodDefenceAddPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GodDefenceAddPercent, propertyType);
        break;
      case EPropertyType.EProperty_GodAttackDamIncPercnet1:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GodAttackDamIncPercnet1, propertyType);
        break;
      case EPropertyType.EProperty_GodDefenceDamDelPercent1:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.GodDefenceDamDelPercent1, propertyType);
        break;
      // The Ex* types map one-to-one to Ex* fields of the main player's data. None of them appear
      // in the other-player switch.
      case EPropertyType.EProperty_ExHpMax:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExHpMax, propertyType);
        break;
      case EPropertyType.EProperty_ExPMAttack:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExPMAttack, propertyType);
        break;
      case EPropertyType.EProperty_ExPMDefence:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExPMDefence, propertyType);
        break;
      case EPropertyType.EProperty_ExHit:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExHit, propertyType);
        break;
      case EPropertyType.EProperty_ExAbsoluteHitPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExAbsoluteHitPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExMiss:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExMiss, propertyType);
        break;
      case EPropertyType.EProperty_ExAbsoluteMissPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExAbsoluteMissPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExCritical:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExCritical, propertyType);
        break;
      case EPropertyType.EProperty_ExDeCritical:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExDeCritical, propertyType);
        break;
      case EPropertyType.EProperty_ExCritDamInc:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExCritDamInc, propertyType);
        break;
      case EPropertyType.EProperty_ExCritDamDec:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExCritDamDec, propertyType);
        break;
      case EPropertyType.EProperty_ExHuiXinHitRate:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExHuiXinHitRate, propertyType);
        break;
      case EPropertyType.EProperty_ExHuiXinHitDecRate:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExHuiXinHitDecRate, propertyType);
        break;
      case EPropertyType.EProperty_ExHXDamageIncPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExHXDamageIncPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExHuiXinDamageDecPrecent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExHuiXinDamageDecPrecent, propertyType);
        break;
      case EPropertyType.EProperty_ExPenetrationPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExPenetrationPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExBlockPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExBlockPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExBlockIncPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExBlockIncPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExBlockDecPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExBlockDecPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExSkillDamageIncPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExSkillDamageIncPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExSkillDamageDelPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExSkillDamageDelPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExSkillIncPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExSkillIncPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExSkillDecPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExSkillDecPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExDefenceDecPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExDefenceDecPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExDefenceDecAntiPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExDefenceDecAntiPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExDamageInc:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExDamageInc, propertyType);
        break;
      case EPropertyType.EProperty_ExDamageDec:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExDamageDec, propertyType);
        break;
      case EPropertyType.EProperty_ExHpDecMaxPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExHpDecMaxPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExHpDecAntiMaxPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExHpDecAntiMaxPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExDamageIncPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExDamageIncPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExDamageDecPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExDamageDecPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExDamageIncBuffPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExDamageIncBuffPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExDamageDecBuffPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExDamageDecBuffPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExPVPDamageIncPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExPVPDamageIncPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExPVPDamageDecPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExPVPDamageDecPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExPVPDamageIncBuffPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExPVPDamageIncBuffPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExPVPDamageDecBuffPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExPVPDamageDecBuffPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExIgnoreDefPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExIgnoreDefPercent, propertyType);
        break;
      case EPropertyType.EProperty_ExIgnoreDefAntiPercent:
        value = UIManager.GetAttrValueTxt(m_roleAttrData.ExIgnoreDefAntiPercent, propertyType);
        break;
    }

    // If the id matched no case, this is still the empty string, and Init writes that to the value
    // label.
    return value;
  }

  /// <summary>
  /// Returns the inspected player's value for the row's attribute and sets the name label, using
  /// the same pattern as the main-player method. It handles fewer types. For example, HpMaxPercent,
  /// the drop rates, the Gold* types and the Ex* types are not listed, so rows for them get an
  /// empty value.
  /// </summary>
  string GetOtherPlayerValueTxt(Tab_PropertyIntro vPropertyInfo)
  {
    StringBuilder strBuilder = new StringBuilder();
    // Uses the same cast and name-label rule as the main-player method: the two attack types are
    // named inside their cases.
    var propertyType = (EPropertyType)vPropertyInfo.ID;
    if (propertyType != EPropertyType.EProperty_PAttack && propertyType != EPropertyType.EProperty_MAttack)
    {
      strBuilder.Append("#{").Append((int)propertyType).Append("}");
      m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)propertyType);
    }
    string value = string.Empty;
    switch ((EPropertyType)vPropertyInfo.ID)
    {
      case EPropertyType.EProperty_HpMax:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.HpMax, EPropertyType.EProperty_HpMax);
        break;
      case EPropertyType.EProperty_PAttack:
        {
          // Integer division and multiplication round MenPai down to a multiple of 10, so for
          // example 23 becomes 20. Every value in the same group of ten then maps to one case. If
          // the result matches none of the four cases, value stays empty. The name label is also
          // left untouched, because the earlier name assignment skipped PAttack.
          switch (GameManager.gameManager.OtherPlayerData.MenPai / 10 * 10)
          {
            // BeiPai and HuaYuePai are shown as physical attack, while BaiPai and XieYuePai are
            // shown as magic attack. All four read the same PMAttack value.
            case (int)EMenpaiType.EMenpaiType_BeiPai:
              value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMAttack, EPropertyType.EProperty_PAttack);
              strBuilder.Remove(0, strBuilder.Length);
              strBuilder.Append("#{").Append((int)propertyType).Append("}");
              m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)propertyType);
              break;
            case (int)EMenpaiType.EMenpaiType_BaiPai:
              value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMAttack, EPropertyType.EProperty_MAttack);
              strBuilder.Remove(0, strBuilder.Length);
              strBuilder.Append("#{").Append((int)EPropertyType.EProperty_MAttack).Append("}");
              m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)EPropertyType.EProperty_MAttack);
              break;
            case (int)EMenpaiType.EMenpaiType_HuaYuePai:
              value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMAttack, EPropertyType.EProperty_PAttack);
              strBuilder.Remove(0, strBuilder.Length);
              strBuilder.Append("#{").Append((int)EPropertyType.EProperty_PAttack).Append("}");
              m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)EPropertyType.EProperty_PAttack);
              break;
            case (int)EMenpaiType.EMenpaiType_XieYuePai:
              value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMAttack, EPropertyType.EProperty_MAttack);
              strBuilder.Remove(0, strBuilder.Length);
              strBuilder.Append("#{").Append((int)EPropertyType.EProperty_MAttack).Append("}");
              m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)EPropertyType.EProperty_MAttack);
              break;
          }
          break;
        }
      case EPropertyType.EProperty_MAttack:
        {
          // A magic-attack row is always shown as magic attack for the inspected player, with no
          // group check.
          value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMAttack, EPropertyType.EProperty_MAttack);
          strBuilder.Remove(0, strBuilder.Length);
          strBuilder.Append("#{").Append((int)EPropertyType.EProperty_MAttack).Append("}");
          m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)EPropertyType.EProperty_MAttack);
          break;
        }
      case EPropertyType.EProperty_Hit:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.Hit, EPropertyType.EProperty_Hit);
        break;
      case EPropertyType.EProperty_Miss:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.Miss, EPropertyType.EProperty_Miss);
        break;
      case EPropertyType.EProperty_Critical:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.Critical, EPropertyType.EProperty_Critical);
        break;
      case EPropertyType.EProperty_Penetrate:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.Penetrate, EPropertyType.EProperty_Penetrate);
        break;
      case EPropertyType.EProperty_Tenacity:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.Tenacity, EPropertyType.EProperty_Tenacity);
        break;
      case EPropertyType.EProperty_CritDamInc:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.CritDamInc, propertyType);
        break;
      case EPropertyType.EProperty_NormalBattleHealing:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.NormalBattleHealing, propertyType);
        break;
      case EPropertyType.EProperty_CritDamDec:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.CritDamDec, propertyType);
        break;
      case EPropertyType.EProperty_MoveSpeed:
        // Uses the same scaling as the main player: the speed is multiplied by 20 and truncated to
        // long.
        value = UIManager.GetAttrValueTxt((long)(m_OtherRoleAttrData.MoveSpeed * 20), propertyType);
        break;
      case EPropertyType.EProperty_DamageIncPercent:
        // The inspected player's data also exposes getters for this type and for
        // PMDamageDecPercent, and these cases use them.
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.GetDamageIncPercent(), propertyType);
        break;
      case EPropertyType.EProperty_PMAttack:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMAttack, propertyType);
        break;
      case EPropertyType.EProperty_PMDefence:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMDefence, propertyType);
        break;
      case EPropertyType.EProperty_PMDamageDecPercent:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.GetPMDamageDecPercent(), propertyType);
        break;

      case EPropertyType.EProperty_AttackSpeed:
        // Truncating to long drops any fractional attack speed, as in the main-player path.
        value = UIManager.GetAttrValueTxt((long)m_OtherRoleAttrData.AttackSpeed, propertyType);
        break;
      case EPropertyType.EProperty_ElemAttack:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ElemAttack, propertyType);
        break;
      case EPropertyType.EProperty_ElemDefence:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ElemDefence, propertyType);
        break;
      case EPropertyType.EProperty_HuiXinHitRate:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.HuiXinHitRate, propertyType);
        break;
      case EPropertyType.EProperty_HuiXinDamageIncPercent:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.HXDamageIncPercent, propertyType);
        break;
      case EPropertyType.EProperty_DamageDec:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.DamageDec, propertyType);
        break;
      case EPropertyType.EProperty_DamageInc:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.DamageInc, propertyType);
        break;
      case EPropertyType.EProperty_ShanBiLv:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShanBiLv, propertyType);
        break;
      case EPropertyType.EProperty_DamageIncPercent7:
        // Unlike the main-player path, these two types read stored fields rather than getters.
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.DamageIncPercent7, propertyType);
        break;
      case EPropertyType.EProperty_PMDamageDecPercent6:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMDamageDecPercent6, propertyType);

        break;
      case EPropertyType.EProperty_BlockPercent:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.BlockPercent, propertyType);
        break;

      case EPropertyType.EProperty_BlockIncPercent:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.BlockIncPerent, propertyType);
        break;

      case EPropertyType.EProperty_BlockDecPercent:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.BlockDecPercent, propertyType);
        break;

      case EPropertyType.EProperty_PenetrationPercent:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PenetrationPercent, propertyType);
        break;

      case EPropertyType.EProperty_SkillDamageDelPercent:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.SkillDamageDelPercent, propertyType);
        break;
      case EPropertyType.EProperty_DeCritical:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.DeCritical, propertyType);
        break;
      case EPropertyType.EProperty_AttackRecoverHp:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.AttackRecoverHp, propertyType);
        break;
      case EPropertyType.EProperty_SkillDamageIncPercent:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.SkillDamageIncPercent, propertyType);
        break;
      case EPropertyType.EProperty_XuanMingAttack:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XuanMingAttack, propertyType);
        break;
      case EPropertyType.EProperty_XuanMingDefence:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XuanMingDefence, propertyType);
        break;
      case EPropertyType.EProperty_ChunYangAttack:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ChunYangAttack, propertyType);
        break;
      case EPropertyType.EProperty_ChunYangDefence:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ChunYangDefence, propertyType);
        break;
      case EPropertyType.EProperty_WuJiAttack:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.WuJiAttack, propertyType);
        break;
      case EPropertyType.EProperty_WuJiDefence:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.WuJiDefence, propertyType);
        break;
      case EPropertyType.EProperty_ShenTongPVPDamageIncPercent:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShenTongPVPDamageIncPercent, propertyType);
        break;
      case EPropertyType.EProperty_ShenTongPVEDamageIncPercent1:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShenTongPVEDamageIncPercent1, propertyType);
        break;
      case EPropertyType.EProperty_ShenTongPVEDamageIncPercent2:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShenTongPVEDamageIncPercent2, propertyType);
        break;
      case EPropertyType.EProperty_PVPDamageIncPercent:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PVPDamageIncPercent, propertyType);
        break;
      case EPropertyType.EProperty_PVPDamageDecPercent:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PVPDamageDecPercent, propertyType);
        break;
      case EPropertyType.EProperty_RealmSuppressPercent:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.RealmSuppressPercent, propertyType);
        break;
      case EPropertyType.EProperty_RealmResistPercent:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.RealmResistPercent, propertyType);
        break;
      case EPropertyType.EProperty_XingHuoAttack:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XingHuoAttack, propertyType);
        break;
      case EPropertyType.EProperty_XingHuoDefense:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XingHuoDefense, propertyType);
        break;
      case EPropertyType.EProperty_XingHuiAttack:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XingHuiAttack, propertyType);
        break;
      case EPropertyType.EProperty_XingHuiDefense:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XingHuiDefense, propertyType);
        break;
      case EPropertyType.EProperty_XingHunAttack:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XingHunAttack, propertyType);
        break;
      case EPropertyType.EProperty_XingHunDefense:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XingHunDefense, propertyType);
        break;
      case EPropertyType.EProperty_ShenWangZhanJiaAttack:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShenWangZhanJiaAttack, propertyType);
        break;
      case EPropertyType.EProperty_ShenWangZhanJiaDefense:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShenWangZhanJiaDefence, propertyType);
        break;
      case EPropertyType.EProperty_ShenWangZhanJiaDamInc:
        value = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShenWangZhanJiaDamInc, propertyType);
        break;
    }


    // Returns an empty string for any type not listed above.
    return value;
  }

  /// <summary>
  /// Closes the popup when a press lands outside the background sprite. In the editor and in
  /// standalone builds it uses the left mouse button. Everywhere else it uses touches.
  /// </summary>
  void CheckToClose()
  {
    RaycastHit[] raycastHits;
    // On desktop builds the mouse path always returns before the touch code, so touches are never
    // examined there.
    if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
    {
      // GetMouseButtonDown is true only on the frame the button is pressed. Holding or releasing
      // the button never closes the popup.
      if (Input.GetMouseButtonDown(0))
      {
        bool state = true;
        var v3Pos = UnityEngine.Input.mousePosition;
        // Casts a ray from the NGUI camera through the cursor and collects every collider along
        // it, not only the nearest one. The background counts as hit even when another collider is
        // in front of it. A hit needs a collider on the background sprite's own game object;
        // without one, every click closes the popup.
        Ray ray = UICamera.mainCamera.ScreenPointToRay(v3Pos);
        raycastHits = Physics.RaycastAll(ray);
        foreach (var hit in raycastHits)
        {
          if (hit.collider.gameObject == m_BG.gameObject)
          {
            state = false;
            break;
          }
        }
        // state stays true only if no hit belonged to the background, and only then is the dialog
        // closed.
        if(state)
        {
          OnCloseBtnClick();
          return;
        }
      }
      return;
    }

    // Touch path: nothing happens on frames with no active touches.
    if (Input.touchCount > 0)
    {
      bool state = true;
      for (int i = 0; i < Input.touchCount; i++)
      {
        Touch currTouch = Input.GetTouch(i);
        // If any touch is in the Moved, Ended or Stationary phase, the popup stays open for this
        // frame, even when other touches began outside it. For example, if one finger is resting
        // and a second taps outside, nothing closes. In practice only touches in the Began or
        // Canceled phase reach the raycast.
        if (currTouch.phase == TouchPhase.Moved || currTouch.phase == TouchPhase.Ended || currTouch.phase == TouchPhase.Stationary)
        {
          state = false;
          break;
        }
        // Uses the same all-collider raycast as the mouse path, applied to the touch position.
        Ray ray = UICamera.mainCamera.ScreenPointToRay(currTouch.position);
        raycastHits = Physics.RaycastAll(ray);
        foreach (var hit in raycastHits)
        {
          if (hit.collider.gameObject == m_BG.gameObject)
          {
            state = false;
            break;
          }
        }
        // Stops scanning as soon as one touch has kept the popup open.
        if(state == false)
          break;
      }
      // Closes only when every touch checked was in a qualifying phase and none of them hit the
      // background.
      if(state)
      {
        OnCloseBtnClick();
      }
    }
  }

  /// <summary>
  /// Closes the popup through UIManager using its dialog id, so a close from input and a close from
  /// any other caller take the same route.
  /// </summary>
  void OnCloseBtnClick()
  {
    UIManager.CloseUI(EUIID.EUIID_PropertyDetailInfoDlg);
  }
}
