/*
 * Runs a menu and a timed loading screen: Start shows the menu panel and, if ads are enabled, a
 * banner. OnPlay switches to the load panel and starts coroutines that restart themselves. Counter
 * raises the shared timer once per second and goes back to the menu once it passes crushDelay,
 * while ShowAds and Loader keep rescheduling only while timer is at most crushDelay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class GameController : MonoBehaviour
{
    [SerializeField] private GameObject MenuPanel;
    [SerializeField] private GameObject LoadPanel;
    [SerializeField] private GameObject[] Panels;
    [SerializeField] private Text LoadText;
    private AdsManager _adsManager;

    public int crushDelay;
    private int timer;
    private int loadProgress;

    public bool ADS_ENABLE;

    [SerializeField] LoadType loadType;

    /// <summary>
    /// Bounds in seconds for the gap between interstitials, drawn once per OnPlay; the int cast
    /// truncates, so a draw of 14.7 gives 14.
    /// </summary>
    [SerializeField] Vector2 appodealDelay;

    public enum LoadType
    {
        LOADING,
        CONNECTING
    }

    private void Start()
    {

        Analytics.instance.LogEvent("Start");

        _adsManager = FindObjectOfType<AdsManager>();

        ChangePanel(MenuPanel);

        if (ADS_ENABLE)
        {
            _adsManager.ShowBanner();
        }

    }

    public void OnPlay()
    {
        loadProgress = 0;

        ChangePanel(LoadPanel);

        StartCoroutine(Counter(crushDelay));

        if (ADS_ENABLE)
        {
            StartCoroutine(ShowAds((int)Random.Range(appodealDelay.x, appodealDelay.y)));
            _adsManager.ShowInterstitial();
        }

        if (loadType == LoadType.LOADING)
        {
            StartCoroutine(Loader());
        }
        else
        {
            StartCoroutine(Connector());
        }

        Analytics.instance.LogEvent("Play");
    }

    private void ChangePanel(GameObject panel)
    {
        // Every listed panel is hidden first, so the panel passed in ends up as the only active
        // one among them.
        for (int i = 0; i < Panels.Length; i++)
        {
            Panels[i].SetActive(false);
        }

        panel.SetActive(true);
    }

    IEnumerator Connector()
    {
        LoadText.text = "Connecting.";
        yield return new WaitForSeconds(1f);
        LoadText.text = "Connecting..";
        yield return new WaitForSeconds(1f);
        LoadText.text = "Connecting...";
        yield return new WaitForSeconds(1f);
        // There is no stop condition, so the dot cycle repeats every three seconds for as long as
        // the coroutine runs.
        StartCoroutine(Connector());
    }

    void Rotate(GameObject go, int speed)
    {
        iTween.RotateBy(go, iTween.Hash("z", -360, "looptype", iTween.LoopType.loop, "speed", speed));
    }

    IEnumerator Counter(int delay)
    {
        // With crushDelay 3, ticks 1 to 3 each wait a second, and tick 4 resets timer to 0 and
        // shows the menu.
        timer++;

        if (timer <= crushDelay)
        {
            yield return new WaitForSeconds(1f);
            StartCoroutine(Counter(delay));
        }
        else
        {
            timer = 0;
            ChangePanel(MenuPanel);
        }
    }

    IEnumerator ShowAds(int delay)
    {
        yield return new WaitForSeconds(delay);
        _adsManager.ShowInterstitial();
        Analytics.instance.LogEvent("AdsShow");

        if (timer <= crushDelay)
        {
            StartCoroutine(ShowAds(delay));
        }
    }

    IEnumerator Loader()
    {
        if (loadProgress <= 90)
        {
            // The integer overload excludes 9, so each step adds 0 to 8, and progress can pass 90,
            // up to 98.
            int tempLoad = Random.Range(0, 9);
            loadProgress += tempLoad;
            LoadText.text = "Loading " + loadProgress + "%";
        }

        if (timer <= crushDelay)
        {
            // The integer overload waits 3 or 4 seconds.
            yield return new WaitForSeconds(Random.Range(3, 5));
            StartCoroutine(Loader());
        }
        else
        {
            loadProgress = 0;
        }
    }

    public void OnQuit()
    {
        Application.Quit();
    }
}
