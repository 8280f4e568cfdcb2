/*
 * Holds the game's shared progress in static fields and drives the title screen. Start reads the
 * screen size and shows the continue button when a saved flag equals 1. PushStartBt resets every
 * progress field to its new-game value, while LoadGame fills them from PlayerPrefs. Both then play
 * a sound and open one of two game scenes chosen by aspect ratio. The remaining handlers open a
 * store page, quit, or show and hide the privacy page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;//----------シーン移動

public class g_root : MonoBehaviour
{
    //----------アイテム
    public static int item_a;
    /// <summary>
    /// Static fields outlive scene loads and need no object reference, which is how the Bt_ and
    /// _Anime_Sc scripts read and change them.
    /// </summary>
    public static int item_b;
    public static int item_c;
    public static int item_d;
    public static int item_e;
    public static int item_f;
    public static int item_g;
    public static int item_h;
    public static int item_i;
    public static int item_j;
    public static int item_k;
    public static int item_l;
    public static int item_m;
    public static int item_n;//----------指し棒
    //----------移動
    public static int ichi = 1;
    public static int move_r;
    public static int move_l;
    public static int move_d;
    public static int hand;//----------手
    //----------ポップ
    public static int bt_a_cnt;//----------矢印
    /// <summary>
    /// A Bt_ object stays active for as many Update calls as its counter holds, then hides on the
    /// next one; for example, 30 keeps it up for 30 frames.
    /// </summary>
    public static int bt_b_cnt;//----------矢印
    public static int bt_c_cnt;//----------矢印
    //----------出来ごと
    public static int pass_a;//----------カード
    public static int pass_b;//----------コルクボード
    public static int pass_c;//----------キー
    public static int pass_d;//----------南京錠
    public static int pass_e;//----------カード
    public static int pass_f;//----------指紋
    public static int kakusi;//----------隠し
    //----------パネル
    public static int panel_a;
    public static int panel_b;
    public static int panel_c;
    public static int panel_d;
    //----------セーブ
    public static int save_on = 1;
    //----------フラグ
    public static int se_on;
    //----------引継ぎ
    int d_check;
    //----------プライバシー
    public GameObject ContButton;
    public GameObject PrivacyPage;
    /// <summary>
    /// Read once in Start, so a rotation after the title loads does not change which game scene
    /// opens.
    /// </summary>
    int width;
    int height;
    public AudioSource sound01;

    //----------起動時
    void Start()
    {
        width = Screen.width;
        height = Screen.height;

        // Replaces whatever was assigned in the Inspector with the first AudioSource on this
        // object.
        sound01 = GetComponent<AudioSource>();

        // Only the first touch is tracked, so a second finger pressed at the same time is ignored.
        Input.multiTouchEnabled = false;//----------マルチタッチ禁止

        // GetInt without a default returns 0 when the key is missing, so a fresh install hides the
        // continue button.
        d_check = PlayerPrefs.GetInt("CHO_kyukei_d_check");//----------引継ぎ

        if (d_check == 1)
        {
            ContButton.SetActive(true);//----------引継ぎありの場合ボタン表示
        }
    }

    void Update()
    {
    }

    //----------スタート------
    public void PushStartBt()
    {
        //----------変数リセット
        item_a = 0;
        // Restores every progress field to its new-game value, because static values from an
        // earlier playthrough in this session would otherwise carry into the new game.
        item_b = 0;
        item_c = 0;
        item_d = 0;
        item_e = 0;
        item_f = 0;
        item_g = 0;
        item_h = 0;
        item_i = 0;
        item_j = 0;
        item_k = 0;
        item_l = 0;
        item_m = 0;
        item_n = 0;
        //----------移動
        move_r = 0;
        move_l = 0;
        move_d = 0;
        ichi = 1;
        //----------手
        hand = 0;
        //----------ポップ
        bt_a_cnt = 0;
        bt_b_cnt = 0;
        bt_c_cnt = 0;
        //----------出来ごと
        pass_a = 0;
        pass_b = 0;
        pass_c = 0;
        pass_d = 0;
        pass_e = 0;
        pass_f = 0;
        kakusi = 0;
        //----------パネル
        panel_a = 0;
        panel_b = 0;
        panel_c = 0;
        panel_d = 0;
        //----------フラグ
        se_on = 0;
        //----------セーブ
        save_on = 1;

        sound01.PlayOneShot(sound01.clip);//----------音

        //----------ゲーム画面へ
        if (width * 1.6f > height)
        {
            // Uses the same test as ScreenC: width × 1.6 above height picks Game_02. So 1080×1920
            // (1728 ≤ 1920) gets Game_01, and 1440×1920 (2304) gets Game_02.
            SceneManager.LoadScene("Game_02");
        }

        else
        {
            SceneManager.LoadScene("Game_01");
        }
    }

    //----------引継ぎ------
    public void LoadGame()
    {
        //----------セーブデータ読み込み
        //----------アイテム
        item_a = PlayerPrefs.GetInt("CHO_kyukei_item_a", 0);
        // Each key falls back to 0 when absent, so fields missing from a partial save load as 0.
        item_b = PlayerPrefs.GetInt("CHO_kyukei_item_b", 0);
        item_c = PlayerPrefs.GetInt("CHO_kyukei_item_c", 0);
        item_d = PlayerPrefs.GetInt("CHO_kyukei_item_d", 0);
        item_e = PlayerPrefs.GetInt("CHO_kyukei_item_e", 0);
        item_f = PlayerPrefs.GetInt("CHO_kyukei_item_f", 0);
        item_g = PlayerPrefs.GetInt("CHO_kyukei_item_g", 0);
        item_h = PlayerPrefs.GetInt("CHO_kyukei_item_h", 0);
        item_i = PlayerPrefs.GetInt("CHO_kyukei_item_i", 0);
        item_j = PlayerPrefs.GetInt("CHO_kyukei_item_j", 0);
        item_k = PlayerPrefs.GetInt("CHO_kyukei_item_k", 0);
        item_l = PlayerPrefs.GetInt("CHO_kyukei_item_l", 0);
        item_m = PlayerPrefs.GetInt("CHO_kyukei_item_m", 0);
        item_n = PlayerPrefs.GetInt("CHO_kyukei_item_n", 0);
        //----------移動
        move_r = PlayerPrefs.GetInt("CHO_kyukei_move_r", 0);
        move_l = PlayerPrefs.GetInt("CHO_kyukei_move_l", 0);
        move_d = PlayerPrefs.GetInt("CHO_kyukei_move_d", 0);
        ichi = PlayerPrefs.GetInt("CHO_kyukei_ichi", 0);
        //----------出来ごと
        pass_a = PlayerPrefs.GetInt("CHO_kyukei_pass_a", 0);
        pass_b = PlayerPrefs.GetInt("CHO_kyukei_pass_b", 0);
        pass_c = PlayerPrefs.GetInt("CHO_kyukei_pass_c", 0);
        pass_d = PlayerPrefs.GetInt("CHO_kyukei_pass_d", 0);
        pass_e = PlayerPrefs.GetInt("CHO_kyukei_pass_e", 0);
        pass_f = PlayerPrefs.GetInt("CHO_kyukei_pass_f", 0);
        kakusi = PlayerPrefs.GetInt("CHO_kyukei_kakusi", 0);
        //----------パネル
        panel_a = PlayerPrefs.GetInt("CHO_kyukei_panel_a", 0);
        panel_b = PlayerPrefs.GetInt("CHO_kyukei_panel_b", 0);
        panel_c = PlayerPrefs.GetInt("CHO_kyukei_panel_c", 0);
        panel_d = PlayerPrefs.GetInt("CHO_kyukei_panel_d", 0);
        //----------フラグ
        se_on = PlayerPrefs.GetInt("CHO_kyukei_se_on", 0);
        //----------ポップ
        bt_a_cnt = 0;
        // The pop-up counters, hand and save_on are not read from storage; they restart at the
        // same values PushStartBt uses.
        bt_b_cnt = 0;
        bt_c_cnt = 0;
        //----------手
        hand = 0;
        //----------セーブ
        save_on = 1;

        sound01.PlayOneShot(sound01.clip);//----------音

        //----------ゲーム画面へ
        if (width * 1.6f > height)
        {
            // The aspect test matches PushStartBt, so continued and new games open the same scene
            // on a given screen.
            SceneManager.LoadScene("Game_02");
        }

        else
        {
            SceneManager.LoadScene("Game_01");
        }
    }

    //----------他のゲーム------
    public void TeldelinGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
    }

    //----------きゅうけいだけ下さい
    public void CloseGame()
    {
        // Quit has no effect while running in the Unity Editor.
        Application.Quit();
    }

    //----------プライバシー----------
    public void PrivacyPolicy()
    {
        // The page stays open until PrivacyClose hides it.
        PrivacyPage.SetActive(true);
    }

    //----------終了
    public void PrivacyClose()
    {
        PrivacyPage.SetActive(false);
    }
}
