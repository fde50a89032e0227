/*
 * Plays a model's animations from Tab_Animation rows and keeps track of when they end. Play looks
 * up the row, stops the previous row's start effects, and starts the clip, cross-faded when the
 * row has a transit time. It then starts the row's start effects and arms m_bWaitFinish. Update
 * polls AnimationUpdate. Once the clip is no longer playing, AnimationUpdate fires the finish
 * callback and the owner's notice and chains to the row's next animation. InitState must run first
 * to bind the Animation and EffectLogic. Pause holds the finish check and StopAnimation cancels
 * it.
 */
using System;
using System.Collections.Generic;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

namespace Games.Animation_Modle
{
    /// <summary>
    /// Plays a model's animations by Tab_Animation id on its Animation component: the clip of the
    /// row, its start effects, and the follow-up animation or the finish callback when the clip
    /// is over. The owner character (when there is one) hears of every finished animation.
    /// </summary>
    public class AnimationLogic : ComponentBase
    {
        public delegate void AnimationFinishedCallBack(int nAnimId);

        /// <summary>
        /// Receives the id of the animation that just finished; AnimationUpdate fires it only for
        /// rows whose IsCallEnd is set.
        /// </summary>
        public AnimationFinishedCallBack AnimationFinished;
        public string AnimResFilePath;
        public int CharModelId = -1;
        /// <summary>
        /// Row of the animation last started by Play; it stays set after StopAnimation and is null
        /// only until the first Play with a known id.
        /// </summary>
        public Tab_Animation m_curAnimData;

        private Animation m_Animation;
        private Obj_Character m_Owner;
        private EffectLogic m_EffectLogic;
        private EffectLogic.PlayEffectDelegate m_AnimEffectCallBack;
        /// <summary>
        /// Id paired with m_curAnimData; -1 until a Play succeeds.
        /// </summary>
        private int m_CurAnimId = -1;
        /// <summary>
        /// Armed by Play and cleared when the end is handled or the clip is stopped, so each play
        /// reports its end at most once.
        /// </summary>
        private bool m_bWaitFinish;
        private bool m_bPause;

        public Animation Animation
        {
            get { return m_Animation; }
        }

        public int CurAnimId
        {
            get { return m_CurAnimId; }
        }

        /// <summary>Clips still loading; clips come with the model here, so none.</summary>
        public int LoadingCount
        {
            get { return 0; }
        }

        /// <summary>Binds to the model object that carries the Animation (and its effect logic).</summary>
        public void InitState(GameObject animObj, Obj_Character owner, bool bIsUIModel)
        {
            // The owner is kept even when animObj is null, so finish notices still reach it when
            // there is no clip to play.
            m_Owner = owner;
            if (animObj == null)
            {
                m_Animation = null;
                return;
            }
            m_Animation = animObj.GetComponent<Animation>();
            m_EffectLogic = ComponentFactory.Inst.GetComponent<EffectLogic>(animObj);
            if (m_EffectLogic != null)
            {
                m_EffectLogic.bUIModel = bIsUIModel;
            }
        }

        /// <summary>Start effects of the animations are handed to this callback once made.</summary>
        public void SetAnimEffectCallBack(EffectLogic.PlayEffectDelegate callBack)
        {
            m_AnimEffectCallBack = callBack;
        }

        public void Play(int nAnimId)
        {
            // An unknown id returns before any state changes, so whatever was playing carries on.
            Tab_Animation data = DataInstance<Tab_Animation>.Instance.GetDataById(nAnimId);
            if (data == null)
            {
                return;
            }
            // Start effects of the old row stop only when switching to another id; replaying the
            // same id keeps them and starts its start effects again.
            if (m_curAnimData != null && m_CurAnimId != nAnimId)
            {
                StopAnimEffect(m_curAnimData);
            }
            m_CurAnimId = nAnimId;
            m_curAnimData = data;
            if (m_Animation != null && !string.IsNullOrEmpty(data.AinmName))
            {
                // A positive TransitTime blends from the current clip over that many seconds and
                // stops other clips on the same layer; zero or less cuts straight to the clip.
                if (data.TransitTime > 0f)
                {
                    m_Animation.CrossFade(data.AinmName, data.TransitTime, PlayMode.StopSameLayer);
                }
                else
                {
                    m_Animation.Play(data.AinmName);
                }
            }
            if (m_EffectLogic != null && data.StartEffectList != null)
            {
                for (int i = 0; i < data.StartEffectList.Count; i++)
                {
                    // Negative entries in StartEffectList are skipped, both here and in
                    // StopAnimEffect.
                    if (data.StartEffectList[i] >= 0)
                    {
                        m_EffectLogic.PlayEffect(data.StartEffectList[i], m_AnimEffectCallBack, data);
                    }
                }
            }
            // Set even when there is no Animation or clip name, so such rows finish on the next
            // update and still chain on.
            m_bWaitFinish = true;
        }

        public void StopAnimation(int nAnimId)
        {
            // Only the current animation can be stopped; an older id is ignored. Clearing
            // m_bWaitFinish below means no finish callback and no next animation follow.
            if (nAnimId != m_CurAnimId || m_curAnimData == null)
            {
                return;
            }
            if (m_Animation != null && !string.IsNullOrEmpty(m_curAnimData.AinmName))
            {
                m_Animation.Stop(m_curAnimData.AinmName);
            }
            StopAnimEffect(m_curAnimData);
            m_bWaitFinish = false;
        }

        public void StopAnimEffect(Tab_Animation data)
        {
            if (data == null || m_EffectLogic == null || data.StartEffectList == null)
            {
                return;
            }
            for (int i = 0; i < data.StartEffectList.Count; i++)
            {
                if (data.StartEffectList[i] >= 0)
                {
                    m_EffectLogic.StopEffect(data.StartEffectList[i]);
                }
            }
        }

        /// <summary>Goes on from the finished animation to the one its row names next, if any.</summary>
        public void EnterNextAnima(int nAnimId)
        {
            Tab_Animation data = DataInstance<Tab_Animation>.Instance.GetDataById(nAnimId);
            // A negative NextAnimId ends the chain.
            if (data != null && data.NextAnimId >= 0)
            {
                Play(data.NextAnimId);
            }
        }

        public void Pause(bool bPause)
        {
            // While paused, the Animation component is disabled and AnimationUpdate skips its
            // finish check.
            m_bPause = bPause;
            if (m_Animation != null)
            {
                m_Animation.enabled = !bPause;
            }
        }

        /// <summary>Notices the end of the current clip (looping clips never end).</summary>
        public void AnimationUpdate()
        {
            if (m_bPause || !m_bWaitFinish || m_curAnimData == null)
            {
                return;
            }
            // Looping rows never report an end; they run until another Play or StopAnimation.
            if (m_curAnimData.WrapMode == (int)WrapMode.Loop)
            {
                return;
            }
            // With no Animation component, the clip counts as finished at once.
            if (m_Animation != null && m_Animation.IsPlaying(m_curAnimData.AinmName))
            {
                return;
            }
            // Cleared before the callbacks run, so a callback cannot cause this end to be handled
            // a second time.
            m_bWaitFinish = false;
            int nFinished = m_CurAnimId;
            if (m_curAnimData.IsCallEnd && AnimationFinished != null)
            {
                AnimationFinished(nFinished);
            }
            if (m_Owner != null)
            {
                m_Owner.OnAnimationFinish(nFinished);
            }
            // If a callback started another id, that choice wins and the row's NextAnimId is
            // skipped. For example, finished id 5 whose callback plays 9 leaves m_CurAnimId at 9,
            // so nothing chains from 5.
            if (m_CurAnimId == nFinished)
            {
                EnterNextAnima(nFinished);
            }
        }

        public override void Update()
        {
            AnimationUpdate();
        }
    }
}
