// Stand-in for the host project's power-saving watcher (PowerSavingModel): after a scene's idle time without input it asks for auto combat and enters power saving, and leaves it on the next input.
using UnityEngine;

namespace Games.LogicManager
{
    public class PowerSavingModel : MonoBehaviour
    {
        /// <summary>Frame rate while saving; a flying player keeps a smoother one.</summary>
        private const int SavingFrameRate = 10;
        private const int FlyingSavingFrameRate = 20;

        /// <summary>Seconds without input before power saving starts, from the scene's table row; 0 never starts it.</summary>
        public float SceneWaitTime;

        /// <summary>Set by the hot-fix code: true counts as input (auto combat has begun).</summary>
        public bool IsAnyInput;

        private float m_LastInputTime;
        private bool m_bSaving;
        private bool m_bCameraSaving;
        private int m_SavedFrameRate;

        private void Awake()
        {
            m_LastInputTime = Time.time;
        }

        private void Update()
        {
            bool input = IsAnyInput || Input.anyKey || Input.touchCount > 0;
            IsAnyInput = false;
            if (input)
            {
                m_LastInputTime = Time.time;
                if (m_bSaving)
                {
                    m_bSaving = false;
                    GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.GfxEventType_PowerSaveStopSaving);
                }
                return;
            }
            if (m_bSaving || SceneWaitTime <= 0f || Time.time - m_LastInputTime < SceneWaitTime)
            {
                return;
            }
            m_bSaving = true;
            GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.GfxEventType_BeginAutoCombat);
            GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.GfxEventType_PowerSaveStartToSave);
        }

        /// <summary>Lowers the frame rate of the camera's rendering while saving.</summary>
        public void SetCameraPowerSaving(bool bFlying)
        {
            if (!m_bCameraSaving)
            {
                m_SavedFrameRate = Application.targetFrameRate;
                m_bCameraSaving = true;
            }
            Application.targetFrameRate = bFlying ? FlyingSavingFrameRate : SavingFrameRate;
        }

        /// <summary>Gives the camera back the frame rate it had before saving.</summary>
        public void ResetCamera()
        {
            if (!m_bCameraSaving)
            {
                return;
            }
            Application.targetFrameRate = m_SavedFrameRate;
            m_bCameraSaving = false;
        }
    }
}
