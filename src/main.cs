/*
 * Runs one game scene. It loads a level's torus and Shest counts from the SQLite level table and
 * keeps the round counters that other components change through its public methods. At the end of
 * a round it scores the result, then stores stars, scores, unlocks and totals through db. Start
 * reads the level, player count and sound setting from the persistent DontDestroy object and then
 * calls startGame, which clears tagged scene objects and resets the counters. A round ends when
 * shesMinus or torusBigResultminus reaches Newlevel. In multiplayer, nextPlayerGame,
 * nextPlayerPanel and Newlevel pass the turn from NowPlayer 1 up to PLAYER, and resultPlayer then
 * ranks the saved scores. Each database access opens and closes db.con_db around its statements
 * and logs any exception with Debug.Log instead of rethrowing it.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class main : MonoBehaviour
{
    /// <summary>
    /// Loaded from column 3 of the Main table in startGame, and written back there by PritselPlus.
    /// Update copies it into PritselText every frame.
    /// </summary>
    public int Pritsel;
    /// <summary>
    /// Set in startGame to PopitkiBig + PopitkiSmall. BuyTorusFromCoin raises it, and
    /// torusBigResultminus lowers it by the remaining PopitkiBig once the big phase ends.
    /// </summary>
    public int Popitki;
    /// <summary>
    /// Counts down from ShestDefault in shesMinus. The round is over when it reaches 0, and
    /// ShestDefault - Shest is the number already done, which the score uses.
    /// </summary>
    public int Shest;
    public bool Paused;
    public GameObject PausePanel;

    public GameObject NewGame;
    public GameObject NextLevelSprite;
    public GameObject Star1;
    public GameObject Star2;
    public GameObject Star3;
    public GameObject Star4;
    public GameObject Star5;
    public GameObject ShestPrefab;
    public GameObject newShest;
    public Text newGameTorus;
    public Text newGameTorusSmall;
    public Text newGameShest;
    public Text newGamePritsel;
    public Text ScoreOnNextLevel;
    /// <summary>
    /// Big tori left for this round. torusMinusAll decrements it, and whatever remains is worth 100
    /// points each in Newlevel's score.
    /// </summary>
    public int PopitkiBig;
    /// <summary>
    /// PopitkiBig minus the big tori a perfect round needs (ShestDefault - TorusSmall). It feeds
    /// maxScore in Newlevel. Example: PopitkiBig 10, ShestDefault 5, TorusSmall 2 gives 10 - 3 = 7.
    /// </summary>
    public int PopitkiBigStatic;
    public int PopitkiSmall;
    public int PopitkiSmallStatic;
    public int ShestDefault;
    public int TorusBig;
    public int KazhdiyShestSmall;
    public int TorusSmall;
    public int TorusBigPlusTorusSmall;
    /// <summary>
    /// Big tori still to be counted before the round switches to small ones. startGame sets it to
    /// ShestDefault - TorusSmall, and torusBigResultminus counts it down.
    /// </summary>
    public int TorusBigResult;
    public int OstatokShest;
    public int LEVEL;
    /// <summary>
    /// Holds either "Big" or "Small". torusMinusAll uses it to decide which counter to decrement,
    /// and torusBigResultminus uses it to decide whether a hit counts toward TorusSmallInShest.
    /// </summary>
    public string TorusSize;
    // text
    public Text PritselText;
    public Text TorusBigText;
    public Text TorusSmallText;
    public Text ShestText;
    public Material mat;
    /// <summary>
    /// Shared connection holder. Methods reuse its con_db, cmd_db and rdr members, so at most one
    /// command and reader are live at a time.
    /// </summary>
    public db_controller db;
    public bool TorusIsCreated;

    //Multiplayer

    public int PLAYER;
    public Text PlayerName;
    public int Player1Score;
    public int Player2Score;
    public int Player3Score;
    /// <summary>
    /// Index of the player whose turn it is. nextPlayerGame increments it before showing the panel,
    /// so the first turn is 1. One step past PLAYER opens the results.
    /// </summary>
    public int NowPlayer;
    public GameObject NextPlayer;
    public GameObject ResultPlayerPanel;
    public Text NameOnNextPlayerPanel;
    /// <summary>
    /// True while a next-player panel is waiting to be dismissed. Newlevel records a player's score
    /// only when this is false, and nextPlayerPanel clears it when the turn actually starts.
    /// </summary>
    public bool IsNextPlayerGameGoing;
    public Text First;
    public Text Second;
    public Text Third;
    public Text Score1;
    public Text Score2;
    public Text Score3;
    public Text Torus1;
    public Text Torus2;
    public Text Torus3;
    /// <summary>
    /// Per-player torus and Shest counts saved by Newlevel and shown beside the scores in
    /// resultPlayer. ResetThisGame zeroes them.
    /// </summary>
    int iTorus1;
    int iTorus2;
    int iTorus3;
    public Text Shest1;
    public Text Shest2;
    public Text Shest3;
    int iShest1;
    int iShest2;
    int iShest3;

    public GameObject ThirdResultImage;
    public GameObject SecondResultImage;
    public GameObject FirstResultImage;
    public GameObject DRAWGAME;

    // обьекти для звука
    GameObject DontDestroy;
    GameObject OnFlor;
    public AudioSource MainCam;
    public AudioSource OnPol;

    SqliteCommand Query(string sql, params object[] values)
    {
        SqliteCommand command = new SqliteCommand(sql, db.con_db);
        for (int i = 0; i < values.Length; i++)
        {
            // Example: Query("... @p0 ... @p1", a, b) binds a to @p0 and b to @p1.
            command.Parameters.AddWithValue("@p" + i, values[i]);
        }
        return command;
    }

    /// <summary>
    /// Handler for the next-player panel. Clearing IsNextPlayerGameGoing first lets the following
    /// round's Newlevel record this player's score. startGame then resets the scene for the new
    /// turn.
    /// </summary>
    public void nextPlayerPanel()
    {
        IsNextPlayerGameGoing = false;
        PlayerName.text = NameOnNextPlayerPanel.text;
        NextPlayer.SetActive(false);
        startGame();
    }

    /// <summary>
    /// Adds 5 tori of the current size when the coin display does not read "0", then lowers the
    /// Torus column of Main by one. The in-game counters are raised before the database write, so
    /// the bonus stays even if the write fails and is only logged.
    /// </summary>
    public void BuyTorusFromCoin()
    {
        // The coin balance is judged from the text of the CoinUpdate-tagged Text, not from the
        // database.
        if (GameObject.FindWithTag("CoinUpdate").GetComponent<Text>().text != "0")
        {
            int Torus = 0;
            Popitki = Popitki + 5;
            if (TorusSize == "Big")
            {
                PopitkiBig = PopitkiBig + 5;
                TorusBigText.text = PopitkiBig.ToString();
            }
            else
            {
                PopitkiSmall = PopitkiSmall + 5;
                TorusSmallText.text = PopitkiSmall.ToString();
            }
            if (db.con_db == null)
            {
                db.connection();
            }
            try
            {
                db.con_db.Open();
                db.cmd_db = new SqliteCommand("select * from Main", db.con_db);
                db.rdr = db.cmd_db.ExecuteReader();
                // If Main has several rows, only the last row's column 5 survives the loop.
                while (db.rdr.Read())
                {
                    Torus = db.rdr.GetInt32(5);
                }
                db.con_db.Close();
                db.con_db.Open();
                // The UPDATE has no WHERE clause, so every row of Main receives Torus - 1.
                db.cmd_db = Query("update Main set 'Torus' = @p0", Torus - 1);
                db.cmd_db.ExecuteNonQuery();
                db.con_db.Close();
            }
            catch (Exception ex1)
            {

                Debug.Log(ex1.Message);
            }
            // Redraws the coin display from the database after the decrement.
            GameObject.FindWithTag("CoinUpdate").GetComponent<CoinUpdate>().coinUpdateBase();
        }
    }
    /// <summary>
    /// Restarts a multiplayer match. It restores the podium images that a draw hid, zeroes all
    /// scores and counts, and clears the result texts.
    /// </summary>
    public void ResetThisGame()
    {
        ThirdResultImage.SetActive(true);
        SecondResultImage.SetActive(true);
        FirstResultImage.SetActive(true);
        DRAWGAME.SetActive(false);
        // NowPlayer goes to 0 so that the nextPlayerGame call below advances it to 1 and shows the
        // first player's panel.
        NowPlayer = 0;
        Player1Score = 0;
        Player2Score = 0;
        Player3Score = 0;
        IsNextPlayerGameGoing = false;
        ResultPlayerPanel.SetActive(false);
        Score1.text = string.Empty;
        First.text = string.Empty;
        Score2.text = string.Empty;
        Second.text = string.Empty;
        Score3.text = string.Empty;
        Third.text = string.Empty;        
        Torus1.text = string.Empty;
        Torus2.text = string.Empty;
        Torus3.text = string.Empty;
        Shest1.text = string.Empty;
        Shest2.text = string.Empty;
        Shest3.text = string.Empty;
        iShest1 = 0;
        iShest2 = 0;
        iShest3 = 0;
        iTorus1 = 0;
        iTorus2 = 0;
        iTorus3 = 0;
        // Opens the next-player panel instead of starting a round directly; the round starts when
        // nextPlayerPanel is pressed.
        nextPlayerGame();
        DontDestroy.GetComponent<DonDestroyScript>().getFullBaner();
    }
    /// <summary>
    /// Advances the turn. For players 1 to PLAYER it shows NextPlayer with that player's name. One
    /// step past PLAYER it shows the results. With PLAYER values other than 2 or 3, it only sets
    /// the flag and increments NowPlayer.
    /// </summary>
    public void nextPlayerGame()
    {
        IsNextPlayerGameGoing = true;
        NowPlayer++;
        // Three players: turns 1–3 show the panel and 4 opens the results. The two-player branch
        // below stops at 3.
        if (PLAYER == 3)
        {
            if (NowPlayer == 1)
            {
                NameOnNextPlayerPanel.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer1;
                NextPlayer.SetActive(true);
            }
            else if (NowPlayer == 2)
            {
                NameOnNextPlayerPanel.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer2;
                NextPlayer.SetActive(true);
            }
            else if (NowPlayer == 3)
            {
                NameOnNextPlayerPanel.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer3;
                NextPlayer.SetActive(true);
            }
            else if (NowPlayer == 4)
            {
                resultPlayer();
            }
        }
        else if (PLAYER == 2)
        {
            if (NowPlayer == 1)
            {
                NameOnNextPlayerPanel.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer1;
                NextPlayer.SetActive(true);
            }
            else if (NowPlayer == 2)
            {
                NameOnNextPlayerPanel.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer2;
                NextPlayer.SetActive(true);
            }
            else if (NowPlayer == 3)
            {
                resultPlayer();
            }
        }
    }

    /// <summary>
    /// Fills the 1st, 2nd and 3rd result slots from the saved scores, and uses the DRAWGAME panel
    /// for some ties. Each slot gets the player's name, score, and the iTorus and iShest values
    /// saved for that player.
    /// </summary>
    public void resultPlayer()
    {
        if (PLAYER == 2)
        {
            // Two players: a strictly higher score takes first place, and equal scores fall to the
            // draw branch.
            if (Player1Score > Player2Score)
            {
                Score1.text = Player1Score.ToString();
                First.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer1;
                Torus1.text = iTorus1.ToString();
                Shest1.text = iShest1.ToString();
                Score2.text = Player2Score.ToString();
                Second.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer2;
                Torus2.text = iTorus2.ToString();
                Shest2.text = iShest2.ToString();
            }
            else if (Player1Score < Player2Score)
            {
                Score1.text = Player2Score.ToString();
                First.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer2;
                Torus1.text = iTorus2.ToString();
                Shest1.text = iShest2.ToString();
                Score2.text = Player1Score.ToString();
                Second.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer1;
                Torus2.text = iTorus1.ToString();
                Shest2.text = iShest1.ToString();
            }
            else
            {
                // A draw hides all three podium images and shows DRAWGAME instead of ranked slots.
                ThirdResultImage.SetActive(false);
                SecondResultImage.SetActive(false);
                FirstResultImage.SetActive(false);
                DRAWGAME.SetActive(true);
            }
        }
        else if (PLAYER == 3)
        {
            // Three players, starting with player 1 beating player 2. Ties are handled per branch.
            // For example, scores 5, 3, 3 reach the draw branch because player 3 is neither above
            // nor below player 2, while scores 1, 1, 5 go to the player-3-first branch below and
            // are ranked 3, 2, 1.
            if (Player1Score > Player2Score)
            {

                if (Player1Score > Player3Score)
                {
                    Score1.text = Player1Score.ToString();
                    First.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer1;
                    Torus1.text = iTorus1.ToString();
                    Shest1.text = iShest1.ToString();
                    // Player 1 is first here; players 2 and 3 are ordered for second place, and
                    // equal scores give a draw.
                    if (Player3Score > Player2Score)
                    {
                        Score2.text = Player3Score.ToString();
                        Second.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer3;
                        Torus2.text = iTorus3.ToString();
                        Shest2.text = iShest3.ToString();
                        Score3.text = Player2Score.ToString();
                        Third.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer2;
                        Torus3.text = iTorus2.ToString();
                        Shest3.text = iShest2.ToString();
                    }
                    else if (Player3Score < Player2Score)
                    {
                        Score2.text = Player2Score.ToString();
                        Second.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer2;
                        Torus2.text = iTorus2.ToString();
                        Shest2.text = iShest2.ToString();
                        Score3.text = Player3Score.ToString();
                        Third.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer3;
                        Torus3.text = iTorus3.ToString();
                        Shest3.text = iShest3.ToString();
                    }
                    else
                    {
                        ThirdResultImage.SetActive(false);
                        SecondResultImage.SetActive(false);
                        FirstResultImage.SetActive(false);
                        DRAWGAME.SetActive(true);
                    }
                }
                else if (Player1Score < Player3Score)
                {
                    Score1.text = Player3Score.ToString();
                    First.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer3;
                    Torus1.text = iTorus3.ToString();
                    Shest1.text = iShest3.ToString();
                    Score2.text = Player1Score.ToString();
                    Second.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer1;
                    Torus2.text = iTorus1.ToString();
                    Shest2.text = iShest1.ToString();
                    Score3.text = Player2Score.ToString();
                    Third.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer2;
                    Torus3.text = iTorus2.ToString();
                    Shest3.text = iShest2.ToString();
                }
                else
                {
                    ThirdResultImage.SetActive(false);
                    SecondResultImage.SetActive(false);
                    FirstResultImage.SetActive(false);
                    DRAWGAME.SetActive(true);
                }

            }
            else if (Player2Score > Player3Score && Player1Score < Player2Score)
            {
                // Player 2 is strictly above both others, and players 3 and 1 are ordered for
                // second place.
                Score1.text = Player2Score.ToString();
                First.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer2;
                Torus1.text = iTorus2.ToString();
                Shest1.text = iShest2.ToString();
                if (Player3Score > Player1Score)
                {
                    Score2.text = Player3Score.ToString();
                    Second.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer3;
                    Torus2.text = iTorus3.ToString();
                    Shest2.text = iShest3.ToString();
                    Score3.text = Player1Score.ToString();
                    Third.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer1;
                    Torus3.text = iTorus1.ToString();
                    Shest3.text = iShest1.ToString();
                }
                else if (Player3Score < Player1Score)
                {
                    Score2.text = Player1Score.ToString();
                    Second.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer1;
                    Torus2.text = iTorus1.ToString();
                    Shest2.text = iShest1.ToString();
                    Score3.text = Player3Score.ToString();
                    Third.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer3;
                    Torus3.text = iTorus3.ToString();
                    Shest3.text = iShest3.ToString();
                }
                else
                {
                    ThirdResultImage.SetActive(false);
                    SecondResultImage.SetActive(false);
                    FirstResultImage.SetActive(false);
                    DRAWGAME.SetActive(true);
                }
            }
            else if (Player2Score < Player3Score)
            {
                // Reached when player 1 does not beat player 2 and player 3 beats player 2, giving
                // the order 3, 2, 1.
                Score1.text = Player3Score.ToString();
                First.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer3;
                Torus1.text = iTorus3.ToString();
                Shest1.text = iShest3.ToString();
                Score2.text = Player2Score.ToString();
                Second.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer2;
                Torus2.text = iTorus2.ToString();
                Shest2.text = iShest2.ToString();
                Score3.text = Player1Score.ToString();
                Third.text = DontDestroy.GetComponent<DonDestroyScript>().NamePlayer1;
                Torus3.text = iTorus1.ToString();
                Shest3.text = iShest1.ToString();
            }
            else
            {
                // Reached, for example, when players 1 and 2 tie above player 3 (P1 == P2 > P3).
                ThirdResultImage.SetActive(false);
                SecondResultImage.SetActive(false);
                FirstResultImage.SetActive(false);
                DRAWGAME.SetActive(true);
            }
        }
        // Shown in every case, whether ranked or drawn.
        ResultPlayerPanel.SetActive(true);
        // With two players the third slot is hidden even when the ranked branch ran.
        if (PLAYER == 2)
        {
            ThirdResultImage.SetActive(false);
        }
    }


    /// <summary>
    /// Scene entry point. It must run before the other methods because it sets DontDestroy, OnFlor,
    /// LEVEL and PLAYER and creates the database connection they rely on.
    /// </summary>
    void Start()
    {
        DontDestroy = GameObject.FindWithTag("DontDestroy");
        OnFlor = GameObject.FindWithTag("OnFlor");

        // DontDestroy must be found above, before this call and before TestSound, which skips its
        // work when the object is null.
        DontDestroy.GetComponent<DonDestroyScript>().getFullBaner();

      
        addscoreBool = false;
        TestSound();
        // PopitkiBig starts at 0 so that PLAYER 1, which skips column 4 below, does not begin with
        // a leftover value.
        PopitkiBig = 0;
        gameObject.GetComponent<AudioSource>().volume = 0.25f;
        // SelectedLevel is the value nextLevel writes before loading the next scene.
        LEVEL = DontDestroy.GetComponent<DonDestroyScript>().SelectedLevel;

        PLAYER = DontDestroy.GetComponent<DonDestroyScript>().PLAYER;
        // Multiplayer opens the first player's panel before startGame sets up the board behind it.
        if (PLAYER > 1)
        {
            nextPlayerGame();
        }

        // These force values are set again in startGame on every round.
        gameObject.GetComponent<DragTorus>().LRForce = 0.075f;
        gameObject.GetComponent<DragTorus>().UpForse = 0.08f;
        gameObject.GetComponent<DragTorus>().Forse = 0.08f;
        if (db.con_db == null)
        {
            db.connection();
        }
        try
        {
            db.con_db.Open();
            // The level row is read by column position from select *, so the indexes below depend
            // on the table's column order.
            db.cmd_db = Query("select * from level where level = @p0", LEVEL);
            db.rdr = db.cmd_db.ExecuteReader();
            while (db.rdr.Read())
            {
                TorusBig = db.rdr.GetInt32(2);
                ShestDefault = db.rdr.GetInt32(3);
                if (PLAYER != 1)
                {
                    // For PLAYER 1, ifPlayer1 provides the torus counts instead of this column.
                    PopitkiBig = db.rdr.GetInt32(4);
                }
                TorusSmall = db.rdr.GetInt32(6);
                KazhdiyShestSmall = db.rdr.GetInt32(7);
                PopitkiSmall = db.rdr.GetInt32(8);
                // Example: ShestDefault 5 and TorusSmall 2 give PopitkiBigStatic = PopitkiBig - 3.
                // With PopitkiSmall 4, PopitkiSmallStatic = 2.
                PopitkiBigStatic = PopitkiBig - (ShestDefault - TorusSmall);
                PopitkiSmallStatic = PopitkiSmall - TorusSmall;
            }
            db.con_db.Close();
        }
        catch (Exception ex1)
        {

            Debug.Log(ex1.Message);
        }
        // startGame does not create the connection itself, so this call must come after the
        // db.connection() check above.
        TorusSize = "Big";
        startGame();
        Paused = false;
    }
    /// <summary>
    /// Runs every frame. The four texts below are rewritten from the counters each time, so any
    /// direct text change made elsewhere lasts at most one frame.
    /// </summary>
    void Update()
    {
        // GetKey is true on every frame the key is held, so the pause logic repeats while Escape
        // stays down.
        if (Input.GetKey(KeyCode.Escape))
        {
            Paused = true;
            PausePanel.SetActive(true);
            if (DontDestroy.GetComponent<DonDestroyScript>().PLAYER > 1)
            {
                // GameObject.Find only finds active objects, so once Repeat has been hidden, later
                // frames get null here and skip the hide.
                if (GameObject.Find("Repeat") != null)
                {
                    GameObject.Find("Repeat").SetActive(false);
                }
            }
        }
        TorusBigText.text = PopitkiBig.ToString();
        TorusSmallText.text = PopitkiSmall.ToString();
        PritselText.text = Pritsel.ToString();
        ShestText.text = Shest.ToString();
    }
    /// <summary>
    /// Turns both audio sources on or off to follow DonDestroyScript.Sound, and does nothing if
    /// DontDestroy has not been found.
    /// </summary>
    public void TestSound()
    {
        if (DontDestroy != null)
            if (DontDestroy.GetComponent<DonDestroyScript>().Sound == true)
            {
                MainCam.enabled = true;
                OnPol.enabled = true;
            }
            else
            {
                MainCam.enabled = false;
                OnPol.enabled = false;
            }
    }
    /// <summary>
    /// Adds one to Pritsel, tells DragTorus about it, and saves the new value to Main.
    /// </summary>
    public void PritselPlus()
    {
        Pritsel = Pritsel + 1;
        PritselText.text = Pritsel.ToString();


        // DragTorus.NewPritsel runs before the save, so it acts even when the database write
        // fails.
        gameObject.GetComponent<DragTorus>().NewPritsel();
        if (db.con_db == null)
        {
            db.connection();
        }
        try
        {
            db.con_db.Open();
            // The UPDATE has no WHERE clause, so every row of Main gets the value.
            db.cmd_db = Query("update Main set 'Pritsel' = @p0", Pritsel);
            db.cmd_db.ExecuteNonQuery();
            db.con_db.Close();
        }
        catch (Exception ex1)
        {

            Debug.Log(ex1.Message);
        }
    }
    /// <summary>
    /// Reads the Torus column (index 5) of Main and writes it back plus one. It is the counterpart
    /// of the decrement in BuyTorusFromCoin.
    /// </summary>
    public void TorusPlus1()
    {
        int Torus = 0;
        if (db.con_db == null)
        {
            db.connection();
        }
        try
        {
            db.con_db.Open();
            db.cmd_db = new SqliteCommand("select * from Main", db.con_db);
            db.rdr = db.cmd_db.ExecuteReader();
            while (db.rdr.Read())
            {
                Torus = db.rdr.GetInt32(5);
            }
            db.con_db.Close();
            db.con_db.Open();
            db.cmd_db = Query("update Main set 'Torus' = @p0", Torus + 1);
            db.cmd_db.ExecuteNonQuery();
            db.con_db.Close();
        }
        catch (Exception ex1)
        {

            Debug.Log(ex1.Message);
        }
    }

    /// <summary>
    /// Fixed setup without the level table: 5 big tori, ShestDefault 5, no small tori, and 7 tries
    /// added to PopitkiBig.
    /// </summary>
    public void ifPlayer1()
    {

        TorusBig = 5;
        ShestDefault = 5;
        // The 7 is added to the current value. Starting from 0 gives PopitkiBig 7 and
        // PopitkiBigStatic 7 - (5 - 0) = 2.
        PopitkiBig = PopitkiBig + 7;
        TorusSmall = 0;
        KazhdiyShestSmall = 0;
        PopitkiSmall = 0;
        PopitkiBigStatic = PopitkiBig - (ShestDefault - TorusSmall);
        PopitkiSmallStatic = PopitkiSmall - TorusSmall;
        TorusSize = "Big";

        Popitki = PopitkiBig;
        Shest = ShestDefault;
        TorusBigResult = ShestDefault;
        // Unpauses without calling startGame, so tagged scene objects are left as they are.
        PauseFalse();
    }
    /// <summary>
    /// Resets the scene for a new round or turn. It clears per-round flags, destroys leftover
    /// tagged objects, reloads counts, spawns a torus through newTorus.newTor, and unpauses. It
    /// uses db.con_db without creating it, so Start must have connected first.
    /// </summary>
    public void startGame()
    {
        DontDestroy.GetComponent<DonDestroyScript>().getFullBaner();
        addscoreBool = false;
        OnFlor.GetComponent<newTorus>().RandomForTorus = 0;
        OnFlor.GetComponent<newTorus>().RandomForPritsel = 0;
        OnFlor.GetComponent<newTorus>().DOrandom = 0;
        OnFlor.GetComponent<newTorus>().DOrandomTorus = 0;
        // Integer Random.Range excludes its upper bound, so both values fall in 1..24.
        OnFlor.GetComponent<newTorus>().RandomForPritsel = UnityEngine.Random.Range(1, 25);
        OnFlor.GetComponent<newTorus>().RandomForTorus = UnityEngine.Random.Range(1, 25);
        if (DontDestroy.GetComponent<DonDestroyScript>().PLAYER == 0)
        {
            PlayerName.text = string.Empty;
        }
        TorusIsCreated = false;
        TorusSize = "Big";
        TorusSmallInShest = 0;
        gameObject.GetComponent<DragTorus>().Help = false;
        gameObject.GetComponent<DragTorus>().HelpINININ = false;
        gameObject.GetComponent<DragTorus>().LRForce = 0.075f;
        gameObject.GetComponent<DragTorus>().UpForse = 0.08f;
        gameObject.GetComponent<DragTorus>().Forse = 0.08f;

        // Destroy removes the objects at the end of the frame, so they still exist for the rest of
        // this call.
        if (GameObject.FindGameObjectWithTag("InCil") != null)
        {

            GameObject[] TagsToDestroy = GameObject.FindGameObjectsWithTag("InCil");
            foreach (GameObject TagToDestroy in TagsToDestroy)
            {
                UnityEngine.Object.Destroy(TagToDestroy);
            }
        }

        if (GameObject.FindGameObjectWithTag("None") != null)
        {
            GameObject[] TagsToDestroy = GameObject.FindGameObjectsWithTag("None");
            foreach (GameObject TagToDestroy in TagsToDestroy)
            {
                UnityEngine.Object.Destroy(TagToDestroy);
            }
        }
        // Every Torus-tagged object is destroyed here, unlike in Newlevel, which destroys only the
        // first one found.
        if (GameObject.FindGameObjectWithTag("Torus") != null)
        {
            GameObject[] TagsToDestroy = GameObject.FindGameObjectsWithTag("Torus");
            foreach (GameObject TagToDestroy in TagsToDestroy)
            {
                UnityEngine.Object.Destroy(TagToDestroy);
            }
        }
        // Shest objects are kept; only their pointPlus counter is zeroed.
        if (GameObject.FindGameObjectWithTag("Shest") != null)
        {
            GameObject[] TagsToRefresh = GameObject.FindGameObjectsWithTag("Shest");
            foreach (GameObject TagToRefresh in TagsToRefresh)
            {
                TagToRefresh.GetComponent<pointPlus>().Pointplus = 0;
            }
        }

        OnFlor.GetComponent<newTorus>().DOrandom = 0;
        // Since && binds tighter than ||, this selects the OnePlayer path when PLAYER is above 0
        // with SelectManyPlayerOnOne set, or when PLAYER is 1 without it. PLAYER 0 always takes
        // the else branch.
        if (PLAYER > 0 && DontDestroy.GetComponent<DonDestroyScript>().SelectManyPlayerOnOne || PLAYER == 1 && DontDestroy.GetComponent<DonDestroyScript>().SelectManyPlayerOnOne == false)
        {
            shestOnePlayer = 0;
            torusOnePlayer = 0;
            // OnePlayer rounds start with no big tries; later calls to ifPlayer1 add them.
            PopitkiBig = 0;
            gameObject.GetComponent<OnePlayer>().point = 0;
            if (DontDestroy.GetComponent<DonDestroyScript>().SelectManyPlayerOnOne == false)
            {
                gameObject.GetComponent<OnePlayer>().Score.text = "0";
            }


            gameObject.GetComponent<OnePlayer>().Position = 0;
            // Places OnePlayer's Shest at x 4.83 ± 1 and z between 1 and 1.3, keeping its current
            // y.
            gameObject.GetComponent<OnePlayer>().Shest.transform.position = new Vector3(4.83f + UnityEngine.Random.Range(-1f
                , 1f), gameObject.GetComponent<OnePlayer>().Shest.transform.position.y, 1 + UnityEngine.Random.Range(0, 0.3f));
            gameObject.GetComponent<OnePlayer>().newPosition = false;
            gameObject.GetComponent<OnePlayer>().newPositionShest();
            // Only Pritsel is loaded from the database on this path; the level table is not read.
            try
            {
                db.con_db.Open();
                db.cmd_db = new SqliteCommand("select * from Main", db.con_db);
                db.rdr = db.cmd_db.ExecuteReader();
                while (db.rdr.Read())
                {
                    Pritsel = db.rdr.GetInt32(3);
                }
                db.con_db.Close();
            }
            catch (Exception ex1)
            {
                Debug.Log(ex1.Message);
            }
        }
        else
        {

            // Level and multiplayer-level rounds reload the full level row, this time including
            // column 4 in every case, and the derived Static values.
            try
            {
                db.con_db.Open();
                db.cmd_db = Query("select * from level where level = @p0", LEVEL);
                db.rdr = db.cmd_db.ExecuteReader();
                while (db.rdr.Read())
                {
                    TorusBig = db.rdr.GetInt32(2);
                    ShestDefault = db.rdr.GetInt32(3);
                    PopitkiBig = db.rdr.GetInt32(4);
                    TorusSmall = db.rdr.GetInt32(6);
                    KazhdiyShestSmall = db.rdr.GetInt32(7);
                    PopitkiSmall = db.rdr.GetInt32(8);
                    PopitkiBigStatic = PopitkiBig - (ShestDefault - TorusSmall);
                    PopitkiSmallStatic = PopitkiSmall - TorusSmall;
                }
                db.con_db.Close();
                db.con_db.Open();
                db.cmd_db = new SqliteCommand("select * from Main", db.con_db);
                db.rdr = db.cmd_db.ExecuteReader();
                while (db.rdr.Read())
                {
                    Pritsel = db.rdr.GetInt32(3);
                }
                db.con_db.Close();
            }
            catch (Exception ex1)
            {
                Debug.Log(ex1.Message);
            }
        }
        // Spawns the round's torus after the old ones have been scheduled for destruction.
        OnFlor.GetComponent<newTorus>().newTor();
        // Skipped for PLAYER 1 only, so OnePlayer rounds in multiplayer still hide the stars and
        // run LevelActiv.
        if (PLAYER != 1)
        {
            NextLevelSprite.SetActive(false);
            LevelActiv();
            Star1.SetActive(false);
            Star2.SetActive(false);
            Star3.SetActive(false);
            Star4.SetActive(false);
            Star5.SetActive(false);
        }


        TorusSize = "Big";

        // Combined tries and counts are derived last, from whichever values the branch above
        // loaded.
        Popitki = PopitkiBig + PopitkiSmall;
        TorusBigPlusTorusSmall = TorusBig + TorusSmall;
        Shest = ShestDefault;
        // Example: ShestDefault 5 and TorusSmall 2 give TorusBigResult 3, so three big tori must
        // be counted before small ones are used.
        TorusBigResult = ShestDefault - TorusSmall;
        PauseFalse();
    }
    /// <summary>
    /// Hides the pause and round-over panels and clears Paused. Update sets Paused again whenever
    /// Escape is held.
    /// </summary>
    public void PauseFalse()
    {
        PausePanel.SetActive(false);
        NewGame.SetActive(false);
        Paused = false;
    }

    /// <summary>
    /// Column 4 of the next level's levelsResult row, read in shesMinus. 0 makes that method
    /// activate the next level.
    /// </summary>
    int LEVACT;
    /// <summary>
    /// Star count from 0 to 5 set by Newlevel. It is a field, so a score that matches no star range
    /// leaves the previous value in place.
    /// </summary>
    public int starCol;
    int starColOld;
    int ActivedNextLevel;
    /// <summary>
    /// Round score computed in Newlevel and saved by shesMinus when the star count is not lower
    /// than the stored one.
    /// </summary>
    public int scoreVremenniy;

    /// <summary>
    /// Called as each Shest is done. When Shest reaches 0, it ends the level round through Newlevel
    /// and, for PLAYER 0, saves the result.
    /// </summary>
    public void shesMinus()
    {

        Shest--;
        // Example: ShestDefault 5 and Shest 3 give OstatokShest 2.
        OstatokShest = ShestDefault - Shest;
        // This check is exact, so further calls after 0 drive Shest negative without ending the
        // round again.
        if (Shest == 0)
        {
            // сохранение результата каждого трея
            TorusSize = "Big";

            // Newlevel must run before the save below, because it computes starCol and
            // scoreVremenniy.
            if (PLAYER != 1 && DontDestroy.GetComponent<DonDestroyScript>().SelectManyPlayerOnOne == false)
            {
                Newlevel();
            }

            if (PLAYER == 0)
            {
                if (db.con_db == null)
                {
                    db.connection();
                }
                try
                {

                    // Reads the stored star count for this level (column 2). If no row matches,
                    // starColOld keeps its previous value.
                    db.con_db.Open();
                    db.cmd_db = Query("select * from levelsResult where Levels = @p0", LEVEL);
                    db.rdr = db.cmd_db.ExecuteReader();
                    while (db.rdr.Read())
                    {
                        starColOld = db.rdr.GetInt32(2);
                    }
                    db.con_db.Close();
                    // Saves when the new star count is equal or higher, so an equal star count
                    // overwrites the stored score even when the new score is lower. For example,
                    // stored 3 stars and new 3 stars are saved again.
                    if (starColOld <= starCol)
                    {
                        db.con_db.Open();
                        // The reader below reuses the same open connection right after the UPDATE,
                        // before it is closed.
                        db.cmd_db = Query("update levelsResult set 'Star' = @p0,'Score' = @p1,'LevelsActive' = 1 where levelsResult.Levels = @p2;", starCol, scoreVremenniy, LEVEL);
                        db.cmd_db.ExecuteNonQuery();
                        // The next level is unlocked only inside this branch, so a result with
                        // fewer stars than the stored one leaves it untouched.
                        db.cmd_db = Query("select * from levelsResult where Levels = @p0", LEVEL + 1);
                        db.rdr = db.cmd_db.ExecuteReader();
                        while (db.rdr.Read())
                        {
                            LEVACT = db.rdr.GetInt32(4);
                        }
                        db.con_db.Close();
                        // Activates the next level with zero stars and score, only when its active
                        // flag is still 0.
                        if (LEVACT == 0)
                        {
                            db.con_db.Open();
                            db.cmd_db = Query("update levelsResult set 'Star' = 0,'Score' = 0,'LevelsActive' =1 where levelsResult.Levels = @p0;", LEVEL + 1);
                            db.cmd_db.ExecuteNonQuery();
                            db.con_db.Close();
                        }
                    }
                }
                catch (Exception ex1)
                {

                    Debug.Log(ex1.Message);
                }
            }
            // Runs Newlevel again after the save, under the same condition as the first call.
            if (PLAYER != 1 && DontDestroy.GetComponent<DonDestroyScript>().SelectManyPlayerOnOne == false)
            {
                Newlevel();
            }

        }
    }

    public void quit()
    {
        Application.Quit();
    }

    /// <summary>
    /// OnePlayer counters raised by shestPlus and TorusPlus. startGame zeroes them, and Newlevel
    /// and textOnGameOVer read them.
    /// </summary>
    public int shestOnePlayer;
    public int torusOnePlayer;

    public void shestPlus()
    {
        shestOnePlayer++;
    }
    public void TorusPlus()
    {
        torusOnePlayer++;
    }

    /// <summary>
    /// Lets AddScore add to the total only once per round. Start and startGame reset it.
    /// </summary>
    public bool addscoreBool;
    /// <summary>
    /// Adds score to Main's AllScore for row Id 1. Later calls in the same round are ignored, so
    /// when HiscoreBase and Newlevel both call it, only the first amount counts.
    /// </summary>
    public void AddScore(int score)
    {
        if (addscoreBool == false)
        {
            // The flag is set before the database work, so a failed write still blocks retries
            // this round.
            addscoreBool = true;

            if (db.con_db == null)
            {
                db.connection();
            }
            try
            {
                int AllScore = 0;
                db.con_db.Open();
                db.cmd_db = new SqliteCommand("select * from Main", db.con_db);
                db.rdr = db.cmd_db.ExecuteReader();
                while (db.rdr.Read())
                {
                    // AllScore is taken from the last row of Main, while the update writes only Id
                    // 1.
                    AllScore = db.rdr.GetInt32(4);
                }
                db.con_db.Close();
                db.con_db.Open();

                db.cmd_db = Query("update Main set 'AllScore' = @p0 where Id = 1", score + AllScore);
                db.cmd_db.ExecuteNonQuery();
                db.con_db.Close();
            }
            catch (Exception ex1)
            {
                Debug.Log(ex1.Message);
            }
        }
    }
    /// <summary>
    /// Adds OnePlayer's points to the total and replaces HiScore (column 1) when those points are
    /// strictly higher.
    /// </summary>
    public void HiscoreBase()
    {
        // Uses up this round's single AddScore call.
        AddScore(gameObject.GetComponent<OnePlayer>().point);

        if (db.con_db == null)
        {
            db.connection();
        }
        try
        {

            db.con_db.Open();
            db.cmd_db = new SqliteCommand("select * from Main", db.con_db);
            db.rdr = db.cmd_db.ExecuteReader();
            while (db.rdr.Read())
            {
                selectedhiScore = db.rdr.GetInt32(1);
            }
            db.con_db.Close();
            // Equal points do not replace the stored hiscore.
            if (gameObject.GetComponent<OnePlayer>().point > selectedhiScore)
            {
                db.con_db.Open();
                db.cmd_db = Query("update Main set 'HiScore' = @p0 where Id = 1", gameObject.GetComponent<OnePlayer>().point);
                db.cmd_db.ExecuteNonQuery();
                db.con_db.Close();
            }
        }
        catch (Exception ex1)
        {
            Debug.Log(ex1.Message);
        }
    }
    public int selectedhiScore;
    /// <summary>
    /// Fills the round-over texts from the OnePlayer counters and points.
    /// </summary>
    public void textOnGameOVer()
    {
        newGamePritsel.text = Pritsel.ToString();
        newGameShest.text = shestOnePlayer.ToString();
        newGameTorus.text = torusOnePlayer.ToString();
        ScoreOnNextLevel.text = gameObject.GetComponent<OnePlayer>().point.ToString();
    }

    /// <summary>
    /// Small tori counted so far in the small phase. torusBigResultminus compares it with
    /// TorusSmall, and startGame resets it.
    /// </summary>
    public int TorusSmallInShest;
    /// <summary>
    /// Ends a round. It clears thrown objects and DragTorus state. For PLAYER 0 it shows the
    /// round-over panel with score and stars. For other players whose turn is under way, it records
    /// the current player's result and passes the turn.
    /// </summary>
    public void Newlevel()
    {

        if (GameObject.FindGameObjectWithTag("InCil") != null)
        {

            GameObject[] TagsToDestroy = GameObject.FindGameObjectsWithTag("InCil");
            foreach (GameObject TagToDestroy in TagsToDestroy)
            {
                UnityEngine.Object.Destroy(TagToDestroy);
            }
        }

        if (GameObject.FindGameObjectWithTag("None") != null)
        {
            GameObject[] TagsToDestroy = GameObject.FindGameObjectsWithTag("None");
            foreach (GameObject TagToDestroy in TagsToDestroy)
            {
                UnityEngine.Object.Destroy(TagToDestroy);
            }
        }
        if (GameObject.FindGameObjectWithTag("Torus") != null)
        {
            // Only the first Torus-tagged object found is destroyed here.
            UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Torus"));
        }

        gameObject.GetComponent<DragTorus>().Help = false;
        gameObject.GetComponent<DragTorus>().HelpINININ = false;
        // OnAir is set to true here, while startGame does not touch it.
        gameObject.GetComponent<DragTorus>().OnAir = true;
        if (GameObject.FindGameObjectWithTag("Shest") != null)
        {
            GameObject[] TagsToRefresh = GameObject.FindGameObjectsWithTag("Shest");
            foreach (GameObject TagToRefresh in TagsToRefresh)
            {
                TagToRefresh.GetComponent<pointPlus>().Pointplus = 0;
            }
        }

        // The level-progress path first checks whether the next level is already active in
        // levelsResult.
        if (PLAYER == 0)
        {
            if (db.con_db == null)
            {
                db.connection();
            }
            try
            {
                db.con_db.Open();
                db.cmd_db = Query("select * from levelsResult where Levels = @p0", LEVEL + 1);
                db.rdr = db.cmd_db.ExecuteReader();
                while (db.rdr.Read())
                {
                    ActivedNextLevel = db.rdr.GetInt32(4);
                }
                db.con_db.Close();
            }
            catch (Exception ex1)
            {

                Debug.Log(ex1.Message);
            }
            // The next-level sprite is not shown when LEVEL is 21, even if the next level is
            // active.
            if (ActivedNextLevel == 1 && LEVEL != 21)
            {
                NextLevelSprite.SetActive(true);
            }
            NewGame.SetActive(true);
            newGamePritsel.text = Pritsel.ToString();
            // Shown as total/done; for example, ShestDefault 5 and Shest 1 give "5/4".
            newGameShest.text = ShestDefault.ToString() + "/" + (ShestDefault - Shest).ToString();
            newGameTorus.text = PopitkiBig.ToString();
            newGameTorusSmall.text = PopitkiSmall.ToString();
            // Remaining small tori are worth 150, remaining big ones 100, and each done Shest
            // 1000. Example: 1 small, 2 big, 5 of 5 done gives 150 + 200 + 5000 = 5350.
            scoreVremenniy = (PopitkiSmall) * 150 + PopitkiBig * 100 + ((ShestDefault - Shest) * 1000);
            AddScore(scoreVremenniy);
            // Best possible score from the Static values. Example: ShestDefault 5,
            // PopitkiBigStatic 7 and PopitkiSmallStatic 2 give 5000 + 700 + 300 = 6000.
            int maxScore = ShestDefault * 1000 + PopitkiBigStatic * 100 + PopitkiSmallStatic * 150;
            ScoreOnNextLevel.text = scoreVremenniy.ToString();
            // A negative score is shown as 0 with no stars, because every star range below needs a
            // score of at least 0.
            if (int.Parse(ScoreOnNextLevel.text) < 0)
            {
                ScoreOnNextLevel.text = "0";
                starCol = 0;
            }
            // Ranges are checked in order, so a boundary value takes the lower star. Example: 5350
            // of 6000 is about 0.89, which is between 0.7 and 0.95, so 4 stars. A score above
            // maxScore matches no range.
            if (scoreVremenniy >= 0 && scoreVremenniy <= maxScore * 0.2f)
            {
                Star1.SetActive(true);
                starCol = 1;
            }
            else if (scoreVremenniy >= maxScore * 0.2f && scoreVremenniy <= maxScore * 0.5f)
            {
                Star2.SetActive(true);
                starCol = 2;
            }
            else if (scoreVremenniy >= maxScore * 0.5f && scoreVremenniy <= maxScore * 0.7f)
            {

                Star3.SetActive(true);
                starCol = 3;
            }
            else if (scoreVremenniy >= maxScore * 0.7f && scoreVremenniy <= maxScore * 0.95f)
            {
                Star4.SetActive(true);
                starCol = 4;
            }
            else if (scoreVremenniy >= maxScore * 0.95f && scoreVremenniy <= maxScore)
            {
                Star5.SetActive(true);
                starCol = 5;
            }
        }
        else if (IsNextPlayerGameGoing == false)
        {

            // The player's score uses the level formula, or OnePlayer's points when
            // SelectManyPlayerOnOne is set.
            if (NowPlayer == 1)
            {
                if (DontDestroy.GetComponent<DonDestroyScript>().SelectManyPlayerOnOne == false)
                {
                    Player1Score = PopitkiSmall * 150 + PopitkiBig * 100 + ((ShestDefault - Shest) * 1000);
                    // The saved torus count is the tries left, big plus small, and not the number
                    // thrown.
                    iTorus1 = PopitkiBig + PopitkiSmall;
                    iShest1 = ShestDefault - Shest;
                }
                else
                {
                    Player1Score = gameObject.GetComponent<OnePlayer>().point;
                    iTorus1 = torusOnePlayer;
                    iShest1 = shestOnePlayer;
                }
            }
            else if (NowPlayer == 2)
            {
                if (DontDestroy.GetComponent<DonDestroyScript>().SelectManyPlayerOnOne == false)
                {
                    Player2Score = PopitkiSmall * 150 + PopitkiBig * 100 + ((ShestDefault - Shest) * 1000);
                    iTorus2 = PopitkiBig + PopitkiSmall;
                    iShest2 = ShestDefault - Shest;
                }
                else
                {
                    Player2Score = gameObject.GetComponent<OnePlayer>().point;
                    iTorus2 = torusOnePlayer;
                    iShest2 = shestOnePlayer;
                }
            }
            else if (NowPlayer == 3)
            {
                if (DontDestroy.GetComponent<DonDestroyScript>().SelectManyPlayerOnOne == false)
                {
                    Player3Score = PopitkiSmall * 150 + PopitkiBig * 100 + ((ShestDefault - Shest) * 1000);
                    iTorus3 = PopitkiBig + PopitkiSmall;
                    iShest3 = ShestDefault - Shest;
                }
                else
                {
                    Player3Score = gameObject.GetComponent<OnePlayer>().point;
                    iTorus3 = torusOnePlayer;
                    iShest3 = shestOnePlayer;
                }
            }
            // Moves to the next player's panel, or to the results after the last player.
            nextPlayerGame();
        }

    }

    /// <summary>
    /// Uses up one torus of the current size. In level rounds, it switches to small tori once big
    /// tries run out and no big tori are still required.
    /// </summary>
    public void torusMinusAll()
    {

        if (TorusSize == "Big")
        {
            PopitkiBig--;


            if (PLAYER != 1 && DontDestroy.GetComponent<DonDestroyScript>().SelectManyPlayerOnOne == false)
            {
                // Both conditions are required; running out of big tries while TorusBigResult is
                // still positive keeps TorusSize "Big".
                if (PopitkiBig == 0 && TorusBigResult <= 0)
                {
                    TorusSize = "Small";
                }
            }
        }
        else
        {
            PopitkiSmall--;
        }

    }

    bool bigTorusDone;
    /// <summary>
    /// Counts one torus that landed. In the small phase, reaching TorusSmall ends the round. In
    /// level rounds, the big counter reaching 0 switches to the small phase.
    /// </summary>
    public void torusBigResultminus()
    {
        TorusBigResult--;
        if (TorusSize == "Small")
        {
            TorusSmallInShest++;
            // The equality is checked after incrementing. Example: with TorusSmall 2, the second
            // small torus counted calls Newlevel.
            if (TorusSmallInShest == TorusSmall)
            {
                Newlevel();
            }
        }
        if (PLAYER != 1 && DontDestroy.GetComponent<DonDestroyScript>().SelectManyPlayerOnOne == false)
        {
            // Exact equality, so this switch runs once, on the call that takes TorusBigResult from
            // 1 to 0.
            if (TorusBigResult == 0)
            {
                bigTorusDone = true;
                TorusSize = "Small";
                LevelActiv();
                // Unused big tries are taken out of Popitki. Example: Popitki 10 with 4 PopitkiBig
                // left becomes 6.
                Popitki = Popitki - PopitkiBig;
            }
        }
    }
    /// <summary>
    /// Calls levelScript on the component that matches LEVEL. Levels outside 1 to 20 call nothing.
    /// Note the pairing as written: case 1 uses Level2 and case 2 uses Level.
    /// </summary>
    public void LevelActiv()
    {
        switch (LEVEL)
        {
            case 1:
                {
                    gameObject.GetComponent<Level2>().levelScript();
                    break;
                }
            case 2:
                {
                    gameObject.GetComponent<Level>().levelScript();
                    break;
                }
            case 3:
                {
                    gameObject.GetComponent<Level3>().levelScript();
                    break;
                }
            case 4:
                {
                    gameObject.GetComponent<level4>().levelScript();
                    break;
                }
            case 5:
                {
                    gameObject.GetComponent<level5>().levelScript();
                    break;
                }
            case 6:
                {
                    gameObject.GetComponent<level6>().levelScript();
                    break;
                }
            case 7:
                {
                    gameObject.GetComponent<level7>().levelScript();
                    break;
                }
            case 8:
                {
                    gameObject.GetComponent<level8>().levelScript();
                    break;
                }
            case 9:
                {
                    gameObject.GetComponent<level9>().levelScript();
                    break;
                }
            case 10:
                {
                    gameObject.GetComponent<level10>().levelScript();
                    break;
                }
            case 11:
                {
                    gameObject.GetComponent<level11>().levelScript();
                    break;
                }
            case 12:
                {
                    gameObject.GetComponent<level12>().levelScript();
                    break;
                }
            case 13:
                {
                    gameObject.GetComponent<level13>().levelScript();
                    break;
                }
            case 14:
                {
                    gameObject.GetComponent<level14>().levelScript();
                    break;
                }
            case 15:
                {
                    gameObject.GetComponent<level15>().levelScript();
                    break;
                }
            case 16:
                {
                    gameObject.GetComponent<level16>().levelScript();
                    break;
                }
            case 17:
                {
                    gameObject.GetComponent<level17>().levelScript();
                    break;
                }
            case 18:
                {
                    gameObject.GetComponent<level18>().levelScript();
                    break;
                }
            case 19:
                {
                    gameObject.GetComponent<level19>().levelScript();
                    break;
                }
            case 20:
                {
                    gameObject.GetComponent<level20>().levelScript();
                    break;
                }
        }
    }

    /// <summary>
    /// Returns to the Main scene and sets PLAYER back to 0 on the persistent object.
    /// </summary>
    public void GetMenu()
    {

        // LoadScene finishes on a later frame, so the two lines below still run in this scene.
        SceneManager.LoadScene("Main");
        DontDestroy.GetComponent<DonDestroyScript>().PLAYER = 0;
        DontDestroy.GetComponent<DonDestroyScript>().getFullBaner();
    }

    /// <summary>
    /// Stores LEVEL + 1 as SelectedLevel for the next scene's Start, then loads that level's scene.
    /// </summary>
    public void nextLevel()
    {
        DontDestroy.GetComponent<DonDestroyScript>().SelectedLevel = LEVEL + 1;
        DontDestroy.GetComponent<DonDestroyScript>().getFullBaner();
        // When fon is above 1, the scene name takes a suffix. For example, LEVEL 3 with fon 2
        // loads "Level4-2", and with fon 1 it loads "Level4".
        if (DontDestroy.GetComponent<DonDestroyScript>().fon > 1)
        {
            SceneManager.LoadScene("Level" + (LEVEL + 1) + "-" + DontDestroy.GetComponent<DonDestroyScript>().fon);
        }
        else
        {
            SceneManager.LoadScene("Level" + (LEVEL + 1));
        }
    }
}
