// Stand-in for Unity's post-processing stack (UnityEngine.Rendering.PostProcessing): a volume holding a profile.
namespace UnityEngine.Rendering.PostProcessing
{
    public sealed class PostProcessVolume : MonoBehaviour
    {
        private PostProcessProfile m_Profile;

        public PostProcessProfile sharedProfile { get; set; }
        public bool isGlobal { get; set; }
        public float weight { get; set; } = 1f;
        public float priority { get; set; }

        /// <summary>This volume's own copy of its shared profile, made on first use.</summary>
        public PostProcessProfile profile
        {
            get
            {
                if (m_Profile == null)
                    m_Profile = sharedProfile != null ? sharedProfile.Copy() : new PostProcessProfile();
                return m_Profile;
            }
            set { m_Profile = value; }
        }
    }
}
