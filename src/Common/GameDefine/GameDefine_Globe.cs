/*
 * Holds one shared constant and many nested enums under a single static class, so callers name
 * them as GameDefine_Globe.X; the global alias in GlobalUsings lets every file use that form
 * without a using line. Nothing here holds state or runs code. Every member is a compile-time
 * value, so changing a number changes how any stored or sent value is read.
 */
namespace Games.GlobeDefine
{
    /// <summary>
    /// Global constants and the enums shared by scene, object and panel code.
    /// </summary>
    public static class GameDefine_Globe
    {
        /// <summary>
        /// A negative sentinel. It matches TreasureUITag.InvalidTab's -1, while every other enum in
        /// this class starts at 0.
        /// </summary>
        public const int INVALID_ID = -1;

        /// <summary>
        /// Model kinds numbered 0 to 4 without gaps; MainPlayer, at 0, is what default gives.
        /// </summary>
        public enum EFakeObjType
        {
            MainPlayer = 0,
            KingNpc = 1,
            MarryModel = 2,
            OtherPlayer = 3,
            OfflinePlayer = 4,
        }

        public enum AttrLessCopySceneType
        {
            Artifact = 0,
        }

        /// <summary>
        /// Each member is its own bit, from 1 to 64, so members combine with |: NPC | NameBoard is
        /// 6. A bit is tested with (mask &amp; HideMask.NPC) != 0, and 0 means no bit is set.
        /// </summary>
        [System.Flags]
        public enum HideMask
        {
            OtherPlayer = 1,
            NPC = 2,
            NameBoard = 4,
            MainPlayer = 8,
            WarPet = 16,
            StarSoul = 32,
            ShouHu = 64,
        }

        public enum FLY_STATE
        {
            STATE_IDLE = 0,
            STATE_MOVE = 1,
        }

        public enum OBJ_TYPE
        {
            OBJ_NPC = 0,
            OBJ_OTHER_PLAYER = 1,
            OBJ_DROP_ITEM = 2,
            OBJ_GROUPPOINT = 3,
            OBJ_MAIN_PLAYER = 4,
            OBJ_FELLOW = 5,
            OBJ_SElECTROLE = 6,
            OBJ_UIMODEL = 7,
        }

        /// <summary>
        /// SCENE_NONE, SCENE_LOGIN and SCENE_SELECT_ROLE_SCENE all equal 0, so comparing or
        /// switching on the value cannot tell them apart, and ToString on 0 may give any of those
        /// names. No member has the value 5.
        /// </summary>
        public enum SCENE_DEFINE
        {
            SCENE_NONE = 0,
            SCENE_XinShouCun = 1,
            SCENE_SHOP_EQUIP = 2,
            SCENE_JUEDOUZHIEN = 3,
            SCENE_DUNHUANGZHANGJIAO = 4,
            SCENE_LOGIN = 0,
            SCENE_LOADINGSCENE = 6,
            SCENE_SELECT_ROLE_SCENE = 0,
        }

        /// <summary>
        /// Damage board kinds, consecutive from 0 to 22; TARGET_HPDOWN_PLAYER is the default value.
        /// </summary>
        public enum DAMAGEBOARD_TYPE
        {
            TARGET_HPDOWN_PLAYER = 0,
            Tower_Damage = 1,
            TARGET_ATTACK_BAOJI = 2,
            TARGET_ATTACK_HUIXIN = 3,
            PLAYER_HP_UP = 4,
            PLAYER_ATTACK_BAOJI = 5,
            PLAYER_ATTACK = 6,
            PLAYER_ATTACK_HUIXIN = 7,
            STARSOUL_DAMAGE = 8,
            Artifact_DAMAGE = 9,
            BLOOD_DAMAGE = 10,
            ELME_DAMAGE = 11,
            SHENGLING_DAMAGE = 12,
            SHIELD_SKILL = 13,
            FOX_SPECIAL_SKILL = 14,
            WarPetSkill_Crit = 15,
            WarPetSkill = 16,
            SKILL_UPGRADE = 17,
            SKILL_DEBUFF = 18,
            KINGMOBAI_FLOWER = 19,
            KINGMOBAI_BOMB = 20,
            TARGET_MISS = 21,
            TARGET_MISS_LIMIT = 22,
        }

        /// <summary>
        /// Animation states 0 to 10 without gaps; STATE_CORPSE, not STATE_NONE (4), is what default
        /// gives.
        /// </summary>
        public enum OBJ_ANIMSTATE
        {
            STATE_CORPSE = 0,
            STATE_NORMOR = 1,
            STATE_HIT = 2,
            STATE_OTHER = 3,
            STATE_NONE = 4,
            STATE_FLY_TOCLOUD = 5,
            STATE_BLOODAWAKE = 6,
            State_Jump = 7,
            STATE_WALK = 8,
            STATE_DEATH = 9,
            State_Chat = 10,
        }

        public enum EGuideActiveType
        {
            GuideActive_Fuction = 0,
            GuideActive_AcceptMission = 1,
            GuideActive_CompleteMission = 2,
        }

        // Obj_MainPlayer.GetCurrentSceneType casts Tab_SceneClass.Type: 0 is an ordinary scene (the
        // callers treat Type > 0 as copy scenes).
        public enum SCENE_TYPE
        {
            SCENETYPE_COPYSCENE = 1,
            SCENETYPE_CLIENT = 0,
        }

        public enum OBJ_FORCE
        {
            OBJ_FORCE_SRC_TEAM = 0,
        }

        public enum NPC_TYPE
        {
            NPCT_HUNTING = 0,
            NPCT_NORMAL = 1,
            NPCT_NO_TALK = 2,
        }

        public enum MENPAI
        {
            MP_GUARD = 0,
            MP_ASSASIN = 1,
            MP_MAGIC = 2,
            MP_REIKI = 3,
        }

        public enum GodEquipPanelTabType
        {
            ForgeTab = 0,
            InvalidTab = 1,
            SophisticationTab = 2,
            ExtendTab = 3,
            ChangeTab = 4,
            HandMade = 5,
        }

        public enum EGuidBtnLogicType
        {
            BtnLogic_PathFind = 0,
            BtnLogic_ItemIdFind = 1,
            BtnLogic_JoyStickFind = 2,
            BtnLogic_MissionFind = 3,
            BtnLogic_ActivityIdFind = 4,
            BtnLogic_ActivityTypeFind = 5,
            BtnLogic_TopRightMenu = 6,
            BtnLogic_NpcSectionItem = 7,
            BtnLogic_RuneItem = 8,
        }

        public enum MainProperUITabType
        {
            TitleTab = 0,
            AchievementTab = 1,
        }

        /// <summary>
        /// NoMember, at 0, is also the value an unset MemberState field holds.
        /// </summary>
        public enum MemberState
        {
            NoMember = 0,
            SameScene = 1,
            OtherScene = 2,
        }

        public enum ShenWangDianDetailTag
        {
            Attr = 0,
            Equip = 1,
        }

        /// <summary>
        /// Only Invalid is declared, and its 0 is also the enum's default value.
        /// </summary>
        public enum EPanelsCallType
        {
            Invalid = 0,
        }

        public enum EAcTreasureHuntType
        {

        }

        /// <summary>
        /// InvalidTab is -1, below the tab range 0 to 9, so it matches no real tab. Note that
        /// default(TreasureUITag) is 0, which is TreasureTag, not InvalidTab.
        /// </summary>
        public enum TreasureUITag
        {
            InvalidTab = -1,
            TreasureTag = 0,
            RunesTreasure = 1,
            EquipTreasure = 2,
            ShenPuTreasure = 3,
            ChaoFanTreasure = 4,
            LingBaoTreasure = 5,
            ZhanHunTreasure = 6,
            HuaShenTreasure = 7,
            WarehouseTag = 8,
            ShopTag = 9,
        }
    }
}
