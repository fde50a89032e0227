// Stand-in for the host project's grey texture (GrayUITexture): an NGUI texture that can be drawn in grey; no rendering, the grey state is kept.
public class GrayUITexture : UITexture
{
    public bool IsGray { get; private set; }

    public void SetGray()
    {
        IsGray = true;
    }

    public void ClearGary()
    {
        IsGray = false;
    }
}
