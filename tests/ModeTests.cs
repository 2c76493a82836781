/*
 * Covers the endless one-player scene and the multiplayer modes. For each, it checks turn order,
 * final panels, rankings, draws, and whether records and level scores are saved. Throws builds the
 * usual drag-then-landing command pairs. Two tests call resultPlayer directly with set scores to
 * pin the ranking for every order and several ties.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class ModeTests
{
    /// <summary>
    /// Puts a drag of 0 100 before each landing, so Throws("hit 1", "miss") gives drag, hit 1,
    /// drag, miss.
    /// </summary>
    static string[] Throws(params string[] landings) => landings.SelectMany(l => new[] { "drag 0 100", l }).ToArray();

    [Fact]
    public void EndlessGameMovesTheFullPoleAndEndsWithARecord()
    {
        using var play = new Play("update Main set HiScore = @p0, AllScore = @p1", 3, 10);
        play.Do("MainMenu.ShowFastPlayPanel", "Players.ClickOnePlayer");
        Assert.Equal("OnePlayer", Engine.Scene);
        Assert.Contains("Canvas/TorusBigText: 7", play.Said);
        Vector3 before = Find("Shest1").transform.position;
        // Five hits on pole 1 move that pole to position 2, leave 9 throws with 5 poles, and score
        // 5.
        play.Do(Throws("hit 1", "hit 1", "hit 1", "hit 1", "hit 1"));
        OnePlayer one = Game.GetComponent<OnePlayer>();
        Assert.Equal(2, one.Position);
        Assert.NotEqual(before, Find("Shest1").transform.position);
        Assert.Equal((9, 5), (Game.Popitki, Game.Shest));
        Assert.Equal("5", Text("Score"));
        // Nine misses use up the nine throws and end the game. The score of 5 beats the stored
        // record of 3, so the record text shows, HiScore becomes 5, and AllScore becomes 10 + 5 =
        // 15.
        play.Do(Throws(Enumerable.Repeat("miss", 9).ToArray()));
        Assert.Contains("+ Canvas/NewGame", play.Said);
        Assert.Contains("+ NewGame/NewRecordText", play.Said);
        Assert.Contains("NewGame/ScoreOnNextLevel: 5", play.Said);
        Assert.Contains("NewGame/newGameShest: 2", play.Said);
        Assert.Equal((5, 15), (play.Get("select HiScore from Main"), play.Get("select AllScore from Main")));
    }

    [Fact]
    public void TwoPlayersTakeTurnsOnALevelAndAreRanked()
    {
        using var play = new Play("update PlayerName set Player1 = @p0, Player2 = @p1", "Ann", "Bob");
        play.Do("MainMenu.ShowFastPlayPanel", "Players.ClickTwoPlayer", "Level1.ClickLevel", "PlayerName.startLevel");
        Assert.Contains("NextPlayer/NameOnNextPlayerPanel: Ann", play.Said);
        play.Do("Main Camera.nextPlayerPanel");
        // Ann takes level 1's three poles in four throws, which scores 3200. Bob below takes them
        // in three, 3000 + 3 × 100 = 3300, so Bob is ranked first.
        play.Do(Throws("hit 1", "miss", "hit 2", "hit 3"));
        Assert.Contains("NextPlayer/NameOnNextPlayerPanel: Bob", play.Said);
        play.Do("Main Camera.nextPlayerPanel");
        play.Do(Throws("hit 1", "hit 2", "hit 3"));
        Assert.Contains("+ Canvas/ResultPlayerPanel", play.Said);
        Assert.Equal(("Bob", "3300", "Ann", "3200"), (Text("First"), Text("Score1"), Text("Second"), Text("Score2")));
        Assert.Null(Find("ThirdResultImage"));
        // Multiplayer play writes nothing into the level's stored score.
        Assert.Equal(0, play.Get("select Score from levelsResult where Levels = @p0", 1));
        play.Do("Main Camera.ResetThisGame");
        Assert.Contains("- Canvas/ResultPlayerPanel", play.Said);
        Assert.Contains("NextPlayer/NameOnNextPlayerPanel: Ann", play.Said);
        play.Do("Main Camera.nextPlayerPanel");
        play.Do(Throws("hit 1", "hit 2", "hit 3"));
        play.Do("Main Camera.nextPlayerPanel");
        play.Do(Throws("hit 1", "hit 2", "hit 3"));
        // Both players score 3300 this time, so the result is a draw.
        Assert.Contains("+ ResultPlayerPanel/DRAWGAME", play.Said);
    }

    [Fact]
    public void ThreePlayersAreRankedInEveryOrderAndTiesDraw()
    {
        using var play = new Play();
        play.Do("MainMenu.ShowFastPlayPanel", "Players.Click3Player", "Level1.ClickLevel");
        Assert.NotNull(Find("Name3"));
        play.Do("type Name1 A", "type Name2 B", "type Name3 C", "PlayerName.startLevel");
        main game = Game;
        // Each row gives the scores for A, B and C and the expected names from first to third. For
        // example, (3, 1, 1) is expected to be a draw, while (2, 2, 3) ranks C, then B, then A.
        foreach (var (scores, ranking) in new[] {
            ((3, 1, 2), "ACB"), ((3, 2, 1), "ABC"), ((2, 1, 3), "CAB"), ((1, 3, 2), "BCA"), ((2, 3, 1), "BAC"), ((1, 2, 3), "CBA"),
            ((2, 2, 3), "CBA"), ((3, 1, 1), "draw"), ((3, 2, 3), "draw"), ((1, 2, 2), "draw"), ((2, 2, 1), "draw") })
        {
            game.DRAWGAME.SetActive(false);
            // The draw mark and the three texts are cleared before each row, so a result left from
            // the previous row cannot pass this row's check.
            game.First.text = game.Second.text = game.Third.text = "";
            (game.Player1Score, game.Player2Score, game.Player3Score) = scores;
            game.resultPlayer();
            Assert.Equal(ranking, game.DRAWGAME.activeSelf ? "draw" : game.First.text + game.Second.text + game.Third.text);
        }
    }

    [Fact]
    public void SeveralPlayersOnOneDevicePlayEndlessRoundsInTurn()
    {
        using var play = new Play();
        // Level22 with two players starts the endless scene in turns, using the default names.
        play.Do("MainMenu.ShowFastPlayPanel", "Players.ClickTwoPlayer", "Level22.ClickNPlayer", "PlayerName.startLevel");
        Assert.Equal("OnePlayer", Engine.Scene);
        Assert.True(Settings.SelectManyPlayerOnOne);
        Assert.Contains("NextPlayer/NameOnNextPlayerPanel: Player 1", play.Said);
        play.Do("Main Camera.nextPlayerPanel");
        // Player 1 takes one hit before running out of throws. Player 2 below takes two and ranks
        // first.
        play.Do(Throws("hit 1", "miss", "miss", "miss", "miss", "miss", "miss"));
        Assert.Contains("NextPlayer/NameOnNextPlayerPanel: Player 2", play.Said);
        play.Do("Main Camera.nextPlayerPanel");
        play.Do(Throws("hit 1", "hit 1", "miss", "miss", "miss", "miss", "miss"));
        Assert.Equal(("Player 2", "2", "Player 1", "1"), (Text("First"), Text("Score1"), Text("Second"), Text("Score2")));
        // Turns on one device leave the stored record unchanged.
        Assert.Equal(0, play.Get("select HiScore from Main"));
    }
}
