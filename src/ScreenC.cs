/*
 * Immediately opens a title scene chosen by screen shape: 1080×1920 gives 1728 ≤ 1920, so "Title",
 * and wider screens get "Title_B".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ScreenC : MonoBehaviour
{
    int width;
    int height;

    //----------最初------
    void Start()
    {
        width = Screen.width;
        height = Screen.height;

        if (width * 1.6f > height)
        {
            SceneManager.LoadScene("Title_B");
        }

        else
        {
            SceneManager.LoadScene("Title");
        }
    }
}
