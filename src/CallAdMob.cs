using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds ad counters and a reachability field.
/// </summary>
public class CallAdMob : MonoBehaviour
{
    /// <summary>
    /// Этот класс нужен для показа взрывного и стандартного баннера при I появлении на сцене
    /// и обработки ситуации с отсутствием интернета
    /// </summary>


    public int fullBaner;

    public bool baner;
    static NetworkReachability internetReachability;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }
}
