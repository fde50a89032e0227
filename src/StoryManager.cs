using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// Plays one story animation (mov) at a time: loads the story's sequence prefab
/// (Prefab/Story/{id}/Sequence, or Prefab/Story/{id}_{class}_0{sex}/Sequence when the story differs
/// by class), which the host plays. The host reports the end (GfxEventHandler.USStoryEnd) or the
/// player skips it (OnClickSkipStory); OnStoryEnd then removes the sequence and calls the stop
/// delegate with the data and number given to Play.
/// </summary>
public class StoryManager : Singleton<StoryManager>
{
    public delegate void StoryStopDelegate(object vDataObj, int nSelectNum);

    /// <summary>Set before a scene change that loads a story's resources; LoadingWindow then leaves
    /// the loading box open for the story, and the story's end closes it.</summary>
    public bool IsStoryRes;

    private bool m_bPlaying;
    private int m_nStoryId = -1;
    private bool m_bCanSkip;
    private StoryStopDelegate m_delStop;
    private object m_DataObj;
    private int m_nSelectNum;
    private GameObject m_Sequence;
    private int m_nPlaySerial;

    public bool IsPlaying
    {
        get { return m_bPlaying; }
    }

    public int CurStoryId
    {
        get { return m_nStoryId; }
    }

    public void Play(int nStoryId, StoryStopDelegate delStop, object vDataObj = null, int nSelectNum = 1)
    {
        if (m_bPlaying)
        {
            OnStoryEnd(EPrintBehaviorLogID.ID_MovEndByNormal);
        }
        Tab_StoryAnimation storyAnim = DataInstance<Tab_StoryAnimation>.Instance.GetDataById(nStoryId);
        if (storyAnim == null)
        {
            LogModule.ErrorLog("StoryManager: no story animation " + nStoryId);
            if (delStop != null)
            {
                delStop(vDataObj, nSelectNum);
            }
            return;
        }
        m_bPlaying = true;
        m_nStoryId = nStoryId;
        m_bCanSkip = storyAnim.IsCanSkip;
        m_delStop = delStop;
        m_DataObj = vDataObj;
        m_nSelectNum = nSelectNum;
        int nSerial = ++m_nPlaySerial;
        GameManager.gameManager.ABManager.AddLoadTask(new StoryAnimationLoadTask(GetSequencePath(nStoryId, storyAnim.IsOccupationDiff), sequence => OnSequenceLoaded(nSerial, sequence)));
    }

    public bool IsCanSkip()
    {
        return m_bPlaying && m_bCanSkip;
    }

    public void OnStoryEnd(EPrintBehaviorLogID logId)
    {
        if (!m_bPlaying)
        {
            return;
        }
        LogModule.DebugLog("StoryManager: story " + m_nStoryId + " ends (" + logId + ")");
        StoryStopDelegate delStop = m_delStop;
        object vDataObj = m_DataObj;
        int nSelectNum = m_nSelectNum;
        Clear();
        if (IsStoryRes)
        {
            IsStoryRes = false;
            UIManager.CloseUI(UIInfo.LoadingMsgUI);
        }
        if (delStop != null)
        {
            delStop(vDataObj, nSelectNum);
        }
    }

    /// <summary>Back to login: the story in play is dropped without calling its stop delegate.</summary>
    public void UnRegistEvent()
    {
        Clear();
        IsStoryRes = false;
    }

    private void OnSequenceLoaded(int nSerial, GameObject sequence)
    {
        // The story may have ended (or another started) while its sequence was loading.
        if (!m_bPlaying || nSerial != m_nPlaySerial)
        {
            if (sequence != null)
            {
                Object.Destroy(sequence);
            }
            return;
        }
        if (sequence == null)
        {
            LogModule.ErrorLog("StoryManager: no sequence for story " + m_nStoryId);
            OnStoryEnd(EPrintBehaviorLogID.ID_MovEndByNormal);
            return;
        }
        m_Sequence = sequence;
    }

    private void Clear()
    {
        if (m_Sequence != null)
        {
            Object.Destroy(m_Sequence);
        }
        m_Sequence = null;
        m_bPlaying = false;
        m_nStoryId = -1;
        m_bCanSkip = false;
        m_delStop = null;
        m_DataObj = null;
        m_nSelectNum = 0;
    }

    private static string GetSequencePath(int nStoryId, bool bOccupationDiff)
    {
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (!bOccupationDiff || mainPlayer == null)
        {
            return "Prefab/Story/" + nStoryId + "/Sequence";
        }
        return "Prefab/Story/" + nStoryId + "_" + mainPlayer.MenPai + "_0" + GameManager.gameManager.PlayerDataPool.AttrData.Sex + "/Sequence";
    }
}
