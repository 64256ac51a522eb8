/*
 * Checks the MainMenu scene: the one-time coin grant, the panel buttons, starting a game, rating,
 * the download reward and the music sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests : SceneTests
{
    /// <summary>
    /// Runs after the base constructor has cleared PlayerPrefs, so each test starts on a first
    /// visit.
    /// </summary>
    public MainMenuTests() => Engine.Load("MainMenu");

    [Fact]
    public void FirstVisitGrantsThousandCoinsOncePerInstall()
    {
        Assert.Equal("1000", Shown("TotalCoins"));
        PlayerPrefs.SetInt("TotalCoins", 40);
        // Reloading shows the stored 40 instead of granting the 1000 again.
        Engine.Load("MainMenu");
        Assert.Equal("40", Shown("TotalCoins"));
    }

    [Fact]
    public void PanelButtonsSwitchPanels()
    {
        var menu = MainMenuHandler.Instance;
        menu.CallSettingPanel();
        Assert.False(menu.TitlePanel.activeSelf);
        Assert.True(menu.SettingPanel.activeSelf);
        menu.CallTitlePanel();
        Assert.True(menu.TitlePanel.activeSelf);
        Assert.False(menu.SettingPanel.activeSelf);
        menu.CallStorePanel();
        Assert.False(menu.TitlePanel.activeSelf);
        Assert.True(menu.StorePanel.activeSelf);
        menu.StoreClose();
        Assert.True(menu.TitlePanel.activeSelf);
        Assert.False(menu.StorePanel.activeSelf);
    }

    [Fact]
    public void StartGameOpensCharacterSelection()
    {
        MainMenuHandler.Instance.StartGame();
        // StartGame goes through LoadLevel, so one Frame must pass before Engine.Scene changes.
        Engine.Frame();
        Assert.Equal("CharacterSelectionNew", Engine.Scene);
    }

    [Fact]
    public void RateUsSetsRateCountToTen()
    {
        MainMenuHandler.Instance.CallRateUs();
        Assert.Equal(10, PlayerPrefs.GetInt("RateCount"));
    }

    [Fact]
    public void DownloadRewardAddsCoinsAndRefreshesLabel()
    {
        Named("DownloadGame").GetComponent<DownloadGame>().GetRewardedCoins();
        // The total starts from the 1000 granted on load, so the reward itself is worth 5000.
        Assert.Equal("6000", Shown("TotalCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("DownloadGame"));
    }

    [Fact]
    public void ChangeSpriteShowsSecondSprite() =>
        Assert.Equal("MusicOff", Named("MusicButton").GetComponent<Image>().sprite.name);
}
