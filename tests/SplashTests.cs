/*
 * Loading Splash on a fresh install writes default prefs and stops screen sleep; five seconds
 * later MainMenu is open and the intro counter is 1.
 */
using UnityEngine;
using Xunit;

public class SplashTests : SceneTests
{
    [Fact]
    public void FirstRunWritesDefaultsThenOpensMainMenuAfterFiveSeconds()
    {
        Engine.Load("Splash");
        Assert.Equal(1, PlayerPrefs.GetInt("TotalUnlockLevels"));
        Assert.Equal(7, PlayerPrefs.GetInt("Car3"));
        Assert.Equal(0, PlayerPrefs.GetInt("SetIntroCounter"));
        Assert.Equal(-1, Screen.sleepTimeout);
        Engine.Wait(5);
        Assert.Equal("MainMenu", Engine.Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("SetIntroCounter"));
    }
}
