/*
 * Loads configuration tables from text files into per-table containers, using a text reader that
 * the caller supplies. Each public *Init method checks for a reader, stores it and a completion
 * callback in instance fields, and then runs one load routine. The routines read those fields
 * rather than taking arguments, so storing must come first. A routine such as LoadPreGameTxt calls
 * LoadData once per table; LoadData pulls text through ReadAllText and hands it to that table
 * container's Load. Reader failures collapse to empty text and skip the table, while exceptions
 * from Load travel up to the caller.
 */
using System;
using System.IO;
using Garrevex;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;
namespace Garrevex
{
    public partial class DataProvider
    {
        public static bool IsDelayLoad = false;
        public static bool UseThreadleep = false;

        /// <summary>
        /// Signature of the reader that every *Init method requires. It receives paths such as
        /// "Client/Animation.txt" or "Public/RMB.txt" exactly as written in the load routines and
        /// must return the whole file as one string. ReadAllText wraps each call and turns a null
        /// result, an empty result or a thrown exception into an empty string, so a reader can
        /// signal an absent file in any of those three ways.
        /// </summary>
        public delegate string ReadAllTextDelegate(string relative_path);

        /// <summary>
        /// Shape of the optional logger. Log forwards the format and the same argument array
        /// unchanged, so the handler decides how to combine them. Both messages in this class use a
        /// single {0} placeholder filled with an exception message, the pattern that string.Format
        /// expects.
        /// </summary>
        public delegate void LogDelegate(string format, params object[] p);

        /// <summary>
        /// Created by the static field initializer before Instance is first read. The reader, the
        /// callback and the server-list flags are instance fields, so all code that goes through
        /// Instance shares one set of them. Each *Init call on it overwrites the reader and
        /// callback left by the previous call.
        /// </summary>
        private static DataProvider _Instance = new DataProvider();

        /// <summary>
        /// Enables the guarded server-list branch in LoadData. It is checked on each LoadData call,
        /// so changing it between *Init calls changes how a later "Server/ServerConfigList.txt"
        /// load is treated. When it is false, that path is loaded like any other table, with no
        /// try/catch around Load.
        /// </summary>
        public bool IsOnlineLoad;

        /// <summary>
        /// Starts false and is set to true by LoadData the first time the guarded server-list
        /// branch runs. While it is true, that path falls through to the plain container.Load call
        /// at the end of LoadData, where an exception is not caught and reaches the caller.
        /// </summary>
        public bool HasLoadServerListConfig;

        /// <summary>
        /// Returns whatever _Instance holds, which the field initializer sets when the class is
        /// initialized; no instance is created lazily here.
        /// </summary>
        public static DataProvider Instance
        {
            get { return _Instance; }
        }


        /// <summary>
        /// Stays null until an *Init call receives a non-null handler. While it is null,
        /// ReadAllText returns an empty string for every path, so any LoadData call made before
        /// then loads nothing and leaves each container unchanged. A later call with a null handler
        /// never clears it, because every *Init returns before the assignment.
        /// </summary>
        private ReadAllTextDelegate readAllTextHandler;

        /// <summary>
        /// Parameterless completion signal. It carries no result, so a caller cannot tell from it
        /// which tables were found and which were skipped.
        /// </summary>
        public delegate void ReadFinishDelegate();

        /// <summary>
        /// Written by every *Init call that gets past its handler check, even when onFinish is
        /// null. LoadPreGameTxt and LoadPreGameTxt2 call Invoke on it directly, so it must be
        /// non-null when they run. A null value there makes the final Invoke throw a
        /// NullReferenceException after loading has finished.
        /// </summary>
        private ReadFinishDelegate readFinishDelegate;

        /// <summary>
        /// Public and optional. Log tests it on each call, so it can be set or cleared at any time.
        /// It is the only channel for the error messages that ReadAllText and LoadData catch.
        /// </summary>
        public LogDelegate logHandler;

        /// <summary>
        /// Runs on the calling thread and loads the tables below in written order, one LoadData
        /// call per table. A file the reader cannot supply only skips its table. An exception
        /// thrown by a container's Load, however, is not caught by LoadData or here. It leaves the
        /// method at that table, so later tables are never attempted and the completion callback at
        /// the end never runs.
        /// </summary>
        private void LoadPreGameTxt()
        {
            {
                // Each block pairs a table type with its file. The type argument, the
                // DataInstance<T> container and the path must all name the same table, because
                // LoadData passes the text of that path to that container's Load with no check
                // that they belong together.
                LoadData<Tab_Animation>
                (
                    DataInstance<Tab_Animation>.Instance,
                    "Client/Animation.txt"
                );
            }
            {
                // C# evaluates arguments before the call, so DataInstance<Tab_Atlas>.Instance is
                // read before LoadData runs, even when the file later turns out to be absent.
                LoadData<Tab_Atlas>
                (
                    DataInstance<Tab_Atlas>.Instance,
                    "Client/Atlas.txt"
                );
            }
            {
                // Calling PreGameTxtInit again repeats every load below on the same container
                // objects with freshly read text. What Load does with rows already present is up
                // to the container.
                LoadData<Tab_CharAnim>
                (
                    DataInstance<Tab_CharAnim>.Instance,
                    "Client/CharAnim.txt"
                );
            }
            {
                LoadData<Tab_CharAnimEffect>
                (
                    DataInstance<Tab_CharAnimEffect>.Instance,
                    "Client/CharAnimEffect.txt"
                );
            }
            {
                LoadData<Tab_CharModel>
                (
                    DataInstance<Tab_CharModel>.Instance,
                    "Client/CharModel.txt"
                );
            }
            {
                LoadData<Tab_CharSoul>
                (
                    DataInstance<Tab_CharSoul>.Instance,
                    "Client/CharSoul.txt"
                );
            }
            {
                LoadData<Tab_CharWing>
                (
                    DataInstance<Tab_CharWing>.Instance,
                    "Client/CharWing.txt"
                );
            }
            {
                LoadData<Tab_CommonItemDataAboutSex>
                (
                    DataInstance<Tab_CommonItemDataAboutSex>.Instance,
                    "Client/CommonItemDataAboutSex.txt"
                );
            }
            {
                LoadData<Tab_CommonItemParamTypeList>
                (
                    DataInstance<Tab_CommonItemParamTypeList>.Instance,
                    "Client/CommonItemParamTypeList.txt"
                );
            }
            {
                LoadData<Tab_CSQXuanSNpc>
                (
                    DataInstance<Tab_CSQXuanSNpc>.Instance,
                    "Client/CSQXuanSNpc.txt"
                );
            }
            {
                LoadData<Tab_EffectPoint>
                (
                    DataInstance<Tab_EffectPoint>.Instance,
                    "Client/EffectPoint.txt"
                );
            }
            {
                // No path in this routine equals "Server/ServerConfigList.txt", so the guarded
                // server-list branch in LoadData never runs here, whatever IsOnlineLoad holds.
                // This table, like the rest, goes through the plain Load call, whose exceptions
                // are not caught.
                LoadData<Tab_fwqlist>
                (
                    DataInstance<Tab_fwqlist>.Instance,
                    "Client/fwqlist.txt"
                );
            }
            {
                LoadData<Tab_gonggao>
                (
                    DataInstance<Tab_gonggao>.Instance,
                    "Client/gonggao.txt"
                );
            }
            {
                LoadData<Tab_GuideType>
                (
                    DataInstance<Tab_GuideType>.Instance,
                    "Client/GuideType.txt"
                );
            }
            {
                LoadData<Tab_IapGiftUI>
                (
                    DataInstance<Tab_IapGiftUI>.Instance,
                    "Client/IapGiftUI.txt"
                );
            }
            {
                LoadData<Tab_LingBaoType>
                (
                    DataInstance<Tab_LingBaoType>.Instance,
                    "Client/LingBaoType.txt"
                );
            }
            {
                LoadData<Tab_MissionDictionary>
                (
                    DataInstance<Tab_MissionDictionary>.Instance,
                    "Client/MissionDictionary.txt"
                );
            }
            {
                LoadData<Tab_OfflineCompetitionPlayerShowPostion>
                (
                    DataInstance<Tab_OfflineCompetitionPlayerShowPostion>.Instance,
                    "Client/OfflineCompetitionPlayerShowPostion.txt"
                );
            }
            {
                LoadData<Tab_OptionType>
                (
                    DataInstance<Tab_OptionType>.Instance,
                    "Client/OptionType.txt"
                );
            }
            {
                LoadData<Tab_RoleName>
                (
                    DataInstance<Tab_RoleName>.Instance,
                    "Client/RoleName.txt"
                );
            }
            {
                LoadData<Tab_SceneCullingParam>
                (
                    DataInstance<Tab_SceneCullingParam>.Instance,
                    "Client/SceneCullingParam.txt"
                );
            }
            {
                LoadData<Tab_SceneShaderParam>
                (
                    DataInstance<Tab_SceneShaderParam>.Instance,
                    "Client/SceneShaderParam.txt"
                );
            }
            {
                LoadData<Tab_SexDistinction>
                (
                    DataInstance<Tab_SexDistinction>.Instance,
                    "Client/SexDistinction.txt"
                );
            }
            {
                LoadData<Tab_Sounds>
                (
                    DataInstance<Tab_Sounds>.Instance,
                    "Client/Sounds.txt"
                );
            }
            {
                LoadData<Tab_StoryAnimation>
                (
                    DataInstance<Tab_StoryAnimation>.Instance,
                    "Client/StoryAnimation.txt"
                );
            }
            {
                LoadData<Tab_StrDictionary>
                (
                    DataInstance<Tab_StrDictionary>.Instance,
                    "Client/StrDictionary.txt"
                );
            }
            {
                LoadData<Tab_StrLoading>
                (
                    DataInstance<Tab_StrLoading>.Instance,
                    "Client/StrLoading.txt"
                );
            }
            {
                LoadData<Tab_TeamPostion>
                (
                    DataInstance<Tab_TeamPostion>.Instance,
                    "Client/TeamPostion.txt"
                );
            }
            {
                LoadData<Tab_UIInfo>
                (
                    DataInstance<Tab_UIInfo>.Instance,
                    "Client/UIInfo.txt"
                );
            }
            {
                LoadData<Tab_UISpecialHide>
                (
                    DataInstance<Tab_UISpecialHide>.Instance,
                    "Client/UISpecialHide.txt"
                );
            }
            {
                LoadData<Tab_WeaponAnimation>
                (
                    DataInstance<Tab_WeaponAnimation>.Instance,
                    "Client/WeaponAnimation.txt"
                );
            }
            {
                LoadData<Tab_WeaponModel>
                (
                    DataInstance<Tab_WeaponModel>.Instance,
                    "Client/WeaponModel.txt"
                );
            }
            {
                // The Public/ tables start here. Loads run strictly in sequence, so every Client/
                // table above has already been attempted, and either loaded or skipped, before the
                // first Public/ file is read.
                LoadData<Tab_AchievementBase>
                (
                    DataInstance<Tab_AchievementBase>.Instance,
                    "Public/AchievementBase.txt"
                );
            }
            {
                LoadData<Tab_ActivityBase>
                (
                    DataInstance<Tab_ActivityBase>.Instance,
                    "Public/ActivityBase.txt"
                );
            }
            {
                LoadData<Tab_ActivityShowBase>
                (
                    DataInstance<Tab_ActivityShowBase>.Instance,
                    "Public/ActivityShowBase.txt"
                );
            }
            {
                LoadData<Tab_AdvancedBase>
                (
                    DataInstance<Tab_AdvancedBase>.Instance,
                    "Public/AdvancedBase.txt"
                );
            }
            {
                LoadData<Tab_ArtifactBase>
                (
                    DataInstance<Tab_ArtifactBase>.Instance,
                    "Public/ArtifactBase.txt"
                );
            }
            {
                LoadData<Tab_AttrPowerBase>
                (
                    DataInstance<Tab_AttrPowerBase>.Instance,
                    "Public/AttrPowerBase.txt"
                );
            }
            {
                LoadData<Tab_BloodPossessed>
                (
                    DataInstance<Tab_BloodPossessed>.Instance,
                    "Public/BloodPossessed.txt"
                );
            }
            {
                LoadData<Tab_BloodPossessedModel>
                (
                    DataInstance<Tab_BloodPossessedModel>.Instance,
                    "Public/BloodPossessedModel.txt"
                );
            }
            {
                LoadData<Tab_ChangeJobBase>
                (
                    DataInstance<Tab_ChangeJobBase>.Instance,
                    "Public/ChangeJobBase.txt"
                );
            }
            {
                LoadData<Tab_ChapterCardBase>
                (
                    DataInstance<Tab_ChapterCardBase>.Instance,
                    "Public/ChapterCardBase.txt"
                );
            }
            {
                LoadData<Tab_ChatLimit>
                (
                    DataInstance<Tab_ChatLimit>.Instance,
                    "Public/ChatLimit.txt"
                );
            }
            {
                LoadData<Tab_ChongJiGift>
                (
                    DataInstance<Tab_ChongJiGift>.Instance,
                    "Public/ChongJiGift.txt"
                );
            }
            {
                // As with every path in this routine, the folder prefix is part of the string sent
                // to the reader, so this table is requested as "Public/ClientConfig.txt". The type
                // name plays no part in choosing the folder.
                LoadData<Tab_ClientConfig>
                (
                    DataInstance<Tab_ClientConfig>.Instance,
                    "Public/ClientConfig.txt"
                );
            }
            {
                LoadData<Tab_CombatPetBase>
                (
                    DataInstance<Tab_CombatPetBase>.Instance,
                    "Public/CombatPetBase.txt"
                );
            }
            {
                LoadData<Tab_CommonItem>
                (
                    DataInstance<Tab_CommonItem>.Instance,
                    "Public/CommonItem.txt"
                );
            }
            {
                LoadData<Tab_CopySceneLimit>
                (
                    DataInstance<Tab_CopySceneLimit>.Instance,
                    "Public/CopySceneLimit.txt"
                );
            }
            {
                LoadData<Tab_CopySceneShop>
                (
                    DataInstance<Tab_CopySceneShop>.Instance,
                    "Public/CopySceneShop.txt"
                );
            }
            {
                LoadData<Tab_CopySceneStageDic>
                (
                    DataInstance<Tab_CopySceneStageDic>.Instance,
                    "Public/CopySceneStageDic.txt"
                );
            }
            {
                LoadData<Tab_CreatePlayer>
                (
                    DataInstance<Tab_CreatePlayer>.Instance,
                    "Public/CreatePlayer.txt"
                );
            }
            {
                LoadData<Tab_DestinyBase>
                (
                    DataInstance<Tab_DestinyBase>.Instance,
                    "Public/DestinyBase.txt"
                );
            }
            {
                LoadData<Tab_DestinyBaseLevelUp>
                (
                    DataInstance<Tab_DestinyBaseLevelUp>.Instance,
                    "Public/DestinyBaseLevelUp.txt"
                );
            }
            {
                LoadData<Tab_DestinyBloodLevelUp>
                (
                    DataInstance<Tab_DestinyBloodLevelUp>.Instance,
                    "Public/DestinyBloodLevelUp.txt"
                );
            }
            {
                LoadData<Tab_DestinyCultureLevelUp>
                (
                    DataInstance<Tab_DestinyCultureLevelUp>.Instance,
                    "Public/DestinyCultureLevelUp.txt"
                );
            }
            {
                LoadData<Tab_DestinyTemperBase>
                (
                    DataInstance<Tab_DestinyTemperBase>.Instance,
                    "Public/DestinyTemperBase.txt"
                );
            }
            {
                LoadData<Tab_DiamondBase>
                (
                    DataInstance<Tab_DiamondBase>.Instance,
                    "Public/DiamondBase.txt"
                );
            }
            {
                LoadData<Tab_DiamondSet>
                (
                    DataInstance<Tab_DiamondSet>.Instance,
                    "Public/DiamondSet.txt"
                );
            }
            {
                LoadData<Tab_EmotionClass>
                (
                    DataInstance<Tab_EmotionClass>.Instance,
                    "Public/EmotionClass.txt"
                );
            }
            {
                LoadData<Tab_EquipAttr>
                (
                    DataInstance<Tab_EquipAttr>.Instance,
                    "Public/EquipAttr.txt"
                );
            }
            {
                LoadData<Tab_EquipFavPoint>
                (
                    DataInstance<Tab_EquipFavPoint>.Instance,
                    "Public/EquipFavPoint.txt"
                );
            }
            {
                LoadData<Tab_EquipFuLingLevelUp>
                (
                    DataInstance<Tab_EquipFuLingLevelUp>.Instance,
                    "Public/EquipFuLingLevelUp.txt"
                );
            }
            {
                LoadData<Tab_EquipFusionAttr>
                (
                    DataInstance<Tab_EquipFusionAttr>.Instance,
                    "Public/EquipFusionAttr.txt"
                );
            }
            {
                LoadData<Tab_EquipFusionBase>
                (
                    DataInstance<Tab_EquipFusionBase>.Instance,
                    "Public/EquipFusionBase.txt"
                );
            }
            {
                LoadData<Tab_EquipRecast>
                (
                    DataInstance<Tab_EquipRecast>.Instance,
                    "Public/EquipRecast.txt"
                );
            }
            {
                LoadData<Tab_EquipSlotStrengthen>
                (
                    DataInstance<Tab_EquipSlotStrengthen>.Instance,
                    "Public/EquipSlotStrengthen.txt"
                );
            }
            {
                LoadData<Tab_FakeObject>
                (
                    DataInstance<Tab_FakeObject>.Instance,
                    "Public/FakeObject.txt"
                );
            }
            {
                LoadData<Tab_FunctionBase>
                (
                    DataInstance<Tab_FunctionBase>.Instance,
                    "Public/FunctionBase.txt"
                );
            }
            {
                LoadData<Tab_FunctionPrepare>
                (
                    DataInstance<Tab_FunctionPrepare>.Instance,
                    "Public/FunctionPrepare.txt"
                );
            }
            {
                LoadData<Tab_GodWeaponLevel>
                (
                    DataInstance<Tab_GodWeaponLevel>.Instance,
                    "Public/GodWeaponLevel.txt"
                );
            }
            {
                LoadData<Tab_GroupPoint>
                (
                    DataInstance<Tab_GroupPoint>.Instance,
                    "Public/GroupPoint.txt"
                );
            }
            {
                LoadData<Tab_GuildActiveBase>
                (
                    DataInstance<Tab_GuildActiveBase>.Instance,
                    "Public/GuildActiveBase.txt"
                );
            }
            {
                LoadData<Tab_GuildFormationBase>
                (
                    DataInstance<Tab_GuildFormationBase>.Instance,
                    "Public/GuildFormationBase.txt"
                );
            }
            {
                LoadData<Tab_GuildFormationTypeNew>
                (
                    DataInstance<Tab_GuildFormationTypeNew>.Instance,
                    "Public/GuildFormationTypeNew.txt"
                );
            }
            {
                LoadData<Tab_HuanJingBase>
                (
                    DataInstance<Tab_HuanJingBase>.Instance,
                    "Public/HuanJingBase.txt"
                );
            }
            {
                LoadData<Tab_HuanJingEquip>
                (
                    DataInstance<Tab_HuanJingEquip>.Instance,
                    "Public/HuanJingEquip.txt"
                );
            }
            {
                LoadData<Tab_HuanJingJiBan>
                (
                    DataInstance<Tab_HuanJingJiBan>.Instance,
                    "Public/HuanJingJiBan.txt"
                );
            }
            {
                LoadData<Tab_HuanJingLevel>
                (
                    DataInstance<Tab_HuanJingLevel>.Instance,
                    "Public/HuanJingLevel.txt"
                );
            }
            {
                LoadData<Tab_HunJiangShangZhen>
                (
                    DataInstance<Tab_HunJiangShangZhen>.Instance,
                    "Public/HunJiangShangZhen.txt"
                );
            }
            {
                LoadData<Tab_IapGift>
                (
                    DataInstance<Tab_IapGift>.Instance,
                    "Public/IapGift.txt"
                );
            }
            {
                LoadData<Tab_IapGiftReward>
                (
                    DataInstance<Tab_IapGiftReward>.Instance,
                    "Public/IapGiftReward.txt"
                );
            }
            {
                LoadData<Tab_JiBanAttrLevelUp>
                (
                    DataInstance<Tab_JiBanAttrLevelUp>.Instance,
                    "Public/JiBanAttrLevelUp.txt"
                );
            }
            {
                LoadData<Tab_JieSoulStone>
                (
                    DataInstance<Tab_JieSoulStone>.Instance,
                    "Public/JieSoulStone.txt"
                );
            }
            {
                LoadData<Tab_JiLingAttrPercentLevelUp>
                (
                    DataInstance<Tab_JiLingAttrPercentLevelUp>.Instance,
                    "Public/JiLingAttrPercentLevelUp.txt"
                );
            }
            {
                LoadData<Tab_JiLingDestinyLevelUp>
                (
                    DataInstance<Tab_JiLingDestinyLevelUp>.Instance,
                    "Public/JiLingDestinyLevelUp.txt"
                );
            }
            {
                LoadData<Tab_JiLingJingJie>
                (
                    DataInstance<Tab_JiLingJingJie>.Instance,
                    "Public/JiLingJingJie.txt"
                );
            }
            {
                LoadData<Tab_JiLingQiLingGongMing>
                (
                    DataInstance<Tab_JiLingQiLingGongMing>.Instance,
                    "Public/JiLingQiLingGongMing.txt"
                );
            }
            {
                LoadData<Tab_JiLingQiLingLevelUp>
                (
                    DataInstance<Tab_JiLingQiLingLevelUp>.Instance,
                    "Public/JiLingQiLingLevelUp.txt"
                );
            }
            {
                LoadData<Tab_JiLingWuHunLevelUp>
                (
                    DataInstance<Tab_JiLingWuHunLevelUp>.Instance,
                    "Public/JiLingWuHunLevelUp.txt"
                );
            }
            {
                LoadData<Tab_JiLingWuHunNingHun>
                (
                    DataInstance<Tab_JiLingWuHunNingHun>.Instance,
                    "Public/JiLingWuHunNingHun.txt"
                );
            }
            {
                LoadData<Tab_JuHunAttr>
                (
                    DataInstance<Tab_JuHunAttr>.Instance,
                    "Public/JuHunAttr.txt"
                );
            }
            {
                LoadData<Tab_KaiFuPaiHangType>
                (
                    DataInstance<Tab_KaiFuPaiHangType>.Instance,
                    "Public/KaiFuPaiHangType.txt"
                );
            }
            {
                LoadData<Tab_Ladder>
                (
                    DataInstance<Tab_Ladder>.Instance,
                    "Public/Ladder.txt"
                );
            }
            {
                LoadData<Tab_LevelExp>
                (
                    DataInstance<Tab_LevelExp>.Instance,
                    "Public/LevelExp.txt"
                );
            }
            {
                LoadData<Tab_LevelSealAttr>
                (
                    DataInstance<Tab_LevelSealAttr>.Instance,
                    "Public/LevelSealAttr.txt"
                );
            }
            {
                LoadData<Tab_LingBaoBase>
                (
                    DataInstance<Tab_LingBaoBase>.Instance,
                    "Public/LingBaoBase.txt"
                );
            }
            {
                LoadData<Tab_LingBaoLevelUp>
                (
                    DataInstance<Tab_LingBaoLevelUp>.Instance,
                    "Public/LingBaoLevelUp.txt"
                );
            }
            {
                LoadData<Tab_LingBaoQiLing>
                (
                    DataInstance<Tab_LingBaoQiLing>.Instance,
                    "Public/LingBaoQiLing.txt"
                );
            }
            {
                LoadData<Tab_LingGangBase>
                (
                    DataInstance<Tab_LingGangBase>.Instance,
                    "Public/LingGangBase.txt"
                );
            }
            {
                LoadData<Tab_LingGangSkillBase>
                (
                    DataInstance<Tab_LingGangSkillBase>.Instance,
                    "Public/LingGangSkillBase.txt"
                );
            }
            {
                LoadData<Tab_LingGangStepBase>
                (
                    DataInstance<Tab_LingGangStepBase>.Instance,
                    "Public/LingGangStepBase.txt"
                );
            }
            {
                LoadData<Tab_MaiDianPart>
                (
                    DataInstance<Tab_MaiDianPart>.Instance,
                    "Public/MaiDianPart.txt"
                );
            }
            {
                LoadData<Tab_MaiDianSuit>
                (
                    DataInstance<Tab_MaiDianSuit>.Instance,
                    "Public/MaiDianSuit.txt"
                );
            }
            {
                LoadData<Tab_MarryShowItem>
                (
                    DataInstance<Tab_MarryShowItem>.Instance,
                    "Public/MarryShowItem.txt"
                );
            }
            {
                LoadData<Tab_MarryXinWuBase>
                (
                    DataInstance<Tab_MarryXinWuBase>.Instance,
                    "Public/MarryXinWuBase.txt"
                );
            }
            {
                LoadData<Tab_MissionBase>
                (
                    DataInstance<Tab_MissionBase>.Instance,
                    "Public/MissionBase.txt"
                );
            }
            {
                LoadData<Tab_MissionBonus>
                (
                    DataInstance<Tab_MissionBonus>.Instance,
                    "Public/MissionBonus.txt"
                );
            }
            {
                LoadData<Tab_MissionCollectItem>
                (
                    DataInstance<Tab_MissionCollectItem>.Instance,
                    "Public/MissionCollectItem.txt"
                );
            }
            {
                LoadData<Tab_MissionLimit>
                (
                    DataInstance<Tab_MissionLimit>.Instance,
                    "Public/MissionLimit.txt"
                );
            }
            {
                LoadData<Tab_MissionPuzzle>
                (
                    DataInstance<Tab_MissionPuzzle>.Instance,
                    "Public/MissionPuzzle.txt"
                );
            }
            {
                LoadData<Tab_MissionRoundConfig>
                (
                    DataInstance<Tab_MissionRoundConfig>.Instance,
                    "Public/MissionRoundConfig.txt"
                );
            }
            {
                LoadData<Tab_MissionSectionReward>
                (
                    DataInstance<Tab_MissionSectionReward>.Instance,
                    "Public/MissionSectionReward.txt"
                );
            }
            {
                LoadData<Tab_OccupationBase>
                (
                    DataInstance<Tab_OccupationBase>.Instance,
                    "Public/OccupationBase.txt"
                );
            }
            {
                LoadData<Tab_OldGodUnitBase>
                (
                    DataInstance<Tab_OldGodUnitBase>.Instance,
                    "Public/OldGodUnitBase.txt"
                );
            }
            {
                LoadData<Tab_OperationActivityGift>
                (
                    DataInstance<Tab_OperationActivityGift>.Instance,
                    "Public/OperationActivityGift.txt"
                );
            }
            {
                LoadData<Tab_PeiShiCompoundBase>
                (
                    DataInstance<Tab_PeiShiCompoundBase>.Instance,
                    "Public/PeiShiCompoundBase.txt"
                );
            }
            {
                LoadData<Tab_PetBase>
                (
                    DataInstance<Tab_PetBase>.Instance,
                    "Public/PetBase.txt"
                );
            }
            {
                LoadData<Tab_PetMount>
                (
                    DataInstance<Tab_PetMount>.Instance,
                    "Public/PetMount.txt"
                );
            }
            {
                LoadData<Tab_PetSoulStone>
                (
                    DataInstance<Tab_PetSoulStone>.Instance,
                    "Public/PetSoulStone.txt"
                );
            }
            {
                LoadData<Tab_PlayerLevelAttr>
                (
                    DataInstance<Tab_PlayerLevelAttr>.Instance,
                    "Public/PlayerLevelAttr.txt"
                );
            }
            {
                LoadData<Tab_PlayerSkinBase>
                (
                    DataInstance<Tab_PlayerSkinBase>.Instance,
                    "Public/PlayerSkinBase.txt"
                );
            }
            {
                LoadData<Tab_PlayerSkinColor>
                (
                    DataInstance<Tab_PlayerSkinColor>.Instance,
                    "Public/PlayerSkinColor.txt"
                );
            }
            {
                LoadData<Tab_PlayerSkinLevelUp>
                (
                    DataInstance<Tab_PlayerSkinLevelUp>.Instance,
                    "Public/PlayerSkinLevelUp.txt"
                );
            }
            {
                LoadData<Tab_PlayerSkinPart>
                (
                    DataInstance<Tab_PlayerSkinPart>.Instance,
                    "Public/PlayerSkinPart.txt"
                );
            }
            {
                LoadData<Tab_PugongCut>
                (
                    DataInstance<Tab_PugongCut>.Instance,
                    "Public/PugongCut.txt"
                );
            }
            {
                LoadData<Tab_RealmPracticeLevelUp>
                (
                    DataInstance<Tab_RealmPracticeLevelUp>.Instance,
                    "Public/RealmPracticeLevelUp.txt"
                );
            }
            {
                LoadData<Tab_RewardSurveyConfig>
                (
                    DataInstance<Tab_RewardSurveyConfig>.Instance,
                    "Public/RewardSurveyConfig.txt"
                );
            }
            {
                LoadData<Tab_RMB>
                (
                    DataInstance<Tab_RMB>.Instance,
                    "Public/RMB.txt"
                );
            }
            {
                LoadData<Tab_RoleBaseAttr>
                (
                    DataInstance<Tab_RoleBaseAttr>.Instance,
                    "Public/RoleBaseAttr.txt"
                );
            }
            {
                LoadData<Tab_RongYaoCollectionAwake>
                (
                    DataInstance<Tab_RongYaoCollectionAwake>.Instance,
                    "Public/RongYaoCollectionAwake.txt"
                );
            }
            {
                LoadData<Tab_SceneClass>
                (
                    DataInstance<Tab_SceneClass>.Instance,
                    "Public/SceneClass.txt"
                );
            }
            {
                LoadData<Tab_SevenStartBase>
                (
                    DataInstance<Tab_SevenStartBase>.Instance,
                    "Public/SevenStartBase.txt"
                );
            }
            {
                LoadData<Tab_SevenStartBaseLevelUp>
                (
                    DataInstance<Tab_SevenStartBaseLevelUp>.Instance,
                    "Public/SevenStartBaseLevelUp.txt"
                );
            }
            {
                LoadData<Tab_ShenQiRenZhuType>
                (
                    DataInstance<Tab_ShenQiRenZhuType>.Instance,
                    "Public/ShenQiRenZhuType.txt"
                );
            }
            {
                LoadData<Tab_ShenShiBase>
                (
                    DataInstance<Tab_ShenShiBase>.Instance,
                    "Public/ShenShiBase.txt"
                );
            }
            {
                LoadData<Tab_ShenShouBase>
                (
                    DataInstance<Tab_ShenShouBase>.Instance,
                    "Public/ShenShouBase.txt"
                );
            }
            {
                LoadData<Tab_ShenShouEquipBase>
                (
                    DataInstance<Tab_ShenShouEquipBase>.Instance,
                    "Public/ShenShouEquipBase.txt"
                );
            }
            {
                LoadData<Tab_ShenZhiJingBase>
                (
                    DataInstance<Tab_ShenZhiJingBase>.Instance,
                    "Public/ShenZhiJingBase.txt"
                );
            }
            {
                LoadData<Tab_ShenZhiJingItemLevelUp>
                (
                    DataInstance<Tab_ShenZhiJingItemLevelUp>.Instance,
                    "Public/ShenZhiJingItemLevelUp.txt"
                );
            }
            {
                // Takes a path relative to the data root and returns the file's full text.
                // Returning null or "" is treated as "file absent", and the table is skipped.
                LoadData<Tab_ShouHuangXiLevelUp>
                (
                    DataInstance<Tab_ShouHuangXiLevelUp>.Instance,
                    "Public/ShouHuangXiLevelUp.txt"
                );
            }
            {
                LoadData<Tab_ShouHuBase>
                (
                    DataInstance<Tab_ShouHuBase>.Instance,
                    "Public/ShouHuBase.txt"
                );
            }
            {
                LoadData<Tab_SkillEx>
                (
                    DataInstance<Tab_SkillEx>.Instance,
                    "Public/SkillEx.txt"
                );
            }
            {
                LoadData<Tab_SkillLevel>
                (
                    DataInstance<Tab_SkillLevel>.Instance,
                    "Public/SkillLevel.txt"
                );
            }
            {
                LoadData<Tab_SkillSkinBase>
                (
                    DataInstance<Tab_SkillSkinBase>.Instance,
                    "Public/SkillSkinBase.txt"
                );
            }
            {
                LoadData<Tab_StarSoulUnitBase>
                (
                    DataInstance<Tab_StarSoulUnitBase>.Instance,
                    "Public/StarSoulUnitBase.txt"
                );
            }
            {
                LoadData<Tab_StarSoulUnitLevel>
                (
                    DataInstance<Tab_StarSoulUnitLevel>.Instance,
                    "Public/StarSoulUnitLevel.txt"
                );
            }
            {
                LoadData<Tab_StrengthenBase>
                (
                    DataInstance<Tab_StrengthenBase>.Instance,
                    "Public/StrengthenBase.txt"
                );
            }
            {
                LoadData<Tab_StrengthenSubClass>
                (
                    DataInstance<Tab_StrengthenSubClass>.Instance,
                    "Public/StrengthenSubClass.txt"
                );
            }
            {
                LoadData<Tab_TaiGuRelicShopItem>
                (
                    DataInstance<Tab_TaiGuRelicShopItem>.Instance,
                    "Public/TaiGuRelicShopItem.txt"
                );
            }
            {
                LoadData<Tab_TaoZhuangAttr>
                (
                    DataInstance<Tab_TaoZhuangAttr>.Instance,
                    "Public/TaoZhuangAttr.txt"
                );
            }
            {
                LoadData<Tab_TaoZhuangBase>
                (
                    DataInstance<Tab_TaoZhuangBase>.Instance,
                    "Public/TaoZhuangBase.txt"
                );
            }
            {
                // The path goes to the reader character for character, letter case included. A
                // reader backed by a case-sensitive store must therefore find a file named exactly
                // "teQuanEnum.txt" under Public/.
                LoadData<Tab_teQuanEnum>
                (
                    DataInstance<Tab_teQuanEnum>.Instance,
                    "Public/teQuanEnum.txt"
                );
            }
            {
                LoadData<Tab_TheInherit>
                (
                    DataInstance<Tab_TheInherit>.Instance,
                    "Public/TheInherit.txt"
                );
            }
            {
                LoadData<Tab_TianDaoShengYuan>
                (
                    DataInstance<Tab_TianDaoShengYuan>.Instance,
                    "Public/TianDaoShengYuan.txt"
                );
            }
            {
                LoadData<Tab_TianFuBase>
                (
                    DataInstance<Tab_TianFuBase>.Instance,
                    "Public/TianFuBase.txt"
                );
            }
            {
                LoadData<Tab_TitleBase>
                (
                    DataInstance<Tab_TitleBase>.Instance,
                    "Public/TitleBase.txt"
                );
            }
            {
                LoadData<Tab_Vehicle>
                (
                    DataInstance<Tab_Vehicle>.Instance,
                    "Public/Vehicle.txt"
                );
            }
            {
                LoadData<Tab_VIPLimit>
                (
                    DataInstance<Tab_VIPLimit>.Instance,
                    "Public/VIPLimit.txt"
                );
            }
            {
                LoadData<Tab_WarPetArrayTechniqueLevelUp>
                (
                    DataInstance<Tab_WarPetArrayTechniqueLevelUp>.Instance,
                    "Public/WarPetArrayTechniqueLevelUp.txt"
                );
            }
            {
                LoadData<Tab_WarPetBase>
                (
                    DataInstance<Tab_WarPetBase>.Instance,
                    "Public/WarPetBase.txt"
                );
            }
            {
                LoadData<Tab_WarPetItemDecompose>
                (
                    DataInstance<Tab_WarPetItemDecompose>.Instance,
                    "Public/WarPetItemDecompose.txt"
                );
            }
            {
                LoadData<Tab_WarPetLevelUp>
                (
                    DataInstance<Tab_WarPetLevelUp>.Instance,
                    "Public/WarPetLevelUp.txt"
                );
            }
            {
                LoadData<Tab_WingBase>
                (
                    DataInstance<Tab_WingBase>.Instance,
                    "Public/WingBase.txt"
                );
            }
            {
                LoadData<Tab_WingTransmog>
                (
                    DataInstance<Tab_WingTransmog>.Instance,
                    "Public/WingTransmog.txt"
                );
            }
            {
                LoadData<Tab_WorldBoss>
                (
                    DataInstance<Tab_WorldBoss>.Instance,
                    "Public/WorldBoss.txt"
                );
            }
            {
                LoadData<Tab_XianYuZhiYiUnlockLevelUp>
                (
                    DataInstance<Tab_XianYuZhiYiUnlockLevelUp>.Instance,
                    "Public/XianYuZhiYiUnlockLevelUp.txt"
                );
            }
            {
                LoadData<Tab_XingHunUnitBase>
                (
                    DataInstance<Tab_XingHunUnitBase>.Instance,
                    "Public/XingHunUnitBase.txt"
                );
            }
            {
                LoadData<Tab_XingYunBlessing>
                (
                    DataInstance<Tab_XingYunBlessing>.Instance,
                    "Public/XingYunBlessing.txt"
                );
            }
            {
                // No further reads happen in this routine after this one. The reader stored by
                // PreGameTxtInit stays in readAllTextHandler afterwards and serves any later
                // ReadAllText call until another *Init replaces it.
                LoadData<Tab_YuanShenBase>
                (
                    DataInstance<Tab_YuanShenBase>.Instance,
                    "Public/YuanShenBase.txt"
                );
            }
            // The completion callback runs synchronously, right after the last table above has
            // been attempted, whether or not each file was present. It is the value stored by
            // PreGameTxtInit, so that method must set it before this one runs.
            readFinishDelegate.Invoke();
        }
        /// <summary>
        /// PreGameTxt2Init calls it right after storing onFinish, so the Invoke uses that value. If
        /// onFinish was null, the Invoke throws a NullReferenceException even though nothing was
        /// loaded.
        /// </summary>
        private void LoadPreGameTxt2()
        {
            // This group currently loads no tables and only signals completion. Callers still
            // receive their callback, so they can treat it like the other groups.
            readFinishDelegate.Invoke();
        }

        /// <summary>
        /// Loads everything synchronously through LoadAllData using the given reader. A null
        /// handler makes this a no-op. The reader and callback are not changed, nothing is loaded,
        /// and onFinish is never called, so a caller waiting on it would wait forever. onFinish
        /// defaults to null and is stored as given.
        /// </summary>
        public void Init(ReadAllTextDelegate handler, ReadFinishDelegate onFinish = null)
        {
            // Only the reader is checked; onFinish may be null. On this early return the previous
            // reader and callback stay in place, so a later ReadAllText call still uses the reader
            // from an earlier *Init.
            if (handler == null)
            {
                return;
            }

            // The reader must be stored before LoadAllData runs, because every LoadData call reads
            // through it.
            readAllTextHandler = handler;
            // The callback is stored before loading starts, because the load routines invoke the
            // stored field rather than receiving it as an argument.
            readFinishDelegate = onFinish;
            // Runs before Init returns, on the calling thread. Any exception escaping it
            // propagates out of Init, and the new reader and callback remain stored.
            LoadAllData();
        }

        /// <summary>
        /// Same setup as Init, but the loading runs as a Unity coroutine on behav. It therefore
        /// spreads across frames, and onFinish fires later rather than before this method returns.
        /// behav must be an active MonoBehaviour, because StartCoroutine needs a live component.
        /// Stopping or destroying it stops the remaining loads.
        /// </summary>
        public void ClientInit(ReadAllTextDelegate handler, MonoBehaviour behav, ReadFinishDelegate onFinish)
        {
            // behav is not checked. If it is null, StartCoroutine throws only after the two fields
            // below have been replaced, so the new reader stays in effect although no loading
            // starts.
            if (handler == null)
            {
                return;
            }

            // Unity runs a coroutine's body up to its first yield inside StartCoroutine itself, so
            // these fields must hold the new values before that call rather than after it.
            readAllTextHandler = handler;
            // onFinish is not null-checked here and is stored as given. Whether null is tolerated
            // depends on the routine that finally invokes it.
            readFinishDelegate = onFinish;
            // The coroutine reads the stored handler and callback as it goes. A second *Init call
            // made before it finishes swaps them for the remaining steps.
            behav.StartCoroutine(LoadAllClientData());
        }

        /// <summary>
        /// Loads only the client table group, synchronously. A null handler returns early and
        /// onFinish is never called.
        /// </summary>
        public void ClientTxtInit(ReadAllTextDelegate handler, ReadFinishDelegate onFinish)
        {
            // Same guard as the other *Init methods. Returning here leaves readAllTextHandler and
            // readFinishDelegate from any earlier call untouched.
            if (handler == null)
            {
                return;
            }

            readAllTextHandler = handler;

            // The stored callback is replaced on every call, so only the latest caller's callback
            // fires when a group finishes.
            readFinishDelegate = onFinish;
            // Runs before this method returns and reads the two fields just set. An exception
            // thrown inside it propagates out of ClientTxtInit.
            LoadClientTxt();
        }

        /// <summary>
        /// Loads only the public table group, synchronously. A null handler returns early and
        /// onFinish is never called.
        /// </summary>
        public void PublicTxtInit(ReadAllTextDelegate handler, ReadFinishDelegate onFinish)
        {
            if (handler == null)
            {
                return;
            }

            readAllTextHandler = handler;

            readFinishDelegate = onFinish;
            // Called after both fields are set, so every read LoadPublicTxt makes through
            // ReadAllText goes to this handler.
            LoadPublicTxt();
        }

        /// <summary>
        /// Loads the pre-game group below: Client/ tables first, then Public/ ones, each path read
        /// once, then onFinish. A null handler returns early without calling onFinish.
        /// </summary>
        public void PreGameTxtInit(ReadAllTextDelegate handler, ReadFinishDelegate onFinish)
        {
            if (handler == null)
            {
                return;
            }

            readAllTextHandler = handler;

            readFinishDelegate = onFinish;
            // LoadPreGameTxt ends with readFinishDelegate.Invoke(), so onFinish must not be null
            // here. A null one lets every table load and then throws a NullReferenceException from
            // that final call, out of this method.
            LoadPreGameTxt();
        }
        /// <summary>
        /// Runs the second pre-game step. It loads no tables today, but it still replaces the
        /// stored reader and callback, then fires onFinish.
        /// </summary>
        public void PreGameTxt2Init(ReadAllTextDelegate handler, ReadFinishDelegate onFinish)
        {
            // A handler is still required even though LoadPreGameTxt2 reads no file. A null
            // handler returns here without calling onFinish.
            if (handler == null)
            {
                return;
            }

            readAllTextHandler = handler;

            readFinishDelegate = onFinish;
            // Because the reader was replaced above, any later ReadAllText call uses this handler
            // from now on, including one made by a ClientInit coroutine that is still running.
            LoadPreGameTxt2();
        }
        /// <summary>
        /// Runs the third pre-game step. The reader and callback are stored first, because
        /// LoadPreGameTxt3 reads them from the fields.
        /// </summary>
        public void PreGameTxt3Init(ReadAllTextDelegate handler, ReadFinishDelegate onFinish)
        {
            if (handler == null)
            {
                return;
            }

            readAllTextHandler = handler;

            readFinishDelegate = onFinish;
            // Called after both assignments, so LoadPreGameTxt3 sees this handler and callback
            // through the fields.
            LoadPreGameTxt3();
        }

        /// <summary>
        /// Reads one table file through the current reader and fills the given container from its
        /// text. The type parameter must implement IDataUnit and have a parameterless constructor,
        /// as DataInstance&lt;T&gt; requires. The relative path is passed unchanged to the reader,
        /// so it must match whatever layout the reader expects, such as "Client/Animation.txt".
        /// </summary>
        private void LoadData<T>(DataInstance<T> container, string relativePath) where T : IDataUnit, new()
        {
            // ReadAllText never returns null, so the single empty check below covers every
            // failure. For example, a reader that throws FileNotFoundException for
            // "Client/Atlas.txt" makes this variable "", and the log line for it comes from
            // ReadAllText, not from here.
            var file = ReadAllText(relativePath);
            // If the reader fails, has no handler, or returns null or "", ReadAllText yields an
            // empty string. In that case the table's container is left exactly as it was and
            // loading moves on to the next file. A missing file therefore never throws here; it
            // just leaves that table with whatever it held before.
            if (string.IsNullOrEmpty(file))
            {
                // The check is IsNullOrEmpty, not IsNullOrWhiteSpace. A file holding only a space
                // or a newline is therefore not empty; it passes this check and its text reaches
                // Load.
                return;
            }

            // The server-list file gets special handling only when IsOnlineLoad is set and only
            // the first time that exact path comes through. HasLoadServerListConfig is set before
            // the load is attempted, so the flag stays true even if the load inside the try
            // throws. Any later request for the same path skips this block.
            if (IsOnlineLoad && !HasLoadServerListConfig && relativePath == "Server/ServerConfigList.txt")
            {
                HasLoadServerListConfig = true;
                // Errors from this guarded load are caught and logged, so a malformed server list
                // does not stop this block from finishing.
                try
                {
                    container.Load(file);
                }
                catch (Exception e)
                {
                    // Only the exception message is passed on, not the stack trace. Nothing is
                    // written when logHandler is unset, because Log checks it first.
                    Log("LoadData ServerConfigList Error : {0}", e.Message);
                }

                // Return so the unguarded Load at the end does not run a second time on the same
                // text, whether the guarded load succeeded or threw.
                return;
            }

            // The ordinary path for every other table, and for the server list whenever
            // IsOnlineLoad is false or HasLoadServerListConfig is already true. Exceptions from
            // Load are not caught here; they travel to the load routine that called LoadData and
            // stop it.
            container.Load(file);
        }

        /// <summary>
        /// Forwards to logHandler only when one is assigned. Without one, messages are dropped
        /// silently. The format string and arguments go straight through, so any formatting is done
        /// by the handler.
        /// </summary>
        public void Log(string format, params object[] p)
        {
            // Checked on each call, so a handler assigned between two messages receives only the
            // later one.
            if (logHandler != null)
            {
                // p reaches the handler as the same array the caller built. When Log is called
                // with only a format, C# supplies an empty array, not null.
                logHandler.Invoke(format, p);
            }
        }

        /// <summary>
        /// Every failure is turned into string.Empty: no handler set, a null or empty result, or an
        /// exception from the handler. An exception is logged first. Callers therefore never see
        /// null from this method and only need to check for empty. Because exceptions are
        /// swallowed, a broken reader looks the same as a missing file, apart from the log line.
        /// </summary>
        public string ReadAllText(string relativePath)
        {
            // The handler check, the call and the result check all sit inside the try, so any
            // exception the handler throws is caught below instead of reaching LoadData.
            try
            {
                // For example, calling ReadAllText before any *Init has stored a reader gives ""
                // for every path and logs nothing.
                if (readAllTextHandler == null)
                {
                    return string.Empty;
                }

                // The handler is whatever the most recent *Init call stored. Each Init overwrites
                // it, so a later call changes the source for any load that runs afterwards,
                // including a coroutine started by ClientInit that is still running.
                var ret = readAllTextHandler.Invoke(relativePath);
                // Both null and "" map to string.Empty, so callers get a single value meaning
                // "nothing to load". A reader that returns null for "Public/RMB.txt" makes this
                // method return "".
                if (string.IsNullOrEmpty(ret))
                {
                    return string.Empty;
                }

                // Non-empty text is returned unchanged, with no trimming and no check on its
                // contents. A reader returning " \n" for "Client/Animation.txt" passes that string
                // through as is.
                return ret;
            }
            catch (Exception e)
            {
                // Only e.Message is logged, not relativePath, so the line shows which read failed
                // only if the exception's own text names the file. If logHandler itself throws
                // here, that exception is not caught and leaves ReadAllText.
                Log("Read All Text ERROR : {0}", e.Message);
            }

            // Reached only after a caught exception; the two earlier empty returns exit from
            // inside the try.
            return string.Empty;
        }
    }
}
