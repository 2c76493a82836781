/*
 * Switches a shop between three tabs. Each select method records a menu number on the BuyCoin
 * component on the same object. It then turns on the chosen tab's box image and group and turns
 * off the other two. selectSky sets 1, selectCoin sets 2 and selectPritsel sets 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class Visiblebuy : MonoBehaviour
{
    public GameObject coinBox;
    public GameObject coinGroup;
    public GameObject pritselBox;
    public GameObject pritselGroup;
    public GameObject SkyBox;
    public GameObject SkyGroup;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void selectCoin()
    {
        // SelectEnvirement calls this when the balance is too low, which opens the coin tab.
        GetComponent<BuyCoin>().SelectedMenu = 2;
        coinBox.GetComponent<Image>().enabled = true;
        coinGroup.SetActive(true);
        pritselBox.GetComponent<Image>().enabled = false;
        pritselGroup.SetActive(false);
        SkyBox.GetComponent<Image>().enabled = false;
        SkyGroup.SetActive(false);
    }

    public void selectPritsel()
    {
        GetComponent<BuyCoin>().SelectedMenu = 3;
        coinBox.GetComponent<Image>().enabled = false;
        coinGroup.SetActive(false);
        pritselBox.GetComponent<Image>().enabled = true;
        pritselGroup.SetActive(true);
        SkyBox.GetComponent<Image>().enabled = false;
        SkyGroup.SetActive(false);
    }

    public void selectSky()
    {
        GetComponent<BuyCoin>().SelectedMenu = 1;
        coinBox.GetComponent<Image>().enabled = false;
        coinGroup.SetActive(false);
        pritselBox.GetComponent<Image>().enabled = false;
        pritselGroup.SetActive(false);
        SkyBox.GetComponent<Image>().enabled = true;
        SkyGroup.SetActive(true);
    }
}
