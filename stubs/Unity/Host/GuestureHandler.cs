// Stand-in for the host project's touch gesture handler (GuestureHandler, a scene script): holds the ground-click effect that the game loads once and shows it where the player taps the ground.
using UnityEngine;

public class GuestureHandler : MonoBehaviour
{
    public static GuestureHandler instance;

    /// <summary>The ground-click effect, loaded once by the game and kept inactive until a tap.</summary>
    public GameObject clickEffect_last;

    private void Awake()
    {
        instance = this;
    }

    private void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    /// <summary>Shows the click effect at pos, restarting it if it was still showing.</summary>
    public void SetEffect(Vector3 pos)
    {
        if (clickEffect_last == null)
        {
            return;
        }
        clickEffect_last.SetActive(false);
        clickEffect_last.transform.position = pos;
        clickEffect_last.SetActive(true);
    }
}
