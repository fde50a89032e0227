// Stand-in for Unity's engine (UnityEngine): an operation that completes over frames; yielding it waits until it is done.
namespace UnityEngine
{
    public partial class AsyncOperation : YieldInstruction
    {
        private bool m_IsDone;

        internal AsyncOperation()
        {
            PlayerLoop.AddOperation(this);
        }

        public bool isDone
        {
            get { return m_IsDone; }
        }

        public float progress { get; internal set; }

        public bool allowSceneActivation { get; set; } = true;

        /// <summary>Advances the operation; called once a frame by the player loop until it is done.</summary>
        internal virtual void Step()
        {
            Complete();
        }

        internal void Complete()
        {
            if (m_IsDone)
            {
                return;
            }
            progress = 1f;
            m_IsDone = true;
        }
    }
}
