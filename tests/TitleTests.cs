/*
 * Drives the title flow end to end through the Play base class. Launch starts the app at a screen
 * size, and Tap presses named objects in order. Shown, Position, Text and Sprite read the
 * resulting scene, host.scene names the open scene, and Printed returns logged lines. A save made
 * under one Launch is still there after the next Launch, which is how the continue tests set up
 * state. Continue takes a saved state as a space-separated key=value string plus an optional
 * screen size. Each screen-size theory pairs a 9:16 screen with the plain scene and a 3:4 screen
 * with the variant scene.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class TitleTests : Play
{
    [Theory]
    [InlineData(1080, 1920, "Title")]
    [InlineData(1200, 1600, "Title_B")]
    public void Launch_opens_the_title_for_the_screen(int width, int height, string title)
    {
        Launch(width, height);

        Assert.Equal(title, host.scene);
    }

    [Fact]
    public void Title_shows_continue_only_after_a_save_and_asks_for_the_banner_once()
    {
        Launch();
        Assert.False(Shown("ContButton"));

        Tap("PushStartBt", "SaveGame");
        Launch();

        Assert.True(Shown("ContButton"));
        // Single fails on zero matches and on more than one, so a repeated banner request in the
        // printed output breaks this check.
        Assert.Single(Printed(), line => line.StartsWith("ads: banner requested"));
    }

    [Theory]
    [InlineData(1080, 1920, "Game_01")]
    [InlineData(1200, 1600, "Game_02")]
    public void New_game_clears_the_state_and_opens_the_game_on_view_1(int width, int height, string game)
    {
        Launch(width, height);
        // These values are set away from their start values so that the reset on new game is
        // visible: item_c and pass_a must drop to 0 and ichi to 1.
        g_root.item_c = 1;
        g_root.pass_a = 1;
        g_root.ichi = 17;

        Tap("PushStartBt");

        Assert.Equal(game, host.scene);
        Assert.Equal((0, 0, 1), (g_root.item_c, g_root.pass_a, g_root.ichi));
        Assert.Equal(new Vector3(0, 0, 0), Position("AllMap"));
        Assert.False(Shown("ItemICon_C"));
        Assert.True(Shown("Nyuryoku_A"));
        Assert.False(Shown("BtLeft") || Shown("BtRight") || Shown("BtDown"));
    }

    [Fact]
    public void Continue_resumes_the_saved_view_and_items()
    {
        Launch();
        // SaveGame comes after the pench tap in view 43, and the moves after it are not saved, so
        // loading must return to view 43 with the pen taken rather than to the later view.
        Tap("PushStartBt", "c001_opening", "MoveLeft", "c037_tana", "c039_bottom", "c043_pench", "SaveGame", "MoveDown", "c039_top");
        Launch();

        Tap("LoadGame");

        Assert.Equal("Game_01", host.scene);
        Assert.Equal(43, g_root.ichi);
        Assert.Equal(new Vector3(-2000, 6000, 0), Position("AllMap"));
        Assert.True(Shown("ItemICon_A"));
        Assert.False(Shown("Pench"));
        Assert.True(Shown("BtDown"));
    }

    [Fact]
    public void Continue_restores_used_items_and_solved_locks()
    {
        // All items and locks are loaded at once, so the names below check each restored flag
        // together, and the dial texts and panel sprite must reflect the solved state.
        Continue("ichi=37 item_a=2 item_b=2 item_d=1 item_m=2 pass_a=1 pass_b=1 pass_c=1 pass_d=1 panel_a=2");

        Assert.All(new[] { "ItemICon_B2", "ItemICon_D", "Berry_Use", "Deguchi_Key", "Nyuryoku_A_Open", "Nyuryoku_B_Open", "BtLeft", "BtRight" },
            name => Assert.True(Shown(name), name));
        Assert.All(new[] { "ItemICon_B", "Harigane", "Nyuryoku_A", "Nyuryoku_B", "Nyuryoku_D", "Pench", "Hako", "Memo", "Berry", "BtDown" },
            name => Assert.False(Shown(name), name));
        Assert.Equal("952", Text("Dial_AA_Text") + Text("Dial_AB_Text") + Text("Dial_AC_Text_S"));
        Assert.Equal("468", Text("Dial_CA_Text_S") + Text("Dial_CB_Text_S") + Text("Dial_CC_Text_S"));
        Assert.Equal("Dial_FA_Pic[2]", Sprite("PanelDial_F[0]"));
    }

    [Fact]
    public void Title_opens_other_games_and_the_privacy_page_and_quits()
    {
        Launch();
        // The result is dropped so that the later Contains check is aimed at output from the taps
        // that follow.
        Printed();

        Tap("TeldelinGames", "PrivacyPolicy");
        Assert.True(Shown("PrivacyPage"));
        Tap("PrivacyClose", "CloseGame");

        Assert.False(Shown("PrivacyPage"));
        Assert.True(Application.quitAsked);
        Assert.Contains("open URL https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID", Printed());
    }

    [Theory]
    [InlineData(1080, 1920, 0, "Ending", "Title")]
    [InlineData(1200, 1600, 1, "Ending_B", "Title_B")]
    public void The_exit_key_opens_the_ending_which_leads_back_to_the_title(int width, int height, int se, string ending, string title)
    {
        Continue("ichi=37 item_n=2 se_on=" + se, width, height);
        Assert.True(Shown("DoorOpen"));

        Tap("c037_door");
        Assert.Equal(ending, host.scene);
        // With se_on at 0 the ending shows BgmCt, and with 1 it hides it.
        Assert.Equal(se == 0, Shown("BgmCt"));
        Tap("Game_Review", "PushTitleBt");

        Assert.Equal(title, host.scene);
        Assert.Contains("open URL https://play.google.com/store/apps/details?id=YOUR_APP_ID", Printed());
    }

    [Fact]
    public void The_walkthrough_plays_from_the_title_to_the_ending_and_back()
    {
        Launch();
        Printed();

        // Each line of walkthrough.txt is passed to host.Play as one step, and a step that matches
        // nothing shows up as a "no handler" line.
        foreach (var line in File.ReadAllLines("walkthrough.txt"))
        {
            host.Play(line);
        }

        var lines = Printed();
        Assert.DoesNotContain(lines, line => line.StartsWith("no handler"));
        // Lines starting with === mark scene loads, so the whole run must enter exactly these
        // three scenes in this order.
        Assert.Equal(new[] { "=== Game_01", "=== Ending", "=== Title" }, lines.Where(line => line.StartsWith("===")));
    }
}
