using Xunit;

/// <summary>
/// Job 6, main UI: the main UI's bottom-left toolbar (BottomLeftRootUILogic) switches the camera
/// between the free 3D view and the locked view from its camera-view button.
/// </summary>
public class Job06BottomLeftRootTests
{
    [Fact]
    public void TheCameraViewButtonSwitchesThe3DMode()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => NewMianUIControlLogic.Instance != null, 300), "the main UI did not open");
        AttributeList toolbar = NewMianUIControlLogic.Instance.GetAttrList().m_lstGameObj[4].GetComponent<AttributeList>();
        bool was3D = CameraLogic.Is3DMode;

        Game.Click(toolbar.m_lstUIButton[2].gameObject);
        Assert.Equal(!was3D, CameraLogic.Is3DMode);
        Assert.Equal(CameraLogic.Is3DMode, PlayerPreferenceData.IsSet3DView);
        Game.Click(toolbar.m_lstUIButton[2].gameObject);
        Assert.Equal(was3D, CameraLogic.Is3DMode);
    }
}
