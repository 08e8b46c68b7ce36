using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs on the clear screen. Entering it erases all saved progress.
/// </summary>
public class ClearGame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        SaveDelete();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //ボタンを押すとツイッター開設↓
    public void PushButtonC_Twitter_ad()
    {
        Application.OpenURL("https://twitter.com/sample_studio_app");
    }

    /// <summary>
    /// セーブデータを削除する
    /// </summary>
    public static void SaveDelete()
    {
        // Removes every PlayerPrefs key the app has set, not just game progress.
        PlayerPrefs.DeleteAll();  // 全てのデータを削除
        // Writes the deletion to disk now instead of waiting for a normal quit.
        PlayerPrefs.Save();

        Debug.Log("セーブデータ初期化");
    }


}
