// Stand-in for the host project's grey sprite (GrayUISprite): an NGUI sprite that can be drawn in grey; no rendering, the grey state is kept.
public class GrayUISprite : UISprite
{
    public bool IsGray { get; private set; }

    public void SetGray()
    {
        IsGray = true;
    }

    public void ClearGray()
    {
        IsGray = false;
    }

    /// <summary>Back to normal colours: the same as ClearGray.</summary>
    public void SetNormal()
    {
        ClearGray();
    }
}
