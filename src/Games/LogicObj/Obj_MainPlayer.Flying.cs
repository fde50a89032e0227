using System;
using UnityEngine;

namespace Games.LogicObj
{
    public partial class Obj_MainPlayer : Obj_OtherPlayer
    {
        /// <summary>Distance of one joystick fly step ahead of the player.</summary>
        private const float FLY_JOYSTICK_STEP = 2f;

        /// <summary>Height change of one up/down fly step.</summary>
        private const float FLY_UPDOWN_STEP = 1f;

        /// <summary>The fitting view frames the player in its special way.</summary>
        public bool IsSpecialFit;

        private float m_fCurWingPower = -1f;
        private float m_fWingPowerTime;
        private int m_nFlyUpDown;

        /// <summary>Flight power of the wing (Tab_WingBase.WingPowerMax).</summary>
        public float MaxWingPower
        {
            get
            {
                Garrevex.Tab_WingBase wing = Garrevex.DataInstance<Garrevex.Tab_WingBase>.Instance.GetDataById(BaseAttr != null ? BaseAttr.WingId : -1);
                return wing != null ? wing.WingPowerMax : 0f;
            }
        }

        /// <summary>
        /// Flight power left: one point a second goes while flying, the wing's WingPowerRecover
        /// a second comes back on the ground.
        /// </summary>
        public float CurWingPower
        {
            get
            {
                float fMax = MaxWingPower;
                if (m_fCurWingPower < 0f)
                {
                    m_fCurWingPower = fMax;
                    m_fWingPowerTime = Time.time;
                }
                float fPassed = Time.time - m_fWingPowerTime;
                m_fWingPowerTime = Time.time;
                if (IsFlying)
                {
                    m_fCurWingPower -= fPassed;
                }
                else
                {
                    Garrevex.Tab_WingBase wing = Garrevex.DataInstance<Garrevex.Tab_WingBase>.Instance.GetDataById(BaseAttr != null ? BaseAttr.WingId : -1);
                    m_fCurWingPower += fPassed * (wing != null ? wing.WingPowerRecover : 0);
                }
                m_fCurWingPower = Mathf.Clamp(m_fCurWingPower, 0f, fMax);
                return m_fCurWingPower;
            }
            set
            {
                // The server's count: it holds from now on and changes with the time that passes.
                m_fCurWingPower = Mathf.Clamp(value, 0f, MaxWingPower);
                m_fWingPowerTime = Time.time;
            }
        }

        /// <summary>The fly button: take off on the ground, land in the air.</summary>
        public void ChangeFlyModelClick()
        {
            ChangeFlyModeRequest(!IsFlying, true);
        }

        /// <summary>The up (bUp) or down fly button is held: one step up or down.</summary>
        public void FlyUpDown(bool bUp)
        {
            if (!IsFlying || !IsCanFlyOperate)
            {
                return;
            }
            m_nFlyUpDown = bUp ? 1 : -1;
            Vector3 dest = Position + Vector3.up * (FLY_UPDOWN_STEP * m_nFlyUpDown);
            float fGround = Games.Scene.ActiveScene.GetTerrainPosition(Position).y;
            if (dest.y < fGround + 1f)
            {
                dest.y = fGround + 1f;
            }
            Position = dest;
            SendFlyMove(dest, Vector3.up * m_nFlyUpDown);
        }

        public void StopFlyUpDown()
        {
            m_nFlyUpDown = 0;
        }

        /// <summary>The fly joystick was let go: the player hovers where it is.</summary>
        public void StopFlyFoward()
        {
            if (IsFlying)
            {
                ResetToFlyIdle(true);
            }
        }

        private void SendFlyMove(Vector3 dest, Vector3 dir)
        {
            Garrevex.CG_FLYMOVE msg = new Garrevex.CG_FLYMOVE();
            msg.posX = dest.x;
            msg.posY = dest.y;
            msg.posZ = dest.z;
            msg.vertDirX = dir.x;
            msg.vertDirY = dir.y;
            msg.vertDirZ = dir.z;
            msg.speed = MoveSpeed;
            Garrevex.NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>Shows the worn effect of a mai dian suit (its Tab_MaiDianSuit.Wear).</summary>
        public void ShowGZLYEffect(int nSuitId)
        {
            Garrevex.Tab_MaiDianSuit suit = Garrevex.DataInstance<Garrevex.Tab_MaiDianSuit>.Instance.GetDataById(nSuitId);
            if (suit != null && suit.Wear > 0)
            {
                PlayEffect(suit.Wear);
            }
        }

        public void HideGZLYEffect(int nSuitId)
        {
            Garrevex.Tab_MaiDianSuit suit = Garrevex.DataInstance<Garrevex.Tab_MaiDianSuit>.Instance.GetDataById(nSuitId);
            if (suit != null && suit.Wear > 0)
            {
                StopEffect(suit.Wear);
            }
        }

        public void SetMaiDianStarSoulActiveFalse()
        {
            if (MaiDianStarSoulObj != null && MaiDianStarSoulObj.gameObject != null)
            {
                MaiDianStarSoulObj.gameObject.SetActive(false);
            }
        }

        public void SetMaiDianStarSoul2ActiveFalse()
        {
            if (MaiDianStarSoulObj2 != null && MaiDianStarSoulObj2.gameObject != null)
            {
                MaiDianStarSoulObj2.gameObject.SetActive(false);
            }
        }

        /// <summary>In the area of a shared boss (set when the player walks into it, cleared on entering a scene).</summary>
        public bool IsInShareBossArea;

        public Garrevex.ShenYuData ShenYuData
        {
            get { return GameManager.gameManager.PlayerDataPool.ShenYuData; }
        }

        /// <summary>
        /// Asks the server to take off (bFly) or land where the player is (CG_FLYSTATE); with
        /// bCheckState only when the state may change now. GC_FlyStateResult answers.
        /// </summary>
        public void ChangeFlyModeRequest(bool bFly, bool bCheckState)
        {
            if (bFly == IsFlying || (bCheckState && !IsCanFlyStateChange))
            {
                return;
            }
            if (bFly && !IsCanFly())
            {
                return;
            }
            Vector3 pos = Position;
            Vector3 face = ObjTransform != null ? ObjTransform.forward : Vector3.forward;
            Garrevex.CG_FLYSTATE msg = new Garrevex.CG_FLYSTATE();
            msg.isFly = bFly;
            msg.posX = pos.x;
            msg.posY = pos.y;
            msg.posZ = pos.z;
            msg.faceX = face.x;
            msg.faceY = face.y;
            msg.faceZ = face.z;
            msg.targetY = bFly ? pos.y + FLY_HEIGHT : Games.Scene.ActiveScene.GetTerrainPosition(pos).y;
            msg.isDownStop = !bFly;
            Garrevex.NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>Joystick while flying: one step towards fAngle (degrees, from the camera's forward).</summary>
        public void FlyFowardMove(float fAngle)
        {
            if (!IsFlying || !IsCanFlyOperate)
            {
                return;
            }
            float fYaw = CameraLogic.Instance.m_fCurYAngle + fAngle;
            Vector3 dir = Quaternion.Euler(0f, fYaw, 0f) * Vector3.forward;
            Vector3 dest = Position + dir * FLY_JOYSTICK_STEP;
            FlyToDest(dest);
            SendFlyMove(dest, dir);
        }
    }
}
