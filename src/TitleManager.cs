using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs on the title screen. Each button records how the game starts and loads the game scene.
/// </summary>
public class TitleManager : MonoBehaviour
{
    // 0:はじめから 1:つづきから
    static int continue_on;

    //はじめからボタン
    public void PushButton_start()
    {
        continue_on = 0;
        SceneManager.LoadScene("GameScene");
    }

    //つづきからボタン
    public void PushButton_continue()
    {
        continue_on = 1;
        SceneManager.LoadScene("GameScene");
    }

    public static int GetContinue_on()
    {
        return continue_on;
    }
}
