/*
 * Drives the main menu through the Play harness and checks what it reads from and writes to the
 * database. The screens covered are scores, settings, panels, the sound toggle, level selection
 * with its locks and stars, and player names. Tests seed rows with SQL before start, and use
 * Restart to run the program again on the same data. That shows a saved choice still holding in a
 * new session.
 */
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void MenuShowsTheSavedScoresAndLoadsTheSettings()
    {
        // In SQL, Id = @p3 yields 1 or 0, so the background row with Id 2 becomes active and every
        // other row inactive.
        using var play = new Play("update Main set HiScore = @p0, AllScore = @p1, TorusSelected = @p2; update Envirement set Active = Id = @p3", 120, 900, 3, 2);
        Assert.Equal("120", Text("Hiscore"));
        Assert.Equal("900", Text("AllScore"));
        Assert.Equal(3, Settings.SelectedTorusID);
        Assert.Equal(2, Settings.fon);
        play.Do("Play.PlayClickFunction", "Level1.ClickLevel", "Main Camera.GetMenu");
        // Entering a level and returning still leaves exactly one settings object.
        Assert.Equal("Main", Engine.Scene);
        Assert.Single(GameObject.FindGameObjectsWithTag("DontDestroy"));
    }

    [Fact]
    public void PanelsOpenAndEscapeLeavesFastPlay()
    {
        using var play = new Play();
        bool quit = false;
        Application.quitting += () => quit = true;
        // The stub's Application.Quit only raises quitting, so the flag shows that a quit was
        // requested.
        play.Do("MainMenu.quit");
        Assert.True(quit);
        play.Do("MainMenu.ShowLeaderBoard");
        Assert.Contains("+ Canvas/LeaderBoard", play.Said);
        play.Restart();
        play.Do("MainMenu.ShowFastPlayPanel");
        Assert.Contains("+ Canvas/FastPlayPanel", play.Said);
        Settings.PLAYER = 3;
        // Escape closes the fast-play panel, shows the main menu again and resets the player count
        // set just above back to 0.
        play.Do("key Escape");
        Assert.True(Find("MainMenu").activeSelf);
        Assert.Null(Find("FastPlayPanel"));
        Assert.Equal(0, Settings.PLAYER);
        play.Do("MainMenu.ShowBuyPanel");
        Assert.Contains("+ Canvas/Buy", play.Said);
    }

    [Fact]
    public void SoundToggleIsSavedAndMutesTheGame()
    {
        using var play = new Play();
        Assert.True(Settings.Sound);
        play.Do("sound.SoundOffOn");
        Assert.False(Settings.Sound);
        // The toggle is stored in Main, so after the restart below sound is still off.
        Assert.Equal(0, play.Get("select Sound from Main"));
        play.Restart();
        Assert.False(Settings.Sound);
        play.Do("Play.PlayClickFunction", "Level1.ClickLevel");
        Assert.False(Game.MainCam.enabled);
        Assert.False(Game.OnPol.enabled);
        play.Do("drag 0 100", "miss");
        // The stub's AudioSource.Play prints a sound: line only while enabled, so no such line
        // means the level stayed muted.
        Assert.DoesNotContain("sound:", play.Said);
    }

    [Fact]
    public void LevelSelectShowsStarsAndOpensOnlyUnlockedLevels()
    {
        using var play = new Play("update levelsResult set Star = @p0, LevelsActive = @p1 where Levels = @p2; update levelsResult set LevelsActive = @p1 where Levels = @p3", 3, 1, 1, 2);
        play.Do("Play.PlayClickFunction");
        Assert.Contains("+ Level1/star3", play.Said);
        Assert.DoesNotContain("star4", play.Said);
        // An unlocked level's button keeps full colour, and a locked one is dimmed to half.
        Assert.Contains("Levels/Level2: image 1 1 1 1", play.Said);
        Assert.Contains("Levels/Level3: image 0.5 0.5 0.5 1", play.Said);
        // Clicking locked level 3 loads nothing.
        play.Do("Level3.ClickLevel");
        Assert.Equal("Main", Engine.Scene);
        // With level 20 still locked, finish leaves the level list open.
        play.Do("Level21.finish");
        Assert.True(Find("Levels").activeSelf);
        play.Do("Level2.ClickLevel");
        Assert.Equal("Level2", Engine.Scene);
    }

    [Fact]
    public void Level21PanelOpensOnceLevel20IsUnlocked()
    {
        // With no where clause, every level is unlocked, level 20 included.
        using var play = new Play("update levelsResult set LevelsActive = @p0", 1);
        play.Do("Play.PlayClickFunction", "Level21.finish");
        Assert.Contains("- Canvas/Levels", play.Said);
        Assert.Contains("+ Canvas/Level21Panel", play.Said);
        play.Do("Level21.ClickLevel");
        Assert.Equal("Level21", Engine.Scene);
        Assert.Equal(21, Game.LEVEL);
    }

    [Fact]
    public void PlayersEnterNamesThatAreSavedOrDefaulted()
    {
        using var play = new Play("update PlayerName set Player1 = @p0, Player2 = @p1, Player3 = @p2", "Ann", "Bob", "Cy");
        play.Do("MainMenu.ShowFastPlayPanel", "Players.ClickTwoPlayer");
        // Two-player mode adds the Level22 button. The saved names fill the fields, and there is
        // no third field.
        Assert.Contains("+ Levels/Level22", play.Said);
        play.Do("Level1.ClickLevel");
        Assert.Contains("Name1: Ann", play.Said);
        Assert.Null(Find("Player3"));
        // Name2 is typed empty. The empty string is saved as Player2 while the game uses the
        // default "Player 2", and Ann stays as Player1.
        play.Do("type Name2", "PlayerName.startLevel");
        Assert.Equal(1, play.Get("select count(*) from PlayerName where Player1 = @p0 and Player2 = @p1", "Ann", ""));
        Assert.Equal("Player 2", Settings.NamePlayer2);
        Assert.Equal("Level1", Engine.Scene);
        Assert.Contains("NextPlayer/NameOnNextPlayerPanel: Ann", play.Said);
    }
}
