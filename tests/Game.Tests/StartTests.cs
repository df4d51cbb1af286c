using StandIn;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void SceneOneRunsEveryManagersInitAndTheFrameLoop()
    {
        EnterGame();

        Assert.Equal(1, Engine.LoadedScene);
        Assert.Empty(Engine.Errors);
        // The last steps of GameMgr.Init: InputMgr's instance, then the screen settings.
        Assert.NotNull(InputMgr.Instance);
        Assert.Equal(UnityEngine.SleepTimeout.NeverSleep, UnityEngine.Screen.sleepTimeout);
        Assert.Equal(UIManager.Instance, UIManager.Instance.popup.GetComponentInParent<UIManager>());
        // The first start shows the intro cartoon.
        Assert.True(CartoonMgr.Instance.popupCartoon.gameObject.activeSelf);
    }
}
