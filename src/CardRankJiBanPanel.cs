using UnityEngine;

/// <summary>
/// The bond (羁绊) tab of the card rank window.
/// </summary>
public class CardRankJiBanPanel : ComponentBase
{
    /// <summary>Hides the label with the count of cards still to unlock (the activity has ended).</summary>
    public void DisableUnLockCountLabel()
    {
        Transform label = transform.Find("UnLockCountLabel");
        if (label != null)
        {
            label.gameObject.SetActive(false);
        }
    }
}
