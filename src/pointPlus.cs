/*
 * Counts each Point-tagged collider that enters this trigger and drives scoring and round changes
 * from that count. Each hit lowers the Shest and TorusBigResult counts in main, and scores through
 * OnePlayer in single-player or shared-device play. It also switches between big and small rounds,
 * hides this object and its parent once enough hits have gathered, and hands off to newTorus for
 * the next torus. Tags are changed along the way so that one hit is counted only once.
 */
using UnityEngine;

public class pointPlus : MonoBehaviour
{
    private int PLAYER;
    public int scoreOnOnePlayer;
    public int selectOldScore;

    GameObject DontDestroy;
    GameObject MainCamera;
    GameObject OnFlor;

    public GameObject parent;//будет неактивна одна из 6 точек

    public Material matOriginal;

    private int t;

    private int time;

    private bool IsTRue = false;

    public int Pointplus;

    // Use this for initialization
    void Start()
    {
        DontDestroy = GameObject.FindWithTag("DontDestroy");
        MainCamera = GameObject.FindWithTag("MainCamera");
        OnFlor = GameObject.FindWithTag("OnFlor");

        Pointplus = 0;

        // PLAYER is read only once, here. In single player without SelectManyPlayerOnOne, the
        // previous best score is copied from OnePlayer.
        PLAYER = DontDestroy.GetComponent<DonDestroyScript>().PLAYER;

        if (PLAYER == 1 && DontDestroy.GetComponent<DonDestroyScript>().SelectManyPlayerOnOne == false)
        {
            selectOldScore = MainCamera.GetComponent<OnePlayer>().selectOldScore;
        }

    }

    // Update is called once per frame
    void Update()
    {


    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Point")
        {
            // shesMinus runs first, and LevelActiv fires if TorusBigResult is already 0 before
            // torusBigResultminus lowers it further below.
            MainCamera.GetComponent<main>().shesMinus();

            //Тор только с минуса
            if (MainCamera.GetComponent<main>().TorusBigResult == 0)
            {
                MainCamera.GetComponent<main>().LevelActiv();
            }

            Pointplus += 1;


            // OnePlayer scores when the shared-device flag is set and PLAYER is above 0, or in
            // plain single player (PLAYER 1 without the flag). Separate multiplayer does not score
            // here.
            if ((PLAYER > 0 && DontDestroy.GetComponent<DonDestroyScript>().SelectManyPlayerOnOne) || (PLAYER == 1 && !DontDestroy.GetComponent<DonDestroyScript>().SelectManyPlayerOnOne))
            {
                MainCamera.GetComponent<OnePlayer>().pointPlus();
            }


            MainCamera.GetComponent<main>().torusBigResultminus();

            if (MainCamera.GetComponent<main>().TorusSize == "Big")
            {
                // In separate multiplayer (PLAYER not 1 and no shared-device flag), the round
                // turns Small once PopitkiBig is 0. The other modes end the game when Popitki is 0
                // while Shest is not 0.
                if (PLAYER != 1 && !DontDestroy.GetComponent<DonDestroyScript>().SelectManyPlayerOnOne)
                {
                    if (MainCamera.GetComponent<main>().PopitkiBig == 0)
                    {
                        Pointplus = 0;
                        MainCamera.GetComponent<main>().TorusSize = "Small";
                        MainCamera.GetComponent<main>().LevelActiv();
                    }
                }
                else
                {
                    if (MainCamera.GetComponent<main>().Popitki == 0 && MainCamera.GetComponent<main>().Shest != 0)
                    {
                        MainCamera.GetComponent<OnePlayer>().gameOver();
                        Pointplus = 0;
                    }
                }
            }
            else
            {
                if (MainCamera.GetComponent<main>().TorusSize == "Small" && MainCamera.GetComponent<main>().PopitkiSmall == 0 && MainCamera.GetComponent<main>().Shest > 0)
                {
                    Pointplus = 0;
                    MainCamera.GetComponent<main>().TorusSize = "Big";
                    MainCamera.GetComponent<main>().Newlevel();
                }
            }

            // Retags the first object still tagged Point, which need not be col itself.
            if (GameObject.FindGameObjectWithTag("Point") != null)
            {
                GameObject.FindGameObjectWithTag("Point").tag = "PointNull";
            }

            if (MainCamera.GetComponent<main>().TorusSize == "Big")
            {
                if (PLAYER != 1 && !DontDestroy.GetComponent<DonDestroyScript>().SelectManyPlayerOnOne)
                {
                    // For example, with TorusBig at 3 and PopitkiBig not yet 0, the third hit
                    // hides this object and its parent and resets the count. Single-player modes
                    // instead move the Shest through newPositionShest.
                    if (Pointplus == MainCamera.GetComponent<main>().TorusBig
                        && MainCamera.GetComponent<main>().PopitkiBig != 0)
                    {
                        parent.SetActive(false);
                        this.gameObject.SetActive(false);
                        Pointplus = 0;
                    }
                }
                else
                {
                    if (Pointplus == MainCamera.GetComponent<main>().TorusBig)
                    {
                        MainCamera.GetComponent<OnePlayer>().newPosition = false;
                        MainCamera.GetComponent<OnePlayer>().newPositionShest();
                        Pointplus = 0;
                    }
                }
            }
            else
            {
                // In small rounds the object is hidden after KazhdiyShestSmall hits.
                if (MainCamera.GetComponent<main>().TorusSize == "Small" && Pointplus == MainCamera.GetComponent<main>().KazhdiyShestSmall)
                {
                    parent.SetActive(false);
                    this.gameObject.SetActive(false);
                    Pointplus = 0;
                }
            }

            // col must sit two levels below the torus root. A root already tagged None was retired
            // by newTorus, so only a live torus is marked InCil and triggers newTor. Marking it
            // first keeps newTor from retiring it as the current Torus.
            if (col.transform.parent.transform.parent.tag != "None")
            {
                col.transform.parent.transform.parent.tag = "InCil";
                OnFlor.GetComponent<newTorus>().newTor();
            }

            if (PLAYER != 1 && !DontDestroy.GetComponent<DonDestroyScript>().SelectManyPlayerOnOne)
            {
                if (MainCamera.GetComponent<main>().TorusBigResult == 0)
                {
                    Pointplus = 0;
                }
                if (MainCamera.GetComponent<main>().TorusBigResult != 0 && MainCamera.GetComponent<main>().Popitki == 0)
                {
                    Pointplus = 0;
                    // Separate multiplayer starts a new level when Popitki is 0 while
                    // TorusBigResult is not.
                    MainCamera.GetComponent<main>().Newlevel();
                }
            }


            // Retagging col to Finish stops the same collider from scoring again, since only Point
            // tags are counted.
            col.transform.tag = "Finish";

            // int.Parse needs the Score text to hold a plain integer. newrecordIsTrue makes sure
            // the record flags are set only once.
            if (PLAYER == 1 && DontDestroy.GetComponent<DonDestroyScript>().SelectManyPlayerOnOne == false && MainCamera.GetComponent<OnePlayer>().selectOldScore < int.Parse(MainCamera.GetComponent<OnePlayer>().Score.text) && MainCamera.GetComponent<OnePlayer>().newrecordIsTrue == false)
            {
                MainCamera.GetComponent<OnePlayer>().newRecord = true;
                MainCamera.GetComponent<OnePlayer>().newrecordIsTrue = true;//для проверки появления строки - Новый рекорд
            }

        }


    }
}
