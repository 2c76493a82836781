using UnityEngine;

/// <summary>
/// A level's poles for the ring size now in play: the big-ring poles in the "Big" phase, the
/// small-ring poles in the "Small" phase. The other level scripts derive from this one.
/// </summary>
public class Level : MonoBehaviour
{
    public GameObject[] ShestBig;
    public GameObject[] ShestSmall;

    public void levelScript()
    {
        bool big = GetComponent<main>().TorusSize == "Big";
        foreach (GameObject shest in ShestBig)
        {
            shest.SetActive(big);
            shest.GetComponent<pointPlus>().parent.SetActive(big);
        }
        foreach (GameObject shest in ShestSmall)
        {
            shest.SetActive(!big);
            shest.GetComponent<pointPlus>().parent.SetActive(!big);
        }
    }
}
