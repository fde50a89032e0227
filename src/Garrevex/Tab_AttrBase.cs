/*
 * Holds one row of a tab-separated attribute table: 70 columns parsed into typed fields by
 * position, with column 0 as the row key. Load takes the raw row and either parses every column at
 * once or, when DataProvider.IsDelayLoad is true, parses only the key and keeps the text. In the
 * delayed case each property getter except Id checks mIsInit and calls Init on first access. Init
 * parses the kept text, sets mIsInit and drops the string. Load must therefore run before any
 * getter other than Id, and the two parse sequences must list columns in the same order.
 */
using System;
using System.Globalization;

namespace Garrevex
{
    /// <summary>
    /// Each instance is one row, read through its properties. Every setter writes straight to its
    /// field without touching mIsInit. So in delayed mode, a value set before the first getter call
    /// is replaced when that getter runs Init and reparses the stored text.
    /// </summary>
    public class Tab_AttrBase : IDataUnit
    {
        /// <summary>
        /// The key is parsed on both Load paths, so this getter never calls Init. It can be read
        /// cheaply, for example by GetId, while the other columns are still unparsed text.
        /// </summary>
        public int Id { get => m_Id; set => m_Id = value; }
        //离线挂机，玩家技能对NPC造成的伤害修正
        public int DynamicNpcPlayerAtk { get { if (!mIsInit) { Init(); } return m_DynamicNpcPlayerAtk; } set => m_DynamicNpcPlayerAtk = value; }
        //玩家存活时间
        public int SurvivalTime { get { if (!mIsInit) { Init(); } return m_SurvivalTime; } set => m_SurvivalTime = value; }
        //玩家个体建议全部的战斗力值
        public long SuggestPower { get { if (!mIsInit) { Init(); } return m_SuggestPower; } set => m_SuggestPower = value; }
        //生命
        public long MaxHP { get { if (!mIsInit) { Init(); } return m_MaxHP; } set => m_MaxHP = value; }
        //攻击力
        public int PAttack { get { if (!mIsInit) { Init(); } return m_PAttack; } set => m_PAttack = value; }
        //防御力
        public int PMDefense { get { if (!mIsInit) { Init(); } return m_PMDefense; } set => m_PMDefense = value; }
        //命中
        public int Hit { get { if (!mIsInit) { Init(); } return m_Hit; } set => m_Hit = value; }
        //格挡
        public int Dodge { get { if (!mIsInit) { Init(); } return m_Dodge; } set => m_Dodge = value; }
        //移动速度（冲刺速度）
        public float MoveSpeed { get { if (!mIsInit) { Init(); } return m_MoveSpeed; } set => m_MoveSpeed = value; }
        //玄冥魔攻
        public int XuanMingAttack { get { if (!mIsInit) { Init(); } return m_XuanMingAttack; } set => m_XuanMingAttack = value; }
        //玄冥魔防
        public int XuanMingDefence { get { if (!mIsInit) { Init(); } return m_XuanMingDefence; } set => m_XuanMingDefence = value; }
        //骇萧炸?
        public int ChunYangAttack { get { if (!mIsInit) { Init(); } return m_ChunYangAttack; } set => m_ChunYangAttack = value; }
        //骇萧防
        public int ChunYangDefence { get { if (!mIsInit) { Init(); } return m_ChunYangDefence; } set => m_ChunYangDefence = value; }
        //无极攻
        public int WuJiAttack { get { if (!mIsInit) { Init(); } return m_WuJiAttack; } set => m_WuJiAttack = value; }
        //无极防
        public int WuJiDefence { get { if (!mIsInit) { Init(); } return m_WuJiDefence; } set => m_WuJiDefence = value; }
        //神王战甲攻
        public int ShenWangZhanJiaAttack { get { if (!mIsInit) { Init(); } return m_ShenWangZhanJiaAttack; } set => m_ShenWangZhanJiaAttack = value; }
        //神王战甲防
        public int ShenWangZhanJiaDefense { get { if (!mIsInit) { Init(); } return m_ShenWangZhanJiaDefense; } set => m_ShenWangZhanJiaDefense = value; }
        //魂铃攻
        public int SoulRingAttack { get { if (!mIsInit) { Init(); } return m_SoulRingAttack; } set => m_SoulRingAttack = value; }
        //魂铃防
        public int SoulRingDefense { get { if (!mIsInit) { Init(); } return m_SoulRingDefense; } set => m_SoulRingDefense = value; }
        //神迹伤害上浮比
        public int ShenJiDamIncPercent { get { if (!mIsInit) { Init(); } return m_ShenJiDamIncPercent; } set => m_ShenJiDamIncPercent = value; }
        //神预上浮比
        public int ShenYuIncPercent { get { if (!mIsInit) { Init(); } return m_ShenYuIncPercent; } set => m_ShenYuIncPercent = value; }
        //冰极攻
        public int GoldAttackIce { get { if (!mIsInit) { Init(); } return m_GoldAttackIce; } set => m_GoldAttackIce = value; }
        //冰极防
        public int GoldDefenceIce { get { if (!mIsInit) { Init(); } return m_GoldDefenceIce; } set => m_GoldDefenceIce = value; }
        //黑炽攻
        public int GoldAttackFire { get { if (!mIsInit) { Init(); } return m_GoldAttackFire; } set => m_GoldAttackFire = value; }
        //黑炽防
        public int GoldDefenceFire { get { if (!mIsInit) { Init(); } return m_GoldDefenceFire; } set => m_GoldDefenceFire = value; }
        //光痕攻
        public int GoldAttackThunder { get { if (!mIsInit) { Init(); } return m_GoldAttackThunder; } set => m_GoldAttackThunder = value; }
        //光痕防
        public int GoldDefenceThunder { get { if (!mIsInit) { Init(); } return m_GoldDefenceThunder; } set => m_GoldDefenceThunder = value; }
        //劫雷攻
        public int GoldAttackElectric { get { if (!mIsInit) { Init(); } return m_GoldAttackElectric; } set => m_GoldAttackElectric = value; }
        //劫雷防
        public int GoldDefencekElectric { get { if (!mIsInit) { Init(); } return m_GoldDefencekElectric; } set => m_GoldDefencekElectric = value; }
        //霜华攻
        public int GoldAttackForst { get { if (!mIsInit) { Init(); } return m_GoldAttackForst; } set => m_GoldAttackForst = value; }
        //霜华防
        public int GoldDefenceForst { get { if (!mIsInit) { Init(); } return m_GoldDefenceForst; } set => m_GoldDefenceForst = value; }
        //玄彻攻
        public int GoldAttackSnow { get { if (!mIsInit) { Init(); } return m_GoldAttackSnow; } set => m_GoldAttackSnow = value; }
        //玄彻防
        public int GoldDefenceSnow { get { if (!mIsInit) { Init(); } return m_GoldDefenceSnow; } set => m_GoldDefenceSnow = value; }
        //击中即死
        public int NpcCheck { get { if (!mIsInit) { Init(); } return m_NpcCheck; } set => m_NpcCheck = value; }
        //神迹伤害减免比
        public int ShenJiDelPercent { get { if (!mIsInit) { Init(); } return m_ShenJiDelPercent; } set => m_ShenJiDelPercent = value; }
        //神迹伤害减少比率
        public int ShenJiDamDelPercent { get { if (!mIsInit) { Init(); } return m_ShenJiDamDelPercent; } set => m_ShenJiDamDelPercent = value; }
        //额外生命值
        public int ExHpMax { get { if (!mIsInit) { Init(); } return m_ExHpMax; } set => m_ExHpMax = value; }
        //额外物理攻击
        public int ExPMAttack { get { if (!mIsInit) { Init(); } return m_ExPMAttack; } set => m_ExPMAttack = value; }
        //额外物理防御
        public int ExPMDefence { get { if (!mIsInit) { Init(); } return m_ExPMDefence; } set => m_ExPMDefence = value; }
        //额外命中
        public int ExHit { get { if (!mIsInit) { Init(); } return m_ExHit; } set => m_ExHit = value; }
        //额外绝对命中比率
        public int ExAbsoluteHitPercent { get { if (!mIsInit) { Init(); } return m_ExAbsoluteHitPercent; } set => m_ExAbsoluteHitPercent = value; }
        //额外闪避
        public int ExMiss { get { if (!mIsInit) { Init(); } return m_ExMiss; } set => m_ExMiss = value; }
        //额外绝对闪避比率
        public int ExAbsoluteMissPercent { get { if (!mIsInit) { Init(); } return m_ExAbsoluteMissPercent; } set => m_ExAbsoluteMissPercent = value; }
        //额外暴击
        public int ExCritical { get { if (!mIsInit) { Init(); } return m_ExCritical; } set => m_ExCritical = value; }
        //额外抗暴击
        public int ExDeCritical { get { if (!mIsInit) { Init(); } return m_ExDeCritical; } set => m_ExDeCritical = value; }
        //额外暴击伤害增加
        public int ExCritDamInc { get { if (!mIsInit) { Init(); } return m_ExCritDamInc; } set => m_ExCritDamInc = value; }
        //额外暴击伤害降低
        public int ExCritDamDec { get { if (!mIsInit) { Init(); } return m_ExCritDamDec; } set => m_ExCritDamDec = value; }
        //额外会心率
        public int ExHuiXinHitRate { get { if (!mIsInit) { Init(); } return m_ExHuiXinHitRate; } set => m_ExHuiXinHitRate = value; }
        //额外会心降低率
        public int ExHuiXinHitDecRate { get { if (!mIsInit) { Init(); } return m_ExHuiXinHitDecRate; } set => m_ExHuiXinHitDecRate = value; }
        //额外会心伤害增加比例
        public int ExHXDamageIncPercent { get { if (!mIsInit) { Init(); } return m_ExHXDamageIncPercent; } set => m_ExHXDamageIncPercent = value; }
        //额外会心伤害减免比例
        public int ExHuiXinDamageDecPrecent { get { if (!mIsInit) { Init(); } return m_ExHuiXinDamageDecPrecent; } set => m_ExHuiXinDamageDecPrecent = value; }
        //额外穿透比例
        public int ExPenetrationPercent { get { if (!mIsInit) { Init(); } return m_ExPenetrationPercent; } set => m_ExPenetrationPercent = value; }
        //额外格挡比率
        public int ExBlockPercent { get { if (!mIsInit) { Init(); } return m_ExBlockPercent; } set => m_ExBlockPercent = value; }
        //额外格挡增加比率
        public int ExBlockIncPercent { get { if (!mIsInit) { Init(); } return m_ExBlockIncPercent; } set => m_ExBlockIncPercent = value; }
        //额外格挡降低比率
        public int ExBlockDecPercent { get { if (!mIsInit) { Init(); } return m_ExBlockDecPercent; } set => m_ExBlockDecPercent = value; }
        //额外技能伤害上浮率
        public int ExSkillDamageIncPercent { get { if (!mIsInit) { Init(); } return m_ExSkillDamageIncPercent; } set => m_ExSkillDamageIncPercent = value; }
        //额外技能伤害下降率
        public int ExSkillDamageDelPercent { get { if (!mIsInit) { Init(); } return m_ExSkillDamageDelPercent; } set => m_ExSkillDamageDelPercent = value; }
        //额外技能伤害增加率
        public int ExSkillIncPercent { get { if (!mIsInit) { Init(); } return m_ExSkillIncPercent; } set => m_ExSkillIncPercent = value; }
        //额外技能伤害降低率
        public int ExSkillDecPercent { get { if (!mIsInit) { Init(); } return m_ExSkillDecPercent; } set => m_ExSkillDecPercent = value; }
        //额外攻击者防御降低比
        public int ExDefenceDecPercent { get { if (!mIsInit) { Init(); } return m_ExDefenceDecPercent; } set => m_ExDefenceDecPercent = value; }
        //额外被击者防御降低比
        public int ExDefenceDecAntiPercent { get { if (!mIsInit) { Init(); } return m_ExDefenceDecAntiPercent; } set => m_ExDefenceDecAntiPercent = value; }
        //额外增加最终伤害数值
        public int ExDamageInc { get { if (!mIsInit) { Init(); } return m_ExDamageInc; } set => m_ExDamageInc = value; }
        //额外降低最终伤害数值
        public int ExDamageDec { get { if (!mIsInit) { Init(); } return m_ExDamageDec; } set => m_ExDamageDec = value; }
        //额外增加自定义生命值扣除万分比
        public int ExHpDecMaxPercent { get { if (!mIsInit) { Init(); } return m_ExHpDecMaxPercent; } set => m_ExHpDecMaxPercent = value; }
        //额外自定义生命值扣减低
        public int ExHpDecAntiMaxPercent { get { if (!mIsInit) { Init(); } return m_ExHpDecAntiMaxPercent; } set => m_ExHpDecAntiMaxPercent = value; }
        //额外伤害增加率
        public int ExDamageIncPercent { get { if (!mIsInit) { Init(); } return m_ExDamageIncPercent; } set => m_ExDamageIncPercent = value; }
        //额外伤害减少率
        public int ExDamageDecPercent { get { if (!mIsInit) { Init(); } return m_ExDamageDecPercent; } set => m_ExDamageDecPercent = value; }
        //额外忽视防御比例
        public int ExIgnoreDefPercent { get { if (!mIsInit) { Init(); } return m_ExIgnoreDefPercent; } set => m_ExIgnoreDefPercent = value; }
        //额外抗忽视防御比例（闪避）
        public int ExIgnoreDefAntiPercent { get { if (!mIsInit) { Init(); } return m_ExIgnoreDefAntiPercent; } set => m_ExIgnoreDefAntiPercent = value; }
        /// <summary>
        /// Column 0. The fields below are declared in column order, from m_Id at index 0 through
        /// m_ExIgnoreDefAntiPercent at index 69, which is the order both Load and Init read them.
        /// </summary>
        private int m_Id;
        /// <summary>
        /// Column 1, the first column Init reads, since index 0 is handled in Load on both paths.
        /// </summary>
        private int m_DynamicNpcPlayerAtk;
        private int m_SurvivalTime;
        /// <summary>
        /// Columns 3 and 4 are read with long.Parse and are the only 64-bit integer columns. A
        /// value such as 3000000000 fits here but would throw OverflowException in any of the int
        /// columns.
        /// </summary>
        private long m_SuggestPower;
        private long m_MaxHP;
        private int m_PAttack;
        private int m_PMDefense;
        private int m_Hit;
        private int m_Dodge;
        /// <summary>
        /// This is the only float column.
        /// </summary>
        private float m_MoveSpeed;
        /// <summary>
        /// Columns 10 to 19 come in attack/defence pairs, with attack at the even index and defence
        /// at the odd index after it. Columns 22 to 33 follow the same pattern.
        /// </summary>
        private int m_XuanMingAttack;
        private int m_XuanMingDefence;
        private int m_ChunYangAttack;
        private int m_ChunYangDefence;
        private int m_WuJiAttack;
        private int m_WuJiDefence;
        private int m_ShenWangZhanJiaAttack;
        private int m_ShenWangZhanJiaDefense;
        private int m_SoulRingAttack;
        private int m_SoulRingDefense;
        /// <summary>
        /// Columns 20 and 21 sit between the two attack/defence runs. Inserting a column here
        /// shifts every later index in both parse sequences.
        /// </summary>
        private int m_ShenJiDamIncPercent;
        private int m_ShenYuIncPercent;
        private int m_GoldAttackIce;
        private int m_GoldDefenceIce;
        private int m_GoldAttackFire;
        private int m_GoldDefenceFire;
        private int m_GoldAttackThunder;
        private int m_GoldDefenceThunder;
        private int m_GoldAttackElectric;
        private int m_GoldDefencekElectric;
        private int m_GoldAttackForst;
        private int m_GoldDefenceForst;
        private int m_GoldAttackSnow;
        private int m_GoldDefenceSnow;
        private int m_NpcCheck;
        private int m_ShenJiDelPercent;
        private int m_ShenJiDamDelPercent;
        /// <summary>
        /// Columns 37 to 69 hold the Ex-prefixed values, all parsed with int.Parse. The last index
        /// read is 69, so a row needs at least 70 tab-separated fields.
        /// </summary>
        private int m_ExHpMax;
        private int m_ExPMAttack;
        private int m_ExPMDefence;
        private int m_ExHit;
        private int m_ExAbsoluteHitPercent;
        private int m_ExMiss;
        private int m_ExAbsoluteMissPercent;
        private int m_ExCritical;
        private int m_ExDeCritical;
        private int m_ExCritDamInc;
        private int m_ExCritDamDec;
        private int m_ExHuiXinHitRate;
        private int m_ExHuiXinHitDecRate;
        private int m_ExHXDamageIncPercent;
        private int m_ExHuiXinDamageDecPrecent;
        private int m_ExPenetrationPercent;
        private int m_ExBlockPercent;
        private int m_ExBlockIncPercent;
        private int m_ExBlockDecPercent;
        private int m_ExSkillDamageIncPercent;
        private int m_ExSkillDamageDelPercent;
        private int m_ExSkillIncPercent;
        private int m_ExSkillDecPercent;
        private int m_ExDefenceDecPercent;
        private int m_ExDefenceDecAntiPercent;
        private int m_ExDamageInc;
        private int m_ExDamageDec;
        private int m_ExHpDecMaxPercent;
        private int m_ExHpDecAntiMaxPercent;
        private int m_ExDamageIncPercent;
        private int m_ExDamageDecPercent;
        private int m_ExIgnoreDefPercent;
        private int m_ExIgnoreDefAntiPercent;
        /// <summary>
        /// Stays false after a delayed Load and becomes true at the end of either full parse;
        /// getters read it to decide whether Init must run. A default-constructed instance that
        /// never saw Load also has it false.
        /// </summary>
        private bool mIsInit = false;
        /// <summary>
        /// Entry point for one raw table line. The global DataProvider.IsDelayLoad flag chooses
        /// between storing the line for later parsing and parsing all 70 columns now, and m_Id is
        /// set on both paths.
        /// </summary>
        public void Load(string dataRow)
        {
            // The flag is read on every Load call, so rows loaded before and after it changes can
            // end up in different modes.
            if (DataProvider.IsDelayLoad == true)
            {
                // Init later splits this kept string; until then memory holds the text rather than
                // the parsed fields. Only the text before the first tab is parsed now: for
                // "7\t120\t..." IndexOf returns 1 and Substring(0, 1) gives "7". A row with no tab
                // makes IndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
                this.dataRow = dataRow;
                //此表的第一列是id
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            { 
                // Splitting on every tab keeps empty fields, so two adjacent tabs yield an empty
                // string that int.Parse rejects with FormatException. Fields past index 69 are
                // ignored, and a row with fewer than 70 fields throws IndexOutOfRangeException.
                var strArray = dataRow.Split('\t');
                //此表的第一列是id
                m_Id = int.Parse(strArray[0]);
                // From here on, the body repeats Init's column-by-column sequence. A column added,
                // removed or reordered in the table must be changed in both places, or one mode
                // will read shifted values.
                m_DynamicNpcPlayerAtk = int.Parse(strArray[1]);
                m_SurvivalTime = int.Parse(strArray[2]);
                m_SuggestPower = long.Parse(strArray[3]);
                m_MaxHP = long.Parse(strArray[4]);
                m_PAttack = int.Parse(strArray[5]);
                m_PMDefense = int.Parse(strArray[6]);
                m_Hit = int.Parse(strArray[7]);
                m_Dodge = int.Parse(strArray[8]);
                // int.Parse and long.Parse use the current culture, but this float uses
                // InvariantCulture, so "1.5" is read as 1.5 whatever the machine's decimal
                // separator is.
                m_MoveSpeed = float.Parse(strArray[9], CultureInfo.InvariantCulture);
                m_XuanMingAttack = int.Parse(strArray[10]);
                m_XuanMingDefence = int.Parse(strArray[11]);
                m_ChunYangAttack = int.Parse(strArray[12]);
                m_ChunYangDefence = int.Parse(strArray[13]);
                m_WuJiAttack = int.Parse(strArray[14]);
                m_WuJiDefence = int.Parse(strArray[15]);
                m_ShenWangZhanJiaAttack = int.Parse(strArray[16]);
                m_ShenWangZhanJiaDefense = int.Parse(strArray[17]);
                m_SoulRingAttack = int.Parse(strArray[18]);
                m_SoulRingDefense = int.Parse(strArray[19]);
                m_ShenJiDamIncPercent = int.Parse(strArray[20]);
                m_ShenYuIncPercent = int.Parse(strArray[21]);
                m_GoldAttackIce = int.Parse(strArray[22]);
                m_GoldDefenceIce = int.Parse(strArray[23]);
                m_GoldAttackFire = int.Parse(strArray[24]);
                m_GoldDefenceFire = int.Parse(strArray[25]);
                m_GoldAttackThunder = int.Parse(strArray[26]);
                m_GoldDefenceThunder = int.Parse(strArray[27]);
                m_GoldAttackElectric = int.Parse(strArray[28]);
                m_GoldDefencekElectric = int.Parse(strArray[29]);
                m_GoldAttackForst = int.Parse(strArray[30]);
                m_GoldDefenceForst = int.Parse(strArray[31]);
                m_GoldAttackSnow = int.Parse(strArray[32]);
                m_GoldDefenceSnow = int.Parse(strArray[33]);
                m_NpcCheck = int.Parse(strArray[34]);
                m_ShenJiDelPercent = int.Parse(strArray[35]);
                m_ShenJiDamDelPercent = int.Parse(strArray[36]);
                m_ExHpMax = int.Parse(strArray[37]);
                m_ExPMAttack = int.Parse(strArray[38]);
                m_ExPMDefence = int.Parse(strArray[39]);
                m_ExHit = int.Parse(strArray[40]);
                m_ExAbsoluteHitPercent = int.Parse(strArray[41]);
                m_ExMiss = int.Parse(strArray[42]);
                m_ExAbsoluteMissPercent = int.Parse(strArray[43]);
                m_ExCritical = int.Parse(strArray[44]);
                m_ExDeCritical = int.Parse(strArray[45]);
                m_ExCritDamInc = int.Parse(strArray[46]);
                m_ExCritDamDec = int.Parse(strArray[47]);
                m_ExHuiXinHitRate = int.Parse(strArray[48]);
                m_ExHuiXinHitDecRate = int.Parse(strArray[49]);
                m_ExHXDamageIncPercent = int.Parse(strArray[50]);
                m_ExHuiXinDamageDecPrecent = int.Parse(strArray[51]);
                m_ExPenetrationPercent = int.Parse(strArray[52]);
                m_ExBlockPercent = int.Parse(strArray[53]);
                m_ExBlockIncPercent = int.Parse(strArray[54]);
                m_ExBlockDecPercent = int.Parse(strArray[55]);
                m_ExSkillDamageIncPercent = int.Parse(strArray[56]);
                m_ExSkillDamageDelPercent = int.Parse(strArray[57]);
                m_ExSkillIncPercent = int.Parse(strArray[58]);
                m_ExSkillDecPercent = int.Parse(strArray[59]);
                m_ExDefenceDecPercent = int.Parse(strArray[60]);
                m_ExDefenceDecAntiPercent = int.Parse(strArray[61]);
                m_ExDamageInc = int.Parse(strArray[62]);
                m_ExDamageDec = int.Parse(strArray[63]);
                m_ExHpDecMaxPercent = int.Parse(strArray[64]);
                m_ExHpDecAntiMaxPercent = int.Parse(strArray[65]);
                m_ExDamageIncPercent = int.Parse(strArray[66]);
                m_ExDamageDecPercent = int.Parse(strArray[67]);
                m_ExIgnoreDefPercent = int.Parse(strArray[68]);
                m_ExIgnoreDefAntiPercent = int.Parse(strArray[69]);
                // Set only after every column has parsed; if any Parse throws, the flag stays
                // false and the fields already assigned keep their new values. In this branch
                // dataRow is never assigned, so setting the flag here is what keeps getters from
                // calling Init.
                mIsInit = true;
            }
        }

        /// <summary>
        /// Returns the key through the Id property, which needs no Init, so asking for the key of a
        /// delayed row leaves its other columns unparsed.
        /// </summary>
        public int GetId()
        {
            return this.Id;
        }
        /// <summary>
        /// Non-empty only between a delayed Load and the first successful Init. It starts as
        /// string.Empty and is reset to it afterwards.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Called by getters on first access after a delayed Load; it skips index 0 because m_Id
        /// was already set from the same text. If no Load came first, the string is empty, Split
        /// gives a one-element array, and reading strArray[1] throws IndexOutOfRangeException.
        /// </summary>
        private void Init()
        {
            // The same splitting rules apply as on the eager path in Load. Empty fields, fewer
            // than 70 fields and malformed numbers throw here, at the first getter call rather
            // than at load time.
            var strArray = dataRow.Split('\t');
            m_DynamicNpcPlayerAtk = int.Parse(strArray[1]);
            m_SurvivalTime = int.Parse(strArray[2]);
            m_SuggestPower = long.Parse(strArray[3]);
            m_MaxHP = long.Parse(strArray[4]);
            m_PAttack = int.Parse(strArray[5]);
            m_PMDefense = int.Parse(strArray[6]);
            m_Hit = int.Parse(strArray[7]);
            m_Dodge = int.Parse(strArray[8]);
            // Uses InvariantCulture like the matching line in Load; the two must stay in step or
            // the modes disagree on locales with a comma separator.
            m_MoveSpeed = float.Parse(strArray[9], CultureInfo.InvariantCulture);
            m_XuanMingAttack = int.Parse(strArray[10]);
            m_XuanMingDefence = int.Parse(strArray[11]);
            m_ChunYangAttack = int.Parse(strArray[12]);
            m_ChunYangDefence = int.Parse(strArray[13]);
            m_WuJiAttack = int.Parse(strArray[14]);
            m_WuJiDefence = int.Parse(strArray[15]);
            m_ShenWangZhanJiaAttack = int.Parse(strArray[16]);
            m_ShenWangZhanJiaDefense = int.Parse(strArray[17]);
            m_SoulRingAttack = int.Parse(strArray[18]);
            m_SoulRingDefense = int.Parse(strArray[19]);
            m_ShenJiDamIncPercent = int.Parse(strArray[20]);
            m_ShenYuIncPercent = int.Parse(strArray[21]);
            m_GoldAttackIce = int.Parse(strArray[22]);
            m_GoldDefenceIce = int.Parse(strArray[23]);
            m_GoldAttackFire = int.Parse(strArray[24]);
            m_GoldDefenceFire = int.Parse(strArray[25]);
            m_GoldAttackThunder = int.Parse(strArray[26]);
            m_GoldDefenceThunder = int.Parse(strArray[27]);
            m_GoldAttackElectric = int.Parse(strArray[28]);
            m_GoldDefencekElectric = int.Parse(strArray[29]);
            m_GoldAttackForst = int.Parse(strArray[30]);
            m_GoldDefenceForst = int.Parse(strArray[31]);
            m_GoldAttackSnow = int.Parse(strArray[32]);
            m_GoldDefenceSnow = int.Parse(strArray[33]);
            m_NpcCheck = int.Parse(strArray[34]);
            m_ShenJiDelPercent = int.Parse(strArray[35]);
            m_ShenJiDamDelPercent = int.Parse(strArray[36]);
            m_ExHpMax = int.Parse(strArray[37]);
            m_ExPMAttack = int.Parse(strArray[38]);
            m_ExPMDefence = int.Parse(strArray[39]);
            m_ExHit = int.Parse(strArray[40]);
            m_ExAbsoluteHitPercent = int.Parse(strArray[41]);
            m_ExMiss = int.Parse(strArray[42]);
            m_ExAbsoluteMissPercent = int.Parse(strArray[43]);
            m_ExCritical = int.Parse(strArray[44]);
            m_ExDeCritical = int.Parse(strArray[45]);
            m_ExCritDamInc = int.Parse(strArray[46]);
            m_ExCritDamDec = int.Parse(strArray[47]);
            m_ExHuiXinHitRate = int.Parse(strArray[48]);
            m_ExHuiXinHitDecRate = int.Parse(strArray[49]);
            m_ExHXDamageIncPercent = int.Parse(strArray[50]);
            m_ExHuiXinDamageDecPrecent = int.Parse(strArray[51]);
            m_ExPenetrationPercent = int.Parse(strArray[52]);
            m_ExBlockPercent = int.Parse(strArray[53]);
            m_ExBlockIncPercent = int.Parse(strArray[54]);
            m_ExBlockDecPercent = int.Parse(strArray[55]);
            m_ExSkillDamageIncPercent = int.Parse(strArray[56]);
            m_ExSkillDamageDelPercent = int.Parse(strArray[57]);
            m_ExSkillIncPercent = int.Parse(strArray[58]);
            m_ExSkillDecPercent = int.Parse(strArray[59]);
            m_ExDefenceDecPercent = int.Parse(strArray[60]);
            m_ExDefenceDecAntiPercent = int.Parse(strArray[61]);
            m_ExDamageInc = int.Parse(strArray[62]);
            m_ExDamageDec = int.Parse(strArray[63]);
            m_ExHpDecMaxPercent = int.Parse(strArray[64]);
            m_ExHpDecAntiMaxPercent = int.Parse(strArray[65]);
            m_ExDamageIncPercent = int.Parse(strArray[66]);
            m_ExDamageDecPercent = int.Parse(strArray[67]);
            m_ExIgnoreDefPercent = int.Parse(strArray[68]);
            m_ExIgnoreDefAntiPercent = int.Parse(strArray[69]);
            // Setting the flag before clearing the text means later getters return the cached
            // fields and never split the emptied string.
            mIsInit = true;
            // Releases the stored line once its values live in the fields. If a Parse above threw,
            // this line is not reached, the text is kept, and the next getter retries the whole
            // parse.
            dataRow = string.Empty;
        }
    }
}
