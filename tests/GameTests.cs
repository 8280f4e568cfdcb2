/*
 * These xUnit tests play the game through Host, using the Play base class. Each test first seeds a
 * save with Continue, which sets PlayerPrefs values, launches, taps LoadGame and clears the
 * output. It then taps handlers by name and runs frames with host.Wait or host.Frame. Finally it
 * checks g_root's static fields, which objects are active, where AllMap and ItemUpWindow sit, and
 * the texts, sprites and printed lines. Printed both returns and clears the output, so calling it
 * on its own sets a clean starting point for the next check.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Play
{
    [Fact]
    public void Arrows_follow_the_exits_of_the_view()
    {
        Continue("ichi=1");

        Tap("c001_opening");
        // At view 1, after c001_opening, the left and right arrows show and the down arrow stays
        // hidden.
        Assert.Equal((true, true, false), (Shown("BtLeft"), Shown("BtRight"), Shown("BtDown")));
        Tap("MoveRight");
        Assert.Equal(13, g_root.ichi);
        // MoveRight from view 1 goes to view 13 and puts AllMap at (-2000, 1500).
        Assert.Equal(new Vector3(-2000, 1500, 0), Position("AllMap"));
        Tap("c013_3dan");
        Assert.Equal((false, false, true), (Shown("BtLeft"), Shown("BtRight"), Shown("BtDown")));
        // Tap with several names taps them in order, and each one must be found or the test fails.
        // This path ends at view 37.
        Tap("MoveDown", "MoveLeft", "MoveLeft");

        Assert.Equal(37, g_root.ichi);
        Assert.Equal(new Vector3(-6000, 4500, 0), Position("AllMap"));
    }

    [Fact]
    public void Items_are_picked_up_selected_and_shown()
    {
        Continue("ichi=43 item_c=1");

        Tap("c043_pench");
        Assert.True(Shown("ItemICon_A"));
        Assert.False(Shown("Pench"));
        // Picking up the item moves ItemUpWindow to x 1000. itemUPback brings it back to 0, and
        // tapping the selected Icon_A again sends it to 1000 once more.
        Assert.Equal(new Vector3(1000, 0, 0), Position("ItemUpWindow"));
        Tap("itemUPback", "Icon_C", "Icon_A");
        // Icon_C and then Icon_A leaves hand at 1, the last one selected, with the frame drawn at
        // (-340, -300).
        Assert.Equal(1, g_root.hand);
        Assert.True(Shown("ItemICon_Waku"));
        Assert.Equal(new Vector3(-340, -300, 0), Position("ItemICon_Waku"));
        Assert.Equal(new Vector3(0, 0, 0), Position("ItemUpWindow"));
        Tap("Icon_A");

        Assert.Equal(new Vector3(1000, 0, 0), Position("ItemUpWindow"));
    }

    [Fact]
    public void The_driver_opens_the_box_to_the_cat_card_and_the_memo_turns_to_the_rain_memo()
    {
        Continue("ichi=30 item_b=1 item_f=1 item_d=1");

        // Tapping Icon_B twice and then c000_item_b leaves item_b at 1. Only after Icon_F is
        // selected does c000_item_b raise both item_b and item_f to 2.
        Tap("Icon_B", "Icon_B", "c000_item_b");
        Assert.Equal(1, g_root.item_b);
        Tap("Icon_F", "c000_item_b");
        Assert.Equal((2, 2), (g_root.item_b, g_root.item_f));
        Assert.Equal((false, true, false), (Shown("ItemICon_B"), Shown("ItemICon_B2"), Shown("ItemICon_F")));
        Assert.Equal(new Vector3(15000, 0, 0), Position("ItemUpWindow"));
        Tap("c000_item_b2");
        Assert.Equal((3, 1), (g_root.item_b, g_root.item_i));
        Assert.Equal((false, true), (Shown("ItemICon_B2"), Shown("ItemICon_I")));
        Assert.Equal(new Vector3(9000, 0, 0), Position("ItemUpWindow"));
        Tap("c000_item_d");

        Assert.Equal(2, g_root.item_d);
        Assert.Equal((false, true), (Shown("ItemICon_D"), Shown("ItemICon_D2")));
        Assert.Equal(new Vector3(16000, 0, 0), Position("ItemUpWindow"));
    }

    [Fact]
    public void The_right_item_in_hand_does_its_work_and_a_wrong_one_does_not()
    {
        Continue("ichi=28 item_a=1 item_c=1");

        Tap("Icon_C", "c028_harigane");
        // With the wrong item, C, selected, se10 plays and neither item_a nor the view changes.
        Assert.Contains("sound se10", Printed());
        Assert.Equal((1, 28), (g_root.item_a, g_root.ichi));
        Tap("Icon_A", "c028_harigane");
        Assert.Equal((2, 0, 27), (g_root.item_a, g_root.hand, g_root.ichi));
        Assert.False(Shown("Harigane") || Shown("ItemICon_A") || Shown("ItemICon_Waku"));
        Tap("MoveDown", "MoveRight", "c037_tana", "c039_top");
        // Clears the output of the moves, so the check below sees that c040_keyhole with nothing
        // selected prints nothing.
        Printed();
        Tap("c040_keyhole");
        Assert.Equal((1, 40), (g_root.item_c, g_root.ichi));
        Assert.Empty(Printed());
        Tap("Icon_C", "c040_keyhole");

        Assert.Equal((2, 41), (g_root.item_c, g_root.ichi));
    }

    [Fact]
    public void Dial_locks_open_on_952_137_and_468_only()
    {
        Continue("ichi=16");

        // Ten taps bring the digit back to "0", so the dial counts modulo 10. The wrong code plays
        // se11.
        Tap("c016_dial_a", 10);
        Tap("c016_kettei");
        Assert.Equal("0", Text("Dial_AA_Text"));
        Assert.Contains("sound se11", Printed());
        Tap("c016_dial_a", 9);
        Tap("c016_dial_b", 5);
        Tap("c016_dial_c", 2);
        Tap("c016_kettei");
        Assert.Equal((1, 17), (g_root.pass_a, g_root.ichi));
        Assert.Equal((false, true), (Shown("Nyuryoku_A"), Shown("Nyuryoku_A_Open")));
        Tap("MoveDown", "c014_bottom");
        Tap("c019_dial_a", 4);
        Tap("c019_dial_b", 6);
        Tap("c019_dial_c", 8);
        Tap("c019_kettei");
        Assert.Equal((1, 20), (g_root.pass_c, g_root.ichi));
        Tap("MoveDown", "MoveDown", "MoveLeft", "c002_risu", "c003_sita");
        // The B dials count modulo 10 too: 11 taps give 1, so the taps 11, 3 and 7 enter 137. The
        // third button shows sprite index 7.
        Tap("c006_B1", 11);
        Tap("c006_B2", 3);
        Tap("c006_B3", 7);
        Tap("c006_kettei");

        Assert.Equal("Dial_B_Pic[7]", Sprite("ButtonDial_B[2]"));
        Assert.Equal((1, 7), (g_root.pass_b, g_root.ichi));
        Assert.Equal((false, true), (Shown("Nyuryoku_B"), Shown("Nyuryoku_B_Open")));
    }

    [Fact]
    public void Button_sequences_open_their_locks_and_the_buttons_flash_for_five_frames()
    {
        Continue("ichi=4");

        // Five correct presses leave pass_d at 0; the sixth, below, opens the lock.
        Tap("c004_right", "c004_left", "c004_right", "c004_right", "c004_right");
        Assert.Equal(0, g_root.pass_d);
        Tap("c004_left");
        Assert.Equal((1, 5), (g_root.pass_d, g_root.ichi));
        Assert.True(Shown("PassDAnime"));
        Assert.False(Shown("Nyuryoku_D"));
        // Lets the PassDAnime cut-scene run to its hide frame, 71 in the theory data, before
        // moving on.
        host.Wait(71);
        Tap("MoveDown", "MoveDown", "MoveRight", "MoveRight", "c026_kinoko", "c034_kinoko");
        Tap("c035_bt_a", "c035_bt_b", "c035_bt_a", "c035_bt_c", "c035_bt_b", "c035_bt_c", "c035_bt_a", "c035_bt_c", "c035_bt_b");
        Assert.Equal((1, 36), (g_root.pass_e, g_root.ichi));
        Assert.True(Shown("PassEAnime"));
        // The E buttons are still shown after five frames and hide on the sixth.
        host.Wait(5);
        Assert.True(Shown("Bt_E_L") && Shown("Bt_E_C") && Shown("Bt_E_R"));
        host.Frame();

        Assert.False(Shown("Bt_E_L") || Shown("Bt_E_C") || Shown("Bt_E_R"));
    }

    [Fact]
    public void Panel_pieces_go_in_and_come_back_and_2413_solves_the_panel()
    {
        Continue("ichi=7 item_g=1 item_h=1 item_i=1 item_j=1");

        // Putting G in slot a sets panel_a to 1, raises item_g to 2 and shows Dial_FA_Pic[1].
        // Tapping the slot again returns the piece: panel_a goes to 0, item_g to 1 and the sprite
        // to index 0.
        Tap("Icon_G", "c007_panel_a");
        Assert.Equal((1, 2, 0), (g_root.panel_a, g_root.item_g, g_root.pass_f));
        Assert.False(Shown("ItemICon_G"));
        Assert.Equal("Dial_FA_Pic[1]", Sprite("PanelDial_F[0]"));
        Tap("c007_panel_a");
        Assert.Equal((0, 1), (g_root.panel_a, g_root.item_g));
        Assert.True(Shown("ItemICon_G"));
        Assert.Equal("Dial_FA_Pic[0]", Sprite("PanelDial_F[0]"));
        Tap("Icon_H", "c007_panel_a", "Icon_J", "c007_panel_b", "Icon_G", "c007_panel_c", "Icon_I", "c007_panel_d");

        Assert.Equal((1, 8), (g_root.pass_f, g_root.ichi));
        Assert.Equal("Dial_FD_Pic[3]", Sprite("PanelDial_F[3]"));
    }

    [Theory]
    [InlineData("ichi=4", "c004_right c004_left c004_right c004_right c004_right c004_left", "PassDAnime", 51, 71, -4000, 0, 5, "BtDown")]
    [InlineData("ichi=35", "c035_bt_a c035_bt_b c035_bt_a c035_bt_c c035_bt_b c035_bt_c c035_bt_a c035_bt_c c035_bt_b", "PassEAnime", 51, 71, -5000, 4500, 36, "BtDown")]
    [InlineData("ichi=24 item_e=1", "Icon_E c024", "SaruAnime", 70, 90, -4000, 3000, 25, "BtDown")]
    [InlineData("ichi=11 item_l=1", "Icon_L c011_tori", "ToriAnime", 25, 45, -1000, 1500, 12, "BtDown")]
    [InlineData("ichi=41 item_k=1", "Icon_K c041_kyuban", "KyubanAnime", 31, 51, -1000, 6000, 42, "BtDown")]
    [InlineData("ichi=37", "c037_kakusi", "KakusiAnime", 21, 51, -4000, 6000, 45, "BtDown")]
    [InlineData("ichi=38 item_m=1", "Icon_M c038_berry", "KeyAnime", 13, 33, -7000, 4500, 38, "BtDown")]
    [InlineData("ichi=44 item_n=1", "Icon_N c044_keyhole", "DoorAnime", 46, 66, -6000, 4500, 37, "BtLeft")]
    public void Cut_scenes_end_on_their_view_with_save_and_arrows_back_then_hide(string saved, string taps, string cutScene, int endFrame, int hideFrame, int x, int y, int view, string arrow)
    {
        // Each row gives the saved state, the taps that start the cut-scene, its object, the frame
        // it ends on, the frame it hides on, AllMap's final x and y, the final view and the arrow
        // that comes back. For PassDAnime: after 50 frames it is still running with save_on 1; on
        // frame 51 AllMap lands at (-4000, 0) and the view becomes 5; on frame 71 the object
        // hides.
        Continue(saved);

        Tap(taps.Split(' '));
        Assert.True(Shown(cutScene));
        // Clears the output so the check below only sees moves printed while the cut-scene runs.
        Printed();
        host.Wait(endFrame - 1);
        Assert.Equal(1, g_root.save_on);
        Assert.False(Shown(arrow));
        Assert.NotEqual(new Vector3(x, y, 0), Position("AllMap"));
        // AllMap has been moving during the cut-scene but has not yet reached its final place.
        Assert.Contains(Printed(), line => line.StartsWith("move AllMap"));
        host.Frame();
        Assert.Equal(new Vector3(x, y, 0), Position("AllMap"));
        Assert.Equal((0, view), (g_root.save_on, g_root.ichi));
        Assert.True(Shown(arrow));
        host.Wait(hideFrame - endFrame - 1);
        Assert.True(Shown(cutScene));
        host.Frame();

        Assert.False(Shown(cutScene));
    }

    [Theory]
    [InlineData("", 1)]
    [InlineData("item_a=2 item_b=1 item_i=1 pass_b=1 item_g=1 pass_a=1 pass_e=1 pass_c=1 item_j=1 pass_f=1", 2)]
    [InlineData("item_a=2 pass_d=1 item_f=2 item_b=3 item_i=2 pass_b=1 item_g=2 pass_a=1 pass_e=1 pass_c=1 item_j=2 pass_f=1 item_c=2 item_k=2 item_l=2 item_m=1", 16)]
    [InlineData("item_a=2 pass_d=1 item_f=2 item_b=3 item_i=2 pass_b=1 item_g=2 pass_a=1 pass_e=1 pass_c=1 item_j=2 pass_f=1 item_c=2 item_k=2 item_l=2 item_m=2", 17)]
    public void The_hint_is_the_first_unfinished_step(string saved, int hint)
    {
        Continue("ichi=2 " + saved);

        Tap("HintButtonPush");

        // The hint moves ItemUpWindow to x = hint × 1000. An empty save gives 1000. The full list
        // with item_m=1 gives 16000, and item_m=2 gives 17000.
        Assert.Equal(new Vector3(hint * 1000, 1500, 0), Position("ItemUpWindow"));
    }

    [Fact]
    public void The_sound_switch_cycles_and_the_game_scene_restores_it()
    {
        Continue("ichi=2");
        // The switch cycles from "BGM\nSE" to "SE", which hides BgmCtr, and then to "MUTE", which
        // sets the volume to 0.
        Assert.Equal("BGM\nSE", Text("SeText"));

        Tap("seButton");
        Assert.Equal(("SE", false, 1f), (Text("SeText"), Shown("BgmCtr"), AudioListener.volume));
        Tap("seButton", "SaveGame");
        Assert.Equal(("MUTE", 0f), (Text("SeText"), AudioListener.volume));
        // Launch makes a new Host but keeps the same PlayerPrefs.path, so LoadGame reads the mute
        // setting that SaveGame wrote.
        Launch();
        Tap("LoadGame");
        Assert.Equal(("MUTE", false), (Text("SeText"), Shown("BgmCtr")));
        Tap("seButton");

        Assert.Equal(("BGM\nSE", true, 1f), (Text("SeText"), Shown("BgmCtr"), AudioListener.volume));
    }

    [Fact]
    public void Saving_writes_the_state_and_is_refused_while_a_cut_scene_runs()
    {
        Continue("ichi=37 item_d=1");

        // Saving while KakusiAnime runs plays no se12 and writes no file. Continue only calls
        // SetInt, never Save, so no file exists before this point.
        Tap("Icon_D", "c037_kakusi", "SaveGame");
        Assert.DoesNotContain("sound se12", Printed());
        Assert.False(Shown("ItemICon_D") || Shown("ItemICon_Waku"));
        Assert.False(File.Exists(PlayerPrefs.path));
        // Twenty-one frames is the KakusiAnime end frame in the theory data, after which saving
        // works.
        host.Wait(21);
        Tap("SaveGame");

        Assert.Contains("sound se12", Printed());
        Assert.Equal(new Vector3(18000, 0, 0), Position("ItemUpWindow"));
        var saved = File.ReadAllLines(PlayerPrefs.path);
        Assert.Contains("CHO_kyukei_ichi=45", saved);
        Assert.Contains("CHO_kyukei_kakusi=1", saved);
        Assert.Contains("CHO_kyukei_item_d=3", saved);
        Assert.Contains("CHO_kyukei_d_check=1", saved);
    }

    [Fact]
    public void Game_links_open_and_quit_ends_the_run()
    {
        Continue("ichi=1");

        Tap("WalkThrough_iPhoroid", "Portal_Dasyutu", "Galverex_List", "CloseGame");

        // Three of the four handlers open a URL, and CloseGame sets quitAsked.
        Assert.Equal(3, Printed().Count(line => line.StartsWith("open URL")));
        Assert.True(Application.quitAsked);
    }
}
