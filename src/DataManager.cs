/*
 * Keeps one persistent object that owns 21 hint panels, each an image paired with its close
 * button, and exposes a method to show and a method to hide each pair. Instance finds the object
 * in the scene on first use and caches it in a static field. Awake destroys this object when
 * another one carrying the DataManager tag already exists, and otherwise keeps it across scene
 * loads. The rewarded-ad handler calls one Set_image_hintNN through Instance to reveal a hint, and
 * the matching Close_hintNN hides that same pair again.
 */
using UnityEngine;

public class DataManager : MonoBehaviour
{
    //----シングルトンパターン.ここから-------
    static DataManager instance;

    //他スクリプトから参照できる
    public static DataManager Instance
    {
        // Looked up lazily, so a caller can ask before this object's Awake has run. Once a match
        // is found it is cached, and FindObjectOfType is not called again while the cache holds
        // it.
        get
        {
            if (null == instance)
            {
                //シーン中のDataManagerオブジェクト
                instance = (DataManager)FindObjectOfType(typeof(DataManager));

                if (null == instance)
                {
                    // Only logged: the getter then returns null, and a caller such as the reward
                    // handler throws on its next member access.
                    Debug.Log(" DataManager Instance Error ");
                }
            }
            return instance;
        }
    }


    void Awake()
    {

        // The result includes this object itself when it carries the tag, so a length above 1
        // means another tagged object is also present.
        GameObject[] obj = GameObject.FindGameObjectsWithTag("DataManager");

        //タグがついているオブジェクトが2つ以上あればtrue
        if (1 < obj.Length)
        {
            //このゲームオブジェクトを破棄
            Destroy(gameObject);
        }
        else
        {
            //最初のタグがついているオブジェクトを破棄しないようにする
            DontDestroyOnLoad(gameObject);
        }

    }
    //----シングルトンパターン.ここまで----------

    public GameObject image_hint01;
    /// <summary>
    /// Each image field has a close button of the same number; both are assigned in the Inspector
    /// and toggled together, and an unassigned one makes the Set or Close call for that number
    /// throw.
    /// </summary>
    public GameObject Buttton_hint01_Close;

    public GameObject image_hint02;
    public GameObject Buttton_hint02_Close;

    public GameObject image_hint03;
    public GameObject Buttton_hint03_Close;

    public GameObject image_hint04;
    public GameObject Buttton_hint04_Close;

    public GameObject image_hint05;
    public GameObject Buttton_hint05_Close;

    public GameObject image_hint06;
    public GameObject Buttton_hint06_Close;

    public GameObject image_hint07;
    public GameObject Buttton_hint07_Close;

    public GameObject image_hint08;
    public GameObject Buttton_hint08_Close;

    public GameObject image_hint09;
    public GameObject Buttton_hint09_Close;

    public GameObject image_hint10;
    public GameObject Buttton_hint10_Close;

    public GameObject image_hint11;
    public GameObject Buttton_hint11_Close;

    public GameObject image_hint12;
    public GameObject Buttton_hint12_Close;

    public GameObject image_hint13;
    public GameObject Buttton_hint13_Close;

    public GameObject image_hint14;
    public GameObject Buttton_hint14_Close;

    public GameObject image_hint15;
    public GameObject Buttton_hint15_Close;

    public GameObject image_hint16;
    public GameObject Buttton_hint16_Close;

    public GameObject image_hint17;
    public GameObject Buttton_hint17_Close;

    public GameObject image_hint18;
    public GameObject Buttton_hint18_Close;

    public GameObject image_hint19;
    public GameObject Buttton_hint19_Close;

    public GameObject image_hint20;
    public GameObject Buttton_hint20_Close;

    public GameObject image_hint21;
    public GameObject Buttton_hint21_Close;

    /// <summary>
    /// Shows the pair without hiding any other hint, so rewards earned at different stages can
    /// leave several hints open until each is closed. The reward handler picks this one when only
    /// the Y box flag, or only the B box flag, is set.
    /// </summary>
    public void Set_image_hint01()
    {
        image_hint01.SetActive(true);
        Buttton_hint01_Close.SetActive(true);
    }

    /// <summary>
    /// Reverses Set_image_hint01; calling it on a hidden pair changes nothing.
    /// </summary>
    public void Close_hint01()
    {
        image_hint01.SetActive(false);
        Buttton_hint01_Close.SetActive(false);
    }

    /// <summary>
    /// Picked when only the O box flag is set.
    /// </summary>
    public void Set_image_hint02()
    {
        image_hint02.SetActive(true);
        Buttton_hint02_Close.SetActive(true);
    }

    public void Close_hint02()
    {
        image_hint02.SetActive(false);
        Buttton_hint02_Close.SetActive(false);
    }


    /// <summary>
    /// Picked once all three boxes are cleared and no clock flag is set.
    /// </summary>
    public void Set_image_hint03()
    {
        image_hint03.SetActive(true);
        Buttton_hint03_Close.SetActive(true);
    }

    public void Close_hint03()
    {
        image_hint03.SetActive(false);
        Buttton_hint03_Close.SetActive(false);
    }

    /// <summary>
    /// Picked for Y and O cleared, B not, with tokei_look set and harigami_look clear.
    /// </summary>
    public void Set_image_hint04()
    {
        image_hint04.SetActive(true);
        Buttton_hint04_Close.SetActive(true);
    }

    public void Close_hint04()
    {
        image_hint04.SetActive(false);
        Buttton_hint04_Close.SetActive(false);
    }

    /// <summary>
    /// Picked when all three clock flags are set and R_box_Clear is 0.
    /// </summary>
    public void Set_image_hint05()
    {
        image_hint05.SetActive(true);
        Buttton_hint05_Close.SetActive(true);
    }

    public void Close_hint05()
    {
        image_hint05.SetActive(false);
        Buttton_hint05_Close.SetActive(false);
    }

    /// <summary>
    /// Picked when R_box_Clear is 1 and syokubutu_clear is 0.
    /// </summary>
    public void Set_image_hint06()
    {
        image_hint06.SetActive(true);
        Buttton_hint06_Close.SetActive(true);
    }

    public void Close_hint06()
    {
        image_hint06.SetActive(false);
        Buttton_hint06_Close.SetActive(false);
    }

    public void Set_image_hint07()
    {
        image_hint07.SetActive(true);
        Buttton_hint07_Close.SetActive(true);
    }

    public void Close_hint07()
    {
        image_hint07.SetActive(false);
        Buttton_hint07_Close.SetActive(false);
    }

    public void Set_image_hint08()
    {
        image_hint08.SetActive(true);
        Buttton_hint08_Close.SetActive(true);
    }

    public void Close_hint08()
    {
        image_hint08.SetActive(false);
        Buttton_hint08_Close.SetActive(false);
    }

    public void Set_image_hint09()
    {
        image_hint09.SetActive(true);
        Buttton_hint09_Close.SetActive(true);
    }

    public void Close_hint09()
    {
        image_hint09.SetActive(false);
        Buttton_hint09_Close.SetActive(false);
    }

    public void Set_image_hint10()
    {
        image_hint10.SetActive(true);
        Buttton_hint10_Close.SetActive(true);
    }

    public void Close_hint10()
    {
        image_hint10.SetActive(false);
        Buttton_hint10_Close.SetActive(false);
    }

    public void Set_image_hint11()
    {
        image_hint11.SetActive(true);
        Buttton_hint11_Close.SetActive(true);
    }

    public void Close_hint11()
    {
        image_hint11.SetActive(false);
        Buttton_hint11_Close.SetActive(false);
    }

    public void Set_image_hint12()
    {
        image_hint12.SetActive(true);
        Buttton_hint12_Close.SetActive(true);
    }

    public void Close_hint12()
    {
        image_hint12.SetActive(false);
        Buttton_hint12_Close.SetActive(false);
    }

    /// <summary>
    /// Picked when ita_numClear is 1 and door_open_Clear is 0.
    /// </summary>
    public void Set_image_hint13()
    {
        image_hint13.SetActive(true);
        Buttton_hint13_Close.SetActive(true);
    }

    public void Close_hint13()
    {
        image_hint13.SetActive(false);
        Buttton_hint13_Close.SetActive(false);
    }

    public void Set_image_hint14()
    {
        image_hint14.SetActive(true);
        Buttton_hint14_Close.SetActive(true);
    }

    public void Close_hint14()
    {
        image_hint14.SetActive(false);
        Buttton_hint14_Close.SetActive(false);
    }

    /// <summary>
    /// Reached from two reward branches, both with Y and O cleared and B not: harigami_look set
    /// alone, or neither look flag set.
    /// </summary>
    public void Set_image_hint15()
    {
        image_hint15.SetActive(true);
        Buttton_hint15_Close.SetActive(true);
    }

    public void Close_hint15()
    {
        image_hint15.SetActive(false);
        Buttton_hint15_Close.SetActive(false);
    }

    /// <summary>
    /// Fallback when no reward branch matches, including the state where no box flag is set.
    /// </summary>
    public void Set_image_hint16()
    {
        image_hint16.SetActive(true);
        Buttton_hint16_Close.SetActive(true);
    }

    public void Close_hint16()
    {
        image_hint16.SetActive(false);
        Buttton_hint16_Close.SetActive(false);
    }

    /// <summary>
    /// Picked when man_Clear, ita_Clear and sw_suuji_Clear are all 1 and ita_numClear is 0.
    /// </summary>
    public void Set_image_hint17()
    {
        image_hint17.SetActive(true);
        Buttton_hint17_Close.SetActive(true);
    }

    public void Close_hint17()
    {
        image_hint17.SetActive(false);
        Buttton_hint17_Close.SetActive(false);
    }

    public void Set_image_hint18()
    {
        image_hint18.SetActive(true);
        Buttton_hint18_Close.SetActive(true);
    }

    public void Close_hint18()
    {
        image_hint18.SetActive(false);
        Buttton_hint18_Close.SetActive(false);
    }

    /// <summary>
    /// Picked for Y and B cleared with O not.
    /// </summary>
    public void Set_image_hint19()
    {
        image_hint19.SetActive(true);
        Buttton_hint19_Close.SetActive(true);
    }

    public void Close_hint19()
    {
        image_hint19.SetActive(false);
        Buttton_hint19_Close.SetActive(false);
    }

    /// <summary>
    /// Picked for O and B cleared with Y not.
    /// </summary>
    public void Set_image_hint20()
    {
        image_hint20.SetActive(true);
        Buttton_hint20_Close.SetActive(true);
    }

    public void Close_hint20()
    {
        image_hint20.SetActive(false);
        Buttton_hint20_Close.SetActive(false);
    }

    /// <summary>
    /// Tested first in the reward handler, so door_open_Clear == 1 selects this hint regardless of
    /// every other flag.
    /// </summary>
    public void Set_image_hint21()
    {
        image_hint21.SetActive(true);
        Buttton_hint21_Close.SetActive(true);
    }

    /// <summary>
    /// Like every Close method, only deactivates its pair; it leaves the progress flags and the ad
    /// state untouched.
    /// </summary>
    public void Close_hint21()
    {
        image_hint21.SetActive(false);
        Buttton_hint21_Close.SetActive(false);
    }



}
