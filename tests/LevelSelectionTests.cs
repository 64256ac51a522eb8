/*
 * Checks the LevelSelection locks, pages and buttons against the unlock counts in PlayerPrefs, and
 * that LoadScene stores the level and opens Loading.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests : SceneTests
{
    /// <summary>
    /// The values 15 and 16 sit either side of the page break: with 15 the first page shows and
    /// BtnPrev is hidden, and with 16 the second page and BtnPrev show.
    /// </summary>
    [Theory]
    [InlineData(15)]
    [InlineData(16)]
    public void UnlockedLevelsSetLocksAndPage(int unlocked)
    {
        PlayerPrefs.SetInt("levelselection", 1);
        PlayerPrefs.SetInt("TotalUnlockLevels", unlocked);
        Engine.Load("LevelSelection");
        Assert.False(Named("Lock" + unlocked).activeSelf);
        Assert.True(Named("Lock" + (unlocked + 1)).activeSelf);
        Assert.Equal(unlocked < 16, Named("LevelPart1").activeSelf);
        Assert.Equal(unlocked >= 16, Named("LevelPart2").activeSelf);
        Assert.Equal(unlocked >= 16, Named("BtnPrev").activeSelf);
    }

    [Fact]
    public void UnlockAllButtonHiddenOnceLevelsUnlocked()
    {
        PlayerPrefs.SetInt("UnlockAllLevels", 1);
        Engine.Load("LevelSelection");
        Assert.False(Named("BtnUnlockAllLevels").activeSelf);
    }

    [Fact]
    public void LoadSceneStoresLevelAndOpensLoading()
    {
        Engine.Load("LevelSelection");
        levelSelection.Instance.LoadScene(7);
        Assert.Equal(7, PlayerPrefs.GetInt("CurrentLevel"));
        // LoadLevel only sets Engine.Next, so the scene changes on this frame.
        Engine.Frame();
        Assert.Equal("Loading", Engine.Scene);
    }
}
