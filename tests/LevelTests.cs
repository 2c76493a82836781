/*
 * Plays single-player levels through the Play harness on a fresh copy of the database. Each test
 * first unlocks levels with SQL, then clicks into a level from the menu. It then feeds in drags,
 * landings, keys, frames and button calls, and checks three things: the counters on the main
 * script of the object tagged MainCamera, the texts shown, and the rows saved. Score is 1000 for
 * each pole taken plus 100 for each big ring and 150 for each small ring left, and the star bands
 * are tested against it.
 */
using UnityEngine;
using Xunit;
using static Play;

public class LevelTests
{
    /// <summary>
    /// Unless other SQL is given, this marks every level numbered up to n as unlocked, so Level(6)
    /// unlocks levels 1 to 6. It then clicks Play and the level's button, so the test starts inside
    /// level n.
    /// </summary>
    static Play Level(int n, string sql = null, params object[] values)
    {
        var play = sql == null ? new Play("update levelsResult set LevelsActive = @p0 where Levels <= @p1", 1, n) : new Play(sql, values);
        play.Do("Play.PlayClickFunction", "Level" + n + ".ClickLevel");
        return play;
    }

    [Fact]
    public void LevelIsPlayedToFiveStarsAndUnlocksTheNext()
    {
        using var play = Level(1);
        // Level 1 has three poles and six rings. These four throws and the next two lines take all
        // three poles and leave two rings: 3 × 1000 + 2 × 100 = 3200.
        play.Do("drag 0 100", "hit 1", "drag 10 100", "miss", "drag 0 100", "hit 2");
        Assert.Equal("1", Text("ShestText"));
        // A pole that has been taken is not found any more, because Find sees only active objects.
        Assert.Null(Find("Shest1"));
        play.Do("drag 0 100", "hit 3");
        Assert.Contains("NewGame/ScoreOnNextLevel: 3200", play.Said);
        Assert.Contains("+ NewGame/Star5", play.Said);
        Assert.Contains("+ NewGame/NextLevelSprite", play.Said);
        // Finishing writes five stars and 3200 into level 1's row, unlocks level 2 and adds the
        // 3200 to AllScore in Main.
        Assert.Equal(1, play.Get("select count(*) from levelsResult where Levels = @p0 and Star = @p1 and Score = @p2", 1, 5, 3200));
        Assert.Equal(1, play.Get("select LevelsActive from levelsResult where Levels = @p0", 2));
        Assert.Equal(3200, play.Get("select AllScore from Main"));
        play.Do("Main Camera.nextLevel");
        Assert.Equal("Level2", Engine.Scene);
        Assert.Equal(2, Game.LEVEL);
    }

    [Fact]
    public void DragThrowsTheWaitingRingAndTakesOneThrow()
    {
        using var play = Level(1);
        // A ring is already waiting at the spawn point when the level opens.
        Assert.True(Game.TorusIsCreated);
        Assert.Equal(Find("Spawn").transform.position, GameObject.FindWithTag("Torus").transform.position);
        play.Do("drag 30 100");
        Vector3 v = GameObject.FindWithTag("Torus").GetComponent<Rigidbody>().velocity;
        // The drag is scaled into velocity: 30 sideways gives 2.25 on x, and 100 upward gives 8 on
        // both y and z. The stub's AddForce adds straight to velocity, so the force shows
        // unchanged.
        Assert.Equal((30 * 0.075f, 100 * 0.08f, 100 * 0.08f), (v.x, v.y, v.z));
        Assert.Equal((5, 5), (Game.Popitki, Game.PopitkiBig));
        Assert.False(Game.TorusIsCreated);
        // No ring is waiting now, so this drag takes no throw and the count stays at 5.
        play.Do("drag 0 100");
        Assert.Equal(5, Game.Popitki);
        // A landing brings the next ring.
        play.Do("miss");
        Assert.True(Game.TorusIsCreated);
        // An object tagged None survives 48 frames and is gone after the 49th.
        play.Do("frames 48");
        Assert.Single(GameObject.FindGameObjectsWithTag("None"));
        play.Do("frames 1");
        Assert.Empty(GameObject.FindGameObjectsWithTag("None"));
    }

    [Fact]
    public void PauseRepeatAndMenu()
    {
        using var play = Level(1);
        play.Do("key Escape");
        Assert.True(Game.Paused);
        Assert.Contains("+ Canvas/PausePanel", play.Said);
        // While paused, a drag throws nothing, so all six throws remain.
        play.Do("drag 0 100");
        Assert.Equal(6, Game.Popitki);
        // startGame restarts the level and gives back six throws and all three poles, even after
        // one pole was taken.
        play.Do("Main Camera.PauseFalse", "drag 0 100", "hit 1", "Main Camera.startGame");
        Assert.Equal((6, 3), (Game.Popitki, Game.Shest));
        play.Do("Main Camera.GetMenu");
        Assert.Equal("Main", Engine.Scene);
        // Back in the menu, the player count on the settings object is reset to 0.
        Assert.Equal(0, Settings.PLAYER);
    }

    [Fact]
    public void SmallRingPolesTakeOverOnceTheBigOnesAreFull()
    {
        using var play = Level(6);
        Assert.Null(Find("Shest5"));
        // Level 6 keeps its fifth pole hidden until four poles are taken with big rings. Then the
        // ring size turns Small, the fifth pole and a small ring appear, and two throws are left.
        play.Do("drag 0 100", "hit 1", "drag 0 100", "hit 2", "drag 0 100", "hit 3", "drag 0 100", "hit 4");
        Assert.Equal("Small", Game.TorusSize);
        Assert.Contains("+ Shest5", play.Said);
        Assert.Contains("+ TorusSmall1", play.Said);
        Assert.Equal(2, Game.Popitki);
        play.Do("drag 0 100", "hit 5");
        Assert.Contains("NewGame/ScoreOnNextLevel: 5350", play.Said);
        Assert.Equal(5, play.Get("select Star from levelsResult where Levels = @p0", 6));
    }

    [Fact]
    public void ScoreAndStarBandsWithTheirEdges()
    {
        using var play = Level(1);
        main game = Game;
        (game.ShestDefault, game.PopitkiBigStatic, game.PopitkiSmallStatic) = (1, 10, 0);
        // Every pole taken is worth 1000, a big ring left 100, a small ring left 150; here at most 2000.
        foreach (var (shest, big, small, score, stars) in new[] {
            (0, 10, 0, "2000", 5), (0, 9, 0, "1900", 4), (0, 4, 0, "1400", 3), (0, 0, 0, "1000", 2),
            (1, 4, 0, "400", 1), (0, 1, 2, "1400", 3), (1, -1, 0, "0", 0) })
        {
            (game.Shest, game.PopitkiBig, game.PopitkiSmall) = (shest, big, small);
            game.Newlevel();
            // The row (0, 1, 2) is worth 1000 + 100 + 2 × 150 = 1400. The row (1, -1, 0) would
            // come to -100 and is expected to show "0" with no stars.
            Assert.Equal((score, stars), (Text("ScoreOnNextLevel"), game.starCol));
        }
    }

    [Fact]
    public void WeakerReplayKeepsTheStoredResultAndUnlockingKeepsTheNextOne()
    {
        // Level 1 is stored with five stars and 3250, and level 2 with four stars and 999. @p2
        // supplies the unlock flag for both rows.
        using var play = Level(1, "update levelsResult set Star = @p0, Score = @p1, LevelsActive = @p2 where Levels = @p3; update levelsResult set Star = @p4, Score = @p5, LevelsActive = @p2 where Levels = @p6", 5, 3250, 1, 1, 4, 999, 2);
        play.Do("drag 0 100", "miss", "drag 0 100", "miss", "drag 0 100", "miss");
        // Six throws with three misses leave no ring, so this run is worth 3000 and four stars,
        // and the stored 3250 stays.
        play.Do("drag 0 100", "hit 1", "drag 0 100", "hit 2", "drag 0 100", "hit 3");
        Assert.Equal(4, Game.starCol);
        Assert.Equal(3250, play.Get("select Score from levelsResult where Levels = @p0", 1));
        // After a restart, four throws with one miss score 3200 at five stars, which is what level
        // 1's row holds afterwards. Level 2's row keeps its 999 and four stars.
        play.Do("Main Camera.startGame", "drag 0 100", "hit 1", "drag 0 100", "hit 2", "drag 0 100", "miss", "drag 0 100", "hit 3");
        Assert.Equal(3200, play.Get("select Score from levelsResult where Levels = @p0 and Star = @p1", 1, 5));
        Assert.Equal(999, play.Get("select Score from levelsResult where Levels = @p0 and Star = @p1", 2, 4));
    }
}
