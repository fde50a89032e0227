/*
 * Queues asset-bundle preload requests for each phase of play: login, role selection and creation,
 * loading screens, the main UI, skills, newborn content, mounts and story sequences. Table rows
 * are turned into resource paths, and each path goes through AddPreloadTask, which builds a
 * PreloadRsTask with a lifetime value and submits it to the game manager's bundle manager. Some
 * tasks must have their lifetime shortened later, so they are kept in per-phase lists for
 * create-role, char-select, cached UI and story sequences. The matching unload or reset method
 * lowers those bundles' lifetimes and clears its list, so it only affects tasks queued since the
 * previous call.
 */
using UnityEngine;
using System;
using Garrevex;
using System.Collections.Generic;
using System.Linq;
using System.Text;

public class PreLoadManager 
{
    /// <summary>
    /// Tasks checked by LoadFinished; the methods in this class add their tasks to the other lists
    /// or keep none.
    /// </summary>
    private List<PreloadRsTask> m_lstTask;

    /// <summary>
    /// Char-select tasks, queued with lifetime 600 by PreloadCharSelect; ResetPreloadCharSelect
    /// lowers their minLifeTime to 5 and empties the list.
    /// </summary>
    private List<PreloadRsTask> m_lstCharSelectTsk;
    /// <summary>
    /// Create-role model and sound tasks; UnLoadCreatePreloadRes lowers their lifetimes to 1 and
    /// empties the list.
    /// </summary>
    private List<PreloadRsTask> m_lstCreateRoleTsk; 
    //是否是新生儿
    public bool IsNewBorn = false;
    //动画缓存 避免下一个场景的预加载与本场景动画相同
    private List<PreloadRsTask> m_lstMov;
    //是否已经加载主界面了，可能界面已经被战斗加载了
    private bool HaveLoadMainUI = false;

    /// <summary>
    /// UI tasks from the login and select-role preloads, released together with the create-role
    /// tasks in UnLoadCreatePreloadRes.
    /// </summary>
    private List<PreloadRsTask> m_CacheUILstTask;

    public PreLoadManager() 
    {
        m_lstTask = new List<PreloadRsTask>();
        m_lstCharSelectTsk = new List<PreloadRsTask>();
        m_lstCreateRoleTsk = new List<PreloadRsTask>();
        m_lstMov = new List<PreloadRsTask>();
        m_CacheUILstTask = new List<PreloadRsTask>();
    }

    public void PrelaodBeforeLogin()
    {
        m_CacheUILstTask.Add(PreLoadLoginUI());
    }

    /// <summary>
    /// Queues the select-role UI (lifetime 30) and then one randomly chosen character-select set.
    /// </summary>
    public void PreloadbAterLogin()
    {
        m_CacheUILstTask.Add(PreLoadSelectRoleUI());
        LoadRandomCreateRoleRes();
    }

    /// <summary>
    /// The flag makes this queue the main UI at most once per manager, while PreLoadPublicRes
    /// queues it again each time it is called.
    /// </summary>
    public void PreloadInLoading()
    {
        if (HaveLoadMainUI)
        {
            return;
        }
        PreLoadMainUI();
        HaveLoadMainUI = true;
    }

    public void LoadLoginRes()
    {
        LoadCreateRole();
    }

    public void PreLoadPublicRes()
    {
        PreLoadMainUI();
    }


    /// <summary>
    /// Queues model and sound for every create-player row with lifetime 600; each task goes into
    /// m_lstCreateRoleTsk, so release them with UnLoadCreatePreloadRes.
    /// </summary>
    public void LoadCreateRole()
    {
        List<Tab_CreatePlayer> createRowList = (List<Tab_CreatePlayer>)DataInstance<Tab_CreatePlayer>.Instance.ListData;
        for (int i = 0; i < createRowList.Count; i++)
        {
            PreloadCreatePlayer(createRowList[i], 600);
        }
    }

    /// <summary>
    /// Stops at the first unfinished task; an empty list counts as finished and returns true.
    /// </summary>
    public bool LoadFinished()
    {
        bool finished = true;
        for (int i = 0;i < m_lstTask.Count; ++i)
        {
            if (!m_lstTask[i].Finished)
            {
                finished = false;
                break;
            }
        }
        return finished;
    }


    /// <summary>
    /// Every preload goes through here: it wraps the path and lifetime in a new task, submits it to
    /// the bundle manager and returns it so the caller can track it.
    /// </summary>
    private PreloadRsTask AddPreloadTask(string strPath, int nLifeTime = 5)
    {
        PreloadRsTask tsk = null;
        tsk = new PreloadRsTask(strPath, nLifeTime);

        GameManager.gameManager.ABManager.PreLoadTask(tsk);
        return tsk;
    }

    /// <summary>
    /// A null row queues nothing; a missing model or sound row only skips that one asset.
    /// </summary>
    public void PreloadCreatePlayer(Tab_CreatePlayer data, int nLifeTime = 5)
    {
        if (data == null)
        {
            return;
        }

        PreloadRsTask tsk = null;  
        Tab_CharModel modelData = DataInstance<Tab_CharModel>.Instance.GetDataById(data.CharModelID);
        if (modelData != null)
        {
            tsk = AddPreloadTask(modelData.ResPath, nLifeTime);
            if (tsk != null)
            {
                m_lstCreateRoleTsk.Add(tsk);
            }
        }


        Tab_Sounds soundData = DataInstance<Tab_Sounds>.Instance.GetDataById(data.SoundID);
        if (soundData != null)
        {
            tsk = AddPreloadTask(soundData.FullPathName, nLifeTime);
            if (tsk != null)
            {
                m_lstCreateRoleTsk.Add(tsk);
            }
        }      
    }

    /// <summary>
    /// Sets each tracked bundle and its children to lifetime 1 and minLifeTime 1. It then clears
    /// both lists, so a second call does nothing until new tasks are queued.
    /// </summary>
    public void UnLoadCreatePreloadRes()
    {
        for (int i = 0; i < m_lstCreateRoleTsk.Count; i++)
        {
            // Tasks whose loader or bundle info is not yet set are skipped, yet they are still
            // dropped from the list below.
            if (m_lstCreateRoleTsk[i].m_ABLoader != null && m_lstCreateRoleTsk[i].m_ABLoader.bundleInfo != null)
            {
                m_lstCreateRoleTsk[i].m_ABLoader.bundleInfo.ResetChildLifeTimeAfterPreload(1);
                m_lstCreateRoleTsk[i].m_ABLoader.bundleInfo.minLifeTime = 1;
            }
        }
        m_lstCreateRoleTsk.Clear();

		for (int i = 0; i < m_CacheUILstTask.Count; i++)
		{
			var item = m_CacheUILstTask[i];
			if (item != null && item.ABLoader != null && item.ABLoader.bundleInfo != null)
			{
				item.ABLoader.bundleInfo.ResetChildLifeTimeAfterPreload(1);
				item.ABLoader.bundleInfo.minLifeTime = 1;
			}
		}
		m_CacheUILstTask.Clear();
	}


    //预加载动画关联的特效
    public void PreloadEffectForAnim(int nAnimId, int nLifeTime = 5)
    {
        // Queues every start effect of the animation row; the returned tasks are not kept, so
        // nothing here can later shorten their lifetime.
        Tab_Animation animData = DataInstance<Tab_Animation>.Instance.GetDataById(nAnimId);
        if (animData != null)
        {
            PreloadRsTask tsk = null;
            for (int j = 0; j < animData.StartEffectList.Count; j++)
            {
                Tab_Effect effectData = DataInstance<Tab_Effect>.Instance.GetDataById(animData.StartEffectList[j]);
                if (effectData != null)
                {
                    tsk = AddPreloadTask(effectData.Path, nLifeTime);
                }
            }
        }
    }


	public void LoadRandomCreateRoleRes()
	{
		// The chosen id is stored in the player data pool before preloading, so other code can
		// read which create-player row was picked.
		int randomId = RandomHelper.Instance.Range(1, 3);
		GameManager.gameManager.PlayerDataPool.CreatePlayerRandomId = randomId;

        // An id of 4 is replaced by 5 before the lookup; other ids pass through unchanged.
        PreloadCharSelect(randomId == 4 ? randomId + 1: randomId);
    }


    public void PreloadCharSelect(int nId)
    {
        // SystemInfo.systemMemorySize is in megabytes, so devices reporting 1300 MB or less skip
        // char-select preloading entirely.
        if (SystemInfo.systemMemorySize <= 1300)
        {
            return;
        }
        Tab_CreatePlayer data = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(nId);
        if (data == null)
        {
            return;
        }
        PreloadRsTask tsk = null;
        Tab_CharModel modelData = DataInstance<Tab_CharModel>.Instance.GetDataById(data.CharModelID);
        if (modelData != null)
        {
            tsk = AddPreloadTask(modelData.ResPath, 600);
            if (tsk != null)
            {
                m_lstCharSelectTsk.Add(tsk);
            }
        }

        // With no show-animation row the method returns after queuing only the model, so only that
        // task is tracked.
        Tab_Animation animData = DataInstance<Tab_Animation>.Instance.GetDataById(data.ShowAniID);
        if (animData == null)
        {
            return;
        }
        for (int j = 0; j < animData.StartEffectList.Count; j++)
        {
            Tab_Effect effectData = DataInstance<Tab_Effect>.Instance.GetDataById(animData.StartEffectList[j]);
            if (effectData != null)
            {
                tsk = AddPreloadTask(effectData.Path, 600);
                if (tsk != null)
                {
                    m_lstCharSelectTsk.Add(tsk);
                }
            }
        }
    }

    public void PreloadTaoZhuang(int nId)
    {
        Tab_CreatePlayer data = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(nId);
        if (data == null)
        {
            return;
        }
        // Uses the row's TaoZhuang model id instead of CharModelID and queues it with lifetime 20,
        // untracked.
        Tab_CharModel modelData = DataInstance<Tab_CharModel>.Instance.GetDataById(data.TaoZhuangCharModelID);
        if (modelData != null)
        {
            PreloadRsTask tsk = AddPreloadTask(modelData.ResPath, 20);
        }
    }

    /// <summary>
    /// Queues a blood-possessed form: its model, the start effects and sound of its animation, its
    /// own effect and end effect, then each listed skill's assets. Any missing row just skips that
    /// asset.
    /// </summary>
    private void PreloadBloodProcess(int nId,int nLiftTime)
    {
        Tab_CharModel charModel = null;
        Tab_BloodPossessedModel data = DataInstance<Tab_BloodPossessedModel>.Instance.GetDataById(nId);
        Tab_Animation animData = null;
        if(data != null)
        {
            charModel = DataInstance<Tab_CharModel>.Instance.GetDataById(data.CharModelID);
            if(charModel != null)
            {
                AddPreloadTask(charModel.ResPath, nLiftTime);
            }
            Tab_Effect effectData = null;
            animData = DataInstance<Tab_Animation>.Instance.GetDataById(data.AnimID);
            if(animData != null)
            {
                for(int i = 0;i<animData.StartEffectList.Count;++i)
                {
                    effectData = DataInstance<Tab_Effect>.Instance.GetDataById(animData.StartEffectList[i]);
                    if (effectData != null)
                    {
                        AddPreloadTask(effectData.Path, nLiftTime);
                    }
                }
                Tab_Sounds soundData = DataInstance<Tab_Sounds>.Instance.GetDataById(animData.SoundID);
                if (soundData != null)
                {
                    AddPreloadTask(soundData.FullPathName, nLiftTime);
                }
            }
            effectData = DataInstance<Tab_Effect>.Instance.GetDataById(data.EffectID);
            if(effectData != null)
            {
                AddPreloadTask(effectData.Path, nLiftTime);
            }
            Tab_Effect endEffectData = DataInstance<Tab_Effect>.Instance.GetDataById(data.EndEffectID);
            if(endEffectData != null)
            {
                AddPreloadTask(endEffectData.Path, nLiftTime);
            }
            // The charModel check sits in the loop condition, so without a model row no skill
            // assets are queued, because PreloadSkillRelate needs the model's AnimPath.
            for(int i = 0;charModel != null && i<data.SkillIDList.Count;i++)
            {
                PreloadSkillRelate(data.SkillIDList[i], charModel.AnimPath);
            }
        }
    }

    /// <summary>
    /// The bundle path is the UI's directory from UIManager.GetUIDir joined directly with the table
    /// path, with no separator added here.
    /// </summary>
    public PreloadRsTask PreLoadLoginUI()
    {
        Tab_UIInfo uiData = DataInstance<Tab_UIInfo>.Instance.GetDataById(31);
        return AddPreloadTask(UIManager.GetUIDir(uiData.Path) + uiData.Path, 5);
    }

    public PreloadRsTask PreLoadSelectRoleUI()
    {
        Tab_UIInfo uiData = DataInstance<Tab_UIInfo>.Instance.GetDataById(90);
        return AddPreloadTask(UIManager.GetUIDir(uiData.Path) + uiData.Path, 30);       
    }

    /// <summary>
    /// Queues a fixed set of main-screen UI rows plus extra UI and effect rows, all with lifetime
    /// -1 and none tracked, so no method in this class releases them.
    /// </summary>
    public void PreLoadMainUI()
    {
        int[] LstUiID = { 28, 42, 72, 11, 29, 14, 207, 37 };
        for (int i = 0; i < LstUiID.Length; i++)
        {
            Tab_UIInfo uiInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(LstUiID[i]);
            if (uiInfo != null)
            {
                PreloadRsTask task =  AddPreloadTask(UIManager.GetUIDir(uiInfo.Path) + uiInfo.Path, -1);
            }
              
        }

        Tab_UIInfo btnuiInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(34);
        if (btnuiInfo != null)
        {
            PreloadRsTask task = AddPreloadTask(UIManager.GetUIDir(btnuiInfo.Path) + btnuiInfo.Path, -1);
        }

        Tab_UIInfo magicuiInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(76);
        if (magicuiInfo != null)
        {
            PreloadRsTask task = AddPreloadTask(UIManager.GetUIDir(magicuiInfo.Path) + magicuiInfo.Path, -1);
        }

        Tab_Effect eftData = DataInstance<Tab_Effect>.Instance.GetDataById(304);
        if (eftData != null)
        {
            PreloadRsTask task = AddPreloadTask(eftData.Path, -1);
        }
    }


    /// <summary>
    /// Only lowers minLifeTime to 5, unlike the unload methods, which also reset child lifetimes
    /// and use 1.
    /// </summary>
    public void ResetPreloadCharSelect()
    {
        for(int i = 0;i<m_lstCharSelectTsk.Count;i++)
        {
            if (m_lstCharSelectTsk[i].ABLoader != null && m_lstCharSelectTsk[i].ABLoader.bundleInfo != null)
            {
                m_lstCharSelectTsk[i].ABLoader.bundleInfo.minLifeTime = 5;
            }
        }
        m_lstCharSelectTsk.Clear();
    }

    /// <summary>
    /// Background texture path is passed through as is, lifetime 10.
    /// </summary>
    public void PreloadLoadingBGTex(string path)
    {
        AddPreloadTask(path, 10);
    }

    /// <summary>
    /// Same path building as the other UI preloads: directory from GetUIDir followed by the table
    /// path.
    /// </summary>
    public void PreLoadLoadingEffectUI()
    {
        Tab_UIInfo uiInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(145);
        if (uiInfo != null)
        {
            AddPreloadTask(UIManager.GetUIDir(uiInfo.Path) + uiInfo.Path, 10);
        }
    }

    public void PreLoadUILoading()
    {
        Tab_UIInfo uiData = DataInstance<Tab_UIInfo>.Instance.GetDataById(32);
        if (uiData != null)
        {
            AddPreloadTask(UIManager.GetUIDir(uiData.Path) + uiData.Path, -1);
        }
    }

    /// <summary>
    /// Resolves MenPai to an occupation, then a role base, then a char model, returning at the
    /// first missing row. Each listed skill is preloaded with that model's animation path.
    /// </summary>
    public void PreloadAllSkillResouce()
    {
        var ownerId = GameManager.Instance.PlayerDataPool.AttrData.MenPai;
        Tab_OccupationBase jobData = DataInstance<Tab_OccupationBase>.Instance.GetDataById(ownerId);
        if (jobData == null)
            return;
        var roleBaseAttrs = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(jobData.RoleBaseId);
        if (roleBaseAttrs == null)
            return;

        var charModelData = DataInstance<Tab_CharModel>.Instance.GetDataById(roleBaseAttrs.CharModelID);
        if (charModelData == null) return;

        for (int i = 0; i < jobData.SkillList.Count; ++i)
        {
            PreloadSkillRelate(jobData.SkillList[i], charModelData.AnimPath);
        }
        // The blood-possessed row id is MenPai divided by 10 using integer division, e.g. MenPai
        // 21 gives row 2.
        PreloadBloodProcess(ownerId / 10,-1);
    }

    /// <summary>
    /// Always queues the skill's start-motion clip; which effects and sound follow depends on
    /// MenPai / 10.
    /// </summary>
    private void PreloadSkillRelate(int nId, string strAnimPath)
    {
        Tab_SkillEx skillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(nId);
        if (skillData == null)
            return;
        Tab_Animation actionData = DataInstance<Tab_Animation>.Instance.GetDataById(skillData.SatrtMotionId);
        if (actionData == null)
            return;
        // Clip path is the model's animation folder, a slash, then the animation name, e.g.
        // "AnimFolder" and "Attack01" give "AnimFolder/Attack01".
        AddPreloadTask(strAnimPath + "/" + actionData.AinmName, -1);
        // Integer division groups MenPai values by tens, e.g. MenPai 35 gives 3 and takes the
        // sex-specific branch below.
        var Ownerid = GameManager.Instance.PlayerDataPool.AttrData.MenPai / 10;

        //加载公用特效
        if (Ownerid == 1 || Ownerid == 2)
        {
            // Groups 1 and 2 use the effects and sound of the animation row itself, then return.
            for (int i = 0; i < actionData.StartEffectList.Count; ++i)
            {
                Tab_Effect effectData = DataInstance<Tab_Effect>.Instance.GetDataById(actionData.StartEffectList[i]);
                if (effectData != null)
                {
                    AddPreloadTask(effectData.Path, -1);
                }
            }
            Tab_Sounds soundData = DataInstance<Tab_Sounds>.Instance.GetDataById(actionData.SoundID);
            if (soundData != null)
            {
                AddPreloadTask(soundData.FullPathName, -1);
            }
            return;
        }
        // Any group other than 1, 2 or 3 gets the clip only.
        if (Ownerid != 3)
        {
            return;
        }

        
        // The sex-distinction row is looked up with the same start-motion id used for the
        // animation row.
        var sexDistinction = DataInstance<Tab_SexDistinction>.Instance.GetDataById(skillData.SatrtMotionId);
        List<int> effIds = null;
        int soundId = -1;
        // Sex 1 picks the male lists and 2 the female; any other value leaves effIds null and
        // soundId -1, so no effects are queued and the sound lookup uses -1.
        if (GameManager.Instance.PlayerDataPool.AttrData.Sex == 1)
        {
            effIds = sexDistinction.MaleStartEffectList;
            soundId = sexDistinction.MaleSoundID;
        }
        else if (GameManager.Instance.PlayerDataPool.AttrData.Sex == 2)
        {
            effIds = sexDistinction.FemaleStartEffectList;
            soundId = sexDistinction.FemaleSoundID;
        }
        if (effIds != null)
        {
            for (int i = 0; i < effIds.Count; ++i)
            {
                Tab_Effect effectData = DataInstance<Tab_Effect>.Instance.GetDataById(effIds[i]);
                if (effectData != null)
                {
                    AddPreloadTask(effectData.Path, -1);
                }
            }
        }
        Tab_Sounds menPaisoundData = DataInstance<Tab_Sounds>.Instance.GetDataById(soundId);
        if (menPaisoundData != null)
        {
            AddPreloadTask(menPaisoundData.FullPathName, -1);
        }
        
    }

    //预加载新生儿
    public void PreloadNewbornRes()
    {
        // Scans every preload row and queues those flagged newborn whose MenPaiId is -1 or equals
        // the player's MenPai, with lifetime 600 and untracked.
        int menpaiId = GameManager.Instance.PlayerDataPool.AttrData.MenPai;
        List<Tab_Preload> allList = DataInstance<Tab_Preload>.Instance.ListData;
        Tab_Preload data = null;
        for (int i = 0; i < allList.Count; ++i)
        {
            data = allList[i];
            if (data.IsNewborn)
            {
                if (data.MenPaiId == -1 || data.MenPaiId == menpaiId)
                {
                    AddPreloadTask(data.Path, 600);
                }
            }
        }
    }
	//预加载坐骑
	public void PreloadMountAnim(Tab_CharMount vMountInfo)
	{
		// The animation clip comes from animation row 1 joined to the mount model's AnimPath; if
		// either row is missing nothing is queued.
		Tab_CharModel charModel = DataInstance<Tab_CharModel>.Instance.GetDataById(vMountInfo.ModelId);
		Tab_Animation animationData = DataInstance<Tab_Animation>.Instance.GetDataById(1);

		if(null == charModel || null == animationData)
			return;

		AddPreloadTask(charModel.AnimPath + "/" + animationData.AinmName, 10);
	}
	//因为mov实在reslut的加载线程中解析的，所以mov元素显示和播放的时候是不需要加载的。直接预加载就行。
    public void PreloadMov(int id)
    {
        // A positive MovStatu skips the preload entirely.
        if (GameManager.gameManager.PlayerDataPool.InheritData.MovStatu > 0) //角色已经加载mov
        {
            return;
        }

        Tab_StoryAnimation storyAnim = DataInstance<Tab_StoryAnimation>.Instance.GetDataById(id);
        if (null == storyAnim)
        {
            return;
        }
        bool m_bOccupationDiff = storyAnim.IsOccupationDiff;
        string strMovPath = "";
        StringBuilder sb = MyStrBuilder.Get();
        // Rows without the occupation flag share one folder, e.g. id 1001 gives
        // "Prefab/Story/1001/Sequence".
        if (!m_bOccupationDiff)
        {
            sb.Append("Prefab/Story/");
            sb.Append(id);
            sb.Append("/Sequence");
        }
        else
        {
            // Occupation-specific rows add MenPai and "_0" plus sex, e.g. id 1001, MenPai 21, sex
            // 2 gives "Prefab/Story/1001_21_02/Sequence".
            sb.Append("Prefab/Story/");
            sb.Append(id);
            sb.Append("_");
            sb.Append(Singleton<ObjManager>.Instance.MainPlayer.MenPai);
            sb.Append("_0");
            sb.Append(GameManager.gameManager.PlayerDataPool.AttrData.Sex);
            sb.Append("/Sequence");
        }
        // The string is read before the builder is recycled, because the builder goes back to
        // MyStrBuilder for reuse.
        strMovPath = sb.ToString();
        MyStrBuilder.Recycle(sb);

		// Tracked in m_lstMov so UnLoadMov can shorten its lifetime once the sequence is done.
		PreloadRsTask movTask = AddPreloadTask(strMovPath, -1);
        if (movTask != null)
        {
            m_lstMov.Add(movTask);
        }
    }

    //卸载mov
    public void UnLoadMov()
    {
        // Same release pattern as create-role: child and own lifetimes drop to 1, then the list is
        // cleared.
        for (int i = 0; i < m_lstMov.Count; i++)
        {
            if (m_lstMov[i].m_ABLoader != null && m_lstMov[i].m_ABLoader.bundleInfo != null)
            {
                m_lstMov[i].m_ABLoader.bundleInfo.ResetChildLifeTimeAfterPreload(1);
                m_lstMov[i].m_ABLoader.bundleInfo.minLifeTime = 1;
            }
        }
        m_lstMov.Clear();
    }
}
