/*
 * Checks the LevelComplete scene on level 1 with one level unlocked. A first finish pays one of
 * the four reward amounts, unlocks level 2 and shows the CarIndex character. A replay keeps the
 * unlocks but adds one to RateCount, and the home button reaches CharacterSelectionNew.
 */
using UnityEngine;
using Xunit;

public class LevelCompleteTests : SceneTests
{
    /// <summary>
    /// Runs after the base constructor has cleared PlayerPrefs, so these values hold for each test.
    /// </summary>
    public LevelCompleteTests()
    {
        PlayerPrefs.SetInt("CurrentLevel", 1);
        PlayerPrefs.SetInt("TotalUnlockLevels", 1);
    }

    [Fact]
    public void FirstFinishPaysRewardUnlocksNextLevelAndShowsCharacter()
    {
        PlayerPrefs.SetInt("CarIndex", 2);
        Engine.Load("LevelComplete");
        Assert.Contains(PlayerPrefs.GetInt("TotalCoins"), new[] { 50, 100, 150, 200 });
        Assert.Equal(Shown("Rewards"), Shown("TotalCoins"));
        Assert.Equal(2, PlayerPrefs.GetInt("TotalUnlockLevels"));
        Assert.False(Named("HUD").activeSelf);
        Assert.True(Named("Character2").activeSelf);
        Assert.False(Named("Character0").activeSelf);
    }

    [Fact]
    public void ReplayUnlocksNothingButCountsRate()
    {
        PlayerPrefs.SetInt("TotalUnlockLevels", 3);
        PlayerPrefs.SetInt("RateCount", 4);
        Engine.Load("LevelComplete");
        Assert.Equal(3, PlayerPrefs.GetInt("TotalUnlockLevels"));
        Assert.Equal(5, PlayerPrefs.GetInt("RateCount"));
    }

    [Fact]
    public void HomeButtonOpensCharacterSelection()
    {
        Engine.Load("LevelComplete");
        Named("LevelComplete").GetComponent<LevelCompleteHandler>().OnClick("BTN_HOME");
        // Waits 0.1 s of frames, so a scene change made through Invoke, a coroutine or LoadLevel
        // has time to happen.
        Engine.Wait(0.1);
        Assert.Equal("CharacterSelectionNew", Engine.Scene);
    }
}
