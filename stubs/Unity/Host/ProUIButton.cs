// Stand-in for the host project's button (ProUIButton): an NGUI button that can also report which button was clicked.
using System;

public class ProUIButton : UIButton
{
    /// <summary>Called with the button itself when it is clicked (set up by the prefab or the host).</summary>
    public Action<ProUIButton> onClickObj;
}
