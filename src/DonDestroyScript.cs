/*
 * Keeps one object alive across scene loads to hold settings that other scripts share, such as the
 * selected level, player count, background index and torus ID. Other scripts find it by the
 * DontDestroy tag. getFullBaner works with the AdMob component on the same object: every second
 * counted call it arms the interstitial through showInterstitialBanner, and AdMob shows it once it
 * has loaded.
 */
using Firebase;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DonDestroyScript : MonoBehaviour
{

    private static DonDestroyScript instance;

    // Важные переменные

    public int SelectedLevel;
    public bool Sound;

    public int PLAYER;
    public string NamePlayer1;
    public string NamePlayer2;
    public string NamePlayer3;


    //Новые и улучшенные переменные
    public bool SelectManyPlayerOnOne;
    public int fon;
    public int SelectedTorusID = 1;

    //Реклама
    public int fullBaner;

    void Awake()
    {
        // The first copy becomes the instance, and any later copy, such as one placed in a
        // reloaded scene, destroys its own game object.
        DontDestroyOnLoad(this);

        if (instance == null)
        {
            instance = this;
        }
        else
        {
            DestroyObject(gameObject);
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void getFullBaner()
    {
        if (GameObject.Find("new") != null)
            GameObject.Find("new").GetComponent<Text>().text = "";
        if (GameObject.Find("new") != null)
            GameObject.Find("new").GetComponent<Text>().text += "\n>" + this.gameObject.GetComponent<AdMob>().show.ToString();
        // A call is counted only while no interstitial is pending. With show false, the first and
        // second calls raise fullBaner to 1 and 2, and the second resets it to 0 and sets show.
        // While show stays true, calls add nothing.
        if (!this.gameObject.GetComponent<AdMob>().show)
        {
            fullBaner++;
            if (GameObject.Find("new") != null)
                GameObject.Find("new").GetComponent<Text>().text += "\n>Full++   " + fullBaner.ToString();
        }
        if (fullBaner >= 2)
        {
            fullBaner = 0;
            this.GetComponent<AdMob>().showInterstitialBanner();
            if (GameObject.Find("new") != null)
                GameObject.Find("new").GetComponent<Text>().text += "\n>Full>=2  " + fullBaner.ToString();
        }
        else
        {
            if (GameObject.Find("new") != null)
                GameObject.Find("new").GetComponent<Text>().text += "\n>Else" + fullBaner.ToString();
        }

    }
}
