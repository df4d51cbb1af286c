/*
 * Picking Japanese on the first start's language picker loads scene 1, stores language index 1 in
 * Localization and in the obscured prefs, and keeps it after a restart with no engine errors.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using StandIn;
using Xunit;

public class LanguageTests : GameTest
{
    [Fact]
    public void A1_PickingALanguageOnTheFirstStartKeepsItAndLoadsTheGame()
    {
        Assert.Equal(0, Engine.LoadedScene);
        Assert.True(Engine.Find("LoadScene/LanguageOption").activeSelf);

        var loadScene = Engine.Find("LoadScene").GetComponent<LoadScene>();
        Engine.Frame(loadScene.Japanese);

        Assert.Equal(1, Engine.LoadedScene);
        Assert.Equal(1, Localization.CurrentLanguageIndex);
        Assert.Equal(1, ObscuredPrefs.GetInt("DeviceLanguage"));
        // The flag is read with true as its fallback, so a false result shows the pick was written
        // and not just left unset.
        Assert.False(ObscuredPrefs.GetBool("DeviceLanguageisDefault", true));

        Restart();
        Assert.Equal(1, Engine.LoadedScene);
        Assert.Equal(1, Localization.CurrentLanguageIndex);
        Assert.Empty(Engine.Errors);
    }
}
