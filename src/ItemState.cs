using Garrevex;

/// <summary>
/// Selection of one reward category on the lucky bag pick screen: the category and the two picked
/// item rows (-1 for an empty slot). A value type: callers copy it, change it and store it back.
/// </summary>
public struct ItemState
{
    public RewardState CurState;
    public int ItemID1;
    public int ItemID2;
}
