/*
 * Drives the round-select screen and both finish lines through the example start, using a fresh
 * temporary prefs file for each test. The tests check the texts, panels, camera switches and
 * stored prefs that each step leaves behind.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        // xUnit builds a new instance for each test, so each test starts with an empty prefs file
        // of its own; static state such as AudioListener.volume and the scene name is still
        // shared.
        PlayerPrefs.path = Path.GetTempFileName();
    }

    /// <summary>
    /// Tags go RaceDog first, then the others, and Player last. For example, 4 dogs plus "Untagged"
    /// makes the player fifth, as the expected win text says.
    /// </summary>
    private static Race Run(string scene, int dogs, params string[] others) =>
        new Race(scene, Enumerable.Repeat("RaceDog", dogs).Concat(others).Append("Player").ToArray());

    [Fact]
    public void RoundSelectOpensUnlockedRoundsAndSetsVolume()
    {
        // Volume is set to 0 first, so the next assertion shows that the screen resets it to 1
        // when the prefs hold no volume.
        AudioListener.volume = 0;
        Program.RoundSelectScreen();
        Assert.Equal(1, AudioListener.volume);
        File.WriteAllText(PlayerPrefs.path, "unlockRound=3\nvolume=0");
        Assert.Equal(new[] { true, true, true, false }, Program.RoundSelectScreen().Rounds.Select(b => b.interactable));
        Assert.Equal(0, AudioListener.volume);
    }

    [Fact]
    public void StartingRoundStoresItAndShowsOneInterstitial()
    {
        var select = Program.RoundSelectScreen();
        select.SelectRound(2);
        select.OnBtnClick("Round2");
        Assert.Equal(2, PlayerPrefs.GetInt("Round", 1));
        Assert.Equal("Round2", SceneManager.loadedScene);
        Assert.Equal(1, GameObject.Find("Ads").GetComponent<Ads>().interstitials);
        Assert.True(select.LoadingImg.activeSelf);
    }

    [Fact]
    public void Round2QualifiesFourDogsAheadAndUnlocksFromHighestRoundOnly()
    {
        var race = Run("Round2", 4, "Untagged");
        Assert.Equal("Congratulation! You Quilified For Semi Final and Your Position is 5", race.Win.text);
        Assert.True(race.LevelComplete.activeSelf && race.Lighting.activeSelf && race.Camera1.activeSelf);
        Assert.False(race.GameOver.activeSelf || race.Camera.enabled);
        // A later one-dog win is expected to leave unlockRound at 2. After the reset to 1, a
        // six-place loss is expected to leave it unchanged.
        Run("Round2", 1);
        Assert.Equal(2, PlayerPrefs.GetInt("unlockRound", 1));
        PlayerPrefs.SetInt("unlockRound", 1);
        race = Run("Round2", 5);
        Assert.Equal("You Lose and Your Position is 6", race.Lose.text);
        Assert.True(race.GameOver.activeSelf && !race.LevelComplete.activeSelf && !race.Lighting.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("unlockRound", 1));
    }

    [Fact]
    public void SemiFinalQualifiesTwoDogsAhead()
    {
        // Two dogs ahead still qualify, at position 3; three dogs ahead lose, at position 4.
        Assert.Equal("Congratulation! You Quilified For Final and Your Position is 3", Run("SemiFinal", 2).Win.text);
        Assert.Equal("You Lose and Your Position is 4", Run("SemiFinal", 3).Lose.text);
    }
}
