// Stand-in for Unity's engine (UnityEngine): a scripted component; its callbacks and coroutines run on the player loop.
using System.Collections;

namespace UnityEngine
{
    public partial class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_Started;

        /// <summary>OnEnable has run and OnDisable has not run since: Update and LateUpdate are called.</summary>
        internal bool m_Running;

        /// <summary>Runs the routine up to its first yield now, then on the player loop until it ends.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
            {
                throw new System.NullReferenceException("routine is null");
            }
            if (!gameObject.IsLive || !gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return PlayerLoop.StartCoroutine(this, routine);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            PlayerLoop.StopCoroutines(this, routine, null);
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
            {
                PlayerLoop.StopCoroutines(this, null, routine);
            }
        }

        public void StopAllCoroutines()
        {
            PlayerLoop.StopCoroutines(this, null, null);
        }

        internal override void OnStateChanged()
        {
            if (m_Destroyed || gameObject == null || !gameObject.IsLive)
            {
                return;
            }
            bool active = gameObject.activeInHierarchy;
            if (active && !m_Awoken)
            {
                m_Awoken = true;
                PlayerLoop.Register(this);
                PlayerLoop.Call(this, PlayerLoop.Callback.Awake);
                if (m_Destroyed)
                {
                    return;
                }
                active = gameObject.activeInHierarchy;
            }
            bool run = active && enabled && m_Awoken;
            if (run && !m_Running)
            {
                m_Running = true;
                PlayerLoop.Call(this, PlayerLoop.Callback.OnEnable);
            }
            else if (!run && m_Running)
            {
                m_Running = false;
                PlayerLoop.Call(this, PlayerLoop.Callback.OnDisable);
            }
            if (!active)
            {
                // Deactivating the GameObject stops its coroutines; disabling the behaviour does not.
                StopAllCoroutines();
            }
        }

        internal override void OnDestroying()
        {
            if (m_Running)
            {
                m_Running = false;
                PlayerLoop.Call(this, PlayerLoop.Callback.OnDisable);
            }
            StopAllCoroutines();
            if (m_Awoken)
            {
                PlayerLoop.Call(this, PlayerLoop.Callback.OnDestroy);
            }
        }
    }
}
