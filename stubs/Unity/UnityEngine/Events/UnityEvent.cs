// Stand-in for Unity's engine (UnityEngine.Events): an event whose listeners are called in the order they were added.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    [Serializable]
    public class UnityEvent
    {
        private readonly List<UnityAction> m_Listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            if (call != null) m_Listeners.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            m_Listeners.Remove(call);
        }

        public void RemoveAllListeners()
        {
            m_Listeners.Clear();
        }

        public void Invoke()
        {
            // A copy, so listeners may add or remove listeners while it runs.
            foreach (UnityAction call in m_Listeners.ToArray()) call();
        }
    }
}
