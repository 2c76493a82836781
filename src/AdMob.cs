using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Handles the top banner and the interstitial; the interstitial appears one frame after "show" is
/// set.
/// </summary>
[HelpURL("https://play.google.com/store/apps/details?id=com.example.deviceid")]
public class AdMob : MonoBehaviour
{
    public string bannerID;
    public string interstitialBannerID;
    [Header("Вкл. эту функцию, если игра не в Google Play.")]
    public bool itsTest;
    [Header("Требуется ввести, если вкл. itsTest.")]
    public string deviceID;
    [Header("Игровые объекты")]
    InterstitialAd ad;
    public bool show;
    public bool Loaded;
    // Start is called before the first frame update
    void Start()
    {
        // Caps the frame rate for the whole app, not only for ads.
        Application.targetFrameRate = 30;
        LoadINTBaner();       
        showBanner();
    }

    // Update is called once per frame
    void Update()
    {
        // Both flags are needed: a request made before loading finishes waits until OnAdLoaded
        // sets Loaded.
        if (show && Loaded)
        {
            ad.Show();
            // Each shown interstitial is replaced by a fresh one, which also clears both flags.
            LoadINTBaner();
        }
            

    }

    public void showBanner()
    {
        // Create a 320x50 banner at the top of the screen.
        BannerView bannerView = new BannerView(bannerID, AdSize.Banner, AdPosition.Top);

        // Вызываем функцию, которая возвращает AdRequest.
        AdRequest request = loadRequest(bannerView, null);
        // Load the banner with the request.
        bannerView.LoadAd(request);

        // Подписываемся на событие ошибки загрузки баннера.
        bannerView.OnAdFailedToLoad += OnBannerFailed;

        // Эта функция создаст событие, если баннер успешно загрузился.
        bannerView.OnAdLoaded += OnBannerLoaded;
    }
    /// <summary>
    /// Загружает межстраничный баннер.
    /// </summary>
    public void LoadINTBaner()
    {
        // Clearing both flags first keeps Update from showing the old ad while the new one loads.
        show = false;
        Loaded = false;

        ad = new InterstitialAd(interstitialBannerID);

        //Вызываем функцию, которая возвращает AdRequest.
        AdRequest request = loadRequest(null, ad);
        ad.LoadAd(request);

        // Эта функция создаст событие, если межстраничный баннер успешно загрузился.
        ad.OnAdLoaded += OnAdLoaded;

        // Подписываемся на событие ошибки загрузки межстраничного баннера.
        ad.OnAdFailedToLoad += OnAdFailedToLoad;
    }
    /// <summary>
    /// Отображает межстраничный баннер.
    /// </summary>
    public void showInterstitialBanner()
    {
        // Only marks a request; Update shows the ad once it has loaded.
        show = true;
    }
    /// <summary>
    /// Эта функция вернёт AdRequest.
    /// </summary>
    AdRequest loadRequest(BannerView _BannerView, InterstitialAd _InterstitialAd)
    {
        // Если itsTest == true.
        if (itsTest)
        {
            /* Пример создания тестового запроса на показ баннера.
            С помощью этой строки Admob будет думать, что вы запустили игру в симуляторе
            и покажет тестовую рекламу. Удобно использовать, когда идёт тестирование. */

            AdRequest request = new AdRequest.Builder()
                .AddTestDevice(AdRequest.TestDeviceSimulator)          // Симулятор.
                .AddTestDevice(deviceID)  // Мой тестовый девайс.
                .Build();

            return request;
        }
        else // Если itsTest == false.
        {
            /* Создание обычного запроса на показ баннера. */

            AdRequest request = new AdRequest.Builder().Build();

            return request;
        }
    }
    void OnAdLoaded(object sender, System.EventArgs args)
    {
        // Load failures leave Loaded false, so a pending request just waits for the next
        // successful load.
        Loaded = true;
    }
    void OnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }
    void OnBannerFailed(object sender, AdFailedToLoadEventArgs args)
    {
    }
    void OnBannerLoaded(object sender, System.EventArgs args)
    {
    }
}
