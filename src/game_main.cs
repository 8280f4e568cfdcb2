/*
 * Runs a one-scene escape puzzle. Public parameterless handlers change progress values kept in
 * static fields of g_root: item slots, solved codes, the current view ichi and the move targets.
 * DisplayMap then slides the large AllMap object so that view is on screen and shows only the
 * arrows whose target is nonzero. Start rebuilds the whole visible scene from g_root, so loaded or
 * carried-over progress looks the same as when it was left. Item slots hold 0 (not found), 1
 * (held) or 2 (used), and hand holds the number of the selected item. SaveGame writes g_root to
 * PlayerPrefs only while save_on is 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The component keeps only scene references and short-lived puzzle input, such as dial digits and
/// recent-press strings; all lasting progress is read from and written to g_root.
/// </summary>
public class game_main : MonoBehaviour {
	
	/// <summary>
	/// Parent of every view. DisplayMap and the scripted events set its local position to a fixed
	/// value per view, for example (-2000,1500) for view 13, and that position decides which view
	/// is visible.
	/// </summary>
	public GameObject AllMap;
	/// <summary>
	/// A single panel whose x position chooses the visible page. Item pages sit at multiples of
	/// 1000 in letter order, A at 1000 through N at 14000. 15000 and 16000 are the altered box and
	/// memo, 17000 is set by CloseChoise, 18000 by SaveGame, and 0 by itemUPback and ContinueGame.
	/// </summary>
	public GameObject ItemUpWindow;
	/// <summary>
	/// The arrow buttons are active only when the matching g_root.move_l, move_r or move_d target
	/// is nonzero.
	/// </summary>
	public GameObject BtLeft;
	public GameObject BtRight;
	public GameObject BtDown;
	/// <summary>
	/// World objects for items still lying in the room. Each is hidden by its pickup handler and
	/// again in Start once its item slot is nonzero.
	/// </summary>
	public GameObject Pench;
	/// <summary>
	/// Hidden together once item_a reaches 2 in c028_harigane, and again in Start for a loaded
	/// state with item_a 2.
	/// </summary>
	public GameObject Harigane_S;
	public GameObject Harigane;
	public GameObject Hako;
	public GameObject MiniKey;
	public GameObject Memo;
	public GameObject Banana;
	/// <summary>
	/// Shown when item_e is 2, either by the c024 event or by Start.
	/// </summary>
	public GameObject Banana_Use;
	public GameObject Driver;
	/// <summary>
	/// Ki_A, Ki_B and Ki_C are hidden once item_g, item_h and item_j become nonzero.
	/// </summary>
	public GameObject Ki_A;
	public GameObject Ki_B;
	public GameObject Ki_C;
	public GameObject Kyuban;
	public GameObject Tori;
	public GameObject Berry;
	/// <summary>
	/// Shown when item_m is 2, set by the berry handlers or restored in Start.
	/// </summary>
	public GameObject Berry_Use;
	/// <summary>
	/// Visible only while item_m is 2 and item_n is still 0: after the berry is used and before the
	/// key is picked up.
	/// </summary>
	public GameObject Deguchi_Key;
	/// <summary>
	/// Covers for dial puzzles A and B. Each is swapped for its _Open counterpart once pass_a or
	/// pass_b becomes 1.
	/// </summary>
	public GameObject Nyuryoku_A;
	public GameObject Nyuryoku_B;
	public GameObject Nyuryoku_A_Open;
	public GameObject Nyuryoku_B_Open;
	/// <summary>
	/// Hidden once pass_d is 1, both by the sequence handlers and in Start.
	/// </summary>
	public GameObject Nyuryoku_D;
	/// <summary>
	/// Press-highlight objects activated on every sequence press, together with a g_root.bt_*_cnt
	/// value of 5.
	/// </summary>
	public GameObject Bt_D_L;
	public GameObject Bt_D_R;
	public GameObject Bt_E_L;
	public GameObject Bt_E_C;
	public GameObject Bt_E_R;
	/// <summary>
	/// Shown once item_n is 2, either after the exit-key event or at Start.
	/// </summary>
	public GameObject DoorOpen;
	/// <summary>
	/// Scripted-event objects activated once when a puzzle is solved or an item is used. The
	/// handlers that enable them place AllMap themselves instead of calling DisplayMap.
	/// </summary>
	public GameObject DoorAnime;
	public GameObject SaruAnime;
	public GameObject ToriAnime;
	public GameObject KyubanAnime;
	public GameObject KakusiAnime;
	public GameObject KeyAnime;
	public GameObject PassDAnime;
	public GameObject PassEAnime;
	/// <summary>
	/// Deactivated whenever se_on is 1 or 2. Only seButton turns it back on, when it cycles to 0.
	/// </summary>
	public GameObject BgmCtr;
	/// <summary>
	/// Shows "BGM\nSE", "SE" or "MUTE" for se_on 0, 1 and 2.
	/// </summary>
	public GameObject SeText;
	/// <summary>
	/// Inventory icons. An icon is active while its slot is 1; B2 and D2 are active while item_b or
	/// item_d is 2.
	/// </summary>
	public GameObject ItemICon_A;
	public GameObject ItemICon_B;
	public GameObject ItemICon_C;
	public GameObject ItemICon_D;
	public GameObject ItemICon_E;
	public GameObject ItemICon_F;
	public GameObject ItemICon_G;
	public GameObject ItemICon_H;
	public GameObject ItemICon_I;
	public GameObject ItemICon_J;
	public GameObject ItemICon_K;
	public GameObject ItemICon_L;
	public GameObject ItemICon_M;
	public GameObject ItemICon_N;
	public GameObject ItemICon_B2;
	public GameObject ItemICon_D2;
	/// <summary>
	/// Selection frame. Icon_* handlers move it onto the chosen icon, and every handler that
	/// consumes an item hides it.
	/// </summary>
	public GameObject ItemICon_Waku;
	/// <summary>
	/// Digit labels for dial puzzles A and C. Every dial handler writes both a label and its _S
	/// twin, so the pair shows the same digit.
	/// </summary>
	public GameObject Dial_AA_Text;
	public GameObject Dial_AB_Text;
	public GameObject Dial_AC_Text;
	public GameObject Dial_CA_Text;
	public GameObject Dial_CB_Text;
	public GameObject Dial_CC_Text;
	public GameObject Dial_AA_Text_S;
	public GameObject Dial_AB_Text_S;
	public GameObject Dial_AC_Text_S;
	public GameObject Dial_CA_Text_S;
	public GameObject Dial_CB_Text_S;
	public GameObject Dial_CC_Text_S;
	
	/// <summary>
	/// Scratch value holding the current combination as one decimal number. Each kettei method and
	/// PanelCheck overwrite it before comparing.
	/// </summary>
	private int chk;
	
	//効果音
	private AudioSource sound01;
	/// <summary>
	/// Together with sound01, these are played by role. sound01 plays on pickups, sound02 on dial
	/// turns and selections, sound03 on item use, and sound04 and sound08 on moves such as opening
	/// doors or lids. sound05 plays on a correct code and sound11 on a wrong one. sound06 plays at
	/// the exit door, sound07 on sequence presses, sound09 on closing and on the memo, sound10 on
	/// refusal and sound12 on save.
	/// </summary>
	private AudioSource sound02;
	private AudioSource sound03;
	private AudioSource sound04;
	private AudioSource sound05;
	private AudioSource sound06;
	private AudioSource sound07;
	private AudioSource sound08;
	private AudioSource sound09;
	private AudioSource sound10;
	private AudioSource sound11;
	private AudioSource sound12;
	
	// パスワード入力画面用変数
	public int[] dial_a = new int[3];  // 誕生石
	public int[] dial_b = new int[3];  // ３
	public int[] dial_c = new int[3];  // 裏面
	
	//パスワード３の入力変数
	public GameObject[] ButtonDial_B = new GameObject[3];  // 数字入力
	/// <summary>
	/// Indexed by digit value, so it needs ten entries. ChangeDialB shows Dial_B_Pic[d] on the
	/// button for digit d.
	/// </summary>
	public Sprite[] Dial_B_Pic = new Sprite[10];  // 数字画像
	
	//パネル入力変数
	public GameObject[] PanelDial_F = new GameObject[4];  // パネル
	/// <summary>
	/// Index 0 is the empty slot and 1 to 4 are the four pieces, matching the values of
	/// g_root.panel_a to panel_d. Each array therefore needs five sprites.
	/// </summary>
	public Sprite[] Dial_FA_Pic = new Sprite[5];  // パネル１
	public Sprite[] Dial_FB_Pic = new Sprite[5];  // パネル２
	public Sprite[] Dial_FC_Pic = new Sprite[5];  // パネル３
	public Sprite[] Dial_FD_Pic = new Sprite[5];  // パネル４
	
	//入力チェック
	private string chk_m_d = "ZZZZZZ";
	/// <summary>
	/// Sliding windows of the most recent presses for the two sequence puzzles, six and nine
	/// characters long. The Z padding never matches a target. DisplayMap resets each window on
	/// entering view 4 or view 35.
	/// </summary>
	private string chk_m_e = "ZZZZZZZZZ";
	
	//画面サイズ
	private int width;
	/// <summary>
	/// Screen size, captured once in Start. c037_door compares these values to choose between the
	/// two ending scenes.
	/// </summary>
	private int height;
	
	//起動時の処理
	void Start () 
	{
		width = Screen.width;
		height = Screen.height;
		
		dial_a[0] = 0;
		dial_a[1] = 0;
		dial_a[2] = 0;
		dial_b[0] = 0;
		dial_b[1] = 0;
		dial_b[2] = 0;
		dial_c[0] = 0;
		dial_c[1] = 0;
		dial_c[2] = 0;
		
		/* マルチタッチ無効*/
		Input.multiTouchEnabled = false;
		
		//移動矢印の制御
		if (g_root.move_l == 0)
		{
			// Arrows are first hidden from the loaded move targets. DisplayMap then recomputes the
			// targets for the current view and re-applies the same rule; for an ichi with no case
			// in its table, these loaded values stay in force.
			BtLeft.SetActive(false);
		}
		if (g_root.move_r == 0)
		{
			BtRight.SetActive(false);
		}
		if (g_root.move_d == 0)
		{
			BtDown.SetActive(false);
		}
		
		//現在位置の表示
		DisplayMap();
		
		//もっている操作ボタンの表示
		if (g_root.item_a == 1)
		{
			// Icons are restored from the slot values. Value 1 shows the normal icon; item_b and
			// item_d use 2 for their altered forms, which have their own icons B2 and D2.
			ItemICon_A.SetActive(true);
		}
		if (g_root.item_b == 1)
		{
			ItemICon_B.SetActive(true);
		}
		if (g_root.item_b == 2)
		{
			ItemICon_B2.SetActive(true);
		}
		if (g_root.item_c == 1)
		{
			ItemICon_C.SetActive(true);
		}
		if (g_root.item_d == 1)
		{
			ItemICon_D.SetActive(true);
		}
		if (g_root.item_d == 2)
		{
			ItemICon_D2.SetActive(true);
		}
		if (g_root.item_e == 1)
		{
			ItemICon_E.SetActive(true);
		}
		if (g_root.item_f == 1)
		{
			ItemICon_F.SetActive(true);
		}
		if (g_root.item_g == 1)
		{
			ItemICon_G.SetActive(true);
		}
		if (g_root.item_h == 1)
		{
			ItemICon_H.SetActive(true);
		}
		if (g_root.item_i == 1)
		{
			ItemICon_I.SetActive(true);
		}
		if (g_root.item_j == 1)
		{
			ItemICon_J.SetActive(true);
		}
		if (g_root.item_k == 1)
		{
			ItemICon_K.SetActive(true);
		}
		if (g_root.item_l == 1)
		{
			ItemICon_L.SetActive(true);
		}
		if (g_root.item_m == 1)
		{
			ItemICon_M.SetActive(true);
		}
		if (g_root.item_n == 1)
		{
			ItemICon_N.SetActive(true);
		}
		
		//各答えの制御
		if (g_root.item_a == 2)
		{
			// A slot value of 2 means the item was used, so the room changes it caused are applied
			// again. This way a reloaded game shows the same objects as before.
			Harigane_S.SetActive(false);
			Harigane.SetActive(false);
		}
		if (g_root.item_e == 2)
		{
			Banana_Use.SetActive(true);
		}

		if (g_root.item_m == 2)
		{
			Berry_Use.SetActive(true);
		}
		if (g_root.item_n == 2)
		{
			DoorOpen.SetActive(true);
		}
		
		// The arrays were just zeroed, so the solved digits 9, 5 and 2 are written back into the
		// labels. dial_a itself stays at 0.
		if (g_root.pass_a == 1)
		{
			Nyuryoku_A_Open.SetActive(true);
			Nyuryoku_A.SetActive(false);
			Dial_AA_Text.GetComponent<Text>().text = "9";
			Dial_AB_Text.GetComponent<Text>().text = "5";
			Dial_AC_Text.GetComponent<Text>().text = "2";
			Dial_AA_Text_S.GetComponent<Text>().text = "9";
			Dial_AB_Text_S.GetComponent<Text>().text = "5";
			Dial_AC_Text_S.GetComponent<Text>().text = "2";
		}
		if (g_root.pass_b == 1)
		{
			Nyuryoku_B_Open.SetActive(true);
			Nyuryoku_B.SetActive(false);
		}
		// For pass_c, only the _S labels get the solved digits back.
		if (g_root.pass_c == 1)
		{
			Dial_CA_Text_S.GetComponent<Text>().text = "4";
			Dial_CB_Text_S.GetComponent<Text>().text = "6";
			Dial_CC_Text_S.GetComponent<Text>().text = "8";
		}
		if (g_root.pass_d == 1)
		{
			Nyuryoku_D.SetActive(false);
		}
		
		//移動先でのアイテム表示
		if (g_root.item_a != 0)
		{
			// Any nonzero slot value (held, used or altered) means the item has left the room, so
			// its world object stays hidden.
			Pench.SetActive(false);
		}
		if (g_root.item_b != 0)
		{
			Hako.SetActive(false);
		}
		if (g_root.item_c != 0)
		{
			MiniKey.SetActive(false);
		}
		if (g_root.item_d != 0)
		{
			Memo.SetActive(false);
		}
		if (g_root.item_e != 0)
		{
			Banana.SetActive(false);
		}
		if (g_root.item_g != 0)
		{
			Ki_A.SetActive(false);
		}
		if (g_root.item_h != 0)
		{
			Ki_B.SetActive(false);
		}
		if (g_root.item_j != 0)
		{
			Ki_C.SetActive(false);
		}
		if (g_root.item_k != 0)
		{
			Kyuban.SetActive(false);
		}
		if (g_root.item_l != 0)
		{
			Tori.SetActive(false);
		}
		if (g_root.item_m != 0)
		{
			Berry.SetActive(false);
		}
		// Same condition c038_key checks. The key reappears only between using the berry and
		// taking the key.
		if (g_root.item_n == 0 && g_root.item_m == 2)
		{
			Deguchi_Key.SetActive(true);
		}
		
		//パネル表示
		if (g_root.panel_a >= 1)
		{
			// A placed piece 1 to 4 selects that sprite from the slot's own array. A value of 0
			// keeps the empty sprite the object already has. Values must stay within 0 to 4 to
			// index the five-entry arrays.
			PanelDial_F[0].GetComponent<Image>().sprite = Dial_FA_Pic[g_root.panel_a];
		}
		if (g_root.panel_b >= 1)
		{
			PanelDial_F[1].GetComponent<Image>().sprite = Dial_FB_Pic[g_root.panel_b];
		}
		if (g_root.panel_c >= 1)
		{
			PanelDial_F[2].GetComponent<Image>().sprite = Dial_FC_Pic[g_root.panel_c];
		}
		if (g_root.panel_d >= 1)
		{
			PanelDial_F[3].GetComponent<Image>().sprite = Dial_FD_Pic[g_root.panel_d];
		}
		
		//効果音
		if (g_root.se_on == 0)
		{
			// se_on 0 sets full listener volume and shows BGM and SE. 1 keeps the current volume
			// and hides the music controller. 2 also sets AudioListener.volume to 0, which mutes
			// everything.
			AudioListener.volume = 1;
			SeText.GetComponent<Text>().text = "BGM\nSE";
		}
		else
		{
			SeText.GetComponent<Text>().text = "SE";
			BgmCtr.SetActive(false);
			if (g_root.se_on == 2)
			{
				AudioListener.volume = 0;
				SeText.GetComponent<Text>().text = "MUTE";
			}
		}
		
		//セーブボタン
		g_root.save_on = 0;
		
		// save_on was just reset to 0, so saving is allowed again on every scene start.
		// GetComponents returns sources in component order, so the order on the object fixes which
		// clip each soundNN plays. With fewer than twelve sources, the indexing here throws
		// IndexOutOfRangeException.
		AudioSource[] sounds = GetComponents<AudioSource>();
	    sound01 = sounds[0];
	    sound02 = sounds[1];
	    sound03 = sounds[2];
	    sound04 = sounds[3];
	    sound05 = sounds[4];
	    sound06 = sounds[5];
	    sound07 = sounds[6];
	    sound08 = sounds[7];
	    sound09 = sounds[8];
	    sound10 = sounds[9];
	    sound11 = sounds[10];
	    sound12 = sounds[11];
	}
	
	//毎フレームの処理
	void Update ()
	{
		
	}
	
	//----------ストーリー画面-----------
	//アイテム入手画面
	public void itemUPback()
	{
		// Position 0 is the window's resting place; ContinueGame sets the same position.
		ItemUpWindow.transform.localPosition = new Vector3(0,0,0);
	}
	
	//---画像アイテム------
	//ねこダンボール
	public void c000_item_b2()
	{
		sound01.PlayOneShot(sound01.clip);
		g_root.item_i = 1;
		g_root.item_b = 3;
		ItemICon_B2.SetActive(false);
		ItemICon_Waku.SetActive(false);
		ItemICon_I.SetActive(true);
		ItemUpWindow.transform.localPosition = new Vector3(9000,0,0);
	}
	
	//ダンボール
	public void c000_item_b()
	{
		// Acts only while hand is 6 (item F selected). F is consumed as item_f 2, the box becomes
		// item_b 2 with icon B2, the selection is cleared and page 15000 opens. Any other
		// selection does nothing, not even a sound.
		if (g_root.hand == 6)
		{
			sound03.PlayOneShot(sound03.clip);
			g_root.item_f = 2;
			g_root.item_b = 2;
			g_root.hand = 0;
			ItemICon_B.SetActive(false);
			ItemICon_B2.SetActive(true);
			ItemICon_F.SetActive(false);
			ItemICon_Waku.SetActive(false);
			ItemUpWindow.transform.localPosition = new Vector3(15000,0,0);
		}
	}
	
	//雨メモ
	public void c000_item_d()
	{
		// No condition is checked: every call sets item_d to 2, swaps icon D for D2 and shows page
		// 16000.
		sound09.PlayOneShot(sound09.clip);
		g_root.item_d = 2;
		ItemICon_D.SetActive(false);
		ItemICon_D2.SetActive(true);
		ItemUpWindow.transform.localPosition = new Vector3(16000,0,0);
	}
	
	//---MAP関連----
	//オープニング
	public void c001_opening()
	{
		// Navigation handlers like this one only set ichi and leave the rest to DisplayMap. For
		// example, ichi 2 puts AllMap at (-1000,0) with right going to 13 and left to 37.
		g_root.ichi = 2;
		DisplayMap();
	}
	
	//リスの抽斗
	public void c002_risu()
	{
		g_root.ichi = 3;
		DisplayMap();
	}
	
	//トリの抽斗
	public void c002_tori()
	{
		g_root.ichi = 10;
		DisplayMap();
	}
	
	//宝箱の顔
	public void c003_kao()
	{
		g_root.ichi = 4;
		DisplayMap();
	}
	
	//宝箱の上蓋
	public void c003_ue()
	{
		// Requires pass_d, solved by the left/right sequence. Without it, only the refusal sound
		// plays and the view stays the same.
		if (g_root.pass_d == 1)
		{
			sound08.PlayOneShot(sound08.clip);
			g_root.ichi = 5;
			DisplayMap();
		}
		else
		{
			sound10.PlayOneShot(sound10.clip);
		}
	}
	
	//宝箱の下蓋
	public void c003_sita()
	{
		// The view depends on state: 6 by default, 7 when pass_b, pass_e and pass_c are all 1, and
		// 8 when pass_f is also 1. Example: pass_b=1, pass_e=1, pass_c=1 and pass_f=0 gives view
		// 7.
		g_root.ichi = 6;
		if (g_root.pass_b == 1 && g_root.pass_e == 1 && g_root.pass_c == 1)
		{
			sound08.PlayOneShot(sound08.clip);
			g_root.ichi = 7;
			if (g_root.pass_f == 1)
			{
				g_root.ichi = 8;
			}
		}
		DisplayMap();
	}
	
	//ショートケーキ
	public void c005_banana()
	{
		// Shared pickup pattern: act only while the slot is 0, set it to 1, hide the world object,
		// show the icon, then move ItemUpWindow to that item's page. A second call does nothing.
		if (g_root.item_e == 0)
		{
			sound01.PlayOneShot(sound01.clip);
			g_root.item_e = 1;
			Banana.SetActive(false);
			ItemICon_E.SetActive(true);
			ItemUpWindow.transform.localPosition = new Vector3(5000,0,0);
		}
	}
	
	//宝箱の中
	public void c006_open()
	{
		// Gives the same result as the unlocked branch of c003_sita, but without its checks: view
		// 8 if pass_f is 1, else view 7.
		sound08.PlayOneShot(sound08.clip);
		g_root.ichi = 7;
		if (g_root.pass_f == 1)
		{
			g_root.ichi = 8;
		}
		DisplayMap();
	}
	
	//勝手口扉
	public void c008_open()
	{
		sound04.PlayOneShot(sound04.clip);
		// View 9's down arrow leads back to view 3, as set by DisplayMap's case 9.
		g_root.ichi = 9;
		DisplayMap();
	}

	//白い旗
	public void c009_kyuban()
	{
		if (g_root.item_k == 0)
		{
			sound01.PlayOneShot(sound01.clip);
			g_root.item_k = 1;
			Kyuban.SetActive(false);
			ItemICon_K.SetActive(true);
			ItemUpWindow.transform.localPosition = new Vector3(11000,0,0);
		}
	}
	
	//扉を閉める
	public void c009_close()
	{
		// Returns to view 8 whatever the value of pass_f.
		sound09.PlayOneShot(sound09.clip);
		g_root.ichi = 8;
		DisplayMap();
	}
	
	//扉を開ける
	public void c010_open()
	{
		// Goes to view 12 once the bird has been used (item_l 2), otherwise to view 11.
		sound04.PlayOneShot(sound04.clip);
		g_root.ichi = 11;
		if (g_root.item_l == 2)
		{
			g_root.ichi = 12;
		}
		DisplayMap();
	}

	//回る小鳥
	public void c011_tori()
	{
		// Item-use event order: consume the selected item (slot 2, hand 0, icon and frame hidden),
		// set fixed move targets, block saving with save_on 1, and set ichi. Then it enables the
		// animation object and sets AllMap directly to (-2000,7500), a position no DisplayMap case
		// uses. DisplayMap is not called, so only BtDown is changed here.
		if (g_root.hand == 12)
		{
			sound03.PlayOneShot(sound03.clip);
			g_root.item_l = 2;
			g_root.hand = 0;
			ItemICon_L.SetActive(false);
			ItemICon_Waku.SetActive(false);
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 2;
			g_root.save_on = 1;
			g_root.ichi = 12;
			BtDown.SetActive(false);
			ToriAnime.SetActive(true);
			AllMap.transform.localPosition = new Vector3(-2000,7500,0); 
		}
	}

	//赤いフルーツ
	public void c012_berry()
	{
		// Same pickup pattern for item M. Its page sits at 13000, matching Icon_M.
		if (g_root.item_m == 0)
		{
			sound01.PlayOneShot(sound01.clip);
			g_root.item_m = 1;
			Berry.SetActive(false);
			ItemICon_M.SetActive(true);
			ItemUpWindow.transform.localPosition = new Vector3(13000,0,0);
		}
	}
	
	//３段ロッカー上段
	public void c013_3dan_fukan()
	{
		g_root.ichi = 15;
		DisplayMap();
	}
	
	//３段ロッカー下段
	public void c013_3dan()
	{
		g_root.ichi = 14;
		DisplayMap();
	}
	
	//窓の左側のスイッチ
	public void c013_mado_left()
	{
		g_root.ichi = 21;
		DisplayMap();
	}
	
	//窓の右側のスイッチ
	public void c013_mado_right()
	{
		g_root.ichi = 22;
		DisplayMap();
	}
	
	//天井の猿
	public void c013_saru()
	{
		g_root.ichi = 23;
		DisplayMap();
	}
	
	//机の引き出し
	public void c013_mini_table()
	{
		// View 25 needs two things: the drawer item not yet taken (item_f 0) and item E already
		// used (item_e 2). Any other state gives view 24.
		g_root.ichi = 24;
		if (g_root.item_f == 0 && g_root.item_e == 2)
		{
			g_root.ichi = 25;
		}
		DisplayMap();
	}
	
	//ロッカー最上部
	public void c014_top()
	{
		// View 17 requires pass_e, pass_a and pass_c together. Without all three, view 16 is shown
		// with no sound.
		g_root.ichi = 16;
		if (g_root.pass_e == 1 && g_root.pass_a == 1 && g_root.pass_c == 1)
		{
			sound08.PlayOneShot(sound08.clip);
			g_root.ichi = 17;
		}
		DisplayMap();
	}
	
	//ロッカー中部
	public void c014_middle()
	{
		// Goes to view 18 unconditionally, with the opening sound.
		sound08.PlayOneShot(sound08.clip);
		g_root.ichi = 18;
		DisplayMap();
	}
	
	//ロッカー最下部
	public void c014_bottom()
	{
		// Goes to view 20 once pass_c is 1, otherwise to view 19.
		g_root.ichi = 19;
		if (g_root.pass_c == 1)
		{
			sound08.PlayOneShot(sound08.clip);
			g_root.ichi = 20;
		}
		DisplayMap();
	}
	
	//南京錠をあける
	public void c016_open()
	{
		// Sets view 17 unconditionally, the same view c016_kettei shows after a correct code.
		sound08.PlayOneShot(sound08.clip);
		g_root.ichi = 17;
		DisplayMap();
	}	
	
	//---------アイテム関連---------
	//小型の鍵
	public void c017_minikey()
	{
		if (g_root.item_c == 0)
		{
			sound01.PlayOneShot(sound01.clip);
			g_root.item_c = 1;
			MiniKey.SetActive(false);
			ItemICon_C.SetActive(true);
			ItemUpWindow.transform.localPosition = new Vector3(3000,0,0);
		}
	}
	
	//ロッカーを閉める
	public void c017_close()
	{
		sound09.PlayOneShot(sound09.clip);
		g_root.ichi = 15;
		DisplayMap();
	}
	
	//キーを入れる台
	public void c018_panel()
	{
		// Same pickup pattern for item G, with page 7000.
		if (g_root.item_g == 0)
		{
			sound01.PlayOneShot(sound01.clip);
			g_root.item_g = 1;
			Ki_A.SetActive(false);
			ItemICon_G.SetActive(true);
			ItemUpWindow.transform.localPosition = new Vector3(7000,0,0);
		}
	}
	
	//メモ
	public void c020_memo()
	{
		if (g_root.item_d == 0)
		{
			sound01.PlayOneShot(sound01.clip);
			g_root.item_d = 1;
			Memo.SetActive(false);
			ItemICon_D.SetActive(true);
			ItemUpWindow.transform.localPosition = new Vector3(4000,0,0);
		}
	}
	
	//隙間
	public void c024()
	{
		// Using item E (hand 5) here runs an event. It sets move_d to 13 and ichi to 25, shows
		// SaruAnime and Banana_Use, and places AllMap at (-2000,9000). Other selections do
		// nothing.
		if (g_root.hand == 5)
		{
			sound03.PlayOneShot(sound03.clip);
			g_root.item_e = 2;
			g_root.hand = 0;
			ItemICon_E.SetActive(false);
			ItemICon_Waku.SetActive(false);
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 13;
			g_root.save_on = 1;
			g_root.ichi = 25;
			BtDown.SetActive(false);
			SaruAnime.SetActive(true);
			Banana_Use.SetActive(true);
			AllMap.transform.localPosition = new Vector3(-2000,9000,0); 
		}
	}
	
	//赤いドライバー
	public void c025_driver()
	{
		// After the pickup it switches straight to view 24, so the drawer no longer shows view 25.
		// This follows from c013_mini_table's rule, since item_f is now 1.
		if (g_root.item_f == 0)
		{
			sound01.PlayOneShot(sound01.clip);
			g_root.item_f = 1;
			ItemICon_F.SetActive(true);
			ItemUpWindow.transform.localPosition = new Vector3(6000,0,0);
			g_root.ichi = 24;
			DisplayMap();
		}
	}
	
	//机の棚
	public void c026_tana()
	{
		g_root.ichi = 27;
		DisplayMap();
	}
	
	//窓の左側のスイッチ
	public void c026_mado_left()
	{
		g_root.ichi = 32;
		DisplayMap();
	}
	
	//窓の右側のスイッチ
	public void c026_mado_right()
	{
		g_root.ichi = 33;
		DisplayMap();
	}
	
	//きのこ
	public void c026_kinoko()
	{
		g_root.ichi = 34;
		DisplayMap();
	}
	
	//箱の上スイッチ
	public void c027_tana()
	{
		// Goes to view 29 once item A has been used (item_a 2), otherwise to view 28.
		g_root.ichi = 28;
		if (g_root.item_a == 2)
		{
			sound04.PlayOneShot(sound04.clip);
			g_root.ichi = 29;
		}
		DisplayMap();
	}
	
	//針金を使う
	public void c028_harigane()
	{
		// Requires item A selected (hand 1). A is then used, both wire objects are hidden and the
		// view returns to 27. Any other selection plays the refusal sound.
		if (g_root.hand == 1)
		{
			sound03.PlayOneShot(sound03.clip);
			g_root.item_a = 2;
			g_root.hand = 0;
			ItemICon_A.SetActive(false);
			ItemICon_Waku.SetActive(false);
			Harigane.SetActive(false);
			Harigane_S.SetActive(false);
			g_root.ichi = 27;
			DisplayMap();
		}
		else
		{
			sound10.PlayOneShot(sound10.clip);
		}
	}
	
	//箱の下スイッチ
	public void c029_sita()
	{
		g_root.ichi = 30;
		DisplayMap();
	}
	
	//うさぎの置物
	public void c029_usagi()
	{
		g_root.ichi = 31;
		DisplayMap();
	}
	
	//箱の上に戻る
	public void c030_ue()
	{
		g_root.ichi = 29;
		DisplayMap();
	}
	
	//箱
	public void c030_hako()
	{
		// Same pickup pattern for item B, with page 2000.
		if (g_root.item_b == 0)
		{
			sound01.PlayOneShot(sound01.clip);
			g_root.item_b = 1;
			ItemICon_B.SetActive(true);
			ItemUpWindow.transform.localPosition = new Vector3(2000,0,0);
			Hako.SetActive(false);
		}
	}

	//きのこ
	public void c034_kinoko()
	{
		// Goes to view 36 once pass_e is 1. Otherwise it goes to view 35, where DisplayMap clears
		// the nine-press window.
		g_root.ichi = 35;
		if (g_root.pass_e == 1)
		{
			sound08.PlayOneShot(sound08.clip);
			g_root.ichi = 36;
		}
		DisplayMap();
	}

	//パネルを入れる台
	public void c036_panel()
	{
		// The first call picks up item H. Once item_h is nonzero, the same button moves to view 59
		// instead.
		if (g_root.item_h == 0)
		{
			sound01.PlayOneShot(sound01.clip);
			g_root.item_h = 1;
			ItemICon_H.SetActive(true);
			ItemUpWindow.transform.localPosition = new Vector3(8000,0,0);
			Ki_B.SetActive(false);
		}
		else
		{
			g_root.ichi = 59;
			DisplayMap();
		}
	}
	
	//額が飾ってある場所
	public void c037_patishie()
	{
		g_root.ichi = 38;
		DisplayMap();
	}
	
	//額の裏
	public void c037_tana()
	{
		g_root.ichi = 39;
		DisplayMap();
	}
	
	//落下穴
	public void c037_kakusi()
	{
		// The first call (kakusi 0) plays a one-time event: kakusi becomes 1, saving is blocked
		// and the view drops to 45. If the memo was taken, in either form, it is discarded as
		// item_d 3 and the selection is cleared. Later calls just go to view 45 with a sound.
		if (g_root.kakusi == 0)
		{
			sound03.PlayOneShot(sound03.clip);
			g_root.kakusi = 1;
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 37;
			g_root.save_on = 1;
			g_root.ichi = 45;
			BtRight.SetActive(false);
			BtLeft.SetActive(false);
			KakusiAnime.SetActive(true);
			AllMap.transform.localPosition = new Vector3(0,9000,0); 
			if (g_root.item_d >= 1)
			{
				g_root.item_d = 3;
				g_root.hand = 0;
				ItemICon_D.SetActive(false);
				ItemICon_D2.SetActive(false);
				ItemICon_Waku.SetActive(false);
			}
		}
		else
		{
			sound04.PlayOneShot(sound04.clip);
			g_root.ichi = 45;
			DisplayMap();
		}
	}

	//赤いドア
	public void c037_door()
	{
		// With the exit key used (item_n 2), saving is blocked and an ending scene loads.
		// Otherwise view 44 is shown.
		if (g_root.item_n == 2)
		{
			sound06.PlayOneShot(sound06.clip);
			g_root.save_on = 1;
			// Ending_B is chosen when width times 1.6 exceeds height. Example: 1080x1920 gives
			// 1728, below 1920, so Ending loads; 1536x2048 gives 2457.6, above 2048, so Ending_B
			// loads.
			if (width * 1.6f > height) {
                SceneManager.LoadScene("Ending_B");
            }
            else {
            	SceneManager.LoadScene("Ending");
            }
		}
		else
		{
			g_root.ichi = 44;
			DisplayMap();
		}
	}
	
	//南京錠に赤い実を
	public void c038_berry()
	{
		// With item M selected, the berry event runs and places AllMap at (0,10500). Without it,
		// the button opens view 60 only while the berry is unused; once item_m is 2, nothing
		// happens.
		if (g_root.hand == 13)
		{
			sound03.PlayOneShot(sound03.clip);
			g_root.item_m = 2;
			g_root.hand = 0;
			ItemICon_M.SetActive(false);
			ItemICon_Waku.SetActive(false);
			g_root.save_on = 1;
			BtDown.SetActive(false);
			KeyAnime.SetActive(true);
			AllMap.transform.localPosition = new Vector3(0,10500,0); 
			Deguchi_Key.SetActive(true);
			Berry_Use.SetActive(true);
		}
		else if (g_root.item_m != 2)
		{
			g_root.ichi = 60;
			DisplayMap();
		}
	}
	
	//上部南京鍵に赤い実を
	public void c060_berry()
	{
		// The same event as the first branch of c038_berry, reached from view 60. Any other
		// selection does nothing here.
		if (g_root.hand == 13)
		{
			sound03.PlayOneShot(sound03.clip);
			g_root.item_m = 2;
			g_root.hand = 0;
			ItemICon_M.SetActive(false);
			ItemICon_Waku.SetActive(false);
			g_root.save_on = 1;
			BtDown.SetActive(false);
			KeyAnime.SetActive(true);
			AllMap.transform.localPosition = new Vector3(0,10500,0); 
			Deguchi_Key.SetActive(true);
			Berry_Use.SetActive(true);
		}
	}

	//出口の鍵をゲットする
	public void c038_key()
	{
		// Requires the berry used and the key not yet taken, the same condition Start uses to show
		// Deguchi_Key. Afterwards item_n is 1 and the key object is hidden.
		if (g_root.item_n == 0 && g_root.item_m == 2)
		{
			sound01.PlayOneShot(sound01.clip);
			g_root.item_n = 1;
			ItemICon_N.SetActive(true);
			ItemUpWindow.transform.localPosition = new Vector3(14000,0,0);
			Deguchi_Key.SetActive(false);
		}
	}

	//クローゼットの上の方
	public void c039_top()
	{
		// View 40 by default, 41 once the small key was used (item_c 2), and 42 when item K has
		// also been used (item_k 2).
		g_root.ichi = 40;
		if (g_root.item_c == 2)
		{
			sound04.PlayOneShot(sound04.clip);
			g_root.ichi = 41;
			if (g_root.item_k == 2)
			{
				g_root.ichi = 42;
			}
		}
		DisplayMap();
	}
	
	//クローゼットの下の方
	public void c039_bottom()
	{
		// Goes to view 43 unconditionally.
		sound04.PlayOneShot(sound04.clip);
		g_root.ichi = 43;
		DisplayMap();
	}
	
	//小型のカギ
	public void c040_keyhole()
	{
		// Acts only with item C selected (hand 3). C is then used and the view moves to 41, so
		// c039_top leads there from now on. Any other selection does nothing.
		if (g_root.hand == 3)
		{
			sound03.PlayOneShot(sound03.clip);
			g_root.item_c = 2;
			g_root.hand = 0;
			ItemICon_C.SetActive(false);
			ItemICon_Waku.SetActive(false);
			g_root.ichi = 41;
			DisplayMap();
		}
	}
	
	//白い旗
	public void c041_kyuban()
	{
		// Using item K (hand 11) runs an event. It sets move_d to 39 and ichi to 42, blocks
		// saving, enables KyubanAnime and places AllMap at (-8000,6000).
		if (g_root.hand == 11)
		{
			sound03.PlayOneShot(sound03.clip);
			g_root.item_k = 2;
			g_root.hand = 0;
			ItemICon_K.SetActive(false);
			ItemICon_Waku.SetActive(false);
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 39;
			g_root.save_on = 1;
			g_root.ichi = 42;
			BtDown.SetActive(false);
			KyubanAnime.SetActive(true);
			AllMap.transform.localPosition = new Vector3(-8000,6000,0); 
		}
	}
	
	//扉を閉める
	public void c041_close()
	{
		sound09.PlayOneShot(sound09.clip);
		// Returns to view 39 no matter which inner view was open.
		g_root.ichi = 39;
		DisplayMap();
	}
	
	//小鳥
	public void c042_tori()
	{
		// Same pickup pattern for item L, with page 12000.
		if (g_root.item_l == 0)
		{
			sound01.PlayOneShot(sound01.clip);
			g_root.item_l = 1;
			ItemICon_L.SetActive(true);
			ItemUpWindow.transform.localPosition = new Vector3(12000,0,0);
			Tori.SetActive(false);
		}
	}

	//灰色のウサギ
	public void c043_pench()
	{
		// Same pickup pattern for item A, with page 1000.
		if (g_root.item_a == 0)
		{
			sound01.PlayOneShot(sound01.clip);
			g_root.item_a = 1;
			ItemICon_A.SetActive(true);
			ItemUpWindow.transform.localPosition = new Vector3(1000,0,0);
			Pench.SetActive(false);
		}
	}
	
	//小型金庫に出口の鍵
	public void c044_keyhole()
	{
		// Exit-key event. The move targets (right 2, left 26) and ichi 37 copy DisplayMap's case
		// 37, and AllMap is not moved. Any other selection plays the refusal sound.
		if (g_root.hand == 14)
		{
			sound03.PlayOneShot(sound03.clip);
			g_root.item_n = 2;
			g_root.hand = 0;
			ItemICon_N.SetActive(false);
			ItemICon_Waku.SetActive(false);
			g_root.move_r = 2;
			g_root.move_l = 26;
			g_root.move_d = 0;
			g_root.save_on = 1;
			g_root.ichi = 37;
			BtDown.SetActive(false);
			DoorAnime.SetActive(true);
			DoorOpen.SetActive(true);
		}
		else
		{
			sound10.PlayOneShot(sound10.clip);
		}
	}
	
	//額の裏
	public void c045_panel()
	{
		// Same pickup pattern for item J, with page 10000.
		if (g_root.item_j == 0)
		{
			sound01.PlayOneShot(sound01.clip);
			g_root.item_j = 1;
			ItemICon_J.SetActive(true);
			ItemUpWindow.transform.localPosition = new Vector3(10000,0,0);
			Ki_C.SetActive(false);
		}
	}
	
	//----宝箱関連------
	public void c004_left()
	{
		// Appends L, then Substring(1, 6) drops the oldest character, so the window stays six
		// characters long. Example: from ZZZZZZ, the presses R, L, R, R, R, L leave RLRRRL, which
		// matches below.
		sound07.PlayOneShot(sound07.clip);
		// 入力を末尾に追加
		chk_m_d = chk_m_d + "L";

		// 直近の入力だけ残す
		chk_m_d = chk_m_d.Substring(1,  6);
		
		g_root.bt_a_cnt = 5;
		Bt_D_L.SetActive(true);

		// On a match, the lock-open event runs: pass_d becomes 1, the cover is hidden, ichi
		// becomes 5, saving is blocked, and AllMap is set to (0,7500) for PassDAnime.
		if (chk_m_d == "RLRRRL")
		{
			g_root.pass_d = 1;
			Nyuryoku_D.SetActive(false);
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 3;
			g_root.save_on = 1;
			g_root.ichi = 5;
			BtDown.SetActive(false);
			PassDAnime.SetActive(true);
			AllMap.transform.localPosition = new Vector3(0,7500,0); 
		}
	}
	
	public void c004_right()
	{
		sound07.PlayOneShot(sound07.clip);
		// 入力を末尾に追加
		chk_m_d = chk_m_d + "R";

		// 直近の入力だけ残す
		chk_m_d = chk_m_d.Substring(1,  6);
		
		g_root.bt_b_cnt = 5;
		Bt_D_R.SetActive(true);
		// Either window solves pass_d. RLRRRL is tested when an L press ends the input, and LRRRLR
		// when an R press ends it.
		if (chk_m_d == "LRRRLR")
		{
			g_root.pass_d = 1;
			Nyuryoku_D.SetActive(false);
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 3;
			g_root.save_on = 1;
			g_root.ichi = 5;
			BtDown.SetActive(false);
			PassDAnime.SetActive(true);
			AllMap.transform.localPosition = new Vector3(0,7500,0); 
		}
	}
	
	//----戻る金庫関連-----
	public void c035_bt_a()
	{
		// Records an L press in the nine-press window. There is no check here; only c035_bt_b
		// tests the window, so a solving sequence has to end with C.
		sound07.PlayOneShot(sound07.clip);
		// 入力を末尾に追加
		chk_m_e = chk_m_e + "L";

		// 直近の入力だけ残す
		chk_m_e = chk_m_e.Substring(1,  9);
		
		g_root.bt_a_cnt = 5;
		Bt_E_L.SetActive(true);
	}
	
	public void c035_bt_b()
	{
		sound07.PlayOneShot(sound07.clip);
		// 入力を末尾に追加
		chk_m_e = chk_m_e + "C";
		
		// 直近の入力だけ残す
		chk_m_e = chk_m_e.Substring(1,  9);
		
		g_root.bt_b_cnt = 5;
		Bt_E_C.SetActive(true);
		
		// The target window is LCLRCRLRC. On entering view 35 the window is nine Z, so exactly
		// those nine presses make it match on the final C. On success, pass_e becomes 1 and AllMap
		// moves to (-6000,7500) for PassEAnime.
		if (chk_m_e == "LCLRCRLRC")
		{
			g_root.pass_e = 1;
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 26;
			g_root.save_on = 1;
			g_root.ichi = 36;
			BtDown.SetActive(false);
			PassEAnime.SetActive(true);
			AllMap.transform.localPosition = new Vector3(-6000,7500,0); 
		}
	}
	
	public void c035_bt_c()
	{
		sound07.PlayOneShot(sound07.clip);
		// 入力を末尾に追加
		chk_m_e = chk_m_e + "R";

		// 直近の入力だけ残す
		chk_m_e = chk_m_e.Substring(1,  9);
		
		// Records an R press without checking, like c035_bt_a.
		g_root.bt_c_cnt = 5;
		Bt_E_R.SetActive(true);
	}
	
	//裏面南京錠のダイアル１
	public void c016_dial_a()
	{
		sound02.PlayOneShot(sound02.clip);
		// Each press advances the digit by one and wraps 9 back to 0. Both labels are then
		// rewritten from the array.
		if(dial_a[0] == 9){
			dial_a[0] = 0;
		}else{
			dial_a[0] = dial_a[0] + 1;
		}
		Dial_AA_Text.GetComponent<Text>().text = "" + dial_a[0];
		Dial_AA_Text_S.GetComponent<Text>().text = "" + dial_a[0];
	}
	//裏面南京錠のダイアル２
	public void c016_dial_b()
	{
		sound02.PlayOneShot(sound02.clip);
		if(dial_a[1] == 9){
			dial_a[1] = 0;
		}else{
			dial_a[1] = dial_a[1] + 1;
		}
		Dial_AB_Text.GetComponent<Text>().text = "" + dial_a[1];
		Dial_AB_Text_S.GetComponent<Text>().text = "" + dial_a[1];
	}
	//裏面南京錠のダイアル３
	public void c016_dial_c()
	{
		sound02.PlayOneShot(sound02.clip);
		if(dial_a[2] == 9){
			dial_a[2] = 0;
		}else{
			dial_a[2] = dial_a[2] + 1;
		}
		Dial_AC_Text.GetComponent<Text>().text = "" + dial_a[2];
		Dial_AC_Text_S.GetComponent<Text>().text = "" + dial_a[2];
	}
	//裏面南京錠の決定ボタン
	public void c016_kettei() {
		
		// The three digits are packed into one decimal number: dial_a = {9,5,2} gives 900 + 50 + 2
		// = 952, the accepted value. A wrong value only plays sound11 and leaves the digits as
		// they are.
		chk = dial_a[0] * 100 + dial_a[1] * 10 + dial_a[2];
		
		if (chk == 952)
		{
			sound05.PlayOneShot(sound05.clip);
			g_root.pass_a = 1;
			Nyuryoku_A.SetActive(false);
			Nyuryoku_A_Open.SetActive(true);
			g_root.ichi = 17;
			DisplayMap();
		}
		else
		{
			sound11.PlayOneShot(sound11.clip);
		}
	}
	
	//３段目のダイアル０
	public void c006_B1()
	{
		// The three B buttons share ChangeDialB and differ only in the digit index 0, 1 or 2.
		ChangeDialB(0);
	}
	
	//３段目のダイアル１
	public void c006_B2()
	{
		ChangeDialB(1);
	}
	
	//３段目のダイアル２
	public void c006_B3()
	{
		ChangeDialB(2);
	}
	
	//３段目のダイアル番号を変更
	private void ChangeDialB(int dialNoB){
		// Wraps 9 to 0 like the other dials, but shows the digit as a sprite. dialNoB must be 0 to
		// 2.
		if(dial_b[dialNoB] == 9){
			dial_b[dialNoB] = 0;
		}else{
			dial_b[dialNoB] = dial_b[dialNoB] + 1;
		}
		ButtonDial_B[dialNoB].GetComponent<Image>().sprite = Dial_B_Pic[dial_b[dialNoB]];
		sound02.PlayOneShot(sound02.clip);
	}
	
	//３段目の決定ボタン
	public void c006_kettei() {
		
		// Example: dial_b = {1,3,7} gives 137, which solves it, sets pass_b and moves to view 7.
		chk = dial_b[0] * 100 + dial_b[1] * 10 + dial_b[2];
		
		if (chk == 137)
		{
			sound05.PlayOneShot(sound05.clip);
			g_root.pass_b = 1;
			Nyuryoku_B.SetActive(false);
			Nyuryoku_B_Open.SetActive(true);
			g_root.ichi = 7;
			DisplayMap();
		}
		else
		{
			sound11.PlayOneShot(sound11.clip);
		}
	}
	
	//メッセージ南京錠のダイアル１
	public void c019_dial_a()
	{
		sound02.PlayOneShot(sound02.clip);
		if(dial_c[0] == 9){
			dial_c[0] = 0;
		}else{
			dial_c[0] = dial_c[0] + 1;
		}
		Dial_CA_Text.GetComponent<Text>().text = "" + dial_c[0];
		Dial_CA_Text_S.GetComponent<Text>().text = "" + dial_c[0];
	}
	
	//メッセージ南京錠のダイアル２
	public void c019_dial_b()
	{
		sound02.PlayOneShot(sound02.clip);
		if(dial_c[1] == 9){
			dial_c[1] = 0;
		}else{
			dial_c[1] = dial_c[1] + 1;
		}
		Dial_CB_Text.GetComponent<Text>().text = "" + dial_c[1];
		Dial_CB_Text_S.GetComponent<Text>().text = "" + dial_c[1];
	}
	
	//メッセージ南京錠のダイアル３
	public void c019_dial_c()
	{
		sound02.PlayOneShot(sound02.clip);
		if(dial_c[2] == 9){
			dial_c[2] = 0;
		}else{
			dial_c[2] = dial_c[2] + 1;
		}
		Dial_CC_Text.GetComponent<Text>().text = "" + dial_c[2];
		Dial_CC_Text_S.GetComponent<Text>().text = "" + dial_c[2];
	}

	//メッセージ南京錠の決定ボタン
	public void c019_kettei() {
		
		// Example: dial_c = {4,6,8} gives 468, which sets pass_c and moves to view 20. This is the
		// flag that c014_bottom and the chest checks read.
		chk = dial_c[0] * 100 + dial_c[1] * 10 + dial_c[2];
		
		if (chk == 468)
		{
			sound05.PlayOneShot(sound05.clip);
			g_root.pass_c = 1;
			g_root.ichi = 20;
			DisplayMap();
		}
		else
		{
			sound11.PlayOneShot(sound11.clip);
		}
	}
	
	//パネルパスワード１のパネル
	public void c007_panel_a()
	{
		// Tapping a filled slot returns its piece: the matching slot of item_g, h, i or j goes
		// back to 1, its icon reappears and the panel slot is cleared to 0. Tapping an empty slot
		// places the selected piece if hand is 7 to 10, marking it used. Any other selection
		// changes nothing.
		if (g_root.panel_a >= 1)
		{
			switch (g_root.panel_a) {
				case 1:
					g_root.item_g = 1;
					ItemICon_G.SetActive(true);
			        break;
			    case 2:
			        g_root.item_h = 1;
					ItemICon_H.SetActive(true);
			        break;
			    case 3:
					g_root.item_i = 1;
					ItemICon_I.SetActive(true);
			        break;
			    case 4:
					g_root.item_j = 1;
					ItemICon_J.SetActive(true);
			        break;
			}
			sound02.PlayOneShot(sound02.clip);
			g_root.panel_a = 0;
			PanelDial_F[0].GetComponent<Image>().sprite = Dial_FA_Pic[0];
		}
		else
		{
			switch (g_root.hand) {
				case 7:
					sound02.PlayOneShot(sound02.clip);
					g_root.item_g = 2;
					ItemICon_G.SetActive(false);
					g_root.hand = 0;
					ItemICon_Waku.SetActive(false);
					g_root.panel_a = 1;
					PanelDial_F[0].GetComponent<Image>().sprite = Dial_FA_Pic[1];
			        break;
			    case 8:
					sound02.PlayOneShot(sound02.clip);
					g_root.item_h = 2;
					ItemICon_H.SetActive(false);
					g_root.hand = 0;
					ItemICon_Waku.SetActive(false);
					g_root.panel_a = 2;
					PanelDial_F[0].GetComponent<Image>().sprite = Dial_FA_Pic[2];
			        break;
			    case 9:
					sound02.PlayOneShot(sound02.clip);
					g_root.item_i = 2;
					ItemICon_I.SetActive(false);
					g_root.hand = 0;
					ItemICon_Waku.SetActive(false);
					g_root.panel_a = 3;
					PanelDial_F[0].GetComponent<Image>().sprite = Dial_FA_Pic[3];
			        break;
			    case 10:
					sound02.PlayOneShot(sound02.clip);
					g_root.item_j = 2;
					ItemICon_J.SetActive(false);
					g_root.hand = 0;
					ItemICon_Waku.SetActive(false);
					g_root.panel_a = 4;
					PanelDial_F[0].GetComponent<Image>().sprite = Dial_FA_Pic[4];
			        break;
			    default:
			        break;
			}
			// PanelCheck runs after every tap on an empty slot, even when nothing was placed. It
			// only reacts to the one correct full layout.
			PanelCheck();
		}
	}
	
	/// <summary>
	/// Same logic as c007_panel_a for the second slot, using PanelDial_F[1], panel_b and
	/// Dial_FB_Pic.
	/// </summary>
	public void c007_panel_b()
	{
		if (g_root.panel_b >= 1)
		{
			switch (g_root.panel_b) {
				case 1:
					g_root.item_g = 1;
					ItemICon_G.SetActive(true);
			        break;
			    case 2:
			        g_root.item_h = 1;
					ItemICon_H.SetActive(true);
			        break;
			    case 3:
					g_root.item_i = 1;
					ItemICon_I.SetActive(true);
			        break;
			    case 4:
					g_root.item_j = 1;
					ItemICon_J.SetActive(true);
			        break;
			}
			sound02.PlayOneShot(sound02.clip);
			g_root.panel_b = 0;
			PanelDial_F[1].GetComponent<Image>().sprite = Dial_FB_Pic[0];
		}
		else
		{
			switch (g_root.hand) {
				case 7:
					sound02.PlayOneShot(sound02.clip);
					g_root.item_g = 2;
					ItemICon_G.SetActive(false);
					g_root.hand = 0;
					ItemICon_Waku.SetActive(false);
					g_root.panel_b = 1;
					PanelDial_F[1].GetComponent<Image>().sprite = Dial_FB_Pic[1];
			        break;
			    case 8:
					sound02.PlayOneShot(sound02.clip);
					g_root.item_h = 2;
					ItemICon_H.SetActive(false);
					g_root.hand = 0;
					ItemICon_Waku.SetActive(false);
					g_root.panel_b = 2;
					PanelDial_F[1].GetComponent<Image>().sprite = Dial_FB_Pic[2];
			        break;
			    case 9:
					sound02.PlayOneShot(sound02.clip);
					g_root.item_i = 2;
					ItemICon_I.SetActive(false);
					g_root.hand = 0;
					ItemICon_Waku.SetActive(false);
					g_root.panel_b = 3;
					PanelDial_F[1].GetComponent<Image>().sprite = Dial_FB_Pic[3];
			        break;
			    case 10:
					sound02.PlayOneShot(sound02.clip);
					g_root.item_j = 2;
					ItemICon_J.SetActive(false);
					g_root.hand = 0;
					ItemICon_Waku.SetActive(false);
					g_root.panel_b = 4;
					PanelDial_F[1].GetComponent<Image>().sprite = Dial_FB_Pic[4];
			        break;
			    default:
			        break;
			}
			PanelCheck();
		}
	}
	
	/// <summary>
	/// Same logic for the third slot, using PanelDial_F[2], panel_c and Dial_FC_Pic.
	/// </summary>
	public void c007_panel_c()
	{
		if (g_root.panel_c >= 1)
		{
			switch (g_root.panel_c) {
				case 1:
					g_root.item_g = 1;
					ItemICon_G.SetActive(true);
			        break;
			    case 2:
			        g_root.item_h = 1;
					ItemICon_H.SetActive(true);
			        break;
			    case 3:
					g_root.item_i = 1;
					ItemICon_I.SetActive(true);
			        break;
			    case 4:
					g_root.item_j = 1;
					ItemICon_J.SetActive(true);
			        break;
			}
			sound02.PlayOneShot(sound02.clip);
			g_root.panel_c = 0;
			PanelDial_F[2].GetComponent<Image>().sprite = Dial_FC_Pic[0];
		}
		else
		{
			switch (g_root.hand) {
				case 7:
					sound02.PlayOneShot(sound02.clip);
					g_root.item_g = 2;
					ItemICon_G.SetActive(false);
					g_root.hand = 0;
					ItemICon_Waku.SetActive(false);
					g_root.panel_c = 1;
					PanelDial_F[2].GetComponent<Image>().sprite = Dial_FC_Pic[1];
			        break;
			    case 8:
					sound02.PlayOneShot(sound02.clip);
					g_root.item_h = 2;
					ItemICon_H.SetActive(false);
					g_root.hand = 0;
					ItemICon_Waku.SetActive(false);
					g_root.panel_c = 2;
					PanelDial_F[2].GetComponent<Image>().sprite = Dial_FC_Pic[2];
			        break;
			    case 9:
					sound02.PlayOneShot(sound02.clip);
					g_root.item_i = 2;
					ItemICon_I.SetActive(false);
					g_root.hand = 0;
					ItemICon_Waku.SetActive(false);
					g_root.panel_c = 3;
					PanelDial_F[2].GetComponent<Image>().sprite = Dial_FC_Pic[3];
			        break;
			    case 10:
					sound02.PlayOneShot(sound02.clip);
					g_root.item_j = 2;
					ItemICon_J.SetActive(false);
					g_root.hand = 0;
					ItemICon_Waku.SetActive(false);
					g_root.panel_c = 4;
					PanelDial_F[2].GetComponent<Image>().sprite = Dial_FC_Pic[4];
			        break;
			    default:
			        break;
			}
			PanelCheck();
		}
	}
	
	/// <summary>
	/// Same logic for the fourth slot, using PanelDial_F[3], panel_d and Dial_FD_Pic.
	/// </summary>
	public void c007_panel_d()
	{
		if (g_root.panel_d >= 1)
		{
			switch (g_root.panel_d) {
				case 1:
					g_root.item_g = 1;
					ItemICon_G.SetActive(true);
			        break;
			    case 2:
			        g_root.item_h = 1;
					ItemICon_H.SetActive(true);
			        break;
			    case 3:
					g_root.item_i = 1;
					ItemICon_I.SetActive(true);
			        break;
			    case 4:
					g_root.item_j = 1;
					ItemICon_J.SetActive(true);
			        break;
			}
			sound02.PlayOneShot(sound02.clip);
			g_root.panel_d = 0;
			PanelDial_F[3].GetComponent<Image>().sprite = Dial_FD_Pic[0];
		}
		else
		{
			switch (g_root.hand) {
				case 7:
					sound02.PlayOneShot(sound02.clip);
					g_root.item_g = 2;
					ItemICon_G.SetActive(false);
					g_root.hand = 0;
					ItemICon_Waku.SetActive(false);
					g_root.panel_d = 1;
					PanelDial_F[3].GetComponent<Image>().sprite = Dial_FD_Pic[1];
			        break;
			    case 8:
					sound02.PlayOneShot(sound02.clip);
					g_root.item_h = 2;
					ItemICon_H.SetActive(false);
					g_root.hand = 0;
					ItemICon_Waku.SetActive(false);
					g_root.panel_d = 2;
					PanelDial_F[3].GetComponent<Image>().sprite = Dial_FD_Pic[2];
			        break;
			    case 9:
					sound02.PlayOneShot(sound02.clip);
					g_root.item_i = 2;
					ItemICon_I.SetActive(false);
					g_root.hand = 0;
					ItemICon_Waku.SetActive(false);
					g_root.panel_d = 3;
					PanelDial_F[3].GetComponent<Image>().sprite = Dial_FD_Pic[3];
			        break;
			    case 10:
					sound02.PlayOneShot(sound02.clip);
					g_root.item_j = 2;
					ItemICon_J.SetActive(false);
					g_root.hand = 0;
					ItemICon_Waku.SetActive(false);
					g_root.panel_d = 4;
					PanelDial_F[3].GetComponent<Image>().sprite = Dial_FD_Pic[4];
			        break;
			    default:
			        break;
			}
			PanelCheck();
		}
		
	}
	
	public void PanelCheck()
	{
		// Packs the four slot values as decimal digits. Panels a to d = 2, 4, 1, 3 give 2000 + 400
		// + 10 + 3 = 2413, the solved layout. An empty slot contributes 0, so no partial layout
		// can match.
		chk = g_root.panel_a * 1000 + g_root.panel_b * 100 + g_root.panel_c * 10 + g_root.panel_d;
		if (chk == 2413)
		{
			g_root.pass_f = 1;
			sound05.PlayOneShot(sound05.clip);
			g_root.ichi = 8;
			DisplayMap();
		}
	}
	//------矢印処理------
	public void MoveLeft()
	{
		// Follows the target stored by DisplayMap or by an event. A target of 0 means no move, and
		// DisplayMap keeps that arrow hidden.
		g_root.ichi = g_root.move_l;
		DisplayMap(); 
	}
	
	public void MoveRight()
	{
		g_root.ichi = g_root.move_r;
		DisplayMap(); 
	}
	
	public void MoveDown()
	{
		g_root.ichi = g_root.move_d;
		DisplayMap(); 
	}
	
	//------アイテム選択処理------
	public void Icon_A()
	{
		// The first tap selects the item (hand 1) and moves the frame onto its icon. Tapping the
		// item that is already selected opens its page at 1000 instead. The other Icon_* handlers
		// work the same way with their own hand value, page and frame position.
		if (g_root.hand == 1)
		{
			ItemUpWindow.transform.localPosition = new Vector3(1000,0,0);
		}
		else
		{
			g_root.hand = 1;
			sound02.PlayOneShot(sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3(-340,-300,0);
			ItemICon_Waku.SetActive(true);
		}	
	}
	
	public void Icon_B()
	{
		if (g_root.hand == 2)
		{
			ItemUpWindow.transform.localPosition = new Vector3(2000,0,0);
		}
		else
		{
			g_root.hand = 2;
			sound02.PlayOneShot(sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3(-232,-300,0);
			ItemICon_Waku.SetActive(true);
		}	
	}
	
	/// <summary>
	/// Shares hand 2 and the frame position with Icon_B, but opens the altered-box page at 15000.
	/// </summary>
	public void Icon_B2()
	{
		if (g_root.hand == 2)
		{
			ItemUpWindow.transform.localPosition = new Vector3(15000,0,0);
		}
		else
		{
			g_root.hand = 2;
			sound02.PlayOneShot(sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3(-232,-300,0);
			ItemICon_Waku.SetActive(true);
		}	
	}
	
	public void Icon_C()
	{
		if (g_root.hand == 3)
		{
			ItemUpWindow.transform.localPosition = new Vector3(3000,0,0);
		}
		else
		{
			g_root.hand = 3;
			sound02.PlayOneShot(sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3(-124,-300,0);
			ItemICon_Waku.SetActive(true);
		}	
	}
	
	public void Icon_D()
	{
		if (g_root.hand == 4)
		{
			ItemUpWindow.transform.localPosition = new Vector3(4000,0,0);
		}
		else
		{
			g_root.hand = 4;
			sound02.PlayOneShot(sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3(-15,-300,0);
			ItemICon_Waku.SetActive(true);
		}	
	}
	
	/// <summary>
	/// Shares hand 4 with Icon_D, but opens page 16000.
	/// </summary>
	public void Icon_D2()
	{
		if (g_root.hand == 4)
		{
			ItemUpWindow.transform.localPosition = new Vector3(16000,0,0);
		}
		else
		{
			g_root.hand = 4;
			sound02.PlayOneShot(sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3(-15,-300,0);
			ItemICon_Waku.SetActive(true);
		}	
	}
	
	public void Icon_E()
	{
		if (g_root.hand == 5)
		{
			ItemUpWindow.transform.localPosition = new Vector3(5000,0,0);
		}
		else
		{
			g_root.hand = 5;
			sound02.PlayOneShot(sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3(93,-300,0);
			ItemICon_Waku.SetActive(true);
		}	
	}
	
	public void Icon_F()
	{
		if (g_root.hand == 6)
		{
			ItemUpWindow.transform.localPosition = new Vector3(6000,0,0);
		}
		else
		{
			g_root.hand = 6;
			sound02.PlayOneShot(sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3(-340,-408,0);
			ItemICon_Waku.SetActive(true);
		}	
	}
	
	public void Icon_G()
	{
		if (g_root.hand == 7)
		{
			ItemUpWindow.transform.localPosition = new Vector3(7000,0,0);
		}
		else
		{
			g_root.hand = 7;
			sound02.PlayOneShot(sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3(-232,-408,0);
			ItemICon_Waku.SetActive(true);
		}	
	}
	
	public void Icon_H()
	{
		if (g_root.hand == 8)
		{
			ItemUpWindow.transform.localPosition = new Vector3(8000,0,0);
		}
		else
		{
			g_root.hand = 8;
			sound02.PlayOneShot(sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3(-124,-408,0);
			ItemICon_Waku.SetActive(true);
		}	
	}
	
	public void Icon_I()
	{
		if (g_root.hand == 9)
		{
			ItemUpWindow.transform.localPosition = new Vector3(9000,0,0);
		}
		else
		{
			g_root.hand = 9;
			sound02.PlayOneShot(sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3(-340,-408,0);
			ItemICon_Waku.SetActive(true);
		}	
	}
	
	public void Icon_J()
	{
		if (g_root.hand == 10)
		{
			ItemUpWindow.transform.localPosition = new Vector3(10000,0,0);
		}
		else
		{
			g_root.hand = 10;
			sound02.PlayOneShot(sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3(-15,-408,0);
			ItemICon_Waku.SetActive(true);
		}	
	}
	
	/// <summary>
	/// Icons K to N reuse frame coordinates already used by icons A to J.
	/// </summary>
	public void Icon_K()
	{
		if (g_root.hand == 11)
		{
			ItemUpWindow.transform.localPosition = new Vector3(11000,0,0);
		}
		else
		{
			g_root.hand = 11;
			sound02.PlayOneShot(sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3(-340,-300,0);
			ItemICon_Waku.SetActive(true);
		}	
	}
	
	public void Icon_L()
	{
		if (g_root.hand == 12)
		{
			ItemUpWindow.transform.localPosition = new Vector3(12000,0,0);
		}
		else
		{
			g_root.hand = 12;
			sound02.PlayOneShot(sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3(-232,-300,0);
			ItemICon_Waku.SetActive(true);
		}	
	}
	
	public void Icon_M()
	{
		if (g_root.hand == 13)
		{
			ItemUpWindow.transform.localPosition = new Vector3(13000,0,0);
		}
		else
		{
			g_root.hand = 13;
			sound02.PlayOneShot(sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3(-124,-300,0);
			ItemICon_Waku.SetActive(true);
		}	
	}
	
	public void Icon_N()
	{
		if (g_root.hand == 14)
		{
			ItemUpWindow.transform.localPosition = new Vector3(14000,0,0);
		}
		else
		{
			g_root.hand = 14;
			sound02.PlayOneShot(sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3(-15,-408,0);
			ItemICon_Waku.SetActive(true);
		}	
	}
	
	//つづける
	public void ContinueGame()
	{
		ItemUpWindow.transform.localPosition = new Vector3(0,0,0);
	}
	
	//外部リンク
	public void WalkThrough_iPhoroid()
	{
		// These three handlers each open an external web page in the system browser through
		// Application.OpenURL.
		Application.OpenURL("https://www.iphoroid.jp/appli/detail/3971");
	}
	public void Portal_Dasyutu()
	{
		Application.OpenURL("http://blog.example/archives/0000000.html");
	}
	public void Galverex_List()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000/");
	}
	
	//ゲーム終了ボタン
	public void CloseGame()
	{
		// Application.Quit has no effect when running inside the Unity editor.
		Application.Quit();
	}

	//ウインドウを閉じる
	public void CloseChoise()
	{
		// Moves the window to the page at 17000.
		ItemUpWindow.transform.localPosition = new Vector3(17000,0,0);
	}
	
	//SE　ボタン
	public void seButton()
	{
		// Cycles se_on from 0 to 1 to 2 and back to 0. At 1 the music controller is hidden and the
		// volume kept. At 2 all audio is also muted with AudioListener.volume 0. Returning to 0
		// restores volume 1 and the controller.
		if (g_root.se_on == 2)
		{
			g_root.se_on = 0;
			AudioListener.volume = 1;
			BgmCtr.SetActive(true);
			SeText.GetComponent<Text>().text = "BGM\nSE";
		}
		else
		{
			BgmCtr.SetActive(false);
			if (g_root.se_on == 1)
			{
				g_root.se_on = 2;
				AudioListener.volume = 0;
				SeText.GetComponent<Text>().text = "MUTE";
			}
			else
			{
				g_root.se_on = 1;
				SeText.GetComponent<Text>().text = "SE";
			}
		}
	}
	
	// セーブして終了
	public void SaveGame()
	{
		//セーブ実行
		if (g_root.save_on == 0)
		{
			// Runs only while save_on is 0. It writes every g_root progress field under
			// CHO_kyukei_ keys, also stores d_check as 1, calls PlayerPrefs.Save, then shows page
			// 18000. Dial digits, hand and the press windows are not written.
			sound12.PlayOneShot(sound12.clip);
			PlayerPrefs.SetInt("CHO_kyukei_item_a", g_root.item_a);
			PlayerPrefs.SetInt("CHO_kyukei_item_b", g_root.item_b);
			PlayerPrefs.SetInt("CHO_kyukei_item_c", g_root.item_c);
			PlayerPrefs.SetInt("CHO_kyukei_item_d", g_root.item_d);
			PlayerPrefs.SetInt("CHO_kyukei_item_e", g_root.item_e);
			PlayerPrefs.SetInt("CHO_kyukei_item_f", g_root.item_f);
			PlayerPrefs.SetInt("CHO_kyukei_item_g", g_root.item_g);
			PlayerPrefs.SetInt("CHO_kyukei_item_h", g_root.item_h);
			PlayerPrefs.SetInt("CHO_kyukei_item_i", g_root.item_i);
			PlayerPrefs.SetInt("CHO_kyukei_item_j", g_root.item_j);
			PlayerPrefs.SetInt("CHO_kyukei_item_k", g_root.item_k);
			PlayerPrefs.SetInt("CHO_kyukei_item_l", g_root.item_l);
			PlayerPrefs.SetInt("CHO_kyukei_item_m", g_root.item_m);
			PlayerPrefs.SetInt("CHO_kyukei_item_n", g_root.item_n);
			PlayerPrefs.SetInt("CHO_kyukei_move_r", g_root.move_r);
			PlayerPrefs.SetInt("CHO_kyukei_move_l", g_root.move_l);
			PlayerPrefs.SetInt("CHO_kyukei_move_d", g_root.move_d);
			PlayerPrefs.SetInt("CHO_kyukei_ichi", g_root.ichi);
			PlayerPrefs.SetInt("CHO_kyukei_pass_a", g_root.pass_a);
			PlayerPrefs.SetInt("CHO_kyukei_pass_b", g_root.pass_b);
			PlayerPrefs.SetInt("CHO_kyukei_pass_c", g_root.pass_c);
			PlayerPrefs.SetInt("CHO_kyukei_pass_d", g_root.pass_d);
			PlayerPrefs.SetInt("CHO_kyukei_pass_e", g_root.pass_e);
			PlayerPrefs.SetInt("CHO_kyukei_pass_f", g_root.pass_f);
			PlayerPrefs.SetInt("CHO_kyukei_kakusi", g_root.kakusi);
			PlayerPrefs.SetInt("CHO_kyukei_panel_a", g_root.panel_a);
			PlayerPrefs.SetInt("CHO_kyukei_panel_b", g_root.panel_b);
			PlayerPrefs.SetInt("CHO_kyukei_panel_c", g_root.panel_c);
			PlayerPrefs.SetInt("CHO_kyukei_panel_d", g_root.panel_d);
			PlayerPrefs.SetInt("CHO_kyukei_se_on", g_root.se_on);
			PlayerPrefs.SetInt("CHO_kyukei_d_check", 1);
			PlayerPrefs.Save();
			ItemUpWindow.transform.localPosition = new Vector3(18000,0,0);
		}
	}
	
	//Map移動
	private void DisplayMap()
	{
		// Looks ichi up in a fixed table; each case sets the three move targets and the AllMap
		// position. Views 1 to 45 lie on a grid ten columns wide: view n sits at x = -1000 *
		// ((n-1) mod 10) and y = 1500 * ((n-1) div 10). For example, 23 gives (-2000,3000). Views
		// 59 and 60 sit on the 7500 row. An ichi with no case leaves the targets and the map
		// unchanged.
		switch (g_root.ichi) {
			case 1:
				g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 0;
				AllMap.transform.localPosition = new Vector3(0,0,0);
		        break;
		    case 2:
		        // The hub views 2, 13, 26 and 37 form a ring: going right leads 2 to 13 to 26 to
		        // 37 and back to 2, and left goes the other way.
		        g_root.move_r = 13;
				g_root.move_l = 37;
				g_root.move_d = 0;
				AllMap.transform.localPosition = new Vector3(-1000,0,0);
		        break;
		    case 3:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 2;
				AllMap.transform.localPosition = new Vector3(-2000,0,0);
		        break;
		    case 4:
		    	// Entering view 4 resets the six-press window and the press counters, so the
		    	// sequence must be entered within one visit.
		    	chk_m_d = "ZZZZZZ";
		    	g_root.bt_a_cnt = 0;
				g_root.bt_b_cnt = 0;
		    	g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 3;
				AllMap.transform.localPosition = new Vector3(-3000,0,0);
		        break;
		    case 5:
		    	g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 3;
				AllMap.transform.localPosition = new Vector3(-4000,0,0);
		        break;
		    case 6:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 3;
				AllMap.transform.localPosition = new Vector3(-5000,0,0);
		        break;
		    case 7:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 3;
				AllMap.transform.localPosition = new Vector3(-6000,0,0);
		        break;
		    case 8:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 3;
				AllMap.transform.localPosition = new Vector3(-7000,0,0);
		        break;
		    case 9:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 3;
				AllMap.transform.localPosition = new Vector3(-8000,0,0);
		        break;
		    case 10:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 2;
				AllMap.transform.localPosition = new Vector3(-9000,0,0);
		        break;
		    case 11:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 2;
				AllMap.transform.localPosition = new Vector3(0,1500,0);
		        break;
		    case 12:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 2;
				AllMap.transform.localPosition = new Vector3(-1000,1500,0);
		        break;
		    case 13:
		        g_root.move_r = 26;
				g_root.move_l = 2;
				g_root.move_d = 0;
				AllMap.transform.localPosition = new Vector3(-2000,1500,0);
		        break;
		    case 14:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 13;
				AllMap.transform.localPosition = new Vector3(-3000,1500,0);
		        break;
		    case 15:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 13;
				AllMap.transform.localPosition = new Vector3(-4000,1500,0);
		        break;
		    case 16:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 14;
				AllMap.transform.localPosition = new Vector3(-5000,1500,0);
		        break;
		    case 17:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 14;
				AllMap.transform.localPosition = new Vector3(-6000,1500,0);
		        break;
		    case 18:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 14;
				AllMap.transform.localPosition = new Vector3(-7000,1500,0);
		        break;
		    case 19:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 14;
				AllMap.transform.localPosition = new Vector3(-8000,1500,0);
		        break;
		    case 20:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 14;
				AllMap.transform.localPosition = new Vector3(-9000,1500,0);
		        break;
		    case 21:
		        g_root.move_r = 22;
				g_root.move_l = 0;
				g_root.move_d = 13;
				AllMap.transform.localPosition = new Vector3(0,3000,0);
		        break;
		    case 22:
		        g_root.move_r = 0;
				g_root.move_l = 21;
				g_root.move_d = 13;
				AllMap.transform.localPosition = new Vector3(-1000,3000,0);
		        break;
		    case 23:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 13;
				AllMap.transform.localPosition = new Vector3(-2000,3000,0);
		        break;
		    case 24:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 13;
				AllMap.transform.localPosition = new Vector3(-3000,3000,0);
		        break;
		    case 25:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 13;
				AllMap.transform.localPosition = new Vector3(-4000,3000,0);
		        break;
		    case 26:
		        g_root.move_r = 37;
				g_root.move_l = 13;
				g_root.move_d = 0;
				AllMap.transform.localPosition = new Vector3(-5000,3000,0);
		        break;
		    case 27:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 26;
				AllMap.transform.localPosition = new Vector3(-6000,3000,0);
		        break;
		    case 28:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 26;
				AllMap.transform.localPosition = new Vector3(-7000,3000,0);
		        break;
		    case 29:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 26;
				AllMap.transform.localPosition = new Vector3(-8000,3000,0);
		        break;
		    case 30:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 26;
				AllMap.transform.localPosition = new Vector3(-9000,3000,0);
		        break;
		    case 31:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 29;
				AllMap.transform.localPosition = new Vector3(0,4500,0);
		        break;
		    case 32:
		        g_root.move_r = 33;
				g_root.move_l = 0;
				g_root.move_d = 26;
				AllMap.transform.localPosition = new Vector3(-1000,4500,0);
		        break;
		    case 33:
		        g_root.move_r = 0;
				g_root.move_l = 32;
				g_root.move_d = 26;
				AllMap.transform.localPosition = new Vector3(-2000,4500,0);
		        break;
		    case 34:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 26;
				AllMap.transform.localPosition = new Vector3(-3000,4500,0);
		        break;
		    case 35:
		    	// Entering view 35 likewise clears the nine-press window and all three press
		    	// counters.
		    	chk_m_e = "ZZZZZZZZZ";
		    	g_root.bt_a_cnt = 0;
				g_root.bt_b_cnt = 0;
				g_root.bt_c_cnt = 0;
				g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 26;
				AllMap.transform.localPosition = new Vector3(-4000,4500,0);
		        break;
		    case 36:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 26;
				AllMap.transform.localPosition = new Vector3(-5000,4500,0);
		        break;
		    case 37:
		    	g_root.move_r = 2;
				g_root.move_l = 26;
				g_root.move_d = 0;
				AllMap.transform.localPosition = new Vector3(-6000,4500,0);
		        break;
		    case 38:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 37;
				AllMap.transform.localPosition = new Vector3(-7000,4500,0);
		        break;
		    case 39:
		    	g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 37;
				AllMap.transform.localPosition = new Vector3(-8000,4500,0);
		        break;
		    case 40:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 39;
				AllMap.transform.localPosition = new Vector3(-9000,4500,0);
		        break;
		    case 41:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 39;
				AllMap.transform.localPosition = new Vector3(0,6000,0);
		        break;
		    case 42:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 39;
				AllMap.transform.localPosition = new Vector3(-1000,6000,0);
		        break;
		    case 43:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 39;
				AllMap.transform.localPosition = new Vector3(-2000,6000,0);
		        break;
		    case 44:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 37;
				AllMap.transform.localPosition = new Vector3(-3000,6000,0);
		        break;
	        case 45:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 37;
				AllMap.transform.localPosition = new Vector3(-4000,6000,0);
		        break;
		    case 59:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 26;
				// Views 59 and 60 are reached only from c036_panel and c038_berry, and lead down
				// to 26 and 37.
				AllMap.transform.localPosition = new Vector3(-8000,7500,0);
		        break;
	        case 60:
		        g_root.move_r = 0;
				g_root.move_l = 0;
				g_root.move_d = 37;
				AllMap.transform.localPosition = new Vector3(-9000,7500,0);
		        break;
		}
		
		//移動矢印の制御
		BtLeft.SetActive(true);
		// All three arrows are switched back on first and then hidden where the target is 0, so no
		// arrow stays hidden from an earlier view.
		BtRight.SetActive(true);
		BtDown.SetActive(true);
		if (g_root.move_l == 0)
		{
			BtLeft.SetActive(false);
		}
		if (g_root.move_r == 0)
		{
			BtRight.SetActive(false);
		}
		if (g_root.move_d == 0)
		{
			BtDown.SetActive(false);
		}
	}
}
