/*
 * Chooses a hint for the earliest unfinished step in the g_root progress flags and shows it by
 * moving ItemUpWindow to a position for that hint. HintButtonPush sets hint_no, then calls
 * HintDisplay, which reads it. HintDisplay is also public; if it is called before any button
 * press, hint_no is 0 and the hint 1 position is shown.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class AdMobVideo_Sc : MonoBehaviour {

    /// <summary>
    /// Written by HintButtonPush and read by HintDisplay; holds 1 to 17 after a button press and 0
    /// before one.
    /// </summary>
    private int hint_no;
    /// <summary>
    /// The window is moved, not shown or hidden, so its localPosition decides which hint is in
    /// view; it must be assigned before HintDisplay runs.
    /// </summary>
    public GameObject ItemUpWindow;

    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {
    }

    public void HintButtonPush()
    {

        // 17 is the result when every check below passes. Each failing check overwrites hint_no,
        // so the last failing check in source order wins, which is the lowest number. For example,
        // item_a == 2, pass_d == 0 and item_c == 1 give 2.
        hint_no = 17;


        // The item_m, item_l, item_k, item_c and item_a checks use != 2, so both 0 and 1 count as
        // unfinished. The other checks match only 0.
        if (g_root.item_m != 2)
        {
            hint_no = 16;
        }
        if (g_root.item_l != 2)
        {
            hint_no = 15;
        }
        if (g_root.item_k != 2)
        {
            hint_no = 14;
        }
        if (g_root.item_c != 2)
        {
            hint_no = 13;
        }
        if (g_root.pass_f == 0)
        {
            hint_no = 12;
        }
        if (g_root.item_j == 0)
        {
            hint_no = 11;
        }
        if (g_root.pass_c == 0)
        {
            hint_no = 10;
        }
        if (g_root.pass_e == 0)
        {
            hint_no = 9;
        }
        if (g_root.pass_a == 0)
        {
            hint_no = 8;
        }
        if (g_root.item_g == 0)
        {
            hint_no = 7;
        }
        if (g_root.pass_b == 0)
        {
            hint_no = 6;
        }
        if (g_root.item_i == 0)
        {
            hint_no = 5;
        }
        if (g_root.item_b == 0)
        {
            hint_no = 4;
        }
        if (g_root.item_f == 0)
        {
            hint_no = 3;
        }
        if (g_root.pass_d == 0)
        {
            hint_no = 2;
        }
        if (g_root.item_a != 2)
        {
            hint_no = 1;
        }


        HintDisplay();
    }
    public void HintDisplay()
    {
        // Hint n puts the window at x = n × 1000 and y = 1500; for example, 13 gives (13000, 1500,
        // 0). Any value outside 1 to 17 falls back to the hint 1 position.
        switch (hint_no) {
        case 1:
            ItemUpWindow.transform.localPosition = new Vector3(1000, 1500, 0);
            break;
        case 2:
            ItemUpWindow.transform.localPosition = new Vector3(2000, 1500, 0);
            break;
        case 3:
            ItemUpWindow.transform.localPosition = new Vector3(3000, 1500, 0);
            break;
        case 4:
            ItemUpWindow.transform.localPosition = new Vector3(4000, 1500, 0);
            break;
        case 5:
            ItemUpWindow.transform.localPosition = new Vector3(5000, 1500, 0);
            break;
        case 6:
            ItemUpWindow.transform.localPosition = new Vector3(6000, 1500, 0);
            break;
        case 7:
            ItemUpWindow.transform.localPosition = new Vector3(7000, 1500, 0);
            break;
        case 8:
            ItemUpWindow.transform.localPosition = new Vector3(8000, 1500, 0);
            break;
        case 9:
            ItemUpWindow.transform.localPosition = new Vector3(9000, 1500, 0);
            break;
        case 10:
            ItemUpWindow.transform.localPosition = new Vector3(10000, 1500, 0);
            break;
        case 11:
            ItemUpWindow.transform.localPosition = new Vector3(11000, 1500, 0);
            break;
        case 12:
            ItemUpWindow.transform.localPosition = new Vector3(12000, 1500, 0);
            break;
        case 13:
            ItemUpWindow.transform.localPosition = new Vector3(13000, 1500, 0);
            break;
        case 14:
            ItemUpWindow.transform.localPosition = new Vector3(14000, 1500, 0);
            break;
        case 15:
            ItemUpWindow.transform.localPosition = new Vector3(15000, 1500, 0);
            break;
        case 16:
            ItemUpWindow.transform.localPosition = new Vector3(16000, 1500, 0);
            break;
        case 17:
            ItemUpWindow.transform.localPosition = new Vector3(17000, 1500, 0);
            break;
        default:
            ItemUpWindow.transform.localPosition = new Vector3(1000, 1500, 0);
            break;
        }

    }

}
