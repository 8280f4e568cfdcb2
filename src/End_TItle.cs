using UnityEngine;
using UnityEngine.SceneManagement;//----------シーン移動

public class End_TItle : MonoBehaviour
{
    public GameObject BgmCt;//----------音楽再生

    /// <summary>
    /// Read once in Start, so a later rotation or resize is not seen.
    /// </summary>
    int width;
    int height;

    void Start()
    {
        width = Screen.width;
        height = Screen.height;

        // Music plays here only while se_on is 0.
        if (g_root.se_on == 0)
        {
            BgmCt.SetActive(true);
        }
    }

    void Update()
    {
    }

    //----------タイトル画面----------

    public void PushTitleBt()
    {
        // The wide layout is used when the height is less than 1.6 times the width; for example
        // 1080 wide gives a limit of 1728, so 1920 tall opens Title and 1600 tall opens Title_B.
        if (width * 1.6f > height)
        {
            SceneManager.LoadScene("Title_B");
        }

        else
        {
            SceneManager.LoadScene("Title");
        }
    }

    //----------レビューページ----------

    public void Game_Review()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
    }
}
