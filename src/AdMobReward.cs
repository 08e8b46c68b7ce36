/*
 * Loads a rewarded video ad through the Google Mobile Ads plugin, shows it on request, and rewards
 * the player by opening one hint panel chosen from GameManager's puzzle-progress flags. Awake
 * captures the main thread's context and starts the first load. After that, the shared ad object's
 * events drive everything. A failed load starts a coroutine that retries once the network is back,
 * and a closed ad triggers a new load, so the object keeps trying to hold a loaded ad for
 * showRewardBasedVideo. The reward handler passes the chosen hint to DataManager.Instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using System;
using System.Threading;

public class AdMobReward : MonoBehaviour
{
    private string adUnitId;
    /// <summary>
    /// Kept after each request so HandleRewardBasedVideoClosed can reload with it; null until the
    /// first RequestRewardBasedVideo.
    /// </summary>
    private AdRequest request;
    /// <summary>
    /// The plugin's single shared ad object; null until the first request, which is why
    /// showRewardBasedVideo tests it.
    /// </summary>
    private RewardBasedVideoAd rewardBasedVideo;
    // Static: a later instance must not add the handlers to the shared ad object again.
    private static bool rewardBasedEventHandlersSet = false;
    // The main thread's context: the plugin may raise its events on a thread of its own.
    private SynchronizationContext mainThread;
    string Android_Interstitial = "YOUR_ADMOB_REWARDED_AD_UNIT_ID";


    void Start()
    {
    }

    void Awake()
    {
        // Keeps the game object alive across scene loads, so the ad handlers and any retry
        // coroutine started on it keep running.
        DontDestroyOnLoad(this);
        // Awake runs on Unity's main thread, so this captures that thread's context; it is set
        // before the request below registers the lambdas that post to it.
        mainThread = SynchronizationContext.Current;
        RequestRewardBasedVideo();
    }

    /// <summary>
    /// Public entry for UI; when no ad is loaded yet, or a load failed, the call does nothing and
    /// no reward follows.
    /// </summary>
    public void showRewardBasedVideo()
    {
        if (this.rewardBasedVideo != null && this.rewardBasedVideo.IsLoaded())
        {
            this.rewardBasedVideo.Show();
        }
    }


    /// <summary>
    /// Polls every 30 seconds, sends one request at the first check that sees any network, then
    /// ends; a further failure starts a fresh coroutine. Example: if the device stays offline for
    /// 70 seconds after a failure, the checks at 30 and 60 seconds fail and the retry goes out at
    /// 90.
    /// </summary>
    IEnumerator _waitConnectReward()
    {
        while (true)
        {
            yield return new WaitForSeconds(30);
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                RequestRewardBasedVideo();
                break;
            }
        }
    }
    /// <summary>
    /// Called from Awake and from the retry coroutine. Handlers are attached only on the first
    /// call, while each call builds a new request and starts a load whose outcome arrives through
    /// OnAdLoaded or OnAdFailedToLoad.
    /// </summary>
    private void RequestRewardBasedVideo()
    {

        adUnitId = Android_Interstitial;

        this.rewardBasedVideo = RewardBasedVideoAd.Instance;




        // RewardBasedVideoAd is a singleton, so handlers should only be registered once.
        if (!rewardBasedEventHandlersSet)
        {
            this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
            // These two touch Unity objects, so they run on the main thread.
            this.rewardBasedVideo.OnAdFailedToLoad += (sender, args) => mainThread.Post(_ => this.HandleRewardBasedVideoFailedToLoad(sender, args), null);
            this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
            this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
            this.rewardBasedVideo.OnAdRewarded += (sender, args) => mainThread.Post(_ => this.HandleRewardBasedVideoRewarded(sender, args), null);
            this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
            this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;

            // Prevent handler registration for the rest of the game.
            rewardBasedEventHandlersSet = true;
        }

        this.request = new AdRequest.Builder().Build();


        this.rewardBasedVideo.LoadAd(request, adUnitId);

    }


    #region RewardBasedVideo callback handlers

    private void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {

    }


    private void HandleRewardBasedVideoFailedToLoad(object sender, EventArgs args)
    {

        //リワードの読み込みが失敗したとき
        //ネット接続していないときも失敗扱いになる。
        StartCoroutine(this._waitConnectReward());

    }

    private void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {


    }

    private void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {

    }

    /// <summary>
    /// Tests the flags from the latest stage back to the first and opens only the first match, so a
    /// later flag wins: door_open_Clear == 1 gives hint 21 whatever else is set. Flags are compared
    /// with exactly 1 or 0, so any other value fails both tests.
    /// </summary>
    private void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {

        //鍵
        if (GameManager.door_open_Clear == 1)
        {
            DataManager.Instance.Set_image_hint21();
        }
        //足
        else if (GameManager.ita_numClear == 1 && GameManager.door_open_Clear == 0)
        {
            DataManager.Instance.Set_image_hint13();
        }
        //数字
        else if (GameManager.man_Clear == 1 && GameManager.ita_Clear == 1 && GameManager.sw_suuji_Clear == 1 && GameManager.ita_numClear == 0)
        {
            DataManager.Instance.Set_image_hint17();
        }
        //全ての部品
        else if (GameManager.man_Clear == 1 && GameManager.ita_Clear == 1 && GameManager.sw_suuji_Clear == 0)
        {
            DataManager.Instance.Set_image_hint12();
        }
        //マンガン乾電池
        else if (GameManager.taoru_Clear == 1 && GameManager.ita_Clear == 1 && GameManager.man_Clear == 0)
        {
            DataManager.Instance.Set_image_hint11();
        }

        //タオル
        else if (GameManager.ita_Clear == 1 && GameManager.taoru_Clear == 0)
        {
            DataManager.Instance.Set_image_hint14();
        }
        //板
        else if (GameManager.baru_Clear == 1 && GameManager.ita_Clear == 0)
        {
            DataManager.Instance.Set_image_hint10();
        }
        //走り書きの紙
        else if (GameManager.memo_look == 1 && GameManager.baru_Clear == 0)
        {
            DataManager.Instance.Set_image_hint09();
        }
        //Gボックス
        else if (GameManager.G_box_Clear == 1 && GameManager.memo_look == 0)
        {
            DataManager.Instance.Set_image_hint08();
        }
        //Gボックス屋上
        else if (GameManager.syokubutu_clear == 1 && GameManager.G_box_Clear == 0)
        {
            DataManager.Instance.Set_image_hint07();
        }
        //Rボックス
        else if (GameManager.R_box_Clear == 1 && GameManager.syokubutu_clear == 0)
        {
            DataManager.Instance.Set_image_hint06();
        }
        //アナログ時計
        else if (GameManager.ana_hato_Clear == 1 && GameManager.ana_hart_Clear == 1 && GameManager.ana_chou_Clear == 1 && GameManager.R_box_Clear == 0)
        {
            DataManager.Instance.Set_image_hint05();
        }
        //パズルボックス屋上
        else if (GameManager.O_box_Clear == 1 && GameManager.Y_box_Clear == 1 && GameManager.B_box_Clear == 1 && GameManager.ana_hato_Clear == 0 && GameManager.ana_hart_Clear == 0 && GameManager.ana_chou_Clear == 0)
        {
            // Needs all three boxes cleared and all three clock flags at 0. With only some clock
            // flags set and later flags clear, no branch below accepts Y, O and B all set, so hint
            // 16 opens.
            DataManager.Instance.Set_image_hint03();
        }
        //付箋・時計
        else if (GameManager.Y_box_Clear == 1 && GameManager.O_box_Clear == 1 && GameManager.B_box_Clear == 0 && GameManager.tokei_look == 1 && GameManager.harigami_look == 0)
        {
            // Example: Y and O set, B clear, tokei_look 1, harigami_look 0, later flags 0. Every
            // earlier test fails and hint 04 opens; the next three branches split the same box
            // state by the two look flags.
            DataManager.Instance.Set_image_hint04();
        }
        //付箋・形の描かれた紙
        else if (GameManager.Y_box_Clear == 1 && GameManager.O_box_Clear == 1 && GameManager.B_box_Clear == 0 && GameManager.tokei_look == 0 && GameManager.harigami_look == 1)
        {
            DataManager.Instance.Set_image_hint15();
        }
        //付箋・時計・形の書かれた紙
        else if (GameManager.Y_box_Clear == 1 && GameManager.O_box_Clear == 1 && GameManager.B_box_Clear == 0 && GameManager.tokei_look == 1 && GameManager.harigami_look == 1)
        {
            DataManager.Instance.Set_image_hint18();
        }
        //付箋
        else if (GameManager.Y_box_Clear == 1 && GameManager.O_box_Clear == 1 && GameManager.B_box_Clear == 0 && GameManager.tokei_look == 0 && GameManager.harigami_look == 0)
        {
            DataManager.Instance.Set_image_hint15();
        }

        //3箱
        else if (GameManager.O_box_Clear == 0 && GameManager.B_box_Clear == 0 && GameManager.Y_box_Clear == 1)
        {
            DataManager.Instance.Set_image_hint01();
        }
        else if (GameManager.Y_box_Clear == 1 && GameManager.O_box_Clear == 0 && GameManager.B_box_Clear == 1)
        {
            DataManager.Instance.Set_image_hint19();
        }
        else if (GameManager.Y_box_Clear == 0 && GameManager.O_box_Clear == 1 && GameManager.B_box_Clear == 1)
        {
            DataManager.Instance.Set_image_hint20();
        }


        else if (GameManager.Y_box_Clear == 0 && GameManager.O_box_Clear == 1 && GameManager.B_box_Clear == 0)
        {
            DataManager.Instance.Set_image_hint02();
        }
        else if (GameManager.Y_box_Clear == 0 && GameManager.O_box_Clear == 0 && GameManager.B_box_Clear == 1)
        {
            DataManager.Instance.Set_image_hint01();
        }
        else
        {
            // Reached when no box flag is set, and by any flag mix that no branch above lists.
            DataManager.Instance.Set_image_hint16();
        }
    }



    /// <summary>
    /// Starts the next load as soon as an ad closes, reusing the stored request and id rather than
    /// RequestRewardBasedVideo, and skips it while the plugin still reports a loaded ad.
    /// </summary>
    private void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {

        if (!rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.LoadAd(request, adUnitId);
        }


    }

    private void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {

    }

    #endregion

}
