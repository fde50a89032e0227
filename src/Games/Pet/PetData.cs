/*
 * Holds the client-side state of the player's mounts and their battle skills, the ShengLing units,
 * and per-avatar star data, and answers the checks that drive red-dot hints and unlocking. State
 * starts from Init(), which flags mount 1 and adds its skills at level 0, or from
 * Init(WELTATROPetData), which loads server data. Setters then change it piece by piece. Most
 * checks combine this state with DataInstance table rows and backpack item counts from
 * GameManager.gameManager.PlayerDataPool. FillShengLingData seeds a cache that CanPlaySkillEffect
 * compares against. Static helpers pick the copy-scene boss count and default difficulty, and send
 * soul stone use either straight to the network or through a confirm box.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

namespace Games.Pet
{
    /// <summary>
    /// One instance is reached as GameManager.gameManager.PlayerDataPool.PetData, which is how the
    /// static methods below read instance state.
    /// </summary>
    public class PetData
    {
        private int m_Level; //  坐骑等级
        private int m_SmallLevel; //  坐骑小等级
        private int m_SmallTotalLevel; //坐骑小等级总进度
        private int m_Exp; //  经验
        /// <summary>
        /// Flag array indexed by mount id. IsActiveMount reads it; SetPetMount and DelPetMount
        /// write it. It stays null from the constructor until an Init call sets it.
        /// </summary>
        private byte[] m_Mount; //  坐骑
        /// <summary>
        /// Holds the id from the latest SetPetMount call and is -1 until one happens. Nothing in
        /// this class resets it.
        /// </summary>
        public int m_NewMountId = -1;
        private int m_SelMountIdx; //  当前坐骑
        private List<WELTATROPetSkillData> m_SkillList; // 宠物技能
        /// <summary>
        /// Expire times keyed by mount Id, in a list searched linearly. DelPetMount sets an entry's
        /// time to -1 instead of removing it, so a later UdpateExpireData for the same id reuses
        /// that entry.
        /// </summary>
        private List<WELTATROPetExpireData> m_ExpireData;

        /// <summary>
        /// Star data keyed by avatar id. It is filled from server data in Init(WELTATROPetData) and
        /// by SetPetStarLevel, and DelPetMount removes entries.
        /// </summary>
        private Dictionary<int, WELTATROPetStarData> mPetStarDataDict;
        private bool m_bNotic; // 通知
        private bool m_bindYNotic; // 绑定通知
        /// <summary>
        /// Skill ids added by Init() and AddNewPetSkill. DelPetMount does not remove ids from it.
        /// </summary>
        private List<int> m_UnLockSkillList;
        private bool m_bIsFirstClick;
        /// <summary>
        /// Lazy map from battle skill id to the first Tab_PetMount row that lists it, built on the
        /// first GetPetMountBySkillId call.
        /// </summary>
        private Dictionary<int, Tab_PetMount> petMountSkill;

        /// <summary>
        /// Leaves m_Mount null, so IsActiveMount returns false until an Init runs. The field
        /// initializer of CacheShengLingSelectBossList runs before this body, so the Clear call has
        /// a list to act on. m_ShengLingList and m_CacheCurSkillDict are declared further down but
        /// created here.
        /// </summary>
        public PetData()
        {
            m_Level = 1;
            m_SmallLevel = 1;
            m_SmallTotalLevel = 1;
            m_Exp = 0;
            m_Mount = null;
            m_SkillList = new List<WELTATROPetSkillData>();
            m_ExpireData = new List<WELTATROPetExpireData>();
            m_bNotic = true;
            m_bindYNotic = true;
            m_UnLockSkillList = new List<int>();
            m_bIsFirstClick = true;
            m_ShengLingList = new List<WELTATROShengLingUnit>();
            CacheShengLingSelectBossList.Clear();
            CacheShengLingCopySceneType = -1;
            m_CacheCurSkillDict = new Dictionary<int, List<int>>();

            //星阶属性列表
            mPetStarDataDict = new Dictionary<int, WELTATROPetStarData>();
        }

        /// <summary>
        /// Resets to the starting state: a 30-byte flag array with id 1 set, and the battle skills
        /// of Tab_PetMount row 1 at level 0, also marked unlocked. If row 1 is missing, the skill
        /// list stays empty. SelMountIdx is not touched here.
        /// </summary>
        public void Init()
        {
            m_Level = 1;
            m_SmallLevel = 1;
            m_SmallTotalLevel = 1;
            m_Exp = 0;
            m_Mount = new byte[30];
            // Sets the same flag that IsActiveMount reads, so IsActiveMount(1) is true after this
            // call.
            BitOperator.SetBitFlag(m_Mount, 1, true);
            m_bNotic = true;
            m_bindYNotic = true;

            m_SkillList.Clear();
            m_ExpireData.Clear();
            m_UnLockSkillList.Clear();
            m_bIsFirstClick = true;

            //星阶属性列表
            mPetStarDataDict.Clear();

            Tab_PetMount vNewMount = DataInstance<Tab_PetMount>.Instance.GetDataById(1);
            if (vNewMount != null)
            {
                for (int nIndex = 0; nIndex < vNewMount.BattleSkillList.Count; nIndex++)
                {
                    int nId = vNewMount.BattleSkillList[nIndex];
                    // Negative ids in BattleSkillList are skipped and are neither owned nor
                    // unlocked.
                    if (nId >= 0)
                    {
                        WELTATROPetSkillData skillData = new WELTATROPetSkillData();
                        skillData.Id = nId;
                        skillData.Level = 0;
                        m_SkillList.Add(skillData);
                        m_UnLockSkillList.Add(nId);
                    }
                }
            }
        }

        /// <summary>
        /// Loads server state. Assigning SelMountIdx goes through its setter, so FittingManager is
        /// told of the selected mount. Skills and expire data are appended with AddRange to the
        /// current lists. The unlock list is left empty here, unlike in Init(), which fills it.
        /// </summary>
        public void Init(WELTATROPetData data)
        {
            m_Level = data.Level;
            m_SmallLevel = data.SmallLevel;
            m_SmallTotalLevel = data.SmallTotalLevel;
            m_Exp = data.Exp;
            m_Mount = data.PetMount;
            SelMountIdx = data.SelMountId;
            m_bNotic = true;
            m_bindYNotic = true;
            m_SkillList.AddRange(data.MountSkill);
            m_ExpireData.AddRange(data.ExpireData);

            m_UnLockSkillList.Clear();
            m_bIsFirstClick = true;

            // The indexer assigns rather than adds, so a later entry with the same Id overwrites
            // an earlier one instead of throwing.
            for (int i = 0; i < data.PetStarData.Count; i++)
            {
                var data1 = data.PetStarData[i];
                mPetStarDataDict[data1.Id] = data1;
            }
        }

        /// <summary>
        /// Updates the first entry whose Id matches, or appends a new one. GetExpireTime returns the first entry whose Id matches.
        /// </summary>
        public void UdpateExpireData(int id, long expireTime)
        {
            for (int nIndex = 0; nIndex < m_ExpireData.Count; nIndex++)
            {
                if (m_ExpireData[nIndex].Id == id)
                {
                    m_ExpireData[nIndex].ExpireTime = expireTime;
                    return;
                }
            }

            WELTATROPetExpireData data = new WELTATROPetExpireData();
            data.Id = id;
            data.ExpireTime = expireTime;

            m_ExpireData.Add(data);
        }

        /// <summary>
        /// Level, SmallLevel, SmallTotalLevel and Exp have no setters. SetLevel and SetCurExp are
        /// the only writers.
        /// </summary>
        public int Level
        {
            get { return m_Level; }
        }

        public int SmallLevel
        {
            get { return m_SmallLevel; }
        }

        public int SmallTotalLevel
        {
            get { return m_SmallTotalLevel; }
        }

        public int Exp
        {
            get { return m_Exp; }
        }

        /// <summary>
        /// The setter also forwards the value to FittingManager as the equipped mount. Every write
        /// through this property, including those from Init(data) and SetSelMountIndex, therefore
        /// updates it.
        /// </summary>
        public int SelMountIdx
        {
            get { return m_SelMountIdx; }
            set
            {
                m_SelMountIdx = value;
                FittingManager.Instance.SetEquipId(EFittingType.Mount, m_SelMountIdx);
            }
        }
        
        public bool Notic
        {
            get { return m_bNotic; }
            set { m_bNotic = value; }
        }

        public bool BindNotic
        {
            get { return m_bindYNotic; }
            set { m_bindYNotic = value; }
        }

        /// <summary>
        /// Returns the live list, not a copy, so a caller that changes it changes this object's
        /// state.
        /// </summary>
        public List<int> UnLockSkillList
        {
            get { return m_UnLockSkillList; }
        }

        public bool IsFirstClick
        {
            get { return m_bIsFirstClick; }
            set { m_bIsFirstClick = value; }
        }

        /// <summary>
        /// Stores the three values as given, with no check against Tab_PetBase rows.
        /// </summary>
        public void SetLevel(int nLevel, int nSmallLevel, int nSmallTotalLevel)
        {
            m_Level = nLevel;
            m_SmallLevel = nSmallLevel;
            m_SmallTotalLevel = nSmallTotalLevel;
        }

        public void SetCurExp(int nExp)
        {
            m_Exp = nExp;
        }

        public void SetSelMountIndex(int nIndex)
        {
            SelMountIdx = nIndex;
        }

        /// <summary>
        /// Returns the Move attribute type as an int, whatever the pet's state.
        /// </summary>
        public int GetPetSpeedAttrId()
        {
            return (int)EAttrType.Move;
        }

        /// <summary>
        /// Returns false while m_Mount is null, that is, before either Init has run.
        /// </summary>
        public bool IsActiveMount(int nId)
        {
            if (m_Mount == null)
            {
                return false;
            }

            return BitOperator.GetBitFlag(m_Mount, nId);
        }

        /// <summary>
        /// Returns -1 both for a mount not flagged active and for one with no expire entry.
        /// Otherwise it returns the first matching entry's time.
        /// </summary>
        public long GetExpireTime(int nId)
        {
            if (!IsActiveMount(nId))
            {
                return -1;
            }

            for (int nIndex = 0; nIndex < m_ExpireData.Count; nIndex++)
            {
                if (m_ExpireData[nIndex].Id == nId)
                {
                    return m_ExpireData[nIndex].ExpireTime;
                }
            }

            return -1;
        }
        
        //删除宠物和技能
        public void DelPetMount(int nId, List<int> SkillId)
        {
            for (int nIndex = 0; nIndex < m_ExpireData.Count; nIndex++)
            {
                if (m_ExpireData[nIndex].Id == nId)
                {
                    m_ExpireData[nIndex].ExpireTime = -1;
                }
            }

            for (int k = 0; k < SkillId.Count; k++)
            {
                for (int nIndex = 0; nIndex < m_SkillList.Count; nIndex++)
                {
                    // The break removes only the first entry per requested id. Requested ids that
                    // are not owned are ignored.
                    if (m_SkillList[nIndex].Id == SkillId[k])
                    {
                        m_SkillList.RemoveAt(nIndex);
                        break;
                    }
                }
            }
            //删除
            if (mPetStarDataDict.ContainsKey(nId))
            {
                mPetStarDataDict.Remove(nId);
            }
            BitOperator.SetBitFlag(m_Mount, nId, false);
        }
        
        //增加宠物和技能
        public void SetPetMount(int nId)
        {
            m_NewMountId = nId;
            BitOperator.SetBitFlag(m_Mount, nId, true);
        }

        /// <summary>
        /// Owned skills start at level 0, so -1 is the "not owned" signal that AddNewPetSkill and
        /// CanLearnSkill test for.
        /// </summary>
        public int GetPetSkillLevel(int nSkillId)
        {
            for (int nIndex = 0; nIndex < m_SkillList.Count; nIndex++)
            {
                if (m_SkillList[nIndex].Id == nSkillId)
                {
                    return m_SkillList[nIndex].Level;
                }
            }

            return -1;
        }

        /// <summary>
        /// On the first call this walks every Tab_PetMount row and maps each BattleSkillList id to
        /// that row. The map is never rebuilt afterwards. An unknown skill id returns null.
        /// </summary>
        public Tab_PetMount GetPetMountBySkillId(int nSkillId)
        {
            Tab_PetMount petMount;
            if (petMountSkill == null)
            {
                petMountSkill = new Dictionary<int, Tab_PetMount>();
                var petMounts = DataInstance<Tab_PetMount>.Instance.ListData;
                for (int i = 0; i < petMounts.Count; i++)
                {
                    var skillList = petMounts[i].BattleSkillList;
                    for (int j = 0; j < skillList.Count; j++)
                    {
                        // When several mounts list the same skill id, the ContainsKey check keeps
                        // the earliest row in table order.
                        if (!petMountSkill.ContainsKey(skillList[j]))
                        {
                            petMountSkill.Add(skillList[j], petMounts[i]);
                        }
                    }
                }
            }
            
            if (petMountSkill.TryGetValue(nSkillId, out petMount))
            {
                return petMount;
            }

            return null;
        }

        public int GetSkillCount()
        {
            return m_SkillList.Count;
        }

        /// <summary>
        /// Adds each id not already owned at level 0 and marks it unlocked. A duplicate within list
        /// is added once, because after the first add GetPetSkillLevel finds it.
        /// Event_GetNewPetSkill fires after the loop even when nothing was added.
        /// </summary>
        public void AddNewPetSkill(List<int> list)
        {
            for (int nIndex = 0; nIndex < list.Count; nIndex++)
            {
                int nId = list[nIndex];
                if (GetPetSkillLevel(nId) < 0)
                {
                    WELTATROPetSkillData skillData = new WELTATROPetSkillData();
                    skillData.Id = nId;
                    skillData.Level = 0;

                    m_SkillList.Add(skillData);
                    m_UnLockSkillList.Add(nId);
                }
            }

            CEventManager.Instance.FireEvent(EEventType.Event_GetNewPetSkill);
        }

        /// <summary>
        /// Sets the level of the first matching skill and does nothing when the skill is not owned.
        /// </summary>
        public void PetSkillLevelUp(int nSkillId, int nLevel)
        {
            for (int nIndex = 0; nIndex < m_SkillList.Count; nIndex++)
            {
                if (m_SkillList[nIndex].Id == nSkillId)
                {
                    m_SkillList[nIndex].Level = nLevel;

                    break;
                }
            }
        }

        /// <summary>
        /// Returns true only when all of these hold: some mount lists the skill, that mount is
        /// active, the skill is owned, the current-level and next-level rows exist, and the
        /// backpack holds at least ItemCount of the current row's ItemId.
        /// </summary>
        public bool CanLearnSkill(int nSkillId)
        {
            Tab_PetMount vPetMount = GetPetMountBySkillId(nSkillId);
            if (vPetMount == null)
            {
                return false;
            }

            if (!IsActiveMount(vPetMount.Id))
            {
                return false;
            }

            int nLevel = GetPetSkillLevel(nSkillId);
            if (nLevel < 0)
            {
                return false;
            }

            // Skill rows are addressed by base skill id plus level. For skill 3000 at level 2 the
            // current row is 3002 and the next check looks up 3003. If 3003 is missing, the skill
            // counts as maxed.
            Tab_PetBattleSkill vCurLevelData = DataInstance<Tab_PetBattleSkill>.Instance.GetDataById(nSkillId + nLevel);
            if (vCurLevelData == null)
            {
                return false;
            }

            // 已满级
            if (DataInstance<Tab_PetBattleSkill>.Instance.GetDataById(nSkillId + nLevel + 1) == null)
            {
                return false;
            }

            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vCurLevelData.ItemId) <
                vCurLevelData.ItemCount)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true on the first row that passes all of these: shown on UI, unlocked by item,
        /// not yet active, and the backpack holds at least UnLockParamSec of item UnLockParam.
        /// </summary>
        public bool CanUnlockAnyPetMount()
        {
            List<Tab_PetMount> vList = DataInstance<Tab_PetMount>.Instance.ListData;
            for (int nIndex = 0; nIndex < vList.Count; nIndex++)
            {
                if (!vList[nIndex].IsShowOnUI)
                {
                    continue;
                }

                if (vList[nIndex].UnLockType != (int)EPetActiveType.Item)
                {
                    continue;
                }

                if (IsActiveMount(vList[nIndex].Id))
                {
                    continue;
                }

                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vList[nIndex].UnLockParam) <
                    vList[nIndex].UnLockParamSec)
                {
                    continue;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Because of short-circuit ||, the skill check runs only when the level-up check is false.
        /// </summary>
        public bool CanShowTrainRedPoint()
        {
            return CanShowLevelUpRedPoint() || CanShowSkillLevelUpRedPoint();
        }

        /// <summary>
        /// Uses the Tab_PetBase row for the current big level to get the cost item and exp. When
        /// the small level has reached that row's MaxLevel, it uses the next big level's row
        /// instead, which requires that row to exist and a Tab_PetMount row to match its Step.
        /// </summary>
        public bool CanShowLevelUpRedPoint()
        {
            Tab_PetBase vPetBase = DataInstance<Tab_PetBase>.Instance.GetDataById(m_Level);
            if (vPetBase == null)
            {
                return false;
            }

            if (IsPetMountMaxLevel())
            {
                return false;
            }

            if (m_SmallLevel >= vPetBase.MaxLevel)
            {
                vPetBase = DataInstance<Tab_PetBase>.Instance.GetDataById(m_Level + 1);
                if (vPetBase == null)
                {
                    return false;
                }

                if (DataInstance<Tab_PetMount>.Instance.GetDataById(vPetBase.Step) == null)
                {
                    return false;
                }
            }

            Tab_CommonItem vCommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vPetBase.ItemID);
            if (vCommonItem == null)
            {
                return false;
            }

            int nItemCount = GameManager.gameManager.PlayerDataPool.m_oBackPack.GetItemCountByDataId(vPetBase.ItemID);

            //4阶之前的升级不需要考虑经验
            if (vPetBase.Step < (int)EPetStepType.Step4)
            {
                // Below Step4, any positive count of the cost item is enough.
                return nItemCount > 0;
            }

            // From Step4 on, the items must cover the missing exp. With Exp 1000 and m_Exp 400,
            // 600 is needed: 6 items with UseParam 100 give 600 and return true, while 5 give 500
            // and return false.
            int nExpCount = vPetBase.Exp - m_Exp;
            if (vCommonItem.UseParam * nItemCount >= nExpCount)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 坐骑技能升级提示
        /// </summary>
        /// <returns></returns>
        public bool CanShowSkillLevelUpRedPoint()
        {
            List<Tab_PetBattleSkill> vList = DataInstance<Tab_PetBattleSkill>.Instance.ListData;
            for (int nIndex = 0; nIndex < vList.Count; nIndex++)
            {
                if (CanLearnSkill(vList[nIndex].Id))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A level of 0 or less means the current big level, and a missing row gives false. Max is
        /// reached when m_SmallLevel has reached the row's MaxLevel and either no next row exists
        /// or no Tab_PetMount row matches the next row's Step.
        /// </summary>
        public bool IsPetMountMaxLevel(int level = 0)
        {
            if (level <= 0) level = this.m_Level;

            Tab_PetBase vPetBase = DataInstance<Tab_PetBase>.Instance.GetDataById(level);
            if (vPetBase == null)
            {
                return false;
            }

            //满级判定，1为大大等级，2为小等级
            if (m_SmallLevel >= vPetBase.MaxLevel)
            {
                Tab_PetBase vNextPetBase = DataInstance<Tab_PetBase>.Instance.GetDataById(level + 1);
                if (vNextPetBase == null)
                {
                    return true;
                }

                if (DataInstance<Tab_PetMount>.Instance.GetDataById(vNextPetBase.Step) == null)
                {
                    return true;
                }
            }

            return false;
        }

        #region 圣灵系统
        /// <summary>
        /// FillShengLingData and AddShengLing keep this list sorted by Id. UpdateShengLing replaces
        /// entries in place, which keeps the order.
        /// </summary>
        private List<WELTATROShengLingUnit> m_ShengLingList;

        public List<WELTATROShengLingUnit> ShengLingList
        {
            get { return m_ShengLingList; }
        }

        /// <summary>
        /// 填充封印数据
        /// </summary>
        /// <param name="vList"></param>
        public void FillShengLingData(List<WELTATROShengLingUnit> vList)
        {
            m_ShengLingList.Clear();
            m_ShengLingList.AddRange(vList);
            // Compares by subtraction: Id 4 against Id 6 gives -2, which puts 4 first.
            m_ShengLingList.Sort((left, right) => left.Id - right.Id);
            InitSkillDict();
            
        }

        // 将4-8阶对应的完结万法是否已经激活，缓存下来，方便与下一次比较，从而控制播放消散效果
        private Dictionary<int, List<int>> m_CacheCurSkillDict;

        // 获取当前的技能状态数据
        private void InitSkillDict()
        {
            m_CacheCurSkillDict.Clear();
            var acquireSkillList = new List<int>();
            acquireSkillList.Add(0);
            acquireSkillList.Add(0);
            acquireSkillList.Add(0);

            m_CacheCurSkillDict.Add((int)WELTATROShengLingUnit.ShengLingIndex.Index4, acquireSkillList);

            var acquireSkillList1 = new List<int>();
            acquireSkillList1.Add(0);
            acquireSkillList1.Add(0);
            acquireSkillList1.Add(0);
            m_CacheCurSkillDict.Add((int)WELTATROShengLingUnit.ShengLingIndex.Index5, acquireSkillList1);

            var acquireSkillList2 = new List<int>();
            acquireSkillList2.Add(0);
            acquireSkillList2.Add(0);
            acquireSkillList2.Add(0);
            m_CacheCurSkillDict.Add((int)WELTATROShengLingUnit.ShengLingIndex.Index6, acquireSkillList2);

            for (int i = 0; i < m_ShengLingList.Count; i++)
            {
                WELTATROShengLingUnit shengLing = m_ShengLingList[i];
                if (shengLing.Id <= (int)WELTATROShengLingUnit.ShengLingIndex.Index3)
                {
                    continue;
                }

                // 初始化完结万法的值（200）
                int nDataId = 200000 + shengLing.Id * 1000 + shengLing.Step;
                var temp = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(nDataId);
                if (temp != null)
                {
                    for (int j = 0; j < temp.IsActiveList.Count; j++)
                    {
                        // The key is the unit's Id, and j walks the row's IsActiveList into the
                        // three slots created above.
                        m_CacheCurSkillDict[shengLing.Id][j] = temp.IsActiveList[j];
                    }
                }
            }
        }

        // 更新对应的圣灵技能图标状态
        private void UpdateSkill(Tab_ShengLingLevelUp vData, int nIndex)
        {
            int nJieComponent = GetJieComponet(vData.Id);
            m_CacheCurSkillDict[nJieComponent][nIndex] = vData.IsActiveList[nIndex];
        }

        /// <summary>
        /// Removes the 100000 or 200000 prefix and the last three digits: 205007 % 100000 = 5007,
        /// and 5007 / 1000 = 5. The result is the unit Id used as the cache key.
        /// </summary>
        private int GetJieComponet(int nId)
        {
            int nJieComponent = (nId % 100000) / 1000;
            return nJieComponent;
        }

        // 判定是否可以播放技能对应的消散的效果
        public bool CanPlaySkillEffect(Tab_ShengLingLevelUp vData, int nIndex)
        {
            bool reault = false;
            int nJieComponent = GetJieComponet(vData.Id);
            List<int> ActiveList;
            if (!m_CacheCurSkillDict.TryGetValue(nJieComponent, out ActiveList))
                return false;
            //这里的判定条件例如状态从0变成1
            if (ActiveList[nIndex] != vData.IsActiveList[nIndex])
            {
                reault = true;
                UpdateSkill(vData, nIndex);
            }

            return reault;
        }

        /// <summary>
        /// 更新封印数据
        /// </summary>
        public void UpdateShengLing(WELTATROShengLingUnit vUnit)
        {
            for (int i = 0; i < m_ShengLingList.Count; i++)
            {
                if (m_ShengLingList[i].Id == vUnit.Id)
                {
                    m_ShengLingList[i] = vUnit;
                }
            }
        }

        /// <summary>
        /// 增加新封印
        /// </summary>
        public void AddShengLing(WELTATROShengLingUnit vUnit)
        {
            bool bFind = true;
            for (int i = 0; i < m_ShengLingList.Count; i++)
            {
                if (m_ShengLingList[i].Id == vUnit.Id)
                {
                    bFind = false;
                    break;
                }
            }

            if (bFind)
            {
                m_ShengLingList.Add(vUnit);
                m_ShengLingList.Sort((left, right) => left.Id - right.Id);
            }
        }

        /// <summary>
        /// Linear search by Id. Returns null for a unit that is not in the list, which the QH and
        /// Jie checks treat as "not owned".
        /// </summary>
        public WELTATROShengLingUnit GetShengLingItem(int nItemId)
        {
            for (int i = 0; i < m_ShengLingList.Count; i++)
            {
                if (m_ShengLingList[i].Id == nItemId)
                {
                    return m_ShengLingList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// 用阶计算星数
        /// </summary>
        /// <param name="vItem"></param>
        /// <returns></returns>
        public static int GetShengLingStarCount(WELTATROShengLingUnit vItem)
        {
            int nCount = 0;
            if (vItem.Step != 0)
            {
                if (vItem.Step % 5 == 0)
                {
                    nCount = 5;
                }
                else
                {
                    nCount = vItem.Step % 5;
                }
            }

            return nCount;
        }

        /// <summary>
        /// 计算阶
        /// </summary>
        /// <param name="Step"></param>
        /// <returns></returns>
        public static int GetShengLingJieLvl(int Step)
        {
            int nJieLvl = 0;
            if ((Step / 5 > 0) && (Step % 5) > 0)
            {
                nJieLvl = Step / 5 + 1;
            }
            else if (((Step / 5) > 0) && (Step % 5) == 0)
            {
                if ((Step / 5) - 1 == 0)
                {
                    nJieLvl = 1;
                }
                else
                {
                    nJieLvl = Step / 5;
                }
            }
            else
            {
                nJieLvl = 1;
            }

            return nJieLvl;
        }

        /// <summary>
        /// 检查内圈的圣灵是否可以升级
        /// </summary>
        /// <returns></returns>
        public bool CheckShengLingRedPoint()
        {
            // 未开启功能
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
                    (int)FunctionOpenFlag.FunctionOpenFlag_Shengling))
            {
                return false;
            }

            bool result = false;
            var list = DataInstance<Tab_ShengLingBase>.Instance.ListData;
            for (int i = 0; i < list.Count; i++)
            {
                var data = list[i];
                var nItemId = data.Id;
                if (CanShengLingJH(nItemId))
                {
                    result = true;
                    break;
                }

                if (CanShengLingQH(nItemId))
                {
                    result = true;
                    break;
                }

                if (CanShengLingJie(nItemId))
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// 判定圣灵激活是否满足条件
        /// </summary>
        /// <param name="nItemId"></param>
        /// <returns></returns>
        public bool CanShengLingJH(int nItemId)
        {
            bool bResult = false;
            Tab_ShengLingBase vUnit = DataInstance<Tab_ShengLingBase>.Instance.GetDataById(nItemId);
            if (vUnit != null)
            {
                bool bFind = true;
                for (int i = 0; i < m_ShengLingList.Count; i++)
                {
                    if (m_ShengLingList[i].Id == nItemId)
                    {
                        bFind = false;
                        break;
                    }
                }

                if (bFind == true)
                {
                    // 判定主角等级
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= vUnit.UnlockLevel)
                    {
                        // 判定激活消耗道具
                        if (vUnit.ItemId != -1)
                        {
                            int nItemCount = GameManager.gameManager.PlayerDataPool.BackPack
                                .GetItemCountByDataId(vUnit.ItemId);
                            if (vUnit.ItemCount <= nItemCount)
                            {
                                bResult = true;
                            }
                        }
                        else
                        {
                            bResult = true;
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 判定圣灵强化是否满足条件
        /// </summary>
        /// <param name="nItemId"></param>
        /// <returns></returns>
        public bool CanShengLingQH(int nItemId)
        {
            bool bResult = false;
            WELTATROShengLingUnit vUnit = GetShengLingItem(nItemId);
            if (vUnit != null)
            {
                Tab_ShengLingLevelUp qhUnit11 =
                    DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(100000 + nItemId * 1000 + vUnit.Level);
                Tab_ShengLingLevelUp qhUnit22 =
                    DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(100000 + nItemId * 1000 + vUnit.Level + 1);
                if (qhUnit11 != null && qhUnit22 != null)
                {
                    int nItemCount =
                        GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(qhUnit11.ItemId);
                    if (nItemCount >= qhUnit11.ItemCount)
                    {
                        bResult = true;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 判定圣灵进阶是否满足条件
        /// </summary>
        /// <param name="nItemId"></param>
        /// <returns></returns>
        public bool CanShengLingJie(int nItemId)
        {
            bool bResult = false;
            WELTATROShengLingUnit vUnit = GetShengLingItem(nItemId);
            if (vUnit != null)
            {
                Tab_ShengLingLevelUp jUnit11 =
                    DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(200000 + nItemId * 1000 + vUnit.Step);
                Tab_ShengLingLevelUp jUnit22 =
                    DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(200000 + nItemId * 1000 + vUnit.Step + 1);
                if (jUnit11 != null && jUnit22 != null)
                {
                    int nItemCount =
                        GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(jUnit11.ItemId);
                    if (nItemCount >= jUnit11.ItemCount)
                    {
                        bResult = true;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 获取所有强化等级
        /// </summary>
        /// <returns></returns>
        public int GetAllShengLingEquipLvl()
        {
            int nAllEquipLvl = 0;
            for (int i = 0; i < m_ShengLingList.Count; i++)
            {
                nAllEquipLvl += m_ShengLingList[i].Level;
            }

            return nAllEquipLvl;
        }

        /// <summary>
        /// 获取内圈所有强化等级
        /// </summary>
        /// <returns></returns>
        public int GetCenterShengLingLvl()
        {
            int nAllEquipLvl = 0;
            for (int i = 0; i < m_ShengLingList.Count; i++)
            {
                if (m_ShengLingList[i].Id > (int)WELTATROShengLingUnit.ShengLingIndex.Index3)
                {
                    nAllEquipLvl += m_ShengLingList[i].Level;
                }
            }

            return nAllEquipLvl;
        }

        /// <summary>
        /// 获取开放的圣灵副本的boss个数
        /// </summary>
        /// <returns></returns>
        public static int GetShengLingBossCount()
        {
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
                    (int)FunctionOpenFlag.FunctionOpenFlag_ShenglingCopy))
            {
                return 0;
            }

            int count = 0;
            Tab_ShengLingCopySceneLimit vData = null;
            var list = DataInstance<Tab_ShengLingCopySceneLimit>.Instance.ListData;
            for (int i = 0; i < list.Count; i++)
            {
                Tab_ShengLingCopySceneLimit data = list[i];
                if (data.IsActive)
                {
                    bool bLocked = false;
                    for (int j = 0; j < data.UnLockTypeList.Count; j++)
                    {
                        var type = data.UnLockTypeList[j];
                        var param = data.UnLockParamList[j];
                        // Type -1 marks an unused slot. Types not handled by the switch also leave
                        // the row unlocked.
                        if (type == -1)
                        {
                            continue;
                        }

                        switch ((EShengLingOpenCondition)type)
                        {
                            case EShengLingOpenCondition.FunctionOpen:
                            {
                                if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
                                        param))
                                {
                                    bLocked = true;
                                }
                            }
                                break;
                            case EShengLingOpenCondition.Level:
                            {
                                if (GameManager.gameManager.PlayerDataPool.AttrData.Level < param)
                                {
                                    bLocked = true;
                                }
                            }
                                break;
                            case EShengLingOpenCondition.ChuanQi:
                            {
                                // This condition ignores param and locks the row when the last
                                // digit of ChangeJobId is below LanShi.
                                if (GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 < (int)ECareerType.LanShi)
                                {
                                    bLocked = true;
                                }
                            }
                                break;
                        }
                    }

                    if (bLocked)
                    {
                        break;
                    }

                    vData = data;
                }
            }

            if (vData == null)
            {
                count = 0;
            }
            else
            {
                count = vData.BossCount;
            }

            return count;
        }

        /// <summary>
        /// 获取默认难度
        /// </summary>
        /// <returns></returns>
        public static Tab_ShengLingCopySceneType GetDefaultLevel()
        {
            Tab_ShengLingCopySceneType vData = null;

            if (GameManager.gameManager.PlayerDataPool.PetData.CacheShengLingCopySceneType != -1)
            {
                return
                    DataInstance<Tab_ShengLingCopySceneType>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool
                        .PetData.CacheShengLingCopySceneType);
            }

            var list = DataInstance<Tab_ShengLingCopySceneType>.Instance.ListData;
            for (int i = 0; i < list.Count; i++)
            {
                Tab_ShengLingCopySceneType data = list[i];
                if (data.IsActive)
                {
                    bool bLocked = false;
                    for (int j = 0; j < data.UnLockTypeList.Count; j++)
                    {
                        var type = data.UnLockTypeList[j];
                        var param = data.UnLockParamList[j];
                        if (type == -1)
                        {
                            continue;
                        }

                        switch ((EShengLingDifficultyOpenCondition)type)
                        {
                            case EShengLingDifficultyOpenCondition.Level:
                            {
                                if (GameManager.gameManager.PlayerDataPool.AttrData.Level < param)
                                {
                                    bLocked = true;
                                }
                            }
                                break;
                            case EShengLingDifficultyOpenCondition.AllEquipLvl:
                            {
                                if (GameManager.gameManager.PlayerDataPool.PetData.GetAllShengLingEquipLvl() < param)
                                {
                                    bLocked = true;
                                }
                            }
                                break;
                            case EShengLingDifficultyOpenCondition.CenterEquipLvl:
                            {
                                if (GameManager.gameManager.PlayerDataPool.PetData.GetCenterShengLingLvl() < param)
                                {
                                    bLocked = true;
                                }
                            }
                                break;
                        }
                    }

                    if (bLocked)
                    {
                        break;
                    }

                    vData = data;
                }
            }

            if (vData == null)
            {
                // When no row qualifies, the entry at index 1 of the table list is returned.
                vData = DataInstance<Tab_ShengLingCopySceneType>.Instance.ListData[1];
            }

            return vData;
        }
        #endregion 圣灵系统

        /// <summary>
        /// Public cache of selected boss ids. Within this class only the constructor touches it, to
        /// clear it.
        /// </summary>
        public List<int> CacheShengLingSelectBossList = new List<int>();

        /// <summary>
        /// GetDefaultLevel reads this difficulty id first. The constructor sets it to -1, which
        /// means none is cached.
        /// </summary>
        public int CacheShengLingCopySceneType { get; set; }

        /// <summary>
        /// These three statics are shared by all calls of SendBatchUseItemMsg and count repeated
        /// uses below the level threshold.
        /// </summary>
        private static int m_UseItemId = 0;

        private static long m_UseItemTime = 0;

        private static int m_UseItemCount = 0;

        /// <summary>
        /// Sends a soul stone use request for id: the Jie ask for ShenWen and the pet ask
        /// otherwise. Below the level threshold, which is 300 unless Tab_ClientConfig row 50001
        /// exists and gives its Param, three quick calls each send at once before a confirm box
        /// appears. At or above it, the item count and config row 1122 decide between sending and
        /// the box.
        /// </summary>
        public static void SendBatchUseItemMsg(int id, QuickUseSoulStoneType useType)
        {
            // 当设置玩家等级大于300级时，不做检查
            int playerLvlParam = 300;
            var clientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(50001);
            if (clientConfig != null)
            {
                playerLvlParam = clientConfig.Param;
            }
            
            int playerLvl = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            bool bCanUseQuick = playerLvl >= playerLvlParam;
            
            // Both direct calls and the confirm box use this. The argument is cast to bool and
            // sent as IsAll, and every direct call in this method passes false.
            MessageBoxLogic.OnOKClickParam click = (object o) =>
            {
                // 使用魂石通用协议
                if (useType == QuickUseSoulStoneType.ShenWen)
                {
                    var config = new CG_AddJieSoulStone_Ask();
                    config.Id = id;
                    config.IsAll = (bool)o;
                    NetworkSystem.Instance.SendMessage(config);
                }
                else
                {
                    var config = new CG_AddPetSoulStone_Ask();
                    config.Id = id;
                    config.IsAll = (bool)o;
                    NetworkSystem.Instance.SendMessage(config);
                }
            };

            if (bCanUseQuick)
            {
                // 达到相应等级，直接使用
                // 魂石道具ID
                int itemid = -1;
                if (useType == QuickUseSoulStoneType.ShenWen)
                {
                    itemid = DataInstance<Tab_JieSoulStone>.Instance.GetDataById(id).ItemID;
                }
                else
                {
                    itemid = DataInstance<Tab_PetSoulStone>.Instance.GetDataById(id).ItemID;
                }

                // Returns without sending anything when the stone's ItemID is -1.
                if (itemid == -1)
                {
                    return;
                }

                int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemid);
                // 开启批量使用后在完成道具小于6个时关闭指示框。
                Tab_ClientConfig batchconfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(1122);
                if (batchconfig != null)
                {
                    // With Param 1, a count of one or more sends at once with IsAll set to
                    // bCanUseQuick, which is always true in this branch. A count of 0 sends with
                    // IsAll false through click.
                    if (batchconfig.Param == 1)
                    {
                        // 开启批量使用道具
                        if (count < 1)
                        {
                            click.Invoke(false);
                        }
                        else
                        {
                            if (useType == QuickUseSoulStoneType.ShenWen)
                            {
                                var config = new CG_AddJieSoulStone_Ask();
                                config.Id = id;
                                config.IsAll = bCanUseQuick;
                                NetworkSystem.Instance.SendMessage(config);
                            }
                            else
                            {
                                CG_AddPetSoulStone_Ask config = new CG_AddPetSoulStone_Ask();
                                config.Id = id;
                                config.IsAll = bCanUseQuick;
                                NetworkSystem.Instance.SendMessage(config);
                            }
                        }
                    }
                    else
                    {
                        // With any other Param, fewer than 6 items send at once with IsAll false.
                        // Six or more open the confirm box, which calls click.
                        if (count < 6)
                        {
                            click.Invoke(false);
                        }
                        else
                        {
                            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(36025),
                                null,
                                click, null, true, null, NGUIText.Alignment.Left, -1, -1,
                                StrDictionary.GetClientDictionaryString(1990001),
                                StrDictionary.GetClientDictionaryString(1990002),
                                null, null, null, -1);
                        }
                    }
                }
                else
                {
                    // Without row 1122 the rule is the same: below 6 send at once, otherwise ask
                    // first.
                    if (count < 6)
                    {
                        click.Invoke(false);
                    }
                    else
                    {
                        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(36025),
                            null,
                            click, null, true, null, NGUIText.Alignment.Left, -1, -1,
                            StrDictionary.GetClientDictionaryString(1990001),
                            StrDictionary.GetClientDictionaryString(1990002),
                            null, null, null, -1);
                    }
                }
            }
            else
            {
                // The count restarts when the id changes or when more than 2000 of CurServerTime
                // has passed since m_UseItemTime. m_UseItemTime is set only on a restart, so the
                // window is measured from its first call.
                if (m_UseItemId != id || ((ServerTimeHelper.CurServerTime - m_UseItemTime) > 2000))
                {
                    m_UseItemTime = ServerTimeHelper.CurServerTime;
                    m_UseItemCount = 0;
                    m_UseItemId = id;
                }

                // For one id, calls at times 0, 500 and 900 each send at once. A fourth at 1200
                // opens the box and resets the counters. Because m_UseItemId becomes 0, the next
                // call starts a new window.
                if (m_UseItemCount < 3)
                {
                    click.Invoke(false);
                    m_UseItemCount++;
                }
                else
                {
                    m_UseItemCount = 0;
                    m_UseItemId = 0;
                    m_UseItemTime = ServerTimeHelper.CurServerTime;

                    MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(36025),
                        null,
                        click, null, true, null, NGUIText.Alignment.Left, -1, -1,
                        StrDictionary.GetClientDictionaryString(1990001),
                        StrDictionary.GetClientDictionaryString(1990002),
                        null, null, null, -1);
                }
            }
        }
        
        #region 宠物星阶

        /// <summary>
        /// Updates the stored object in place when the avatar id already has one, otherwise creates
        /// one with that Id. In both cases the dictionary entry for nAvatarId ends up pointing at
        /// it.
        /// </summary>
        public void SetPetStarLevel(
            int nAvatarId,
            int nLevelID,
            int nSmallLevel,
            int nSmallTotalLevel)
        {
            WELTATROPetStarData vUnit = GetPetUnit(nAvatarId);
            if (vUnit != null)
            {
                vUnit.LevelUpId = nLevelID;
                vUnit.SmallLevel = nSmallLevel;
                vUnit.SmallTotalLevel = nSmallTotalLevel;
            }
            else
            {
                vUnit = new WELTATROPetStarData();
                vUnit.Id = nAvatarId;
                vUnit.LevelUpId = nLevelID;
                vUnit.SmallLevel = nSmallLevel;
                vUnit.SmallTotalLevel = nSmallTotalLevel;
            }

            if (mPetStarDataDict.ContainsKey(nAvatarId))
            {
                mPetStarDataDict[nAvatarId] = vUnit;
            }
            else
            {
                mPetStarDataDict.Add(nAvatarId, vUnit);
            }
        }

        /// <summary>
        /// Returns null when the id has no star data, for example after DelPetMount removed it.
        /// </summary>
        public WELTATROPetStarData GetPetUnit(int nId)
        {
            if (mPetStarDataDict.ContainsKey(nId))
                return mPetStarDataDict[nId];
            return null;
        }

        /// <summary>
        /// This getter and the two below it return 0 for an id with no star data instead of
        /// throwing.
        /// </summary>
        public int GetPetUnitLevelUpId(int nId)
        {
            if (mPetStarDataDict.ContainsKey(nId))
                return mPetStarDataDict[nId].LevelUpId;
            return 0;
        }

        public int GetWingUnitSmallLevel(int nId)
        {
            if (mPetStarDataDict.ContainsKey(nId))
                return mPetStarDataDict[nId].SmallLevel;
            return 0;
        }

        public int GetWingUnitSmallTotalLevel(int nId)
        {
            if (mPetStarDataDict.ContainsKey(nId))
                return mPetStarDataDict[nId].SmallTotalLevel;
            return 0;
        }

        #endregion // 宠物星阶
    }
}
